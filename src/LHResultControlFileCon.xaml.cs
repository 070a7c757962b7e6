/*
 * Panel describing the loaded result file. It shows captions for file, folder and list type, then
 * the file and folder split from the stored path, the list label and comment, and a type text
 * chosen by the file's measure kind. Init_Pre binds the caption boxes before Init_Language fills
 * them, and Init_Language runs again on each language change.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Data;

namespace LH_WelviNor_Main
{    public partial class LHResultControlFileCon : UserControl
    {
        private enum ENUM_TEXTBLOCK { RES_FILE_NAME, RES_FOLDER_NAME, RES_LIST_TYPE, TOTAL };
        /// <summary>
        /// Indexed by ENUM_TEXTBLOCK, so its order must match that enum and the slots Init_Controls
        /// fills.
        /// </summary>
        private int[] TARGET = { 
            (int)LANGUAGE_DATA_APP.LANG_RES_FILE_NAME,
            (int)LANGUAGE_DATA_APP.LANG_RES_FOLDER_NAME,
            (int)LANGUAGE_DATA_APP.LANG_RES_LIST_TYPE
        };
        private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        public LHResultControlFileCon()
        {
            InitializeComponent();
            this.Init_Pre();
        }

        public void Init_Update()
        {
            this.Init_Language();
        }
        public void Change_Language()
        {
            this.Init_Language();
        }

        private void Init_Pre()
        {
            this.Init_Controls();
        }   
        private void Init_Language()
        {
            int idx;
            DataTable dt = m_main.m_dt[(int)DATABASE.APP];
            string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];

            string str_full_file = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_RES_LABEL][lang].ToString() + ":";
            string str_full_comment = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_RES_COMMENT][lang].ToString() + ":";
            string str_file_type_1 = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_MEAS_S_D][lang].ToString();
            string str_file_type_2 = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_MEAS_2D][lang].ToString();
            string str_file_type_3 = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_MEAS_PROG][lang].ToString();

            // Captions are set before the null check below, so they show, with a colon added, even
            // when no file is loaded.
            for (idx = 0; idx < (int)ENUM_TEXTBLOCK.TOTAL; idx++) m_textblock[idx].Text = dt.Rows[TARGET[idx]][lang].ToString() + ":";

            // With no file data, the value boxes keep whatever they held.
            if (m_main.m_data_info[(int)ENUM_APP.MEASURE_MODE.FILE] == null) return;

            // A null or empty path skips the split, keeping the previous file and folder texts.
            if (null != m_main.m_config_app.res.file.res)
            {
                if ("" != m_main.m_config_app.res.file.res)
                {
                    // An exception from splitting the path leaves both boxes unchanged.
                    try
                    {
                        file_name_d.Text = System.IO.Path.GetFileName(m_main.m_config_app.res.file.res);
                        folder_name_d.Text = System.IO.Path.GetDirectoryName(m_main.m_config_app.res.file.res);
                    }
                    catch { }
                }
            }
            // Label and comment values are set for every kind; only their captions depend on the
            // kind below.
            list_label_d.Text   = m_main.m_meas.label;
            list_comment_d.Text = m_main.m_meas.comment;

            // S_A shows neither the label nor the comment caption, D shows the label caption, and
            // PRO shows both; any other value leaves the type and both captions as they were.
            switch (m_main.m_user_control.v_file)
            {
                case (int)ENUM_APP.FILE_MEAS.S_A:
                    list_type_d.Text = str_file_type_1;
                    list_label_t.Text = "";
                    list_comment_t.Text = "";
                    break;
                case (int)ENUM_APP.FILE_MEAS.D:
                    list_type_d.Text = str_file_type_2;
                    list_label_t.Text = str_full_file;
                    list_comment_t.Text = "";
                    break;
                case (int)ENUM_APP.FILE_MEAS.PRO:
                    list_type_d.Text = str_file_type_3;
                    list_label_t.Text = str_full_file;
                    list_comment_t.Text = str_full_comment;
                    break;
            }

        }
        private void Init_Controls()
        {
            m_textblock[(int)ENUM_TEXTBLOCK.RES_FILE_NAME]      = file_name_t; 
            m_textblock[(int)ENUM_TEXTBLOCK.RES_FOLDER_NAME]    = folder_name_t; 
            m_textblock[(int)ENUM_TEXTBLOCK.RES_LIST_TYPE]      = list_type_t; 

        }   
    }
}
