/*
 * Code-behind for a toolbar user control whose buttons are declared in markup; the constructor
 * only loads them.
 */
using System.Windows;
using System.Windows.Controls;

namespace TELTATRO.ContributorWpfKit
{
    /// <summary>
    /// Interaction logic for ContributorToolBar.xaml
    /// </summary>
    public partial class ContributorToolBar : UserControl
    {
        public ContributorToolBar()
        {
            // Builds the markup-declared toolbar items.
            InitializeComponent();
        }
    }
}
