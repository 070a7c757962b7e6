using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the result grid (rows kept by the row filter, made into grid rows with the
    /// units shown) and the list positions remembered per result set.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Targets of Change_Grid_Report_All (ENUM_APP.MEASURE_VIEW bits).
        /// </summary>
        public const int TARGET_GRID = 1 << (int)ENUM_APP.MEASURE_VIEW.GRID;
        public const int TARGET_REPORT = 1 << (int)ENUM_APP.MEASURE_VIEW.REPORT;

        // Values of one measurement that share a grid row (RESULT_GRID's _0, _1, _2).
        private const int GRID_SET = 3;

        #region // ▼ Grid and report
        /// <summary>
        /// Refreshes after a change. level: 0 the program list was read, 1 a set was read or
        /// chosen, 2 the filter, units or digits changed, 3 a mode with an info list was shown
        /// again, 4 only redraw. Up to level 2 the rows of each mode whose bit (1 &lt;&lt; mode
        /// index) is in mode are filtered again. target: TARGET_GRID, TARGET_REPORT.
        /// </summary>
        public void Change_Grid_Report_All(int level, int mode, int target)
        {
            int index = Get_Meas_Index();
            for (int i = 0; i < (int)ENUM_APP.MEASURE_MODE.TOTAL; i++)
            {
                if (i != index && level <= 2 && (mode & (1 << i)) != 0) Make_Base_View(i);
            }
            Change_Grid_Report(level, mode, target);
        }

        /// <summary>
        /// Change_Grid_Report_All for the mode shown only.
        /// </summary>
        public void Change_Grid_Report(int level, int mode, int target)
        {
            int index = Get_Meas_Index();

            if (level <= 2 && (mode & (1 << index)) != 0) Make_Base_View(index);
            if (level == 0) LHResult.VHResultSel.LHResultSel.Update_Data();
            if (level <= 1 || level == 3) Make_Info_View();

            if ((target & TARGET_GRID) != 0)
            {
                ObservableCollection<RESULT_GRID> grid = new ObservableCollection<RESULT_GRID>();
                Trans_ViewToGrid(m_data_base_view[index], grid);
                LHResult.VHGridMain.LHGridMain.Grid_Data_All(grid);
                LHResult.VHGridMain.LHGridMain.Set_Pos();
            }
            // The report's part is in MainWindow.Report.cs.
            if ((target & TARGET_REPORT) != 0) Change_Report_Data();
        }

        /// <summary>
        /// The info list of the set shown.
        /// </summary>
        public void Make_Info_View()
        {
            LHResult.VHResultInfo.LHResultInfo.LHGridInfo.Init_Update();
        }

        /// <summary>
        /// The rows of the selected info entry of mode that the row filter keeps, all to print.
        /// </summary>
        private void Make_Base_View(int mode)
        {
            List<RESULT_VIEW> view = new List<RESULT_VIEW>();
            RESULT_DATA data = Get_Result_Data(mode);
            Row_Filter filter = Get_Row_Filter();

            if (data != null)
            {
                foreach (RESULT_BASE r in data.rows)
                {
                    if (!filter.Keep(r)) continue;
                    view.Add(new RESULT_VIEW
                    {
                        p_report = true,
                        r_no = r.r_no, r_abs = r.r_abs, r_label = r.r_label, r_type = r.r_type, r_item = r.r_item,
                        r_value = r.r_value, r_digit = r.r_digit, r_unit = r.r_unit, r_judge = r.r_judge,
                        r_design = r.r_design, r_tol_up = r.r_tol_up, r_tol_down = r.r_tol_down, r_diff = r.r_diff,
                        r_limit_up = r.r_limit_up, r_limit_down = r.r_limit_down, r_date_time = r.r_date_time,
                        d_sepa = r.d_sepa,
                    });
                }
            }
            m_data_base_view[mode] = view;
        }

        /// <summary>
        /// One grid row per measurement: up to three views in a row with the same list number share
        /// a row, their values one a line in the same cell (v_grid_k marks each).
        /// </summary>
        public void Trans_ViewToGrid(List<RESULT_VIEW> view, ObservableCollection<RESULT_GRID> grid)
        {
            CONST_APP cst = new CONST_APP();
            string date = Get_Date_Format();
            int count;

            for (int first = 0; first < view.Count; first += count)
            {
                count = Group_Count(view, first);
                RESULT_VIEW v = view[first];
                RESULT_GRID g = new RESULT_GRID
                {
                    r_no = v.r_no.ToString(), r_abs = cst.STRING_COORDNATE[v.r_abs], r_label = v.r_label, r_type = v.r_type,
                    r_date_time = v.r_date_time.ToString(date), d_sepa = v.d_sepa,
                };

                for (int k = 0; k < count; k++)
                {
                    RESULT_VIEW w = view[first + k];
                    string sep = (k == 0) ? "" : "\n";

                    g.r_item += sep + cst.STRING_ITEM[w.r_item];
                    g.r_value += sep + Value_Str(w.r_value, w.r_unit, w.r_digit);
                    g.r_unit += sep + Unit_Str(w.r_unit);
                    g.r_design += sep + Value_Str(w.r_design, w.r_unit, w.r_digit);
                    g.r_tol_up += sep + Value_Str(w.r_tol_up, w.r_unit, w.r_digit);
                    g.r_tol_down += sep + Value_Str(w.r_tol_down, w.r_unit, w.r_digit);
                    g.r_diff += sep + Value_Str(w.r_diff, w.r_unit, w.r_digit);
                    g.r_limit_up += sep + Value_Str(w.r_limit_up, w.r_unit, w.r_digit);
                    g.r_limit_down += sep + Value_Str(w.r_limit_down, w.r_unit, w.r_digit);
                    switch (k)
                    {
                        case 0: g.p_report_0 = w.p_report; g.r_judge_0 = w.r_judge; g.v_grid_0 = true; break;
                        case 1: g.p_report_1 = w.p_report; g.r_judge_1 = w.r_judge; g.v_grid_1 = true; break;
                        case 2: g.p_report_2 = w.p_report; g.r_judge_2 = w.r_judge; g.v_grid_2 = true; break;
                    }
                }
                grid.Add(g);
            }
        }

        /// <summary>
        /// How many views from first make one grid row.
        /// </summary>
        private static int Group_Count(List<RESULT_VIEW> view, int first)
        {
            int count = 1;
            while (count < GRID_SET && first + count < view.Count && view[first + count].r_no == view[first].r_no) count++;
            return count;
        }
        #endregion

        #region // ▼ Values in the units shown
        /// <summary>
        /// A value read in mm or degrees, in the unit and digits of the application settings
        /// (inch and radians with DIGIT_PAD more digits); a value with no unit with its own digits.
        /// </summary>
        private string Value_Str(double value, int unit, int digit)
        {
            switch (Unit_Mode(unit))
            {
                case (int)CONV_CHANGE_MODE.LENGTH:
                    return Digit_Str(To_Length(value), Length_Format());
                case (int)CONV_CHANGE_MODE.ANGLE:
                    return Angle_Str(value);
                default:
                    return Digit_Str(value, (digit > 0) ? "0." + new string('0', digit) : "0");
            }
        }

        /// <summary>
        /// Digit pattern of lengths in the unit shown: inch with DIGIT_PAD more digits.
        /// </summary>
        private string Length_Format()
        {
            return STR_MEAS_DIGIT[m_config_app.app.digit.length]
                + ((m_config_app.app.unit.length == (int)ENUM_APP.MEAS_UNIT_LENGTH.INCH) ? new string('0', DIGIT_PAD) : "");
        }

        private string Angle_Str(double deg)
        {
            string format = STR_MEAS_DIGIT[m_config_app.app.digit.angle];
            switch ((ENUM_APP.MEAS_UNIT_ANGLE)m_config_app.app.unit.angle)
            {
                case ENUM_APP.MEAS_UNIT_ANGLE.RAD:
                    // Radians with DIGIT_PAD more digits, as the settings page offers them.
                    return Digit_Str(deg * Math.PI / 180, format + new string('0', DIGIT_PAD));
                case ENUM_APP.MEAS_UNIT_ANGLE.DMS:
                    // Degrees, minutes and whole seconds.
                    long sec = (long)Math.Round(Math.Abs(deg) * 3600);
                    return ((deg < 0) ? "-" : "") + (sec / 3600) + "\u00B0" + (sec / 60 % 60).ToString("00") + "'" + (sec % 60).ToString("00") + "\"";
                default:
                    return Digit_Str(deg, format);
            }
        }

        private string Digit_Str(double value, string format)
        {
            return new Conv().Change_DotToCal(value.ToString(format, CultureInfo.InvariantCulture), Get_Locale_Dot_Index());
        }

        private string Unit_Str(int unit)
        {
            switch (Unit_Mode(unit))
            {
                case (int)CONV_CHANGE_MODE.LENGTH: return Get_Str_Meas_Unit_Con(m_config_app.app.unit, (int)CONV_CHANGE_MODE.LENGTH);
                case (int)CONV_CHANGE_MODE.ANGLE: return STR_MEAS_UNIT_ANGLE[m_config_app.app.unit.angle];
                default: return "";
            }
        }

        /// <summary>
        /// CONV_CHANGE_MODE of a row's unit (ENUM_APP.MEASURE_UNIT).
        /// </summary>
        private static int Unit_Mode(int unit)
        {
            switch ((ENUM_APP.MEASURE_UNIT)unit)
            {
                case ENUM_APP.MEASURE_UNIT.MM:
                case ENUM_APP.MEASURE_UNIT.INCH:
                case ENUM_APP.MEASURE_UNIT.GOST:
                    return (int)CONV_CHANGE_MODE.LENGTH;
                case ENUM_APP.MEASURE_UNIT.DEG:
                case ENUM_APP.MEASURE_UNIT.RAD:
                case ENUM_APP.MEASURE_UNIT.DMS:
                    return (int)CONV_CHANGE_MODE.ANGLE;
                default:
                    return (int)CONV_CHANGE_MODE.NON;
            }
        }

        /// <summary>
        /// The locale's short date and long time, as the date filter shows them.
        /// </summary>
        private static string Get_Date_Format()
        {
            CSTRING date = new CSTRING();
            CSTRING time = new CSTRING();
            new Locale().Get_Locale_PrintPattern(date, time);
            return date.str + " " + time.str;
        }
        #endregion

        #region // ▼ List positions
        // The info list and the grids remember their place per set and info entry (m_meas).
        public void Save_Info_Select(int pos)
        {
            int i = Get_Meas_Index();
            m_meas.lh_info_p[i][m_meas.lh_sel_p[i]] = pos;
        }

        public int Load_Info_Select()
        {
            int i = Get_Meas_Index();
            return m_meas.lh_info_p[i][m_meas.lh_sel_p[i]];
        }

        public void Save_Info_Scroll(Point pos)
        {
            int i = Get_Meas_Index();
            m_meas.lh_info_s[i][m_meas.lh_sel_p[i]] = pos;
        }

        public Point Load_Info_Scroll()
        {
            int i = Get_Meas_Index();
            return m_meas.lh_info_s[i][m_meas.lh_sel_p[i]];
        }

        // V: the result grid; S: the grid of the report's print selection.
        public void Save_Grid_V_Select(int pos)
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            m_meas.lh_grid_p_v[i][sel][m_meas.lh_info_p[i][sel]] = pos;
        }

        public int Load_Grid_V_Select()
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            return m_meas.lh_grid_p_v[i][sel][m_meas.lh_info_p[i][sel]];
        }

        public void Save_Grid_V_Scroll(Point pos)
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            m_meas.lh_grid_s_v[i][sel][m_meas.lh_info_p[i][sel]] = pos;
        }

        public Point Load_Grid_V_Scroll()
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            return m_meas.lh_grid_s_v[i][sel][m_meas.lh_info_p[i][sel]];
        }

        public void Save_Grid_S_Select(int pos)
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            m_meas.lh_grid_p_s[i][sel][m_meas.lh_info_p[i][sel]] = pos;
        }

        public int Load_Grid_S_Select()
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            return m_meas.lh_grid_p_s[i][sel][m_meas.lh_info_p[i][sel]];
        }

        public void Save_Grid_S_Scroll(Point pos)
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            m_meas.lh_grid_s_s[i][sel][m_meas.lh_info_p[i][sel]] = pos;
        }

        public Point Load_Grid_S_Scroll()
        {
            int i = Get_Meas_Index(), sel = m_meas.lh_sel_p[i];
            return m_meas.lh_grid_s_s[i][sel][m_meas.lh_info_p[i][sel]];
        }
        #endregion
    }
}
