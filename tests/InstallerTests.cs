/*
 * Drives the installer steps directly and checks the in-memory registry and console output:
 * Install alone registers nothing, Commit registers nine file types, and Uninstall logs the
 * licence server's refusal. The tests share static state with the other test classes, which is why
 * the assembly attribute turns off parallel runs.
 */
using System;
using System.Collections;
using System.IO;
using TELTATRO.CoreKit;
using TELTATRO.InstallXEditKit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class InstallerTests
	{
		[Fact]
		public void CommitRegistersTheNineFileTypes()
		{
			Registry.FileExtensions.Clear();
			var installer = new XEditCustomInstaller();
			installer.Install(new Hashtable());
			// Registration is expected to happen only in Commit, not in Install.
			Assert.Empty(Registry.FileExtensions);

			installer.Commit(new Hashtable());
			Assert.Equal(9, Registry.FileExtensions.Count);
			Assert.Equal("TELTATRO.LingoTranslationReview", Registry.FileExtensions["lirev"].ProgId);
			Assert.Equal("TELTATRO.TorbeTraDocument", Registry.FileExtensions["mcdoc"].ProgId);
		}

		[Fact]
		public void UninstallLogsTheRefusedReleaseAndRestoresTheTitle()
		{
			GlobalVariables.ProgramTitle = "Before uninstall";
			var output = new StringWriter();
			TextWriter standardOutput = Console.Out;
			// LogLine writes to Console.Out, so the output is captured here.
			Console.SetOut(output);
			try
			{
				new XEditCustomInstaller().Uninstall(new Hashtable());
			}
			finally
			{
				// Restoring in finally keeps a throwing Uninstall from leaving other tests writing
				// into the capture.
				Console.SetOut(standardOutput);
			}

			Assert.Contains("Deactivating product", output.ToString());
			// ReleaseActivation always throws here, so Uninstall is expected to catch the refusal
			// and log its message, which carries the product title.
			Assert.Contains("refused to release the activation of TorbeTra Contributor V6", output.ToString());
			// The program title is expected back at its value from before Uninstall.
			Assert.Equal("Before uninstall", GlobalVariables.ProgramTitle);
		}

		[Fact]
		public void ProductConfigurationNamesTheTitleAndReleaseDate()
		{
			Assert.Equal("TorbeTra Contributor V6", XEditProductConfiguration.ProductTitle);
			Assert.Equal(new DateTime(2014, 11, 24), XEditProductConfiguration.ApplicationReleaseDate);
		}
	}
}
