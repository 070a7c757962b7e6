/*
 * Code-behind for a control whose content comes wholly from its markup; the constructor only
 * builds the component.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlMark.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControlMark : UserControl
    {
        public LHCoreControlMark()
        {
            InitializeComponent();
        }
    }
}
