/*
 * Configures a WPF application by overriding base-class properties and hooks: fixed resource
 * paths, theme, registry root and flags, with release status taken from XEditProductConfiguration.
 * The constructor sets splash, branding, icon, and an expiry date for non-General releases.
 * InitShared then builds the license controller, the update checker, and the help, forum, product,
 * start-page and bug-report addresses. RunEditor starts plugins after the base class runs the
 * editor, and CreateExceptionController supplies a UI exception controller.
 */
using System.Text;
using TELTATRO.AppKit;
using TELTATRO.CheckForUpdatesKit;
using Editor.ContributorMdiEditorKit;
using TELTATRO.CoreKit;
using TELTATRO.ExceptionReportingKit;
using TELTATRO.InstallXEditKit;
using TELTATRO.LicensingKit;
using TELTATRO.PluginEngineKit;
using TELTATRO.WpfKit;
using TELTATRO.XmlEditorApi;

namespace App.XEdit
{
    public class XEditApplication : WpfApplication
    {
        /// <summary>
        /// Same resource as SplashImageFile, so the about box and the splash show one image.
        /// </summary>
        public override string AboutImageFile
        {
            get { return "resources:Images/Splash.png"; }
        }

        public override string RegistryRoot
        {
            get { return "Contributor"; }
        }

        public override ReleaseStatus ReleaseStatus
        {
            get { return XEditProductConfiguration.ProductReleaseStatus; }
        }

        public override string SplashImageFile
        {
            get { return "resources:Images/Splash.png"; }
        }

        public override string Title
        {
            get
            {
                return XEditProductConfiguration.ProductTitle;
            }
        }

        public override string DefaultTheme
        {
            get
            {
                return "Silver";
            }

        }

        public override bool UseUnhandledExceptionHandler
        {
            get { return true; }
        }

        public override bool CreateCommonApplicationDataFolder
        {
            get { return true; }
        }

        public XEditApplication()
        {
            RunSplash = true;
            Branding.Name = Brand.Contributor;

            // Only non-General builds get an expiry date; General builds leave ExpiresOn
            // unassigned here.
            if (ReleaseStatus != ReleaseStatus.General)
                ExpiresOn = XEditProductConfiguration.ExpiresOn;

            Icon = ApplicationResources.Shared.GetSharedIcon(typeof(TELTATRO.XmlEditorApi.Resources), "Application.Icon");
        }

        protected override void RegisterFileExtensions()
        {
            XEditFileExtensions.Install();
        }

        protected override void InitShared()
        {
            // Called first, so any of these properties it also assigns are overwritten by the
            // values below.
            base.InitShared();

            GlobalVariables.ApplicationReleaseDate = XEditProductConfiguration.ApplicationReleaseDate;

            WizardIcon = new Url("resources:Images/ContributorWizard.ico");

            var publicKey = new Url("resources:Activation/Public.xml");
            // A fresh LicenseController is created here; every licensing property below, including
            // UIController at the end, is set on this instance.
            LicenseController = new LicenseController { PublicKey = publicKey };

            LicenseController.ECommercePage = "https://www.vendor.example/store/addskutocart.aspx?sku=PCODNEN";
            LicenseController.ECommerceSubscriptionPage = "https://www.vendor.example/store/addskutocart.aspx?sku=RCODNEN";

            // AppendLine ends each text with a newline, and the empty AppendLine calls insert
            // blank lines that set the paragraph apart.
            var registerBenefits = new StringBuilder();
            registerBenefits.AppendLine(
                "Until you register your copy of TorbeTra Contributor, you will be unable to take advantage of the following:");
            registerBenefits.AppendLine("");
            registerBenefits.AppendLine("- Receiving important notifications about product upgrades");
            registerBenefits.AppendLine("");

            LicenseController.RegisterBenefits = registerBenefits.ToString();

            var trialLimitations = new StringBuilder();
            trialLimitations.AppendLine("In trial mode, text in generated XPS and PDF output will be scrambled.");

            LicenseController.TrialLimitations = trialLimitations.ToString();

            var freeReviewLimitations = new StringBuilder();
            freeReviewLimitations.AppendLine("In the free review mode you will only have the ability to annotate topic files.");

            LicenseController.FreeReviewLimitations = freeReviewLimitations.ToString();

            // TrialLength is 40 for any non-General build and 30 for General builds.
            if (ReleaseStatus != ReleaseStatus.General)
                LicenseController.TrialLength = 40;
            else
                LicenseController.TrialLength = 30;

            LicenseController.KeyVersion = "6";
            LicenseController.TrialVersion = 16;

            // Passes the RegistryRoot override above to the update checker.
            CheckForUpdatesController = new CheckForUpdatesController(RegistryRoot);

            HelpGuidesUrl = new Url("resources:Contributor.mchelpf/Content/PDF_Guides/PDF_Guides.htm");
            UserForumsUrl = new Url("http://forums.vendor.example/");
            ProductUrl = new Url("http://www.vendor.example/products/contributor/");

            // Fills the {0} slot of each start-page and bug-report address below, giving 6.0 in
            // the start-page paths and 6.0 Alpha, 6.0 Beta or 6.1.1 in the bug-report query.
            var majorVersion = "6";

            // This branch reads GlobalVariables.ReleaseStatus rather than the ReleaseStatus
            // property used elsewhere; any non-General status other than Alpha gets the Beta
            // addresses.
            if (GlobalVariables.ReleaseStatus != ReleaseStatus.General)
            {
                if (GlobalVariables.ReleaseStatus == ReleaseStatus.Alpha)
                {
                    StartPageUrl = new Url(string.Format("http://register.vendor.example/StartPage/Contributor/Alpha_{0}.0/TorbeTraContributorNews.xml", majorVersion));
                   
                    DebugReportUrl = new Url(string.Format("http://www.vendor.example/bugs/submit.aspx?p=Contributor&v={0}.0%20Alpha", majorVersion));
                }
                else
                {
                    StartPageUrl = new Url(string.Format("http://register.vendor.example/StartPage/Contributor/Beta_{0}.0/TorbeTraContributorNews.xml", majorVersion));
                    DebugReportUrl = new Url(string.Format("http://www.vendor.example/bugs/submit.aspx?p=Contributor&v={0}.0%20Beta", majorVersion));
                }
            }
            else
            {
                StartPageUrl = new Url(string.Format("http://register.vendor.example/StartPage/Contributor/RTM_{0}.0/TorbeTraContributorNews.xml", majorVersion));
                DebugReportUrl = new Url(string.Format("http://www.vendor.example/bugs/submit.aspx?p=Contributor&v={0}.1.1", majorVersion));
            }

            // Built last because its initializer reads LicenseController and WizardIcon, both
            // assigned above.
            LicenseController.UIController = new TELTATRO.LicensingWpfKit.WpfLicenseUIController
                {
                    Controller = LicenseController,
                    WizardIcon = WizardIcon,
                    WizardColorTheme = "#FFbfd62f",
                    WizardThemePath = new Url("resources:LicenseUI/")
                };
        }

        public override void RunEditor(TELTATRO.AppKit.Editor editor, IUrl url)
        {
            base.RunEditor(editor, url);

            var pluginEngine = new PluginEngine();

            // Plugins is assigned from the new engine before StartupActivatedPlugins runs, and
            // both happen only after the base RunEditor returns.
            Plugins = pluginEngine.Plugins;
            pluginEngine.StartupActivatedPlugins();
        }

        public override IExceptionController CreateExceptionController()
        {
            return new UIExceptionController();
        }
    }
}
