/*
 * Shows the result entries of the current measure mode in DataGrid_N and passes a newly picked
 * entry on to the main window. Init_Update rebuilds the mode's list from the main window's info
 * data, binds it, then restores the stored selection and scroll position and hooks scroll
 * tracking. A mouse-up on a new row stores that index, loads the mode's data if that row has none
 * yet, and asks for the grid and report to be redrawn. Selection index and scroll offset live in
 * the main window, so they survive rebuilding this list.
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
    /// Interaction logic for LHGridControlInfo.xaml
    /// </summary>
    public partial class LHGridControlInfo : UserControl
    {
        //------------------------------------------------
        // Param
        //------------------------------------------------
        private ObservableCollection<RESULT_INFO>[] m_data = new ObservableCollection<RESULT_INFO>[(int)ENUM_APP.MEASURE_MODE.TOTAL];

        //------------------------------------------------
        // Variable
        //------------------------------------------------
        private Grid_Scroll m_scroll = new Grid_Scroll();
        /// <summary>
        /// Field initializers run during construction, so the main window must already exist as a
        /// MainWindow when this control is created, or the cast fails.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        //------------------------------------------------
        // Event
        //------------------------------------------------
        public LHGridControlInfo()
        {
            InitializeComponent();

            Init_Pre();
        }

        private void Grid_Data_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Every scroll change is stored in the main window, which is where Init_Update reads
            // the offset back from.
            m_main.Save_Info_Scroll(Get_Scroll_Pos());
        }

        private void Grid_Data_MouseUp(object sender, EventArgs e)
        {
            Set_Info();
        }

        //------------------------------------------------
        // Pubric
        //------------------------------------------------
        public void Init_Update()
        {
            Make_Contents();
            Data_DataContext();
            Set_Grid_Pos(m_main.Load_Info_Select());
            Set_Scroll_Pos(m_main.Load_Info_Scroll());
            Init_Scroll();
        }

        public void Change_Language()
        {
            m_main.Make_Info_View();
        }

        public Point Get_Scroll_Pos()
        {
            return m_scroll.Get_Scroll_Pos(DataGrid_N);
        }

        public void Set_Scroll_Pos(Point pos)
        {
            m_scroll.Set_Scroll_Pos(DataGrid_N, pos);
        }

        //------------------------------------------------
        // Private
        //------------------------------------------------
        private void Set_Grid_Pos(int pos)
        {
            // A stored index past the end is ignored, e.g. 5 with only 3 rows leaves the selection
            // as it is.
            if (pos >= DataGrid_N.Items.Count)
                return;
            if (pos == DataGrid_N.SelectedIndex)
                return;
            DataGrid_N.SelectedIndex = pos;
        }

        private void Set_Info()
        {
            int top = m_main.Get_Meas_Index();
            int ppp;
            if ((ppp = DataGrid_N.SelectedIndex) < 0)
                return;
            // Clicking the row that is already stored does nothing, so redraws happen only on a
            // real change.
            if (m_main.Load_Info_Select() == ppp)
                return;
            m_main.Save_Info_Select(ppp);
            m_main.Visibility_List();
            // A null slot means this entry's data is not loaded; only D and PRO modes load it
            // here, other modes go straight to the redraw.
            if (m_main.m_data_lh[top][m_main.m_meas.lh_sel_p[top]][ppp] == null)
            {
                switch (top)
                {
                    case (int)ENUM_APP.MEASURE_MODE.D: m_main.Data_Load_D_All(); break;
                    case (int)ENUM_APP.MEASURE_MODE.PRO: m_main.Data_Load_Pro_All(); break;
                }
            }
            // The mode mask has one bit for the current mode, e.g. top = 2 gives 1 << 2 = 4.
            m_main.Change_Grid_Report_All(1, 1 << top, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }

        //------------------------------------------------
        private void Make_Contents()
        {
            int ppp, ppp_max;

            int top = m_main.Get_Meas_Index();
            DataTable dt = m_main.m_dt[(int)DATABASE.APP];
            string p = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];

            // Only PRO and FILE entries get the localized repeat label from the APP language table
            // put before their text; other modes add an empty prefix.
            string meas_under = (top == (int)ENUM_APP.MEASURE_MODE.PRO || top == (int)ENUM_APP.MEASURE_MODE.FILE) ? dt.Rows[(int)LANGUAGE_DATA_APP.LANG_REPEAT][p].ToString() : "";

            // Cleared first: a set not read shows no entries.
            m_data[top].Clear();
            // With no info for this mode the list stays empty after the clear above.
            if (m_main.m_data_info[top] == null)
                return;
            ObservableCollection<RESULT_INFO> buf = m_main.m_data_info[top][m_main.m_meas.lh_sel_p[top]];
            // New RESULT_INFO objects are built with only r_no and r_list, so adding the prefix
            // does not touch the main window's source entries.
            for (ppp = 0, ppp_max = buf.Count; ppp < ppp_max; ppp++)
                m_data[top].Add(new RESULT_INFO
                {
                    r_no = buf[ppp].r_no,
                    r_list = meas_under + buf[ppp].r_list,
                });
        }

        //------------------------------------------------
        // Initialize
        //------------------------------------------------
        private void Init_Pre()
        {
            Init_Buffer();
        }

        private void Init_Buffer()
        {
            // Set Buffer -> Clear
            for (int ppp = 0; ppp < (int)ENUM_APP.MEASURE_MODE.TOTAL; ppp++)
                m_data[ppp] = new ObservableCollection<RESULT_INFO>();
        }

        private void Init_Scroll()
        {
            ScrollViewer sv = m_scroll.Get_Scroll(DataGrid_N);
            if (sv != null)
                sv.ScrollChanged += Grid_Data_ScrollChanged;
        }

        //------------------------------------------------
        // Action
        //------------------------------------------------
        private void Data_DataContext()
        {
            int top = m_main.Get_Meas_Index();
            // The grid shows whichever mode is current when this runs, so it has to be called
            // again after the mode changes.
            DataGrid_N.DataContext = m_data[top];
        }
    }
}
