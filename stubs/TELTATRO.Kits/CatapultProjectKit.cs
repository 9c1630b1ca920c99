// TELTATRO.CatapultProjectKit: project packages and what their files hold. A package is a folder
// with a Project folder, whose plain XML files hold condition tag sets (ConditionTagSets/*.flcts),
// variable sets (VariableSets/*.flvar) and targets (Targets/*.fltar). The pick and select dialogs
// and the variable set editor do not run here: they answer as OK on the current value.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultProjectKit
{
	public interface IFilePackage
	{
		string RootFolder { get; }
	}

	public class FilePackage : IFilePackage
	{
		public FilePackage(string rootFolder)
		{
			RootFolder = rootFolder;
		}

		public string RootFolder { get; }
	}

	/// <summary>
	/// Answers from the files of the package it is given; a null package answers null.
	/// </summary>
	public static class PackageDocumentController
	{
		public static StringList SelectConditionTags(IFilePackage package, StringList current, object refw, out bool success)
		{
			success = package != null;
			return package == null ? null : new StringList(current.Where(ConditionTags(package).ContainsKey));
		}

		public static StringList SelectConditionTags(IFilePackage package, StringList current, object refw, ref string action, out bool success)
		{
			return SelectConditionTags(package, current, refw, out success);
		}

		public static IUrl GetUserConditionTagExpressionsFile(IFilePackage package)
		{
			return package == null ? null : new Url(Path.Combine(ProjectFolder(package), "UserConditionTagExpressions.xml"));
		}

		public static StringList GetConditionTags(IFilePackage package)
		{
			return package == null ? null : new StringList(ConditionTags(package).Keys);
		}

		public static Color GetConditionTagBackgroundColor(IFilePackage package, string longname)
		{
			return ColorTranslator.FromHtml(LookupConditionBackgroundColor(package, longname, "White"));
		}

		public static bool GetConditionTagDefaultState(IFilePackage package, string longname)
		{
			return package != null && ConditionTags(package).TryGetValue(longname, out XElement tag) && ((bool?)tag.Attribute("DefaultState") ?? false);
		}

		/// <summary>
		/// The conditions on the file's root element.
		/// </summary>
		public static StringList GetConditionsForFile(IUrl url)
		{
			return Conditions(XDocument.Load(url.ToString()).Root);
		}

		/// <summary>
		/// The conditions on any element of the file, each once.
		/// </summary>
		public static StringList GetAllConditionsForFile(IUrl url)
		{
			return new StringList(XDocument.Load(url.ToString()).Root.DescendantsAndSelf().SelectMany(Conditions).Distinct());
		}

		public static IUrl ConditionTagSetFolder(IFilePackage package)
		{
			return package == null ? null : new Url(Path.Combine(ProjectFolder(package), "ConditionTagSets"));
		}

		public static UrlList CollectConditionTagSets(IFilePackage package)
		{
			if (package == null)
				return null;

			var sets = new UrlList();
			sets.AddRange(SetFiles(package, "ConditionTagSets", "flcts").Select(file => new Url(file)));
			return sets;
		}

		public static string LookupConditionBackgroundColor(IFilePackage package, string tag, string def)
		{
			return package != null && ConditionTags(package).TryGetValue(tag, out XElement element) ? (string)element.Attribute("BackgroundColor") ?? def : def;
		}

		public static string PickVariable(IFilePackage package, string current, object refw, out bool success)
		{
			success = package != null && Variables(package).ContainsKey(current);
			return success ? current : null;
		}

		public static void EditVariableSet(IFilePackage package, string longname)
		{
		}

		public static string LookupVariable(IFilePackage package, Editor editor, string set, string name)
		{
			return GetVariableValue(package, editor, set + "." + name);
		}

		public static string GetVariableValue(IFilePackage package, Editor editor, string longname)
		{
			return package != null && Variables(package).TryGetValue(longname, out XElement variable) ? variable.Value : null;
		}

		/// <summary>
		/// Each target's name with the condition tag expression it builds with.
		/// </summary>
		public static Dictionary<string, string> GetTargetConditionalExpressions(IFilePackage package)
		{
			if (package == null)
				return null;

			return SetFiles(package, "Targets", "fltar").ToDictionary(Path.GetFileNameWithoutExtension, file => (string)XDocument.Load(file).Root.Attribute("ConditionTagExpression"));
		}

		public static StringList GetTargetNames(IFilePackage package)
		{
			return package == null ? null : new StringList(SetFiles(package, "Targets", "fltar").Select(Path.GetFileNameWithoutExtension));
		}

		private static string ProjectFolder(IFilePackage package) => Path.Combine(package.RootFolder, "Project");

		private static IEnumerable<string> SetFiles(IFilePackage package, string folder, string extension)
		{
			string path = Path.Combine(ProjectFolder(package), folder);
			return Directory.Exists(path) ? Directory.GetFiles(path, "*." + extension).OrderBy(file => file) : Enumerable.Empty<string>();
		}

		/// <summary>
		/// The named elements of every set file in the folder, by long name: set.name.
		/// </summary>
		private static Dictionary<string, XElement> SetElements(IFilePackage package, string folder, string extension, string element)
		{
			var elements = new Dictionary<string, XElement>();
			foreach (string file in SetFiles(package, folder, extension))
				foreach (XElement e in XDocument.Load(file).Descendants(element))
					elements[Path.GetFileNameWithoutExtension(file) + "." + (string)e.Attribute("Name")] = e;
			return elements;
		}

		private static Dictionary<string, XElement> ConditionTags(IFilePackage package) => SetElements(package, "ConditionTagSets", "flcts", "ConditionTag");

		private static Dictionary<string, XElement> Variables(IFilePackage package) => SetElements(package, "VariableSets", "flvar", "Variable");

		/// <summary>
		/// The comma-separated conditions attribute of an element, in any namespace.
		/// </summary>
		private static StringList Conditions(XElement element)
		{
			string conditions = element.Attributes().FirstOrDefault(a => a.Name.LocalName == "conditions")?.Value ?? "";
			return new StringList(conditions.Split(',').Select(c => c.Trim()).Where(c => c.Length > 0));
		}
	}
}
