/*
 * Markup-backed toolbar named "Standard" that keeps CloseableToolBar's default visibility because
 * it does not override IsVisibleByDefault.
 */
using System.Windows;
using System.Windows.Controls;
using TELTATRO.CoreKit;
using TELTATRO.WpfKit;

namespace TELTATRO.ContributorWpfKit
{
    /// <summary>
    /// Interaction logic for StandardToolBar.xaml
    /// </summary>
    public partial class StandardToolBar : CloseableToolBar
    {
        protected override string ToolBarName {
            get {
                // Kept separate from ToolBarText although both currently read "Standard".
                return "Standard";
            }
        }

        protected override string ToolBarText {
            get {
                return "Standard";
            }
        }

        public StandardToolBar()
        {
            // Loads the buttons declared in the markup.
            InitializeComponent();
        }
    }
}
