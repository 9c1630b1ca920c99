/*
 * Starts the application the way a host would and checks what start-up leaves behind: the shared
 * application, the licence settings, the start page address and the registered file types. It then
 * runs two editors through the application and checks which files get opened.
 * Registry.FileExtensions and Application.Shared are static, so state carries from one test to the
 * next.
 */
using System.IO;
using App.XEdit;
using Editor.ContributorMdiEditorKit;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using Xunit;

namespace Tests
{
	public class ApplicationTests
	{
		[Fact]
		public void StartUpConfiguresTheLicenceStartPageAndFileTypes()
		{
			// The registry table is static and shared by every test, so it is emptied first; the
			// lirev entry can then only have come from this start-up.
			Registry.FileExtensions.Clear();
			var application = new XEditApplication();
			application.StartUpShared();

			Assert.Same(application, Application.Shared);
			Assert.Equal(30, application.LicenseController.TrialLength);
			Assert.Equal("6", application.LicenseController.KeyVersion);
			Assert.Equal(16, application.LicenseController.TrialVersion);
			Assert.NotNull(application.LicenseController.UIController);
			Assert.Equal("http://register.vendor.example/StartPage/Contributor/RTM_6.0/TorbeTraContributorNews.xml", application.StartPageUrl.ToString());
			Assert.Equal("TELTATRO.LingoTranslationReview", Registry.FileExtensions["lirev"].ProgId);
		}

		[Fact]
		public void ReviewPackagesOpenWithNoWizardAndTopicsMeetTheLicence()
		{
			// Each call makes a fresh temporary folder with a Project folder and Review.lirev at
			// its root.
			string root = TestPackage.Create();
			var application = new XEditApplication();
			application.StartUpShared();

			var reviewer = new ContributorMdiEditor();
			// The licence wizard refuses every request here, so this file opens only if the
			// licence check lets a review package through without the wizard. ActiveFilePackage
			// then walks up from the file to root, the nearest folder that holds Project.
			application.RunEditor(reviewer, new Url(Path.Combine(root, "Review.lirev")));
			Assert.Equal(root, reviewer.ActiveFilePackage.RootFolder);
			// Three tags are expected: Print and Online from Default.flcts, and Draft from
			// Review.flcts.
			Assert.Equal(3, reviewer.GetConditionTags().Count);
			Assert.NotNull(application.Plugins);

			var writer = new ContributorMdiEditor();
			application.RunEditor(writer, new Url(Path.Combine(root, "Content", "Topic.htm")));
			// A topic gets no such pass, so the refused wizard keeps Run from opening it. With no
			// active document there is no contained editor and no package, so the tags come back
			// null.
			Assert.Null(writer.InvokeFindActiveContainedEditor());
			Assert.Null(writer.GetConditionTags());
		}
	}
}
