// TELTATRO.CommonInterfacesKit: the interfaces through which the framework asks an editor for
// condition tags, language skins and variables.
using System.Drawing;
using TELTATRO.CoreKit;

namespace TELTATRO.CommonInterfacesKit
{
	public interface IConditionTagProvider
	{
		StringList SelectConditionTags(StringList current, object refw, out bool success);
		StringList SelectConditionTags(StringList current, object refw, ref string action, out bool success);
		IUrl GetUserConditionTagExpressionsFile();
		StringList GetConditionTags();
		Color GetConditionTagBackgroundColor(string longname);
		bool GetConditionTagDefaultState(string longname);
		StringList GetConditionsForFile(IUrl url);
		StringList GetAllConditionsForFile(IUrl url);
		IUrl ConditionTagSetFolder { get; }
		UrlList CollectConditionTagSets();
		string LookupConditionBackgroundColor(string tag, string def);
	}

	public interface ILanguageSkinProvider
	{
		string GetLanguageSkinProperty(string lang, string path, string defValue);
	}

	public interface IVariableProvider
	{
		string PickVariable(string current, object refw, out bool success);
		void EditVariableSet(string longname);
	}

	public interface IVariableSource
	{
		string LookupVariable(string set, string name);
		string GetVariableValue(string longname);
	}
}
