/*
 * Code-behind for a control built entirely from its markup; it only runs InitializeComponent.
 */
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlVal.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControlVal : UserControl
    {
        public LHCoreControlVal()
        {
            InitializeComponent();
        }
    }
}
