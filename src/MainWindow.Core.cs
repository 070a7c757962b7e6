using System;
using System.Collections.Generic;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the detail view of one grid row (its values, tolerances and VT/F chart).
    /// </summary>
    public partial class MainWindow
    {
        // The curves of the row in the detail view as read (mm); m_vtf_view is made from them.
        private VTF_DATA m_vtf_read;

        #region // ▼ Detail view
        /// <summary>
        /// Shows the grid row selected (Load_Grid_V_Select): label, each value with its unit,
        /// each tolerance and design value, and the row's VT/F curves when it has them.
        /// </summary>
        public void View_Core_All()
        {
            int index = Get_Meas_Index();
            List<RESULT_VIEW> view = m_data_base_view[index];
            int pos = Load_Grid_V_Select();
            int first = 0;
            for (int row = 0; row < pos && first < view.Count; row++) first += Group_Count(view, first);
            // The saved row is gone (another entry or fewer rows): back to the list.
            if (first >= view.Count)
            {
                Visibility_List();
                return;
            }
            int count = Group_Count(view, first);

            CONST_APP cst = new CONST_APP();
            LHCoreControl core = LHResult.LHCore;
            LHCoreControlLevel[] level = { core.LHCoreVal.LHCoreLevel_0, core.LHCoreVal.LHCoreLevel_1, core.LHCoreVal.LHCoreLevel_2 };
            LHCoreControlUd[] ud = { core.LHCoreTol.LHCoreUd_0, core.LHCoreTol.LHCoreUd_1, core.LHCoreTol.LHCoreUd_2 };

            core.LHCoreVal.TextBlock_Label.Text = view[first].r_label;
            for (int k = 0; k < GRID_SET; k++)
            {
                level[k].Visibility = Show(k < count);
                ud[k].Visibility = Show(k < count);
                if (k >= count) continue;

                RESULT_VIEW w = view[first + k];
                string unit = Unit_Str(w.r_unit);
                level[k].value.Text = cst.STRING_ITEM[w.r_item] + " " + Value_Str(w.r_value, w.r_unit, w.r_digit);
                level[k].unit.Text = unit;
                ud[k].tol_down.Text = Value_Str(w.r_tol_down, w.r_unit, w.r_digit);
                ud[k].unit_down.Text = unit;
                ud[k].tol_design.Text = Value_Str(w.r_design, w.r_unit, w.r_digit);
                ud[k].unit_design.Text = unit;
                ud[k].tol_up.Text = Value_Str(w.r_tol_up, w.r_unit, w.r_digit);
                ud[k].unit_up.Text = unit;
            }

            Delete_Vtf();
            m_vtf_read = Get_Result_Data(index).vtf.Find(v => v.index == view[first].r_no);
            core.LHCoreChart.Visibility = Show(m_vtf_read != null);
            Set_Chart();

            Visibility_Res((int)ENUM_APP.MODE_RES.DATA);
            // The report takes the chart too.
            Change_Grid_Report((int)ENUM_REPORT.APP, 0, TARGET_REPORT);
        }

        public void Delete_Vtf()
        {
            m_vtf_read = null;
            m_vtf_view = null;
        }

        /// <summary>
        /// Draws the detail view's chart (again after the VT/F choice, the unit, the digits or the
        /// graph maximum changed).
        /// </summary>
        public void Set_Chart()
        {
            if (m_vtf_read == null) return;
            m_vtf_view = Vtf_View(m_vtf_read);
            LHResult.LHCore.LHCoreChart.New_Data(m_vtf_view);
        }

        /// <summary>
        /// The curves in the length unit shown (they are read in mm).
        /// </summary>
        private VTF_DATA Vtf_View(VTF_DATA vtf)
        {
            VTF_DATA view = new VTF_DATA { index = vtf.index, data = new VTF_CORE[vtf.data.Length] };
            for (int i = 0; i < vtf.data.Length; i++)
            {
                VTF_CORE c = vtf.data[i];
                view.data[i] = new VTF_CORE
                {
                    up = To_Length(c.up), down = To_Length(c.down), max = To_Length(c.max),
                    data = c.data.ConvertAll(p => new POINT_XY { x = To_Length(p.x), y = To_Length(p.y) }),
                };
            }
            return view;
        }

        private double To_Length(double mm)
        {
            return (m_config_app.app.unit.length == (int)ENUM_APP.MEAS_UNIT_LENGTH.INCH) ? Change_Length_MmToInch(mm) : mm;
        }
        #endregion

        #region // ▼ Chart axes
        /// <summary>
        /// Axes of curve index (CONST_APP.VT or F) with the points data: X over the points' span,
        /// Y symmetric about 0 up to the graph maximum of the settings, or without one up to the
        /// curve's max (max[index]) and its limits; about five major steps each.
        /// </summary>
        public unsafe void Get_MajorUnit_All(List<DATA_ITEM> data, double[] max, int index,
            double* unit_x, double* min_x, double* max_x, CSTRING title_x,
            double* unit_y, double* min_y, double* max_y, CSTRING title_y, CSTRING format_y)
        {
            double low = data[0].x_pos, high = data[0].x_pos;
            foreach (DATA_ITEM d in data)
            {
                low = Math.Min(low, d.x_pos);
                high = Math.Max(high, d.x_pos);
            }
            *unit_x = Major_Unit(high - low);
            *min_x = Math.Floor(low / *unit_x) * *unit_x;
            *max_x = Math.Max(*min_x + *unit_x, Math.Ceiling(high / *unit_x) * *unit_x);

            double graph = To_Length((index == CONST_APP.VT) ? m_config_app.app.graph.vt_max : m_config_app.app.graph.f_max);
            double top = (graph > 0) ? graph : Math.Max(max[index], Math.Max(Math.Abs(data[0].up), Math.Abs(data[0].down)));
            *unit_y = Major_Unit(2 * top);
            *max_y = Math.Max(*unit_y, Math.Ceiling(top / *unit_y) * *unit_y);
            *min_y = -*max_y;

            string unit = " (" + Get_Str_Meas_Unit_Con(m_config_app.app.unit, (int)CONV_CHANGE_MODE.LENGTH) + ")";
            title_x.str = new CONST_APP().STRING_ITEM[(int)ENUM_APP.MEASURE_ITEM_OUT.Z] + unit;
            title_y.str = Get_Text((int)LANGUAGE_DATA_APP.LANG_GRAPH_VT + index) + unit;
            format_y.str = Length_Format();
        }

        /// <summary>
        /// 1, 2 or 5 times a power of ten, about a fifth of span.
        /// </summary>
        private static double Major_Unit(double span)
        {
            if (span <= 0) return 1;
            double raw = span / 5;
            double scale = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / scale;
            return ((n <= 1) ? 1 : (n <= 2) ? 2 : (n <= 5) ? 5 : 10) * scale;
        }
        #endregion
    }
}
