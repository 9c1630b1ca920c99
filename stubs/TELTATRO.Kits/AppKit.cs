// TELTATRO.AppKit: the framework's application and editor base classes, and the start page's view
// model. No icon art ships.
using System;
using System.Collections.Generic;
using TELTATRO.CheckForUpdatesKit;
using TELTATRO.CoreKit;
using TELTATRO.ExceptionReportingKit;
using TELTATRO.LicensingKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// The running application: its settings, licence controller and services.
	/// </summary>
	public abstract class Application
	{
		public static Application Shared { get; set; }

		public virtual string AboutImageFile => null;
		public virtual string RegistryRoot => null;
		public virtual ReleaseStatus ReleaseStatus => ReleaseStatus.General;
		public virtual string SplashImageFile => null;
		public virtual string Title => null;
		public virtual string DefaultTheme => null;
		public virtual bool UseUnhandledExceptionHandler => false;
		public virtual bool CreateCommonApplicationDataFolder => false;

		public bool RunSplash { get; set; }
		public DateTime ExpiresOn { get; set; }
		public object Icon { get; set; }
		public IUrl WizardIcon { get; set; }
		public LicenseController LicenseController { get; set; }
		public CheckForUpdatesController CheckForUpdatesController { get; set; }
		public IUrl HelpGuidesUrl { get; set; }
		public IUrl UserForumsUrl { get; set; }
		public IUrl ProductUrl { get; set; }
		public IUrl StartPageUrl { get; set; }
		public IUrl DebugReportUrl { get; set; }
		public List<object> Plugins { get; set; }

		/// <summary>
		/// Makes this the shared application and sets it up; a copy past its expiry date does not start.
		/// </summary>
		public void StartUpShared()
		{
			Shared = this;
			GlobalVariables.ReleaseStatus = ReleaseStatus;
			GlobalVariables.ProgramTitle = Title;

			if (ExpiresOn != default && DateTime.Now > ExpiresOn)
				throw new InvalidOperationException(Title + " expired on " + ExpiresOn.ToShortDateString() + ".");

			if (UseUnhandledExceptionHandler)
				AppDomain.CurrentDomain.UnhandledException += (sender, e) => CreateExceptionController().HandleException((Exception)e.ExceptionObject);

			InitShared();
			RegisterFileExtensions();
		}

		protected virtual void InitShared()
		{
		}

		protected virtual void RegisterFileExtensions()
		{
		}

		/// <summary>
		/// Runs the editor on the url only when the licence lets it.
		/// </summary>
		public virtual void RunEditor(Editor editor, IUrl url)
		{
			editor.StartUpUrl = url;
			if (editor.RunSharedLicenseController())
				editor.Run();
		}

		public abstract IExceptionController CreateExceptionController();
	}

	public class ApplicationResources
	{
		public static ApplicationResources Shared { get; } = new ApplicationResources();

		/// <summary>
		/// No icon art ships, so there is no icon to give.
		/// </summary>
		public object GetSharedIcon(Type type, string name)
		{
			return null;
		}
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
