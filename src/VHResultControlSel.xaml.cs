using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHResultControlSel : UserControl
    {
        /// <summary>
        /// Only hosts an LHResultControlSel and adds no behaviour of its own.
        /// </summary>
        public VHResultControlSel()
        {
            InitializeComponent();
        }
    }
}
