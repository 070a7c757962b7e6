using System;
using System.Collections.Generic;
using System.IO;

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
        /// Per ENUM_SHOT: true once that screen has read the gauge; only a connect (Shot_Clear) arms them.
        /// </summary>
        public bool[] m_shot = new bool[(int)ENUM_SHOT.TOTAL] { true, true };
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
        /// A new gauge: the results read from the one before are forgotten.
        /// </summary>
        public void Init_Base()
        {
            for (int mode = (int)ENUM_APP.MEASURE_MODE.SIM; mode <= (int)ENUM_APP.MEASURE_MODE.PRO; mode++) Init_Result_Sel(mode, 1);
            m_data_sel_p = null;
        }

        /// <summary>
        /// The program choice shows the gauge's programs as read (none after a connect).
        /// </summary>
        public void Make_Select_View()
        {
            LHResult.VHResultSel.LHResultSel.Update_Data();
        }

        /// <summary>
        /// After a connect every screen reads the gauge again on its next showing.
        /// </summary>
        public void Shot_Clear()
        {
            for (int i = 0; i < m_shot.Length; i++) m_shot[i] = false;
        }

        /// <summary>
        /// After a connect: the header shows the identity, home the gauge's buttons, and the result
        /// screen its list.
        /// </summary>
        public void Visibility_Clear()
        {
            Visibility_Connect(true);
            Visibility_List();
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
        /// warning is shown.
        /// </summary>
        public void Lost_Lh(string code, LANGUAGE_DATA_APP row)
        {
            m_lh_port.Close();
            Visibility_Connect(false);
            Warning_Lh(code, row);
        }

        /// <summary>
        /// Shows warning code (CONSTE) with its text (language row).
        /// </summary>
        public void Warning_Lh(string code, LANGUAGE_DATA_APP row)
        {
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

        #region // ▼ Reading results
        /// <summary>
        /// The gauge's first read after a connect, when its results are shown: the mode shown is
        /// read and the screen refreshed. Returns false when there was nothing to read.
        /// </summary>
        public bool Shot_Lh()
        {
            if (m_shot[(int)ENUM_SHOT.GRID] || m_user_control.v_mac != (int)ENUM_APP.MODE_MAC.LH) return false;
            m_shot[(int)ENUM_SHOT.GRID] = true;

            int index = Get_Meas_Index();
            switch ((ENUM_APP.MEASURE_MODE)index)
            {
                case ENUM_APP.MEASURE_MODE.SIM: Data_Load_Simple_All(); break;
                case ENUM_APP.MEASURE_MODE.ADV: Data_Load_Advance_All(); break;
                case ENUM_APP.MEASURE_MODE.D: Info_Data_Load_2D(); break;
                case ENUM_APP.MEASURE_MODE.PRO: Sel_Info_Data_Load_Pro(false); break;
            }
            // Level 0 also refills the program choice.
            Change_Grid_Report_All(index == (int)ENUM_APP.MEASURE_MODE.PRO ? 0 : 1, 1 << index, TARGET_GRID | TARGET_REPORT);
            return true;
        }

        public void Data_Load_Simple_All()
        {
            Load_Lh_Set((int)ENUM_APP.MEASURE_MODE.SIM, 0);
        }

        public void Data_Load_Advance_All()
        {
            Load_Lh_Set((int)ENUM_APP.MEASURE_MODE.ADV, 0);
        }

        /// <summary>
        /// The 2D sets: the info list and the results of each.
        /// </summary>
        public void Info_Data_Load_2D()
        {
            Load_Lh_Set((int)ENUM_APP.MEASURE_MODE.D, 0);
        }

        /// <summary>
        /// The results of the chosen 2D set.
        /// </summary>
        public void Data_Load_D_All()
        {
            Load_Lh_Info((int)ENUM_APP.MEASURE_MODE.D);
        }

        /// <summary>
        /// sel false: the gauge's program list, then the first program; true: the program chosen.
        /// Each program's runs are its info list.
        /// </summary>
        public void Sel_Info_Data_Load_Pro(bool sel)
        {
            int mode = (int)ENUM_APP.MEASURE_MODE.PRO;
            if (!sel)
            {
                List<string> names = new List<string>();
                if (Get_Lh().Read_Program_List(names))
                {
                    Lost_Lh(CONSTE.WARNING_RESULT, LANGUAGE_DATA_APP.LANG_WARNING_RES_NON_READ);
                    return;
                }
                m_data_sel_p = new List<RESULT_SEL>();
                for (int i = 0; i < names.Count; i++) m_data_sel_p.Add(new RESULT_SEL { r_index = i, r_list = names[i], r_mode = mode });
                Init_Result_Sel(mode, Math.Max(1, names.Count));
                if (names.Count == 0) return;
            }
            Load_Lh_Set(mode, m_meas.lh_sel_p[mode]);
        }

        /// <summary>
        /// The results of the chosen run of the chosen program.
        /// </summary>
        public void Data_Load_Pro_All()
        {
            Load_Lh_Info((int)ENUM_APP.MEASURE_MODE.PRO);
        }

        /// <summary>
        /// Reads set sel of mode (its info list and the results of each) into the result data; a
        /// set that could not be read shows empty until the next connect.
        /// </summary>
        private void Load_Lh_Set(int mode, int sel)
        {
            Set_Result_Data(mode, sel, Read_Lh(mode, sel) ?? new Result_Reader());
        }

        /// <summary>
        /// Reads the results of the chosen info entry of mode's chosen set again.
        /// </summary>
        private void Load_Lh_Info(int mode)
        {
            int sel = m_meas.lh_sel_p[mode];
            int info = m_meas.lh_info_p[mode][sel];
            Result_Reader reader = Read_Lh(mode, sel);
            if (reader != null && info < reader.m_data.Count) m_data_lh[mode][sel][info] = reader.m_data[info];
        }

        /// <summary>
        /// The gauge's stored results of mode (program sel in Program mode), read by the result
        /// file's reader; nothing stored reads as a set without entries. Null with warning E10002
        /// when the gauge did not answer (the link is then closed) or gave no result block.
        /// </summary>
        private Result_Reader Read_Lh(int mode, int sel)
        {
            List<string> lines = new List<string>();
            LHCommand lh = Get_Lh();
            if (mode == (int)ENUM_APP.MEASURE_MODE.PRO ? lh.Read_Program(sel, lines) : lh.Read_Result(mode, lines))
            {
                Lost_Lh(CONSTE.WARNING_RESULT, LANGUAGE_DATA_APP.LANG_WARNING_RES_NON_READ);
                return null;
            }

            Result_Reader reader = new Result_Reader();
            if (lines.Count != 0 && reader.Read(new StringReader(string.Join("\n", lines))))
            {
                Warning_Lh(CONSTE.WARNING_RESULT, LANGUAGE_DATA_APP.LANG_WARNING_RES_NON_READ);
                return null;
            }
            return reader;
        }
        #endregion
    }
}
