/*
 * Markup-backed toolbar named "Review" that opts out of being shown by default and leaves its
 * remaining toolbar behaviour to CloseableToolBar.
 */
using System.Windows;
using System.Windows.Controls;
using TELTATRO.WpfKit;

namespace TELTATRO.ContributorWpfKit
{
    /// <summary>
    /// Interaction logic for ReviewToolBar.xaml
    /// </summary>
    public partial class ReviewToolBar : CloseableToolBar
    {
        protected override string
            ToolBarName
        {
            get {
                // Name and display text are both "Review"; changing one does not change the other.
                return "Review";
            }
        }

        protected override string
            ToolBarText
        {
            get {
                return "Review";
            }
        }

        protected override bool IsVisibleByDefault {
            get {
                // StandardToolBar does not override this, so it keeps the base value while this
                // toolbar starts hidden.
                return false;
            }
        }

        public ReviewToolBar()
        {
            InitializeComponent();
        }
    }
}
