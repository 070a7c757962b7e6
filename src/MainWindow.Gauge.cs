using System.Collections.Generic;
using System.Windows;

using LHBasic;
using LHApi;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the link to the gauge (connect, identity) and the reading of its stored results.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// The gauge's identity in the order the header shows it (MainWindowConfigOn).
        /// </summary>
        public enum ENUM_ANS_HEAD { MACHINE, CODE_NO, SERIAL, VERSION, USER, TOTAL_HEAD };

        /// <summary>
        /// One-shot reads: each screen reads the gauge on its first showing after a connect.
        /// </summary>
        public enum ENUM_SHOT { CONFIG, GRID, TOTAL };

        #region // ▼ Fields
        private LHPort m_lh_port = new LHPort();

        /// <summary>
        /// Per ENUM_SHOT: true once that screen has read the gauge; Shot_Clear resets them.
        /// </summary>
        public bool[] m_shot = new bool[(int)ENUM_SHOT.TOTAL];
        #endregion

        #region // ▼ Connect
        /// <summary>
        /// Opens the gauge on the chosen port and shows its identity; true = no gauge answered
        /// (warning E10000).
        /// </summary>
        public bool Init_Rs_Data()
        {
            if (m_lh_port.Open(m_config_app.app.comm.port) || ConfigOn.Init_Head_Data())
            {
                Lost_Lh(CONSTE.WARNING_CONNECT, LANGUAGE_DATA_APP.LANG_WARNING_CONNECT);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills ans (ENUM_ANS_HEAD order) with the gauge's identity; true = the gauge did not answer.
        /// </summary>
        public bool Get_Lh_Basic(string[] ans)
        {
            LHHead head = new LHHead();
            if (Get_Lh().Read_Head(head)) return true;

            ans[(int)ENUM_ANS_HEAD.MACHINE] = head.machine;
            ans[(int)ENUM_ANS_HEAD.CODE_NO] = head.code_no;
            ans[(int)ENUM_ANS_HEAD.SERIAL] = head.serial;
            ans[(int)ENUM_ANS_HEAD.VERSION] = head.version;
            ans[(int)ENUM_ANS_HEAD.USER] = head.user;
            return false;
        }

        /// <summary>
        /// After a connect every screen reads the gauge again on its next showing.
        /// </summary>
        public void Shot_Clear()
        {
            for (int i = 0; i < m_shot.Length; i++) m_shot[i] = false;
        }

        /// <summary>
        /// After a connect: the header shows the identity and home the gauge's buttons.
        /// </summary>
        public void Visibility_Clear()
        {
            Visibility_Connect(true);
        }

        /// <summary>
        /// Header and home by connection state: identity and gauge buttons, or "not connected" and
        /// the connect button.
        /// </summary>
        private void Visibility_Connect(bool connect)
        {
            ConfigOff.Visibility = Show(!connect);
            ConfigOn.Visibility = Show(connect);
            LHHome.LHHomeIdle.StackPanel_Lh.Visibility = Show(connect);
            LHHome.LHHomeIdle.LHHomeIdleConnect.Visibility = Show(!connect);
        }

        /// <summary>
        /// The gauge did not answer: the link is closed, home offers the connect again, and the
        /// warning code with its language row is shown.
        /// </summary>
        public void Lost_Lh(string code, LANGUAGE_DATA_APP row)
        {
            m_lh_port.Close();
            Visibility_Connect(false);

            LHMessageBox box = new LHMessageBox();
            box.Left = Left;
            box.Top = Top;
            box.m_lang = DB_LANG_COL[m_config_app.app.lang.app];
            box.m_dt = m_dt;
            box.Set_Data(code + "\n" + Get_Text((int)row), Get_Text((int)LANGUAGE_DATA_APP.LANG_WARNING), false, (int)ICON_TYPE.WARNING);
            box.ShowDialog();
        }

        /// <summary>
        /// The gauge's commands on the current link (they fail while it is closed).
        /// </summary>
        public LHCommand Get_Lh()
        {
            return new LHCommand(m_lh_port);
        }
        #endregion
    }
}
