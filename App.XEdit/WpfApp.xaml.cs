using System.Windows;

namespace App.XEdit
{
    public partial class WpfApp : Application
    {
    }
}
