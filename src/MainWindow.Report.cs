using System;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the report screen (VHReport): the working report settings, the layout a report
    /// prints with (a print pattern or the custom settings), and the rows it shows.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Report fields
        /// <summary>
        /// Working copy of the current mode's report settings (m_config_app.rep.*); the report
        /// screen reads and edits only this. Load_Rep_Meas / Save_Rep_Meas swap it.
        /// </summary>
        public STRUCT_APP.CONFIG_APP_REP_MEAS m_rep_meas;

        /// <summary>
        /// Profile (ENUM_APP.MEASURE_MODE) m_rep_meas was loaded from.
        /// </summary>
        public int m_rep_index;

        /// <summary>
        /// Zoom combo ids, ENUM_APP.PAPER_VIEW (PAGEWIDTH .. FREE); each is also its slot of
        /// rep.ratio.
        /// </summary>
        public int[] INT_PAPER_VIEW = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };

        /// <summary>
        /// Paper direction ids, ENUM_APP.PAPER_DIR (VERT, HOL).
        /// </summary>
        public int[] INT_PAPER_DIR = { 0, 1 };

        /// <summary>
        /// Paper size ids, ENUM_APP.PAPER_MEDIA (UNKNOWN, ISOA3, ISOA4, 11x17, 9x11).
        /// </summary>
        public int[] INT_PAPER_MEDIA = { 0, 1, 2, 3, 4 };

        /// <summary>
        /// Stored field (ENUM_APP.REPORT_SEL_SIZE) of each column width, in the order of the paper
        /// panel and of the PRINT table (serial, no, date, type, label, abs, item ...).
        /// </summary>
        public int[] INT_PAPER_SEL =
        {
            (int)ENUM_APP.REPORT_SEL_SIZE.SERIAL, (int)ENUM_APP.REPORT_SEL_SIZE.NO, (int)ENUM_APP.REPORT_SEL_SIZE.DATE,
            (int)ENUM_APP.REPORT_SEL_SIZE.TYPE, (int)ENUM_APP.REPORT_SEL_SIZE.LABEL, (int)ENUM_APP.REPORT_SEL_SIZE.ABS,
            (int)ENUM_APP.REPORT_SEL_SIZE.ITEM, (int)ENUM_APP.REPORT_SEL_SIZE.VALUE, (int)ENUM_APP.REPORT_SEL_SIZE.UNIT,
            (int)ENUM_APP.REPORT_SEL_SIZE.JUDGE, (int)ENUM_APP.REPORT_SEL_SIZE.DESIGN, (int)ENUM_APP.REPORT_SEL_SIZE.TOL,
            (int)ENUM_APP.REPORT_SEL_SIZE.DIFF, (int)ENUM_APP.REPORT_SEL_SIZE.LIMIT,
        };

        /// <summary>
        /// Zoom factor of each ratio slot on a first start: page width and whole page 1 until the viewer
        /// fits them and stores the real factor, then the combo's steps 25 % .. 800 %, and 100 % for a free zoom.
        /// </summary>
        private double[] RATIO_DEFAULT = { 1, 1, 0.25, 0.5, 0.75, 1, 1.25, 1.5, 2, 4, 8, 1 };

        /// <summary>
        /// The page values Get_Sel_Pos_All hands to the viewer. Unmanaged, so the pointer stays valid.
        /// </summary>
        private IntPtr m_sel_pos = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STRUCT_APP.CONFIG_APP_REP_PAGE)));
        #endregion

        #region // ▼ Report screen
        /// <summary>
        /// First update of the report screen: settings of the current mode, every panel, and a
        /// first report so that print and PDF always have one.
        /// </summary>
        private void Init_Update_Report()
        {
            for (int i = 0; i < (int)ENUM_APP.MEASURE_MODE.TOTAL; i++)
                Init_Rep_Default(ref Get_Rep_Meas(i));
            Load_Rep_Meas(Get_Meas_Index());

            LHReportControl report = VHReport.LHReport;
            LHReportControlTree tree = report.LHReportTree;
            report.Init_Update();
            tree.Init_Update();
            tree.LHReportTreeSet.Init_Update();
            tree.LHReportTreePaper.Init_Update();
            tree.LHReportTreeHead.Init_Update();
            tree.LHReportTreeTop.Init_Update();
            tree.LHReportTreeList.Init_Update();
            tree.LHReportTreeList.VHReportTreeListSub.LHReportTreeListSub.Init_Update();
            tree.LHReportTreeSelect.Init_Update();
            Change_Report_Data();

            // Registered before the constructor's Save_Config, so it runs first on exit.
            Application.Current.Exit += (sender, e) => Save_Rep_Meas(m_rep_index);
        }

        /// <summary>
        /// The report screen's part of Change_Language_App_All.
        /// </summary>
        private void Change_Language_Report()
        {
            LHReportControl report = VHReport.LHReport;
            LHReportControlTree tree = report.LHReportTree;
            report.Change_Language();
            tree.Change_Language();
            tree.LHReportTreeSet.Change_Language();
            tree.LHReportTreePaper.Change_Language();
            tree.LHReportTreeHead.Change_Language();
            tree.LHReportTreeTop.Change_Language();
            tree.LHReportTreeList.Change_Language();
            tree.LHReportTreeList.VHReportTreeListSub.LHReportTreeListSub.Change_Language();
            tree.LHReportTreeSelect.Change_Language();
        }

        /// <summary>
        /// Shows m_rep_meas again on the report screen, after Load_Rep_Meas (for Change_Pos).
        /// </summary>
        public void Change_Pos_Report()
        {
            LHReportControl report = VHReport.LHReport;
            LHReportControlTree tree = report.LHReportTree;
            report.Change_Pos();
            tree.Change_Pos();
            tree.LHReportTreeSet.Change_Pos();
            tree.LHReportTreePaper.Change_Pos();
            tree.LHReportTreeHead.Change_Pos();
            tree.LHReportTreeTop.Change_Pos();
            tree.LHReportTreeList.Change_Pos();
            tree.LHReportTreeList.VHReportTreeListSub.LHReportTreeListSub.Change_Pos();
        }
        #endregion

        #region // ▼ Report settings
        private ref STRUCT_APP.CONFIG_APP_REP_MEAS Get_Rep_Meas(int mode)
        {
            switch ((ENUM_APP.MEASURE_MODE)mode)
            {
                case ENUM_APP.MEASURE_MODE.SIM: return ref m_config_app.rep.simp;
                case ENUM_APP.MEASURE_MODE.ADV: return ref m_config_app.rep.adv;
                case ENUM_APP.MEASURE_MODE.D: return ref m_config_app.rep.d;
                case ENUM_APP.MEASURE_MODE.PRO: return ref m_config_app.rep.prog;
                default: return ref m_config_app.rep.file;
            }
        }

        /// <summary>
        /// Makes the report settings of mode (ENUM_APP.MEASURE_MODE) the working copy.
        /// </summary>
        public void Load_Rep_Meas(int mode)
        {
            m_rep_index = mode;
            m_rep_meas = Get_Rep_Meas(mode);
        }

        /// <summary>
        /// Keeps the working copy as the report settings of mode (ENUM_APP.MEASURE_MODE).
        /// </summary>
        public void Save_Rep_Meas(int mode)
        {
            Get_Rep_Meas(mode) = m_rep_meas;
        }

        /// <summary>
        /// A profile never stored yet (its 100 % zoom slot is 0) gets the zoom steps, and custom
        /// paper, page values and columns of the first print pattern.
        /// </summary>
        private unsafe void Init_Rep_Default(ref STRUCT_APP.CONFIG_APP_REP_MEAS rep)
        {
            if (rep.ratio.ratio_5 != 0)
                return;

            fixed (double* ratio = &rep.ratio.ratio_0)
            {
                for (int i = 0; i < RATIO_DEFAULT.Length; i++)
                    ratio[i] = RATIO_DEFAULT[i];
            }
            fixed (STRUCT_APP.CONFIG_APP_REP_PAGE* page = &rep.page)
                Get_Patarn_Page(0, page);
            rep.paper.dir = (int)Get_Patarn(0, PATARN_DATA_PRINT.DIR);
            rep.paper.size = (int)Get_Patarn(0, PATARN_DATA_PRINT.SIZE);
            rep.other.filter = (int)Get_Patarn(0, PATARN_DATA_PRINT.SEL_FILTER);
        }

        /// <summary>
        /// A value of the PRINT table: pattern column col (0..2), row of PATARN_DATA_PRINT.
        /// </summary>
        private double Get_Patarn(int col, PATARN_DATA_PRINT row)
        {
            string value = m_dt[(int)DATABASE.PRINT].Rows[(int)row][DB_PATARN_COL[col]].ToString();
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Page values (mm) of pattern col: margins, title and box sizes, column widths.
        /// </summary>
        private unsafe void Get_Patarn_Page(int col, STRUCT_APP.CONFIG_APP_REP_PAGE* page)
        {
            double* margin = &page->margin.top;
            for (int i = 0; i < PATARN_DATA_PRINT.OTHER_TITLE - PATARN_DATA_PRINT.MARGIN_TOP; i++)
                margin[i] = Get_Patarn(col, PATARN_DATA_PRINT.MARGIN_TOP + i);

            double* other = &page->other.title;
            for (int i = 0; i < PATARN_DATA_PRINT.SEL_SERIAL - PATARN_DATA_PRINT.OTHER_TITLE; i++)
                other[i] = Get_Patarn(col, PATARN_DATA_PRINT.OTHER_TITLE + i);

            double* sel = &page->sel.serial;
            for (int i = 0; i < INT_PAPER_SEL.Length; i++)
                sel[INT_PAPER_SEL[i]] = Get_Patarn(col, PATARN_DATA_PRINT.SEL_SERIAL + i);
        }

        private bool Is_Rep_Custom()
        {
            return m_rep_meas.other.patarn == (int)SETTING.REPORT_PATARN.REPORT_EASY;
        }

        /// <summary>
        /// The custom report's list is "same as the application": it prints the result grid's columns.
        /// </summary>
        private bool Is_Rep_Same_App()
        {
            return Is_Rep_Custom() && Convert.ToBoolean(m_rep_meas.listt.slide & (1 << (int)ENUM_APP.REPORT_LIST_F.APP));
        }

        /// <summary>
        /// Page values (mm) the report is laid out with: the custom ones, or the chosen pattern's.
        /// </summary>
        public unsafe STRUCT_APP.CONFIG_APP_REP_PAGE* Get_Sel_Pos_All()
        {
            STRUCT_APP.CONFIG_APP_REP_PAGE* page = (STRUCT_APP.CONFIG_APP_REP_PAGE*)m_sel_pos;
            if (Is_Rep_Custom())
                *page = m_rep_meas.page;
            else
                Get_Patarn_Page(m_rep_meas.other.patarn, page);
            return page;
        }

        /// <summary>
        /// Paper size (PAPER_MEDIA) and direction (PAPER_DIR) the report is laid out with.
        /// </summary>
        public unsafe void Get_Paper_Condition_All(int* paper, int* dir)
        {
            if (Is_Rep_Custom())
            {
                *paper = m_rep_meas.paper.size;
                *dir = m_rep_meas.paper.dir;
                return;
            }
            *paper = (int)Get_Patarn(m_rep_meas.other.patarn, PATARN_DATA_PRINT.SIZE);
            *dir = (int)Get_Patarn(m_rep_meas.other.patarn, PATARN_DATA_PRINT.DIR);
        }

        /// <summary>
        /// Columns the report prints (REPORT_F_COL bits): the pattern's, the result grid's when the
        /// list is "same as the application" (it has no serial column), or the chosen ones.
        /// </summary>
        public int Get_Filter_Condition_All()
        {
            if (!Is_Rep_Custom())
                return (int)Get_Patarn(m_rep_meas.other.patarn, PATARN_DATA_PRINT.SEL_FILTER);
            if (Is_Rep_Same_App())
                return m_config_app.filter.col.res << 1;
            return m_rep_meas.other.filter;
        }

        /// <summary>
        /// The report's columns changed: the paper panel takes them again.
        /// </summary>
        public void Report_Filter()
        {
            VHReport.LHReport.LHReportTree.LHReportTreePaper.Update_Filter_All();
        }

        /// <summary>
        /// Another set was chosen: paper and list panels open only for the custom set.
        /// </summary>
        public void Change_Patarn()
        {
            VHReport.LHReport.LHReportTree.Init_Patarn();
            Report_Filter();
        }

        /// <summary>
        /// Reset of the custom page values: those of the first print pattern.
        /// </summary>
        public unsafe void Crear_Paper()
        {
            fixed (STRUCT_APP.CONFIG_APP_REP_PAGE* page = &m_rep_meas.page)
                Get_Patarn_Page(0, page);
        }

        /// <summary>
        /// The result grid takes the stored column layout again (m_config_app.res.grid).
        /// </summary>
        public void Setting_Load()
        {
            LHResult.VHGridMain.LHGridMain.Setting_Load_All();
        }

        public string[] Get_Printer_Name()
        {
            string[] name = new string[PrinterSettings.InstalledPrinters.Count];
            PrinterSettings.InstalledPrinters.CopyTo(name, 0);
            return name;
        }
        #endregion

        #region // ▼ Report view
        public void Report_Print()
        {
            VHReport.LHReport.LHReportView.Report_Print();
        }

        public void Report_Pdf(string path)
        {
            VHReport.LHReport.LHReportView.Report_Pdf(path);
        }

        public void Report_First()
        {
            VHReport.LHReport.LHReportView.Page_First();
        }

        public void Report_Previous()
        {
            VHReport.LHReport.LHReportView.Page_Previous();
        }

        public void Report_Next()
        {
            VHReport.LHReport.LHReportView.Page_Next();
        }

        public void Report_Last()
        {
            VHReport.LHReport.LHReportView.Page_Last();
        }

        public void Report_Text(int page)
        {
            VHReport.LHReport.LHReportView.Page_Text(page);
        }

        /// <summary>
        /// The page box and the page count show the viewer's.
        /// </summary>
        public void Update_Report_Page()
        {
            LHReportControlView view = VHReport.LHReport.LHReportView;
            VHReport.LHReport.Set_Report_Page(view.Get_Page_Count());
            VHReport.LHReport.Set_Report_Current(view.Get_Page_Current());
        }

        /// <summary>
        /// The zoom combo shows the stored zoom.
        /// </summary>
        public void Update_Report_Ratio()
        {
            VHReport.LHReport.Set_Report_Ratio();
        }

        /// <summary>
        /// The report part of Change_Grid_Report_All: the chosen rows of the shown results, laid
        /// out again.
        /// </summary>
        public void Change_Report_Data()
        {
            var view = m_data_base_view[Get_Meas_Index()];
            ObservableCollection<RESULT_REP> rep = null;
            if (view != null)
            {
                ObservableCollection<RESULT_GRID> grid = new ObservableCollection<RESULT_GRID>();
                Trans_ViewToGrid(view, grid);
                rep = new ObservableCollection<RESULT_REP>();

                // The views line up one for one with the grid's shown cells (as LHReportSelect
                // reads them); each grid row with a printed cell gives one report row.
                int index = 0;
                int serial = 0;
                m_meas.go = m_meas.ng = 0;
                CONST_APP app = new CONST_APP();
                CSTRING date = new CSTRING();
                CSTRING time = new CSTRING();
                new Locale().Get_Locale_PrintPattern(date, time);
                foreach (RESULT_GRID row in grid)
                {
                    bool[] cell = { row.v_grid_0, row.v_grid_1, row.v_grid_2 };
                    RESULT_REP line = null;
                    for (int k = 0; k < cell.Length; k++)
                    {
                        if (!cell[k])
                            continue;
                        RESULT_VIEW data = view[index++];
                        if (!data.p_report)
                            continue;
                        if (line == null)
                            rep.Add(line = new RESULT_REP());
                        Set_Report_Block(line, k, data, ++serial, app, date.str, time.str);
                    }
                }
            }
            VHReport.LHReport.LHReportView.Report_Data(rep, false);
            // Report_Data ignores the viewer's page changes while it works.
            Update_Report_Page();
        }

        /// <summary>
        /// Block k (_0 top, _1, _2) of a report row from one result, in the units and digits the grid
        /// shows, with the locale's date and time patterns; label and coordinate are the row's.
        /// Counts GO / NG for the report's judgement.
        /// </summary>
        private void Set_Report_Block(RESULT_REP line, int k, RESULT_VIEW data, int serial, CONST_APP app, string date, string time)
        {

            line.r_label = data.r_label;
            line.r_abs = app.STRING_COORDNATE[data.r_abs];
            string[] member =
            {
                "r_serial", "r_no", "r_date", "r_time", "r_item", "r_value", "r_unit", "r_judge",
                "r_design", "r_tol_up", "r_tol_down", "r_diff", "r_limit_up", "r_limit_down",
            };
            string[] text =
            {
                serial.ToString(), data.r_no.ToString(),
                data.r_date_time.ToString(date), data.r_date_time.ToString(time),
                app.STRING_ITEM[data.r_item], Value_Str(data.r_value, data.r_unit, data.r_digit),
                Unit_Str(data.r_unit), app.STRING_JUDGE[data.r_judge, 0],
                Value_Str(data.r_design, data.r_unit, data.r_digit), Value_Str(data.r_tol_up, data.r_unit, data.r_digit),
                Value_Str(data.r_tol_down, data.r_unit, data.r_digit), Value_Str(data.r_diff, data.r_unit, data.r_digit),
                Value_Str(data.r_limit_up, data.r_unit, data.r_digit), Value_Str(data.r_limit_down, data.r_unit, data.r_digit),
            };
            for (int i = 0; i < member.Length; i++)
                typeof(RESULT_REP).GetProperty(member[i] + "_" + k).SetValue(line, text[i], null);

            if (data.r_judge == (int)ENUM_APP.MEASURE_JUDGE.GO)
                m_meas.go++;
            else if (data.r_judge != (int)ENUM_APP.MEASURE_JUDGE.NON)
                m_meas.ng++;
        }
        #endregion
    }
}
