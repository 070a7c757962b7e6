/*
 * Empty result panel that only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{    public partial class LHResultControlLh : UserControl
    {
        public LHResultControlLh()
        {
            InitializeComponent();
        }
    }
}
