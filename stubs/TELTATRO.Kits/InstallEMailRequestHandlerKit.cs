// TELTATRO.InstallEMailRequestHandlerKit: stand-in. The e-mail request handler is another program,
// whose file types are not registered here.
namespace TELTATRO.InstallEMailRequestHandlerKit
{
	public static class EMailRequestHandlerFileExtensions
	{
		public static void InstallStandAlone()
		{
		}
	}
}
