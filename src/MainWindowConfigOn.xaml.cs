/*
 * Shows the connected device's code, serial, firmware version, user and machine, and copies
 * serial, version and machine into the main window's report header settings. Init_Head_Data drives
 * both steps. It passes m_ans to MainWindow.Get_Lh_Basic, which can fill the array in place. Only
 * when that call returns false does it redraw the captions and write the report settings.
 * Change_Language can also be called on its own and reuses whatever m_ans last held.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class MainWindowConfigOn : System.Windows.Controls.UserControl
    {
        private const string VER = "F/W Ver.";

        /// <summary>
        /// Indexed by MainWindow.ENUM_ANS_HEAD, and entries stay null until filled. String
        /// concatenation turns a null into an empty string, so an unfilled caption reads just its
        /// label followed by ': '.
        /// </summary>
        private string[] m_ans = new string[(int)MainWindow.ENUM_ANS_HEAD.TOTAL_HEAD];

        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public MainWindowConfigOn()
        {
            InitializeComponent();
        }

        public bool Init_Head_Data()
        {
            // A true result returns at once and leaves the captions and report settings as they
            // were.
            if (m_main.Get_Lh_Basic(m_ans))
            {
                return true;
            }
            else
            {
                Change_Language();

                Update_Config();

                return false;
            }
        }

        public void Change_Language()
        {
            string space = ": ";

            System.Data.DataTable dt = m_main.m_dt[(int)MainWindow.ENUM_DT.LANG];
            // DB_LANG_COL is indexed by m_config_app.app.lang.app, so that setting must stay
            // within the array's bounds.
            string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];

            // The captions for code, serial and user come from the language table; the column
            // follows the current app language.
            TextBlockBorder_CodeNo.text = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_INFO_CODE_NO][lang].ToString() + space + m_ans[(int)MainWindow.ENUM_ANS_HEAD.CODE_NO];
            TextBlockBorder_SerialNo.text = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_INFO_SERIAL_NO][lang].ToString() + space + m_ans[(int)MainWindow.ENUM_ANS_HEAD.SERIAL];
            // The version caption is the fixed F/W Ver. text in every language, and the machine
            // line below has no caption at all.
            TextBlockBorder_Version.text = VER + space + m_ans[(int)MainWindow.ENUM_ANS_HEAD.VERSION];
            TextBlockBorder_User.text = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_INFO_USER_CODE][lang].ToString() + space + m_ans[(int)MainWindow.ENUM_ANS_HEAD.USER];
            TextBlockBorder_Machine.text = m_ans[(int)MainWindow.ENUM_ANS_HEAD.MACHINE];
        }

        private void Update_Config()
        {
            // The device serial goes into mserial, not into the report's serial field.
            m_main.m_rep_meas.top.mserial = m_ans[(int)MainWindow.ENUM_ANS_HEAD.SERIAL];
            m_main.m_rep_meas.top.version = m_ans[(int)MainWindow.ENUM_ANS_HEAD.VERSION];
            m_main.m_rep_meas.top.machine = m_ans[(int)MainWindow.ENUM_ANS_HEAD.MACHINE];

            // Chained assignment gives the same string to the simp, adv, d and prog report
            // headers; the file report header is not touched here.
            m_main.m_config_app.rep.simp.top.version
            = m_main.m_config_app.rep.adv.top.version
            = m_main.m_config_app.rep.d.top.version
            = m_main.m_config_app.rep.prog.top.version
            = m_ans[(int)MainWindow.ENUM_ANS_HEAD.VERSION];

            m_main.m_config_app.rep.simp.top.machine
            = m_main.m_config_app.rep.adv.top.machine
            = m_main.m_config_app.rep.d.top.machine
            = m_main.m_config_app.rep.prog.top.machine
            = m_ans[(int)MainWindow.ENUM_ANS_HEAD.MACHINE];

            m_main.m_config_app.rep.simp.top.mserial
            = m_main.m_config_app.rep.adv.top.mserial
            = m_main.m_config_app.rep.d.top.mserial
            = m_main.m_config_app.rep.prog.top.mserial
            = m_ans[(int)MainWindow.ENUM_ANS_HEAD.SERIAL];
        }
    }
}
