/*
 * Registers the product's file extensions when an installation is committed, and releases its
 * license activation on uninstall. The installer's commit hook reaches the extension registration
 * through RunInstallScript, its uninstall hook reaches deactivation through RunUninstallScript,
 * and the install and rollback hooks do nothing. Deactivation writes shared global settings from
 * the product configuration, and only the program title is put back afterwards.
 */
using System;
using System.Collections.Generic;
using TELTATRO.CoreKit;
using TELTATRO.CustomInstallerKit;
using TELTATRO.InstallEMailRequestHandlerKit;
using TELTATRO.LicensingKit;

namespace TELTATRO.InstallXEditKit
{
	public abstract class XEditFileExtensions
	{
		public static void Install()
		{
			// The email request handler's extensions are registered in stand-alone mode before
			// this product's own extensions.
			EMailRequestHandlerFileExtensions.InstallStandAlone();

			Registry.RegisterFileExtension("mcdoc", "TELTATRO.TorbeTraDocument", "TorbeTraDocument", true);
			Registry.RegisterFileExtension("mcdoct", "TELTATRO.TorbeTraDocumentTemplate", "TorbeTraDocumentTemplate", true);
			Registry.RegisterFileExtension("fltrev", "TELTATRO.FlareTopicReview", "FlareTopicReview", true);

			Registry.RegisterFileExtension("mcco", "TELTATRO.CatapultContribution", "CatapultContribution", true);
			Registry.RegisterFileExtension("mccot", "TELTATRO.CatapultContributionTemplate", "CatapultContributionTemplate", true);

			Registry.RegisterFileExtension("mchyph", "TELTATRO.TorbeTraHyphenationRuleFile", "TorbeTraHyphenationRuleFile", false);
			Registry.RegisterFileExtension("mcdic", "TELTATRO.SpellDictionary", "SpellDictionary", false);
			Registry.RegisterFileExtension("mcddb", "TELTATRO.TorbeTraDictionary", "TorbeTraDictionary", false);
			Registry.RegisterFileExtension("lirev", "TELTATRO.LingoTranslationReview", "LingoTranslationReview", false);
		}
	}

	[System.ComponentModel.RunInstaller(true)]
	public class XEditCustomInstaller : CustomInstaller
	{
		public override string ProductRegistryRoot => "Contributor";

		public override string RegistryRoot => "ContributorInstaller";

		public override string Title => "Contributor Installer";

		public override string ApplicationExecutable => "Contributor.exe";

		public XEditCustomInstaller()
		{
			Verbose = false;
		}

		protected override void DoCommit(System.Collections.IDictionary savedState)
		{
			RunInstallScript();
		}

		protected override void DoInstall(System.Collections.IDictionary savedState)
		{

		}

		protected override void DoRollback(System.Collections.IDictionary savedState)
		{

		}

		protected override void DoUninstall(System.Collections.IDictionary savedState)
		{
			RunUninstallScript();
		}

		#region Install Script (Commit)

		protected void RunInstallScript()
		{
			LogLine("Registering file extensions...");
			XEditFileExtensions.Install();
		}

		#endregion

		#region Uninstall Script

		protected void RunUninstallScript()
		{
			DeactivateProduct();
		}

		private void DeactivateProduct()
		{
			LogLine("Deactivating product");

			// Branding and version are set before the title so the license controller is built
			// against this product's settings; unlike the title, these two assignments stay in
			// place after the method returns.
			Branding.Name = XEditProductConfiguration.Name;
			GlobalVariables.ProgramVersion = XEditProductConfiguration.ProgramVersion;

			string currentProgramTitle = GlobalVariables.ProgramTitle;

			try
			{
				GlobalVariables.ProgramTitle = XEditProductConfiguration.ProductTitle;

				// The controller is keyed by the title just assigned, which is "TorbeTra
				// Contributor V6" while the release status is Final.
				LicenseController licenseController = new LicenseController(GlobalVariables.ProgramTitle);
				licenseController.KeyVersion = XEditProductConfiguration.ProductKeyVersion.ToString();
				licenseController.ReleaseActivation();
			}
			catch (Exception ex)
			{
				// A failure is only logged and not rethrown, so uninstall goes on even when the
				// activation cannot be released.
				LogLine(ex.ToString());
			}
			finally
			{
				GlobalVariables.ProgramTitle = currentProgramTitle; // restore original title
			}
		}

		#endregion
	}
}
