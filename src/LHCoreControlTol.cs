/*
 * Holds the measurement-judge text block and relabels it through the main window whenever
 * Init_Update or Change_Language is called.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlTol.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControlTol : UserControl
    {
        enum ENUM_TEXTBLOCK
        {
            MEAS_JUDGE,
            TOTAL,
        }

        /// <summary>
        /// Kept in ENUM_TEXTBLOCK order, so entry i names the language id for m_textblock[i]; both
        /// arrays go to Text_Change_Language together.
        /// </summary>
        int[] TARGET = new int[] { (int)LANGUAGE_DATA_APP.LANG_MEAS_JUDGE };
        TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHCoreControlTol()
        {
            InitializeComponent();
            Init_Pre();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            m_main.Text_Change_Language(m_textblock, TARGET);
        }

        private void Init_Controls()
        {
            m_textblock[(int)ENUM_TEXTBLOCK.MEAS_JUDGE] = TextBlock_Tol;
        }
    }
}
