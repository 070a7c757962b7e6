/*
 * Code-behind for a control whose content comes wholly from its markup; it only builds the
 * component.
 */
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlLevel.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControlLevel : UserControl
    {
        public LHCoreControlLevel()
        {
            InitializeComponent();
        }
    }
}
