/*
 * Starts the shared application, then builds this window around a ContributorMdiEditor.
 */
using System.Windows;
using TELTATRO.AppKit;
using Editor.ContributorMdiEditorKit;
using TELTATRO.WpfKit;

namespace App.XEdit
{
    public partial class MainWindow 
    {
        public MainWindow()
        {
            // Initialize application first
            new XEditApplication().StartUpShared();

            // Creates _ribbon, _toolBar and _paneDock from XAML, so it must precede Initialize.
            InitializeComponent();

            Initialize<ContributorMdiEditor>(WpfApplication.Shared, _ribbon, _toolBar, null, _paneDock);
            CommonViewModel.UpdateRecentFiles();
        }
    }
}
