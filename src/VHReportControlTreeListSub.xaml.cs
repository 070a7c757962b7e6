using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHReportControlTreeListSub : UserControl
    {
        /// <summary>
        /// Only hosts an LHReportControlTreeListSub and adds no behaviour of its own.
        /// </summary>
        public VHReportControlTreeListSub()
        {
            InitializeComponent();
        }
    }
}
