/*
 * Header panel of the result screen; its one box, TopBoxB_Top, gets its texts from the application
 * table on first update and on each language change.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{    public partial class LHResultControl : UserControl
    {
        /// <summary>
        /// The cast runs at construction and throws if the main window is not a MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

        /// <summary>
        /// Result sets by their index (MainWindow.Get_Meas_Index, ENUM_APP.MEASURE_MODE order).
        /// </summary>
        public enum ENUM_MODE { SIMPLE = 0, ADVANCE, TWO_DIM, PROG, FILE, TOTAL };

        /// <summary>
        /// TARGET and HEAD pair by position, and each ends in -1; both go as they stand to
        /// TopText_Change_Language.
        /// </summary>
        private int[] TARGET = { (int)LANGUAGE_DATA_APP.LANG_RES_READ_LH, (int)LANGUAGE_DATA_APP.LANG_RES_READ_FILE, -1 };
        private int[] HEAD = { (int)LANGUAGE_DATA_APP.LANG_RES_READ, (int)LANGUAGE_DATA_APP.LANG_RES_READ, -1 };

        public LHResultControl()
        {
            InitializeComponent();
        }
        public void Init_Update()
        {
            this.Init_Language();
        }
        public void Change_Language()
        {
            this.Init_Language();
        }

        private void Init_Language()
        {
            m_main.TopText_Change_Language(TopBoxB_Top, HEAD, TARGET);
        }
    }
}
