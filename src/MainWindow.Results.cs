using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the result data and the result screen (which part shows, the detail view and
    /// its VT/F chart). The data is filled from a result file (MainWindow.Files.cs) or from the
    /// gauge, both through Result_Reader and Set_Result_Data.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Result data
        /// <summary>
        /// Results by [mode][sel][info] (mode: Get_Meas_Index; sel: the program, 0 otherwise;
        /// info: the info entry). A null slot is not read yet.
        /// </summary>
        public RESULT_DATA[][][] m_data_lh = new RESULT_DATA[(int)ENUM_APP.MEASURE_MODE.TOTAL][][];

        /// <summary>
        /// Info entries by [mode][sel]; a null mode (or program) is not read yet.
        /// </summary>
        public ObservableCollection<RESULT_INFO>[][] m_data_info = new ObservableCollection<RESULT_INFO>[(int)ENUM_APP.MEASURE_MODE.TOTAL][];

        /// <summary>
        /// The gauge's programs (Program mode); null until read.
        /// </summary>
        public List<RESULT_SEL> m_data_sel_p;

        /// <summary>
        /// Selected program, list positions, label and comment, GO/NG counts.
        /// </summary>
        public MEASURE_OTHER m_meas = new MEASURE_OTHER();

        /// <summary>
        /// By mode: the rows of the selected info entry that pass the row filter, in order.
        /// </summary>
        public List<RESULT_VIEW>[] m_data_base_view = new List<RESULT_VIEW>[(int)ENUM_APP.MEASURE_MODE.TOTAL];

        /// <summary>
        /// The VT/F curves of the row in the detail view, in the length unit shown; null when there
        /// are none.
        /// </summary>
        public VTF_DATA m_vtf_view;

        /// <summary>
        /// Row filter ranges: start and end date, start and end list number (ENUM_LIST).
        /// </summary>
        public DateTime[] m_filter_row_date = new DateTime[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.TOTAL];
        public int[] m_filter_row_list = new int[(int)ENUM_APP.FILTER_ROW_ELEM_LIST.TOTAL];

        public USER_CONTROL m_user_control = new USER_CONTROL();
        #endregion

        #region // ▼ Enums
        /// <summary>
        /// Levels of Change_Grid_Report_All; APP redraws what is there.
        /// </summary>
        public enum ENUM_REPORT { APP = 4 };

        /// <summary>
        /// What LHResultControlTree's result buttons pass as the mode mask (no set rebuilt) and the
        /// target (grid and report), as the home screen does.
        /// </summary>
        public enum ENUM_GRID { DIGIT_LENGTH = 0, DIGIT_ANGLE = TARGET_GRID | TARGET_REPORT };
        #endregion

        #region // ▼ Start
        /// <summary>
        /// Empty result data and the row filter ranges from m_config_app, then the result screen's
        /// first update.
        /// </summary>
        private void Init_Result()
        {
            m_filter_row_date[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.START] = m_config_app.filter.row.datee.start;
            m_filter_row_date[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.END] = m_config_app.filter.row.datee.endd;
            m_filter_row_list[(int)ENUM_APP.FILTER_ROW_ELEM_LIST.S] = m_config_app.filter.row.listt.start;
            m_filter_row_list[(int)ENUM_APP.FILTER_ROW_ELEM_LIST.E] = m_config_app.filter.row.listt.endd;

            m_meas.lh_sel_p = new int[(int)ENUM_APP.MEASURE_MODE.TOTAL];
            m_meas.lh_info_p = new int[(int)ENUM_APP.MEASURE_MODE.TOTAL][];
            m_meas.lh_info_s = new Point[(int)ENUM_APP.MEASURE_MODE.TOTAL][];
            m_meas.lh_grid_p_v = new int[(int)ENUM_APP.MEASURE_MODE.TOTAL][][];
            m_meas.lh_grid_s_v = new Point[(int)ENUM_APP.MEASURE_MODE.TOTAL][][];
            m_meas.lh_grid_p_s = new int[(int)ENUM_APP.MEASURE_MODE.TOTAL][][];
            m_meas.lh_grid_s_s = new Point[(int)ENUM_APP.MEASURE_MODE.TOTAL][][];
            m_meas.label = "";
            m_meas.comment = "";
            for (int i = 0; i < (int)ENUM_APP.MEASURE_MODE.TOTAL; i++)
            {
                Init_Result_Sel(i, 1);
                m_data_base_view[i] = new List<RESULT_VIEW>();
            }

            // Registered before the constructor's Save_Config, so it runs first on exit.
            Application.Current.Exit += (sender, e) => Exit_Result();

            Init_Update_Result();
        }

        /// <summary>
        /// The row filter ranges go back into m_config_app (the filter dialog keeps them in
        /// m_filter_row_date / _list), and so does the result grid's column layout.
        /// </summary>
        private void Exit_Result()
        {
            LHResult.VHGridMain.LHGridMain.Setting_Save_All();
            m_config_app.filter.row.datee.start = m_filter_row_date[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.START];
            m_config_app.filter.row.datee.endd = m_filter_row_date[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.END];
            m_config_app.filter.row.listt.start = m_filter_row_list[(int)ENUM_APP.FILTER_ROW_ELEM_LIST.S];
            m_config_app.filter.row.listt.endd = m_filter_row_list[(int)ENUM_APP.FILTER_ROW_ELEM_LIST.E];
        }

        private void Init_Update_Result()
        {
            LHResult.Init_Update();
            LHResult.LHResultTree.Init_Update();
            LHResult.VHResultLh.LHResultLh.LHResultLhMode.Init_Update();
            LHResult.VHResultFile.LHResultFile.Init_Update();
            LHResult.VHResultFile.LHResultFile.LHResultFileCon.Init_Update();
            LHResult.VHResultSel.LHResultSel.Init_Update();
            LHResult.VHResultInfo.LHResultInfo.LHGridInfo.Init_Update();
            LHResult.VHGridMain.LHGridMain.Init_Update();
            Setting_Load();
            LHResult.LHCore.Init_Update();
            LHResult.LHCore.LHCoreTop.Init_Update();
            LHResult.LHCore.LHCoreTol.Init_Update();
            LHResult.LHCore.LHCoreTol.LHTolTitle.Init_Update();
            Init_Language_Chart();
            Visibility_Rep((int)ENUM_APP.MODE_REP.RES);
            Visibility_Result();
            Visibility_Vtr(false);
            Visibility_Title();
        }

        /// <summary>
        /// The result screen's part of Change_Language_App_All.
        /// </summary>
        private void Change_Language_Result()
        {
            LHResult.Change_Language();
            LHResult.LHResultTree.Change_Language();
            LHResult.VHResultLh.LHResultLh.LHResultLhMode.Change_Language();
            LHResult.VHResultFile.LHResultFile.Change_Language();
            LHResult.VHResultFile.LHResultFile.LHResultFileCon.Change_Language();
            LHResult.VHResultSel.LHResultSel.Change_Language();
            LHResult.VHResultInfo.LHResultInfo.LHGridInfo.Change_Language();
            LHResult.VHGridMain.LHGridMain.Change_Language();
            LHResult.LHCore.Change_Language();
            LHResult.LHCore.LHCoreTop.Change_Language();
            LHResult.LHCore.LHCoreTol.Change_Language();
            LHResult.LHCore.LHCoreTol.LHTolTitle.Change_Language();
            Init_Language_Chart();
            // The grid's type names are in the application language.
            Change_Grid_Report((int)ENUM_REPORT.APP, 0, TARGET_GRID);
        }

        private void Init_Language_Chart()
        {
            LHCoreControlChartSel sel = LHResult.LHCore.LHCoreChart.LHCoreChartSel;
            Button_Change_Language(new Button[] { sel.Button_Vt, sel.Button_F },
                new int[] { (int)LANGUAGE_DATA_APP.LANG_GRAPH_VT, (int)LANGUAGE_DATA_APP.LANG_GRAPH_F });
        }
        #endregion

        #region // ▼ Result sets
        /// <summary>
        /// Makes count empty result sets for mode (one per program in Program mode, else one): no
        /// data, first info entry, lists at the top.
        /// </summary>
        public void Init_Result_Sel(int mode, int count)
        {
            m_data_lh[mode] = new RESULT_DATA[count][];
            m_data_info[mode] = null;
            m_meas.lh_sel_p[mode] = 0;
            m_meas.lh_info_p[mode] = new int[count];
            m_meas.lh_info_s[mode] = new Point[count];
            m_meas.lh_grid_p_v[mode] = new int[count][];
            m_meas.lh_grid_s_v[mode] = new Point[count][];
            m_meas.lh_grid_p_s[mode] = new int[count][];
            m_meas.lh_grid_s_s[mode] = new Point[count][];
            for (int sel = 0; sel < count; sel++) Init_Result_Pos(mode, sel, 1);
        }

        /// <summary>
        /// Puts a read block (a result file, or a set the gauge gave) into set sel of mode.
        /// </summary>
        public void Set_Result_Data(int mode, int sel, Result_Reader reader)
        {
            if (m_data_info[mode] == null) m_data_info[mode] = new ObservableCollection<RESULT_INFO>[m_data_lh[mode].Length];
            m_data_info[mode][sel] = new ObservableCollection<RESULT_INFO>(reader.m_info);
            m_data_lh[mode][sel] = reader.m_data.ToArray();
            m_meas.lh_info_p[mode][sel] = 0;
            m_meas.lh_info_s[mode][sel] = new Point();
            Init_Result_Pos(mode, sel, Math.Max(1, reader.m_info.Count));
        }

        private void Init_Result_Pos(int mode, int sel, int info)
        {
            m_meas.lh_grid_p_v[mode][sel] = new int[info];
            m_meas.lh_grid_s_v[mode][sel] = new Point[info];
            m_meas.lh_grid_p_s[mode][sel] = new int[info];
            m_meas.lh_grid_s_s[mode][sel] = new Point[info];
        }

        /// <summary>
        /// Results of the selected info entry of mode; null when not read.
        /// </summary>
        private RESULT_DATA Get_Result_Data(int mode)
        {
            int sel = m_meas.lh_sel_p[mode];
            RESULT_DATA[] data = m_data_lh[mode][sel];
            int info = m_meas.lh_info_p[mode][sel];
            return (data != null && info < data.Length) ? data[info] : null;
        }

        /// <summary>
        /// 0 Simple, 1 Advanced, 2 2D, 3 Program (the gauge's, by v_meas), 4 File (ENUM_APP.MEASURE_MODE).
        /// </summary>
        public int Get_Meas_Index()
        {
            if (m_user_control.v_mac == (int)ENUM_APP.MODE_MAC.FILE) return (int)ENUM_APP.MEASURE_MODE.FILE;
            return m_user_control.v_meas - (int)MEAS.SIMPLE;
        }

        /// <summary>
        /// First look at the results: shows what is read. When the gauge side is shown, the gauge's
        /// first read after a connect (Shot_Lh, MainWindow.Gauge.cs) reads and refreshes instead.
        /// </summary>
        public void Shot_Grid_Report()
        {
            if (Shot_Lh()) return;
            Change_Grid_Report_All((int)ENUM_REPORT.APP, 0, TARGET_GRID | TARGET_REPORT);
        }
        #endregion

        #region // ▼ Report settings of the mode
        /// <summary>
        /// m_rep_meas becomes the report settings of the mode shown; those of the mode before go
        /// back into m_config_app.rep.
        /// </summary>
        public void Change_Meas_Cond()
        {
            int index = Get_Meas_Index();
            if (index == m_rep_index) return;
            Save_Rep_Meas(m_rep_index);
            Load_Rep_Meas(index);
        }

        /// <summary>
        /// The report screen takes the settings now in m_rep_meas.
        /// </summary>
        public void Change_Pos()
        {
            Change_Pos_Report();
        }
        #endregion

        #region // ▼ Visibility
        /// <summary>
        /// Results of the gauge (ENUM_APP.MODE_MAC.LH) or of the file (FILE); shows the list and
        /// the info list of that source.
        /// </summary>
        public void Visibility_Mac(int mac)
        {
            m_user_control.v_mac = mac;
            Visibility_Title();
            // The report that follows is laid out with the report settings of the results shown.
            Change_Meas_Cond();
            Visibility_List();
            Make_Info_View();
        }

        /// <summary>
        /// The title bars of the results and the report show only the slot of the source shown: 0 the gauge, 1 the file.
        /// </summary>
        private void Visibility_Title()
        {
            foreach (U_TopBoxB top in new[] { LHResult.TopBoxB_Top, VHReport.LHReport.TopBoxB_Top })
            {
                top.TextBlock_0.Visibility = Show(m_user_control.v_mac == (int)ENUM_APP.MODE_MAC.LH);
                top.TextBlock_1.Visibility = Show(m_user_control.v_mac == (int)ENUM_APP.MODE_MAC.FILE);
            }
        }

        /// <summary>
        /// The gauge's measure mode (MEAS); shows the list.
        /// </summary>
        public void Visibility_Meas(int meas)
        {
            m_user_control.v_meas = meas;
            Visibility_List();
        }

        /// <summary>
        /// The list (ENUM_APP.MODE_RES.LIST) or the detail view (DATA).
        /// </summary>
        public void Visibility_Res(int res)
        {
            m_user_control.v_res = res;
            Visibility_Result();
        }

        /// <summary>
        /// The results (ENUM_APP.MODE_REP.RES) or the report preview (REP).
        /// </summary>
        public void Visibility_Rep(int rep)
        {
            LHResult.Visibility = Show(rep == (int)ENUM_APP.MODE_REP.RES);
            VHReport.Visibility = Show(rep == (int)ENUM_APP.MODE_REP.REP);
        }

        /// <summary>
        /// The chart the detail view draws: VT (CONST_APP.VT) or F.
        /// </summary>
        public void Visibility_Vtf(int vtf)
        {
            m_user_control.v_vtf = vtf;
        }

        /// <summary>
        /// The VT/F buttons show when the row has both curves.
        /// </summary>
        public void Visibility_Vtr(bool on)
        {
            LHResult.LHCore.LHCoreChart.LHCoreChartSel.Visibility = Show(on);
        }

        public void Visibility_List()
        {
            Delete_Vtf();
            Visibility_Res((int)ENUM_APP.MODE_RES.LIST);
        }

        /// <summary>
        /// Gauge: mode buttons, the program choice in Program mode; file: its name and kind. The info
        /// list for 2D, Program and file; then the list or the detail view.
        /// </summary>
        private void Visibility_Result()
        {
            bool file = m_user_control.v_mac == (int)ENUM_APP.MODE_MAC.FILE;
            int index = Get_Meas_Index();
            bool list = m_user_control.v_res == (int)ENUM_APP.MODE_RES.LIST;

            LHResult.VHResultLh.Visibility = Show(!file);
            LHResult.VHResultFile.Visibility = Show(file);
            LHResult.VHResultSel.Visibility = Show(index == (int)ENUM_APP.MEASURE_MODE.PRO);
            LHResult.VHResultInfo.Visibility = Show(index >= (int)ENUM_APP.MEASURE_MODE.D);
            LHResult.VHGridMain.Visibility = Show(list);
            LHResult.LHCore.Visibility = Show(!list);
        }
        #endregion
    }
}
