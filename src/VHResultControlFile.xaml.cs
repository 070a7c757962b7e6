using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHResultControlFile : UserControl
    {
        /// <summary>
        /// Only hosts an LHResultControlFile and adds no behaviour of its own.
        /// </summary>
        public VHResultControlFile()
        {
            InitializeComponent();
        }
    }
}
