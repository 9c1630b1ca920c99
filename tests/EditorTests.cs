/*
 * Opens the test package's topic directly, so no licence check runs, and checks that condition
 * tags, file conditions, set folders, variables and targets are read from that package's files.
 * Other tests check that an editor with nothing open answers defaults, and that the start page
 * offers only Open and New. xUnit builds a new instance for each test, so each test gets its own
 * package and editor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Editor.ContributorMdiEditorKit;
using TELTATRO.CoreKit;
using Xunit;

namespace Tests
{
	public class EditorTests
	{
		private readonly string root = TestPackage.Create();
		private readonly ContributorMdiEditor editor = new ContributorMdiEditor();
		private readonly IUrl topic;

		public EditorTests()
		{
			topic = new Url(Path.Combine(root, "Content", "Topic.htm"));
			// Open also makes the topic the active document, and the package is found by walking
			// up from its Content folder.
			editor.Open(topic);
		}

		[Fact]
		public void ConditionTagsComeFromTheActivePackage()
		{
			// Set files are read in sorted path order and tags in element order, so Default's
			// Print and Online come before Review's Draft.
			Assert.Equal(new[] { "Default.Print", "Default.Online", "Review.Draft" }, editor.GetConditionTags());
			Assert.Equal(Color.FromArgb(0xFF, 0xC0, 0xC0).ToArgb(), editor.GetConditionTagBackgroundColor("Default.Print").ToArgb());
			// Draft has no BackgroundColor attribute, so the "White" default is used.
			Assert.Equal(Color.White, editor.GetConditionTagBackgroundColor("Review.Draft"));
			Assert.True(editor.GetConditionTagDefaultState("Default.Print"));
			// Online has no DefaultState attribute, which counts as false.
			Assert.False(editor.GetConditionTagDefaultState("Default.Online"));

			// Only the root element's conditions attribute counts here.
			Assert.Equal(new[] { "Default.Print" }, editor.GetConditionsForFile(topic));
			// Every element is read in document order. "Default.Online, Review.Draft" is split on
			// commas and trimmed, and Distinct drops the second Default.Print.
			Assert.Equal(new[] { "Default.Print", "Default.Online", "Review.Draft" }, editor.GetAllConditionsForFile(topic));

			string sets = Path.Combine(root, "Project", "ConditionTagSets");
			Assert.Equal(sets, editor.ConditionTagSetFolder.ToString());
			Assert.Equal(new[] { Path.Combine(sets, "Default.flcts"), Path.Combine(sets, "Review.flcts") }, editor.CollectConditionTagSets().ConvertAll(url => url.ToString()));
			// Only the folder is checked, so the file does not need to exist.
			Assert.Equal(Path.Combine(root, "Project"), Path.GetDirectoryName(editor.GetUserConditionTagExpressionsFile().ToString()));

			Assert.Equal("#C0C0FF", editor.LookupConditionBackgroundColor("Default.Online", "#FFFFFF"));
			Assert.Equal("#123456", editor.LookupConditionBackgroundColor("Default.Missing", "#123456"));

			// Only tags the package defines are kept, so Default.Missing is dropped. success is
			// true because a package was found.
			Assert.Equal(new[] { "Default.Print" }, editor.SelectConditionTags(new StringList { "Default.Print", "Default.Missing" }, null, out bool success));
			Assert.True(success);
		}

		[Fact]
		public void WithNoPackageOpenConditionTagsAnswerDefaults()
		{
			var empty = new ContributorMdiEditor();
			Assert.Equal(Color.White, empty.GetConditionTagBackgroundColor("Default.Print"));
			Assert.False(empty.GetConditionTagDefaultState("Default.Print"));
			// The topic file exists, but with no package the editor is expected to answer null
			// rather than read it.
			Assert.Null(empty.GetConditionsForFile(topic));
			Assert.Null(empty.GetAllConditionsForFile(topic));
			Assert.Null(empty.CollectConditionTagSets());
			Assert.Null(empty.ConditionTagSetFolder);
			Assert.Null(empty.GetConditionTags());
			Assert.Equal("#123456", empty.LookupConditionBackgroundColor("Default.Print", "#123456"));
		}

		[Fact]
		public void VariablesComeFromTheActivePackage()
		{
			// The set and the name are joined with a dot: General.CompanyName, which is the set
			// file's name followed by the Name attribute.
			Assert.Equal("TorbeTra", editor.LookupVariable("General", "CompanyName"));
			Assert.Equal("TorbeTra", editor.GetVariableValue("General.CompanyName"));
			Assert.Null(editor.GetVariableValue("General.Missing"));

			Assert.Equal("General.CompanyName", editor.PickVariable("General.CompanyName", null, out bool success));
			Assert.True(success);
		}

		[Fact]
		public void TargetsComeFromTheActivePackage()
		{
			// Target names are the .fltar file names without extension, in sorted order.
			Assert.Equal(new[] { "Manual", "Web" }, editor.GetTargetNames());
			Assert.Equal(new Dictionary<string, string> { ["Manual"] = "include[Default.Print]", ["Web"] = "include[Default.Online]" }, editor.GetTargetConditionalExpressions());
		}

		[Fact]
		public void StartPageOffersOnlyOpenAndNew()
		{
			var startPage = new ContributorMdiEditor();
			startPage.Run();

			// The engine's own start page clears the gallery and turns templates and tutorials on;
			// this editor is expected to show just Open and New, with both turned off.
			Assert.Equal(new[] { startPage.CommonViewModel.Open, startPage.CommonViewModel.New }, startPage.CommonViewModel.GettingStartedGallery.GalleryItemDataCollection);
			Assert.False(startPage.CommonViewModel.HasProjectTemplates);
			Assert.False(startPage.CommonViewModel.HasVideoTutorials);
			Assert.Equal("default", startPage.GetLanguageSkinProperty("en-us", "Toolbar/Color", "default"));
		}
	}
}
