using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHResultControlLh : UserControl
    {
        /// <summary>
        /// Only hosts an LHResultControlLh and adds no behaviour of its own.
        /// </summary>
        public VHResultControlLh()
        {
            InitializeComponent();
        }
    }
}
