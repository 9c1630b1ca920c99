/*
 * Code-behind for a user control whose content is defined in its markup; the constructor only
 * loads it.
 */
using System.Windows;
using System.Windows.Controls;
using TELTATRO.CoreKit;

namespace TELTATRO.ContributorWpfKit
{
    /// <summary>
    /// Interaction logic for ContributorMenu.xaml
    /// </summary>
    public partial class ContributorMenu : UserControl
    {
        public ContributorMenu()
        {
            // Builds the elements declared in the markup; without it the control stays empty.
            InitializeComponent();
        }
    }
}
