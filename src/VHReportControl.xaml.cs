using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHReportControl : UserControl
    {
        /// <summary>
        /// Only hosts an LHReportControl and adds no behaviour of its own.
        /// </summary>
        public VHReportControl()
        {
            InitializeComponent();
        }
    }
}
