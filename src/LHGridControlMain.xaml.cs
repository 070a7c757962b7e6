/*
 * Hosts the result grid LHGridSub together with a report button, a row-filter button and a
 * column-filter button, and keeps all their settings in the main window's config. Init_Update and
 * Change_Language fill button and column captions from language rows, using control arrays that
 * Init_Controls builds in the same order as the TARGET tables. Grid_Data_All turns the configured
 * column-filter bits into the grid's own column bits and loads the rows. Each filter dialog edits
 * local copies of the config, writes them back only on success, then asks the main window to
 * redraw. Selection and vertical scroll go through the main window so Set_Pos can restore them,
 * and the Setting_* methods pin the config's grid struct while LHGridSub works on it through a
 * pointer.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;


namespace
    LH_WelviNor_Main
{
    /// <summary>
    /// Interaction logic for LHGridControlMain.xaml
    /// </summary>
    public partial class LHGridControlMain : UserControl
    {
        //------------------------------------------------
        // Defien
        //------------------------------------------------
        private enum ENUM_BUTTON : int
        {
            /// <summary>
            /// Member order fixes the slots of m_button and TARGET_B; TOTAL is the array size, so a
            /// new button goes before it in both places.
            /// </summary>
            REPORT,
            FILTER_R,
            FILTER_C,
            TOTAL,
        }

        /// <summary>
        /// Indexes the template columns (print, type, judge) in m_grid_p and their language rows in
        /// TARGET_G_P.
        /// </summary>
        private enum ENUM_GRID_P : int
        {
            RES_COL_PRINT,
            RES_COL_TYPE,
            RES_COL_JUDGE,
            TOTAL,
        }

        /// <summary>
        /// Indexes the text columns in m_grid_t and TARGET_G_T; both must keep this order for
        /// captions to land on the right column.
        /// </summary>
        private enum ENUM_GRID_T : int
        {
            RES_COL_NO,
            RES_COL_DATE,
            RES_COL_LABEL,
            RES_COL_ABS,
            RES_COL_ITEM,
            RES_COL_VALUE,
            RES_COL_UNIT,
            RES_COL_DESIGN,
            RES_COL_TOL_UP,
            RES_COL_TOL_DOWN,
            RES_COL_TOL_DIFF,
            RES_COL_LIMIT_UP,
            RES_COL_LIMIT_DOWN,
            TOTAL,
        }

        //------------------------------------------------
        // Param
        //------------------------------------------------
        private int[] TARGET_B = new int[(int)ENUM_BUTTON.TOTAL] {
            (int)LANGUAGE_DATA_APP.LANG_REPORT, (int)LANGUAGE_DATA_APP.LANG_FILTER, (int)LANGUAGE_DATA_APP.LANG_VIEW_ITEM,
        };

        /// <summary>
        /// Entry i holds the language row for column i of the matching enum, read by the main
        /// window's language methods.
        /// </summary>
        private int[] TARGET_G_P = new int[(int)ENUM_GRID_P.TOTAL] {
            (int)LANGUAGE_DATA_APP.LANG_RES_COL_PRINT, (int)LANGUAGE_DATA_APP.LANG_RES_COL_TYPE, (int)LANGUAGE_DATA_APP.LANG_RES_COL_JUDGE,
        };

        private int[] TARGET_G_T = new int[(int)ENUM_GRID_T.TOTAL] {
            (int)LANGUAGE_DATA_APP.LANG_RES_COL_NO, (int)LANGUAGE_DATA_APP.LANG_RES_COL_DATE, (int)LANGUAGE_DATA_APP.LANG_RES_COL_LABEL,
            (int)LANGUAGE_DATA_APP.LANG_RES_COL_ABS, (int)LANGUAGE_DATA_APP.LANG_RES_COL_ITEM, (int)LANGUAGE_DATA_APP.LANG_RES_COL_VALUE,
            (int)LANGUAGE_DATA_APP.LANG_RES_COL_UNIT, (int)LANGUAGE_DATA_APP.LANG_RES_COL_DESIGN, (int)LANGUAGE_DATA_APP.LANG_RES_COL_TOL_UP,
            (int)LANGUAGE_DATA_APP.LANG_RES_COL_TOL_DOWN, (int)LANGUAGE_DATA_APP.LANG_RES_COL_TOL_DIFF, (int)LANGUAGE_DATA_APP.LANG_RES_COL_LIMIT_UP,
            (int)LANGUAGE_DATA_APP.LANG_RES_COL_LIMIT_DOWN,
        };

        /// <summary>
        /// Each row is {grid column bit, config filter bit}; several grid bits share one config
        /// bit, e.g. config bit 10 covers grid bits 11 and 12, and config bit 12 covers grid bits
        /// 14 and 15.
        /// </summary>
        private int[,] ID = new int[,] {
            { 1,  0 },
            { 2,  1 },
            { 3,  2 },
            { 4,  3 },
            { 5,  4 },
            { 6,  5 },
            { 7,  6 },
            { 8,  7 },
            { 9,  8 },
            { 10, 9 },
            { 11, 10 },
            { 12, 10 },
            { 13, 11 },
            { 14, 12 },
            { 15, 12 },
        };

        /// <summary>
        /// Filled by Init_Controls from the XAML buttons so the language code can walk them by
        /// index.
        /// </summary>
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

        private DataGridTemplateColumn[] m_grid_p = new DataGridTemplateColumn[(int)ENUM_GRID_P.TOTAL];

        private DataGridTextColumn[] m_grid_t = new DataGridTextColumn[(int)ENUM_GRID_T.TOTAL];

        //------------------------------------------------
        // Variable
        //------------------------------------------------
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        //------------------------------------------------
        // Event
        //------------------------------------------------
        public LHGridControlMain()
        {
            InitializeComponent();

            Init_Pre();
        }

        private void Button_Click_Report(object sender, RoutedEventArgs e)
        {
            Set_Report();
        }

        private void Button_Click_FilterR(object sender, RoutedEventArgs e)
        {
            Set_FilterR();
        }

        private void Button_Click_FilterC(object sender, RoutedEventArgs e)
        {
            Set_FilterC();
        }

        private void Grid_Change(object sender, RoutedEventArgs e)
        {
            Set_Core();
        }

        private void Grid_Scroll(object sender, RoutedEventArgs e)
        {
            // The grid's vertical offset is stored in the main window, and Set_Pos reads it back
            // after a reload.
            m_main.Save_Grid_V_Scroll(LHGridSub.Get_Scroll_Pos());
        }

        //------------------------------------------------
        // Pubric
        //------------------------------------------------
        public void Init_Update()
        {
            Init_Language();
            Update_Filter_Mark();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        public void Grid_Data_All(ObservableCollection<RESULT_GRID> grid)
        {
            Grid_Data(grid);
            // Scroll tracking is hooked again after new rows are loaded.
            LHGridSub.Init_Scroll();
        }

        public void Set_Pos()
        {
            // Selection is restored before the scroll offset, so the stored offset is what remains
            // in effect.
            LHGridSub.Set_Grid_Pos(m_main.Load_Grid_V_Select());
            LHGridSub.Set_Scroll_Pos(m_main.Load_Grid_V_Scroll());
        }

        public void Update_Filter_Mark()
        {
            // The row-filter mark is on when the slide value is non-zero.
            m_main.m_user_control.r_filter =
                Convert.ToBoolean(m_main.m_config_app.filter.row.slide);
        }

        public void Setting_Save_All()
        {
            Setting_Save();
        }

        public void Setting_Load_All()
        {
            Setting_Load();
        }

        public bool Setting_Check_All()
        {
            return Setting_Check();
        }

        //------------------------------------------------
        // Private
        //------------------------------------------------
        private unsafe void Grid_Data(ObservableCollection<RESULT_GRID> grid)
        {
            int item, item_max;
            int filter = 0;

            // ID.Length counts all 30 cells, so halving it gives 15 rows; grid bit 0 is never set
            // here, and any grid bit whose config bit is clear stays 0.
            for (item = 0, item_max = ID.Length / 2; item < item_max; item++)
                filter |= Convert.ToBoolean(m_main.m_config_app.filter.col.res & (1 << ID[item, 1])) ?
                        (1 << ID[item, 0]) : 0;

            LHGridSub.Set_Grid(grid, filter, false);
        }

        private unsafe void Set_FilterR()
        {
            string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            DataTable dt = m_main.m_dt[(int)DATABASE.APP];
            int mode = m_main.m_config_app.filter.row.sel;
            int filter_on = m_main.m_config_app.filter.row.slide;
            int judge_on = m_main.m_config_app.filter.row.judge.judge;
            int type_on = m_main.m_config_app.filter.row.type.type;
            int item_on = m_main.m_config_app.filter.row.item.item;
            DateTime[] date = m_main.m_filter_row_date;
            int[] sel = m_main.m_filter_row_list;

            // The dialog is placed at the main window's top-left and shown modally, so execution
            // waits here until it closes.
            LHFilterControlR r = new LHFilterControlR();
            r.Left = m_main.Left;
            r.Top = m_main.Top;
            r.Set_Data(lang, dt, mode, filter_on, judge_on, type_on, item_on, date, sel);
            r.ShowDialog();
            if (!r.m_ok)
                return;
            // Locals are passed by address so the dialog can write its results into them; a true
            // result, like a cancel, leaves the config unchanged.
            if (r.Get_Data(&mode, &filter_on, &judge_on, &type_on, &item_on, date, sel))
                return;

            m_main.m_config_app.filter.row.sel = mode;
            m_main.m_config_app.filter.row.slide = filter_on;
            m_main.m_config_app.filter.row.judge.judge = judge_on;
            m_main.m_config_app.filter.row.type.type = type_on;
            m_main.m_config_app.filter.row.item.item = item_on;
            // A row-filter change redraws grid and report for all five measure modes, not only the
            // current one.
            m_main.Change_Grid_Report_All(2,
                (1 << (int)ENUM_APP.MEASURE_MODE.SIM) | (1 << (int)ENUM_APP.MEASURE_MODE.ADV) | (1 << (int)ENUM_APP.MEASURE_MODE.D) |
                (1 << (int)ENUM_APP.MEASURE_MODE.PRO) | (1 << (int)ENUM_APP.MEASURE_MODE.FILE),
                MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
            Update_Filter_Mark();
        }

        private unsafe void Set_FilterC()
        {
            int item = m_main.m_config_app.filter.col.res;

            LHFilterControlCol c = new LHFilterControlCol();
            c.Left = m_main.Left;
            c.Top = m_main.Top;
            c.m_lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            c.m_dt = m_main.m_dt;
            c.Set_Data(item);
            c.ShowDialog();
            if (!c.m_ok)
                return;
            // Only a false result from Get_Data lets the new column bitmask reach the config.
            if (c.Get_Data(&item))
                return;

            m_main.m_config_app.filter.col.res = item;
            m_main.Change_App_Filter();
            // A column-filter change redraws only the grid, after the main window has applied the
            // new app filter.
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID);
        }

        private void Set_Report()
        {
            // Measurement condition and position are updated first, so the check and save below
            // use current values.
            Change_Meas_Cond_Pos();
            // The report is rebuilt when report making is on with the ITEM_NOW make mode, or when
            // Setting_Check returns true; either way the report view is shown afterwards.
            if ((Convert.ToBoolean(m_main.m_rep_meas.top.slide & (1 << (int)ENUM_APP.REPORT_TOP_F.MAKE)) && (m_main.m_rep_meas.other.make == (int)LH_WelviNor_Constant.CONST_MAKE.ITEM_NOW)) ||
                Setting_Check())
            {
                Setting_Save();
                m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
            }
            m_main.Visibility_Rep((int)ENUM_APP.MODE_REP.REP);
        }

        private void Set_Core()
        {
            int pos = LHGridSub.Get_Grid_Pos();
            // A negative position means no row is selected, so nothing is stored and the core view
            // is not opened.
            if (pos < 0)
                return;
            Change_Meas_Cond_Pos();
            m_main.Save_Grid_V_Select(pos);
            m_main.View_Core_All();
        }

        private void Change_Meas_Cond_Pos()
        {
            m_main.Change_Meas_Cond();
            m_main.Change_Pos();
        }

        //------------------------------------------------
        // Initialize
        //------------------------------------------------
        private void Init_Pre()
        {
            Init_Controls();
        }

        //------------------------------------------------
        private void Init_Language()
        {
            m_main.Button_Change_Language(m_button, TARGET_B);
            m_main.Grid_P_Change_Language(m_grid_p, TARGET_G_P);
            m_main.Grid_T_Change_Language(m_grid_t, TARGET_G_T);
        }

        private unsafe void Setting_Save()
        {
            // fixed pins the grid struct inside the config object so the pointer stays valid
            // during the call; LHGridSub must not keep it afterwards.
            fixed (STRUCT_APP.CONFIG_APP_APP_GRID* f = &m_main.m_config_app.res.grid)
            {
                LHGridSub.Setting_Save(f);
            }
        }

        private unsafe void Setting_Load()
        {
            fixed (STRUCT_APP.CONFIG_APP_APP_GRID* f = &m_main.m_config_app.res.grid)
            {
                LHGridSub.Setting_Load(f);
            }
        }

        private unsafe bool Setting_Check()
        {
            fixed (STRUCT_APP.CONFIG_APP_APP_GRID* f = &m_main.m_config_app.res.grid)
            {
                return LHGridSub.Setting_Check(f);
            }
        }

        //------------------------------------------------
        private void Init_Controls()
        {
            // Slots are filled in enum order so m_button[i], m_grid_p[i] and m_grid_t[i] match
            // entry i of their TARGET tables.
            m_button[(int)ENUM_BUTTON.REPORT] = Button_Report;
            m_button[(int)ENUM_BUTTON.FILTER_R] = Button_FilterR;
            m_button[(int)ENUM_BUTTON.FILTER_C] = Button_FilterC;

            m_grid_p[(int)ENUM_GRID_P.RES_COL_PRINT] = LHGridSub.Grid_Print;
            m_grid_p[(int)ENUM_GRID_P.RES_COL_TYPE] = LHGridSub.Grid_Type;
            m_grid_p[(int)ENUM_GRID_P.RES_COL_JUDGE] = LHGridSub.Grid_Judge;

            m_grid_t[(int)ENUM_GRID_T.RES_COL_NO] = LHGridSub.Grid_No;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_DATE] = LHGridSub.Grid_Date;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_LABEL] = LHGridSub.Grid_Label;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_ABS] = LHGridSub.Grid_Abs;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_ITEM] = LHGridSub.Grid_Item;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_VALUE] = LHGridSub.Grid_Value;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_UNIT] = LHGridSub.Grid_Unit;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_DESIGN] = LHGridSub.Grid_Design;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_TOL_UP] = LHGridSub.Grid_Tol_Up;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_TOL_DOWN] = LHGridSub.Grid_Tol_Down;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_TOL_DIFF] = LHGridSub.Grid_Diff;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_LIMIT_UP] = LHGridSub.Grid_Limit_Up;
            m_grid_t[(int)ENUM_GRID_T.RES_COL_LIMIT_DOWN] = LHGridSub.Grid_Limit_Down;
        }
    }
}
