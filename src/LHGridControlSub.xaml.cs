/*
 * A WPF user control that wraps the data grid DataGrid_N and re-raises its interactions as
 * bubbling routed events: mouse-up on the data raises Change, mouse-up on a check cell raises
 * Click, and a scroll change raises Scroll. Set_Grid first applies grid and column visibility from
 * a bit mask, then binds the result collection as the grid's DataContext. Scroll position is read
 * and written through a Grid_Scroll helper, and Init_Scroll attaches the scroll handler to the
 * viewer that helper finds. Column order and widths are saved to, restored from and compared with
 * a config struct whose entries start at info_0 and are indexed by column number.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHGridControlSub.xaml の相互作用ロジック
    /// </summary>
    public partial class LHGridControlSub : UserControl
    {
        //イベント定義
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            "Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHGridControlSub));

        /// <summary>
        /// Raised by CheckUp, so it fires when any of the three check handlers runs.
        /// </summary>
        public event RoutedEventHandler Click
        {
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }

        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent(
            "Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHGridControlSub));

        /// <summary>
        /// Raised by Mouse_Up when the mouse is released over the data grid.
        /// </summary>
        public event RoutedEventHandler Change
        {
            add { this.AddHandler(ChangeEvent, value); }
            remove { this.RemoveHandler(ChangeEvent, value); }
        }

        public static readonly RoutedEvent ScrollEvent = EventManager.RegisterRoutedEvent(
            "Scroll", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHGridControlSub));

        /// <summary>
        /// Raised by ScrollChanged, and only while the grid is visible.
        /// </summary>
        public event RoutedEventHandler Scroll
        {
            add { this.AddHandler(ScrollEvent, value); }
            remove { this.RemoveHandler(ScrollEvent, value); }
        }

        /// <summary>
        /// Shared by Init_Scroll and the scroll-position methods, and each of those calls passes
        /// DataGrid_N.
        /// </summary>
        private Grid_Scroll m_scroll = new Grid_Scroll();

        public LHGridControlSub()
        {
            InitializeComponent();
        }

        private void Grid_Data_MouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Mouse_Up();
        }

        private void Grid_Data_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollChanged();
        }

        /// <summary>
        /// All three check handlers raise the same Click event, so a listener cannot tell which one
        /// fired.
        /// </summary>
        private void Grid_Check_MouseUp0(object sender, RoutedEventArgs e)
        {
            CheckUp();
        }

        private void Grid_Check_MouseUp1(object sender, RoutedEventArgs e)
        {
            CheckUp();
        }

        private void Grid_Check_MouseUp2(object sender, RoutedEventArgs e)
        {
            CheckUp();
        }

        //画面をリフレッシュする
        public void Refresh()
        {
            DataGrid_N.Items.Refresh();
        }

        public int Get_Grid_Pos()
        {
            return DataGrid_N.SelectedIndex;
        }

        public Point Get_Scroll_Pos()
        {
            return m_scroll.Get_Scroll_Pos(DataGrid_N);
        }

        public void Set_Scroll_Pos(Point pos)
        {
            m_scroll.Set_Scroll_Pos(DataGrid_N, pos);
        }

        public void Set_Grid_Pos(int pos)
        {
            // An index at or past the item count is ignored, and setting the current index again
            // is skipped.
            if (pos >= DataGrid_N.Items.Count) return;
            if (pos == DataGrid_N.SelectedIndex) return;
            DataGrid_N.SelectedIndex = pos;
        }

        public void Set_Grid(System.Collections.ObjectModel.ObservableCollection<RESULT_GRID> grid, int col, bool mode)
        {
            // Column visibility is applied before the new collection is bound.
            Set_Column(col, mode);
            Data_DataContext(grid);
        }

        public void Init_Scroll()
        {
            ScrollViewer scrollViewer = m_scroll.Get_Scroll(DataGrid_N);
            // If no scroll viewer is found, nothing is attached. Each call adds another
            // subscription, so calling this twice raises Scroll twice per change.
            if (scrollViewer != null) scrollViewer.ScrollChanged += Grid_Data_ScrollChanged;
        }

        /// <summary>
        /// Stores each column's display position and width (info_0.. in column order). A column
        /// not laid out (width 0) keeps its stored width.
        /// </summary>
        public unsafe void Setting_Save(STRUCT_APP.CONFIG_APP_APP_GRID* grid)
        {
            // Treats info_0 and the fields after it as an array indexed by column number, so the
            // struct must hold an entry for every column.
            STRUCT_APP.CONFIG_APP_APP_GRID_CORE* core = &grid->info_0;
            for (int i = 0; i < DataGrid_N.Columns.Count; i++)
            {
                core[i].index = DataGrid_N.Columns[i].DisplayIndex;
                if (DataGrid_N.Columns[i].ActualWidth > 0) core[i].width = DataGrid_N.Columns[i].ActualWidth;
            }
        }

        /// <summary>
        /// Puts the columns in the stored display order (equal positions keep column order) and
        /// gives them their stored widths (0: none stored).
        /// </summary>
        public unsafe void Setting_Load(STRUCT_APP.CONFIG_APP_APP_GRID* grid)
        {
            STRUCT_APP.CONFIG_APP_APP_GRID_CORE* core = &grid->info_0;
            int count = DataGrid_N.Columns.Count;
            int[] key = new int[count];
            DataGridColumn[] column = new DataGridColumn[count];
            for (int i = 0; i < count; i++)
            {
                // The key sorts by stored position first and then by column number. For example,
                // with 3 columns and stored positions {1,0,1}, the keys are {3,1,5}.
                key[i] = core[i].index * count + i;
                column[i] = DataGrid_N.Columns[i];
                if (core[i].width > 0) column[i].Width = new DataGridLength(core[i].width);
            }
            // Sorts the columns in step with their keys. In the example, the order becomes column
            // 1, column 0, column 2.
            Array.Sort(key, column);
            // Numbering in sorted order gives every column a distinct position from 0 to count-1,
            // even if the stored values repeat or leave gaps.
            for (int i = 0; i < count; i++) column[i].DisplayIndex = i;
        }

        /// <summary>
        /// True when a column's display position or laid-out width differs from the stored one.
        /// </summary>
        public unsafe bool Setting_Check(STRUCT_APP.CONFIG_APP_APP_GRID* grid)
        {
            STRUCT_APP.CONFIG_APP_APP_GRID_CORE* core = &grid->info_0;
            for (int i = 0; i < DataGrid_N.Columns.Count; i++)
            {
                DataGridColumn column = DataGrid_N.Columns[i];
                if (column.DisplayIndex != core[i].index) return true;
                // A column with no laid-out width (0) is skipped, as in Setting_Save. Widths are
                // compared exactly.
                if (column.ActualWidth > 0 && column.ActualWidth != core[i].width) return true;
            }
            return false;
        }

        private void Mouse_Up()
        {
            RoutedEventArgs eventArgs = new RoutedEventArgs(ChangeEvent);
            this.RaiseEvent(eventArgs);
        }

        private void CheckUp()
        {
            RoutedEventArgs eventArgs = new RoutedEventArgs(ClickEvent);
            this.RaiseEvent(eventArgs);
        }

        private void ScrollChanged()
        {
            // Scroll changes on a hidden grid are not reported.
            if (DataGrid_N.IsVisible)
            {
                RoutedEventArgs eventArgs = new RoutedEventArgs(ScrollEvent);
                this.RaiseEvent(eventArgs);
            }
        }

        private void Set_Column(int col, bool mode)
        {
            // The whole grid is shown if any bit of col is set.
            DataGrid_N.Visibility = Convert.ToBoolean(col) ? Visibility.Visible : Visibility.Hidden;
            for (int ii = 0; ii < DataGrid_N.Columns.Count; ii++)
            {
                // Bit ii controls column ii. For example, col = 5 (binary 101) shows columns 0 and
                // 2 and hides column 1.
                DataGrid_N.Columns[ii].Visibility = Convert.ToBoolean(col & (1 << ii)) ? Visibility.Visible : Visibility.Hidden;
            }
            // Column 0 follows mode, which overrides bit 0 of col.
            DataGrid_N.Columns[0].Visibility = mode ? Visibility.Visible : Visibility.Hidden;
        }

        private void Data_DataContext(System.Collections.ObjectModel.ObservableCollection<RESULT_GRID> grid)
        {
            DataGrid_N.DataContext = grid;
        }
    }
}
