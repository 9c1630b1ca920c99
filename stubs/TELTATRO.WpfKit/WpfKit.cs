// TELTATRO.WpfKit: stand-in for the framework's WPF kit: the application, window, pane dock and
// toolbar base classes that the program's window is built from.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlMdiEditorKit;
using Application = TELTATRO.AppKit.Application;

namespace TELTATRO.WpfKit
{
	public abstract class WpfApplication : Application
	{
	}

	public class CustomRibbonWindow : RibbonWindow
	{
		protected CommonViewModel CommonViewModel { get; private set; }

		/// <summary>
		/// Creates the editor, shows its start page in the pane dock and runs it on the first
		/// command-line argument, if any.
		/// </summary>
		protected void Initialize<TEditor>(Application app, Ribbon ribbon, FrameworkElement toolBar, FrameworkElement menu, PaneDockContainer paneDock) where TEditor : XmlMdiEditor, new()
		{
			var editor = new TEditor();
			CommonViewModel = editor.CommonViewModel;
			paneDock.Content = CommonViewModel;

			string[] args = Environment.GetCommandLineArgs();
			app.RunEditor(editor, args.Length > 1 ? new Url(args[1]) : null);
		}
	}

	public class PaneDockContainer : ContentControl
	{
	}

	/// <summary>
	/// A toolbar that names itself, shows its text, and starts hidden unless visible by default.
	/// </summary>
	public abstract class CloseableToolBar : ToolBar
	{
		protected CloseableToolBar()
		{
			Name = ToolBarName;
			Header = ToolBarText;
			if (!IsVisibleByDefault)
				Visibility = Visibility.Collapsed;
		}

		protected abstract string ToolBarName { get; }
		protected abstract string ToolBarText { get; }
		protected virtual bool IsVisibleByDefault => true;
	}
}
