/*
 * Code-behind for a ribbon subclass whose tabs and commands come entirely from its markup.
 */
using System.Windows;
using System.Windows.Controls;
using TELTATRO.CoreKit;
using System.Windows.Controls.Ribbon;

namespace TELTATRO.ContributorWpfKit
{
    public partial class ContributorRibbon : Ribbon
    {
        public ContributorRibbon()
        {
            // Loads the markup-declared ribbon content.
            InitializeComponent();
        }
    }
}
