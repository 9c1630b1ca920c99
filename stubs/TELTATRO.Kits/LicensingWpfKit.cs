// TELTATRO.LicensingWpfKit: stand-in for the licence wizard's window, which does not run here. It
// holds what the wizard is shown with.
using TELTATRO.CoreKit;
using TELTATRO.LicensingKit;

namespace TELTATRO.LicensingWpfKit
{
	public class WpfLicenseUIController
	{
		public LicenseController Controller { get; set; }
		public IUrl WizardIcon { get; set; }
		public string WizardColorTheme { get; set; }
		public IUrl WizardThemePath { get; set; }
	}
}
