// TELTATRO.XmlEditorApi: stand-in for the editor API's resources, by which shared icons are found.
namespace TELTATRO.XmlEditorApi
{
	public class Resources
	{
	}
}
