/*
 * Code-behind for a control built entirely from its markup; it only runs InitializeComponent.
 */
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlUd.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControlUd : UserControl
    {
        public LHCoreControlUd()
        {
            InitializeComponent();
        }
    }
}
