/*
 * Shows the not-connected caption, holding a one-entry TextBlock table whose text comes from the
 * shared MainWindow language lookup. The constructor only wires the TextBlock, and the caption is
 * set when Init_Update or Change_Language is called.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class MainWindowConfigOff : System.Windows.Controls.UserControl
    {
        private enum ENUM_TEXTBLOCK { NON_CONNEXT, TOTAL };

        private int[] TARGET = { (int)LANGUAGE_DATA_APP.LANG_NON_CONNECT };

        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];

        /// <summary>
        /// Taken from Application.Current when the control is constructed, so the main window must
        /// already exist.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public MainWindowConfigOff()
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
            m_textblock[(int)ENUM_TEXTBLOCK.NON_CONNEXT] = TextBlock_Connect;
        }
    }
}
