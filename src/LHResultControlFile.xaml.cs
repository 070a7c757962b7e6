/*
 * Panel with one button to open a result file. The click shows a file dialog seeded with the
 * stored path, saves the chosen path in m_config_app.res.file.res and calls
 * MainWindow.File_ReLoad. It then shows error E10003 when File_ReLoad returns true. Its caption
 * and button text come from the application table through index-matched arrays.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{    public partial class LHResultControlFile : UserControl
    {
        private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

        private enum ENUM_BUTTON { READ_FILE, TOTAL };
        private enum ENUM_TEXTBLOCK { RES_RES_INFORM, TOTAL };

        private int[] TARGET_T = { (int)LANGUAGE_DATA_APP.LANG_RES_RES_INFORM };
        private int[] TARGET_B = { (int)LANGUAGE_DATA_APP.LANG_READ_FILE };

        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

        public LHResultControlFile()
        {
            InitializeComponent();
            // Init_Pre fills m_textblock and m_button, which Init_Language reads, so it must run
            // before any Init_Update or Change_Language.
            this.Init_Pre();
        }
        private void Button_Click_Open(object sender, RoutedEventArgs e)
        {
            this.Set_Open();
        }
        public void Init_Update()
        {
            this.Init_Language();
        }
        public void Change_Language()
        {

            this.Init_Language();
        }
        private void Set_Open()
        {
            int db = (int)DATABASE.APP;
            string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];

            string msg = m_main.m_dt[db].Rows[(int)LANGUAGE_DATA_APP.LANG_FILE_ALL][lang].ToString();
            // For an all-files text of X the filter reads "DataFiles |*.txt|X |*.*": a .txt pair
            // followed by an all-files pair.
            string restext = "DataFiles |*.txt|" + msg + " |*.*";

            CSTRING str_res = new CSTRING();
            str_res.str = m_main.m_config_app.res.file.res;

            // A true result returns before the stored path changes.
            if (m_main.Open_FileDialog(str_res, restext))
            {
                return;
            }
            m_main.m_config_app.res.file.res = str_res.str;

            // A false result from File_ReLoad ends here; the error box below shows only when it
            // returns true.
            if (!m_main.File_ReLoad()) return;

            LHMessageBox box = new LHMessageBox();
            box.Left = m_main.Left;
            box.Top = m_main.Top;
            box.m_lang = lang;
            box.m_dt = m_main.m_dt;
            box.Set_Data(
                "E10003\n" +
                m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_ERROR_FILE_CONTENTS][lang].ToString(),
                m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_ERROR][lang].ToString(),
                false, (int)ICON_TYPE.ERROR);

            box.ShowDialog();
        }
        private void Init_Pre()
        {
            Init_Controls();
        }
        private void Init_Language()
        {
            m_main.Text_Change_Language(                m_textblock                 , TARGET_T);
            m_main.Button_Change_Language(              m_button                    , TARGET_B);
        }
        private void Init_Controls()
        {
            m_textblock[(int)ENUM_TEXTBLOCK.RES_RES_INFORM] = TextBlock_List;   

            m_button[(int)ENUM_BUTTON.READ_FILE] = Button_Open; 
        }
    }
}
