using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class VHReportControlTreePaperCol : UserControl
    {
        /// <summary>
        /// Hosts one column-width row of the paper panel; its events bubble to the panel.
        /// </summary>
        public VHReportControlTreePaperCol()
        {
            InitializeComponent();
            // Widths are lengths like the other paper values: positive decimals.
            TextBlockTextBoxB.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
        }
    }
}
