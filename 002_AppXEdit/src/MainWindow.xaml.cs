using System.Windows;
using B3.AppKit;
using B3.ContributorMdiEditorKit;
using B3.WpfKit;

namespace App.XEdit
{
    public partial class MainWindow 
    {
        public MainWindow()
        {
            // Initialize application first
            new XEditApplication().StartUpShared();

            InitializeComponent();

            Initialize<ContributorMdiEditor>(WpfApplication.Shared, _ribbon, _toolBar, null, _paneDock);
            // Runs after Initialize so the recent files list is updated once the editor is set up.
            CommonViewModel.UpdateRecentFiles();
        }
    }
}
