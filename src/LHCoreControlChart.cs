/*
 * Draws one measurement curve in a C1 FlexChart. New_Data checks which of the VT and F series hold
 * points and may force the main window's view. It then picks the series chosen by v_vtf and, if
 * that series has a point list, rebuilds four scatter series. It copies the points into DATA_ITEM
 * rows, sets both axes from the main window's unit calculation and binds the rows.
 */
using C1.WPF.Chart;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Generic;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlChart.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControlChart : UserControl
    {
        /// <summary>
        /// Each entry is the DATA_ITEM property a series binds to; index i pairs with BRUSH[i] and
        /// THIN[i], so the three arrays must keep the same length and order.
        /// </summary>
        string[] TITLE = new string[] { "center", "value", "up", "down" };
        Brush[] BRUSH = new Brush[] { Brushes.Black, Brushes.Blue, Brushes.Red, Brushes.Red };
        int[] THIN = new int[] { 2, 1, 2, 2 };
        List<DATA_ITEM> m_data = new List<DATA_ITEM>();
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHCoreControlChart()
        {
            InitializeComponent();
        }

        public void New_Data(VTF_DATA data)
        {
            double[] max = { data.data[CONST_APP.VT].max, data.data[CONST_APP.F].max };
            // Convert.ToBoolean on a count is true for any non-zero count, so vt and f mean the
            // series has at least one point.
            bool vt = Convert.ToBoolean(data.data[CONST_APP.VT].data.Count);
            bool f = Convert.ToBoolean(data.data[CONST_APP.F].data.Count);
            int ans;
            if (Force_View(vt, f, out ans)) m_main.Visibility_Vtf(ans);
            m_main.Visibility_Vtr(vt & f);

            int index = m_main.m_user_control.v_vtf;
            if (View_Chart(data.data[index].data)) return;

            Init_Chart();
            Set_Data(data.data[index]);
            Set_Axis(max, index);
            Update_Data();
        }

        private void Set_Data(VTF_CORE data)
        {
            m_data.Clear();
            // Every row carries the same up and down values, so those two series plot as flat
            // lines across the measured points.
            for (int i = 0; i < data.data.Count; i++) m_data.Add(new DATA_ITEM() { x_pos = data.data[i].x, value = data.data[i].y, up = data.up, down = data.down });
        }

        private unsafe void Set_Axis(double[] max, int index)
        {
            // With no rows there is nothing to scale, so the axes keep their previous settings.
            if (!Convert.ToBoolean(m_data.Count)) return;

            double unit_x, unit_y, x_min, x_max, y_min, y_max;
            CSTRING x_str = new CSTRING(), y_str = new CSTRING(), format = new CSTRING();
            m_main.Get_MajorUnit_All(m_data, max, index, &unit_x, &x_min, &x_max, x_str, &unit_y, &y_min, &y_max, y_str, format);

            flexChart.AxisX.MajorUnit = unit_x;
            flexChart.AxisX.Min = x_min;
            flexChart.AxisX.Max = x_max;
            flexChart.AxisX.Title = x_str.str;
            flexChart.AxisY.Format = format.str;
            flexChart.AxisY.MajorUnit = unit_y;
            flexChart.AxisY.Min = y_min;
            flexChart.AxisY.Max = y_max;
            // The appended newline puts an empty line after the Y title text.
            flexChart.AxisY.Title = y_str.str + "\n";
        }

        private void Update_Data()
        {
            flexChart.BeginUpdate();
            flexChart.ItemsSource = m_data;
            flexChart.EndUpdate();
        }

        private bool View_Chart(List<POINT_XY> data)
        {
            // A null point list hides the chart and tells New_Data to stop before touching the
            // series or axes.
            bool cl = (data == null);
            flexChart.Visibility = cl ? Visibility.Collapsed : Visibility.Visible;
            return cl;
        }

        private void Init_Chart()
        {
            flexChart.Series.Clear();
            for (int i = 0; i < TITLE.Length; i++)
            {
                flexChart.Series.Add(new C1.WPF.Chart.Series()
                {
                    Binding = TITLE[i], ChartType = C1.Chart.ChartType.Scatter, SeriesName = "",
                    Style = new ChartStyle() { Stroke = BRUSH[i], Fill = BRUSH[i], StrokeThickness = THIN[i] },
                });
            }

            flexChart.AxisX.AxisLine = true;
            flexChart.AxisY.AxisLine = true;
            flexChart.AxisX.MajorGrid = true;
            flexChart.AxisY.MajorGrid = true;
            ChartStyle style = new ChartStyle();
            style.Fill = Brushes.LightYellow;
            flexChart.PlotStyle = style;
        }

        /// <summary>
        /// Returns true only when exactly one series has points. vt true and f false gives VT, and
        /// the reverse gives F; both or neither return false with ans 0.
        /// </summary>
        private bool Force_View(bool vt, bool f, out int ans)
        {
            if (vt && !f)
            {
                ans = CONST_APP.VT;
                return true;
            }
            else if (!vt & f)
            {
                ans = CONST_APP.F;
                return true;
            }
            else
            {
                ans = 0;
                return false;
            }
        }
    }
}
