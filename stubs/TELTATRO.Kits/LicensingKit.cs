// TELTATRO.LicensingKit: stand-in for the licensing service. No key exists and the licence server
// refuses every request.
using System;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.LicensingKit
{
	public class LicenseController
	{
		public LicenseController() : this(GlobalVariables.ProgramTitle)
		{
		}

		public LicenseController(string title)
		{
			Title = title;
		}

		public string Title { get; }
		public IUrl PublicKey { get; set; }
		public string ECommercePage { get; set; }
		public string ECommerceSubscriptionPage { get; set; }
		public string RegisterBenefits { get; set; }
		public string TrialLimitations { get; set; }
		public string FreeReviewLimitations { get; set; }
		public int TrialLength { get; set; }
		public string KeyVersion { get; set; }
		public int TrialVersion { get; set; }

		/// <summary>
		/// Shows the licence wizard.
		/// </summary>
		public object UIController { get; set; }

		/// <summary>
		/// The licence wizard: no key is stored and activation is refused, so the editor may not run.
		/// </summary>
		public bool RunWizard(Editor editor)
		{
			Console.Error.WriteLine(Title + ": no licence key; activation refused.");
			return false;
		}

		/// <summary>
		/// The free review mode needs no key.
		/// </summary>
		public bool StartNoWizardReviewMode(Editor editor)
		{
			return true;
		}

		/// <summary>
		/// The licence server refuses to release the activation.
		/// </summary>
		public void ReleaseActivation()
		{
			throw new InvalidOperationException("The licence server refused to release the activation of " + Title + " (key version " + KeyVersion + ").");
		}
	}
}
