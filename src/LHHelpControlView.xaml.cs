/*
 * Shows the help panel, whose five text blocks take their wording from the main window's language
 * routine. The constructor fills the text block array after InitializeComponent. Init_Update and
 * Change_Language both pass that array and the matching language ids to Text_Change_Language.
 */
using System.Windows;
using System.Windows.Controls;


namespace LH_WelviNor_Main
{
    public partial class LHHelpControlView : UserControl
    {
        enum ENUM_TEXTBLOCK { HELP_INFO, HELP_INFO_VER, HELP_NAME, HELP_VER, HELP_COPY, TOTAL };

        /// <summary>
        /// The order follows ENUM_TEXTBLOCK, so the id at index i belongs to the text block at the
        /// same index in m_textblock. TOTAL has no id, which gives five ids for five slots.
        /// </summary>
        private int[] TARGET =
        {
            (int)LANGUAGE_DATA_APP.LANG_HELP_INFO,
            (int)LANGUAGE_DATA_APP.LANG_HELP_INFO_VER,
            (int)LANGUAGE_DATA_APP.LANG_HELP_NAME,
            (int)LANGUAGE_DATA_APP.LANG_HELP_VER,
            (int)LANGUAGE_DATA_APP.LANG_HELP_COPY
        };
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];

        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHHelpControlView()
        {
            InitializeComponent();

            // INIT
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
            // The named TextBlocks are only set after InitializeComponent, so this must run before
            // any language update or the slots stay null.
            m_textblock[(int)ENUM_TEXTBLOCK.HELP_INFO] = TextBlock_Info;
            m_textblock[(int)ENUM_TEXTBLOCK.HELP_INFO_VER] = TextBlock_Info_Ver;
            m_textblock[(int)ENUM_TEXTBLOCK.HELP_NAME] = TextBlock_Top;
            m_textblock[(int)ENUM_TEXTBLOCK.HELP_VER] = TextBlock_Version;
            m_textblock[(int)ENUM_TEXTBLOCK.HELP_COPY] = TextBlock_Copy;
        }
    }
}
