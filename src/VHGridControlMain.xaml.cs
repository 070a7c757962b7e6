using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHGridControlMain : UserControl
    {
        /// <summary>
        /// Only hosts an LHGridControlMain and adds no behaviour of its own.
        /// </summary>
        public VHGridControlMain()
        {
            InitializeComponent();
        }
    }
}
