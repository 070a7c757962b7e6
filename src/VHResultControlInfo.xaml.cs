/*
 * A user control with no code-behind logic beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    public partial class VHResultControlInfo : UserControl
    {
        public VHResultControlInfo()
        {
            InitializeComponent();
        }
    }
}
