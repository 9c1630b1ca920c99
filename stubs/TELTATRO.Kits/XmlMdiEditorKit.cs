// TELTATRO.XmlMdiEditorKit: stand-in for the XML editor engine. It keeps the documents it opened
// and which one is active, and builds the start page's view model; it edits and renders nothing.
using System.Collections.Generic;
using System.IO;
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;

namespace TELTATRO.XmlMdiEditorKit
{
	public class XmlMdiEditor : Editor
	{
		private readonly UrlList documents = new UrlList();
		private IUrl activeDocument;

		public XmlMdiEditor()
		{
			CommonViewModel = new CommonViewModel(documents);
		}

		public CommonViewModel CommonViewModel { get; }

		public virtual int PaneVersionWpf => 1;

		/// <summary>
		/// The package of the active document: the nearest folder at or above it that holds a
		/// Project folder.
		/// </summary>
		public IFilePackage ActiveFilePackage
		{
			get
			{
				if (activeDocument == null)
					return null;

				for (DirectoryInfo folder = Directory.GetParent(activeDocument.ToString()); folder != null; folder = folder.Parent)
					if (Directory.Exists(Path.Combine(folder.FullName, "Project")))
						return new FilePackage(folder.FullName);
				return null;
			}
		}

		public void Open(IUrl url)
		{
			documents.Add(url);
			activeDocument = url;
		}

		/// <summary>
		/// Opens the start-up url, or with none shows the start page.
		/// </summary>
		public override void Run()
		{
			if (StartUpUrl != null)
				Open(StartUpUrl);
			else
				NewStartPaneView(new Pane());
		}

		/// <summary>
		/// The engine edits the active document itself.
		/// </summary>
		public Editor InvokeFindActiveContainedEditor()
		{
			return activeDocument == null ? null : this;
		}

		public virtual Dictionary<string, string> GetTargetConditionalExpressions()
		{
			return new Dictionary<string, string>();
		}

		public virtual StringList GetTargetNames()
		{
			return new StringList();
		}

		/// <summary>
		/// The engine's start page: an empty gallery, with project templates and video tutorials.
		/// </summary>
		protected virtual IPaneView NewStartPaneView(Pane pane)
		{
			CommonViewModel.GettingStartedGallery.GalleryItemDataCollection.Clear();
			CommonViewModel.HasProjectTemplates = true;
			CommonViewModel.HasVideoTutorials = true;
			return CommonViewModel;
		}
	}
}
