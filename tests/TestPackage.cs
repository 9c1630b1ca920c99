using System.IO;

namespace Tests
{
	/// <summary>
	/// A small package in a new temporary folder: two condition tag sets, a variable set, two
	/// targets, a topic whose root and inner elements carry conditions, and a review package.
	/// </summary>
	internal static class TestPackage
	{
		public static string Create()
		{
			string root = Directory.CreateTempSubdirectory("package").FullName;
			Write(root, "Project/ConditionTagSets/Default.flcts", "<ConditionTagSet><ConditionTag Name=\"Print\" BackgroundColor=\"#FFC0C0\" DefaultState=\"true\" /><ConditionTag Name=\"Online\" BackgroundColor=\"#C0C0FF\" /></ConditionTagSet>");
			Write(root, "Project/ConditionTagSets/Review.flcts", "<ConditionTagSet><ConditionTag Name=\"Draft\" /></ConditionTagSet>");
			Write(root, "Project/VariableSets/General.flvar", "<VariableSet><Variable Name=\"CompanyName\">TorbeTra</Variable></VariableSet>");
			Write(root, "Project/Targets/Manual.fltar", "<Target ConditionTagExpression=\"include[Default.Print]\" />");
			Write(root, "Project/Targets/Web.fltar", "<Target ConditionTagExpression=\"include[Default.Online]\" />");
			Write(root, "Content/Topic.htm", "<html xmlns:c=\"urn:conditions\" c:conditions=\"Default.Print\"><body><p c:conditions=\"Default.Online, Review.Draft\">Online</p><p c:conditions=\"Default.Print\">Print</p></body></html>");
			Write(root, "Review.lirev", "<Review />");
			return root;
		}

		private static void Write(string root, string name, string text)
		{
			string path = Path.Combine(root, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
		}
	}
}
