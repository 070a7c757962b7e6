using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHResultControlInfo : UserControl
    {
        /// <summary>
        /// The info list of the results shown (2D, program and file): only hosts an LHGridControlInfo.
        /// </summary>
        public LHResultControlInfo()
        {
            InitializeComponent();
        }
    }
}
