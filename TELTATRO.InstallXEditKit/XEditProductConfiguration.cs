using System;
using TELTATRO.CoreKit;

namespace TELTATRO.InstallXEditKit
{
	public static class XEditProductConfiguration
	{
		public const Brand Name = Brand.Contributor;
		public const string ProgramVersion = "V6";

		/// <summary>
		/// Passed to the licence controller as text when the activation is released on uninstall.
		/// </summary>
		public const int ProductKeyVersion = 6;
		public const int ProductTrialVersion = 16;

		public static ReleaseStatus ProductReleaseStatus => ReleaseStatus.Final;
		public const int ProductTrialLengthFinal = 30;
		public const int ProductTrialLengthNonFinal = 40;

		public static string ProductTitle
		{
			get
			{
				string productName = "TorbeTra Contributor V6";
				// A suffix is added only when debug UI is enabled and the status is a satellite
				// release. With the status fixed at Final, the title is always "TorbeTra
				// Contributor V6".
				if (!GlobalVariables.DisableDebugUI)
				{
					if (ProductReleaseStatus == ReleaseStatus.SatelliteBeta)
						productName += " (Beta)";
					else if (ProductReleaseStatus == ReleaseStatus.SatelliteEE)
						productName += " (Early Experience)";
				}

				return productName;
			}
		}

		public static readonly System.DateTime ExpiresOn = Value.GetDateTimeValue("March 9, 2014", new System.DateTime(0));
		public static readonly System.DateTime ApplicationReleaseDate = Value.GetDateTimeValue("November, 24 2014", new System.DateTime(0));
	}
}
