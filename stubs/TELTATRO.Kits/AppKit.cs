// TELTATRO.AppKit: the framework's application and editor base classes, and the start page's view
// model. No icon art ships.
using System.Collections.Generic;
using TELTATRO.CoreKit;
using TELTATRO.LicensingKit;

namespace TELTATRO.AppKit
{
	public class Application
	{
		public static Application Shared { get; set; }

		public LicenseController LicenseController { get; set; }
	}

	public abstract class Editor
	{
		public IUrl StartUpUrl { get; set; }

		/// <summary>
		/// The licence wizard decides whether the editor may run.
		/// </summary>
		protected internal virtual bool RunSharedLicenseController()
		{
			return Application.Shared.LicenseController.RunWizard(this);
		}

		public abstract void Run();
	}

	public static class FileExtensions
	{
		public const string LingoReviewPackage = "lirev";
	}

	public class Pane
	{
	}

	public interface IPaneView
	{
	}

	public class Gallery
	{
		public List<string> GalleryItemDataCollection { get; } = new List<string>();
	}

	/// <summary>
	/// The start page: the getting started gallery, what it offers, and the recent files.
	/// </summary>
	public class CommonViewModel : IPaneView
	{
		private readonly UrlList documents;

		public CommonViewModel(UrlList documents)
		{
			this.documents = documents;
		}

		public Gallery GettingStartedGallery { get; } = new Gallery();
		public string Open => "Open";
		public string New => "New";
		public bool HasProjectTemplates { get; set; }
		public bool HasVideoTutorials { get; set; }
		public UrlList RecentFiles { get; } = new UrlList();

		/// <summary>
		/// The documents the editor opened, latest first.
		/// </summary>
		public void UpdateRecentFiles()
		{
			RecentFiles.Clear();
			RecentFiles.AddRange(documents);
			RecentFiles.Reverse();
		}
	}
}
