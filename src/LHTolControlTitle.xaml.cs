/*
 * Holds three tolerance title text blocks (down, design, up) and sets their text through the main
 * window's language routine. The constructor collects the XAML text blocks into an array indexed
 * by ENUM_TEXTBLOCK, and both Init_Update and Change_Language re-apply the language text to that
 * array.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHTolControlTitle : UserControl
    {
        /// <summary>
        /// TOTAL is the count of the three real entries and sizes m_textblock.
        /// </summary>
        private enum ENUM_TEXTBLOCK
        {
            CON_TOL_DOWN,
            CON_TOL_DESIGN,
            CON_TOL_UP,
            TOTAL
        };
        /// <summary>
        /// Listed in the same order as ENUM_TEXTBLOCK, matching the slots Init_Controls fills.
        /// </summary>
        private int[] TARGET = {
            (int)LANGUAGE_DATA_APP.LANG_CON_TOL_DOWN,
            (int)LANGUAGE_DATA_APP.LANG_CON_TOL_DESIGN,
            (int)LANGUAGE_DATA_APP.LANG_CON_TOL_UP
        };
        TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        /// <summary>
        /// Read while the control is constructed; the cast throws if the application's main window
        /// is not a MainWindow.
        /// </summary>
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHTolControlTitle()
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

        /// <summary>
        /// Must run before Init_Language, which passes this array on.
        /// </summary>
        private void Init_Controls()
        {
            m_textblock[(int)ENUM_TEXTBLOCK.CON_TOL_DOWN] = TextBlock_Down;
            m_textblock[(int)ENUM_TEXTBLOCK.CON_TOL_DESIGN] = TextBlock_Design;
            m_textblock[(int)ENUM_TEXTBLOCK.CON_TOL_UP] = TextBlock_Up;
        }
    }
}
