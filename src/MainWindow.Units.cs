using System;
using System.Globalization;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the application settings' languages, units and digits, and the conversions of the
    /// settings values the screens show (graph maxima, paper sizes): stored in millimetres, shown in
    /// the chosen unit with the locale's decimal mark.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Units
        /// <summary>
        /// Ids of the settings screen's combos: each id is the value stored, in ENUM_APP order.
        /// </summary>
        public int[] INT_LANGUAGE_APP = Init_Id((int)ENUM_APP.LANGUAGE_APP.TOTAL);
        public int[] INT_LANGUAGE_REP = Init_Id((int)ENUM_APP.LANGUAGE_REP.TOTAL);
        public int[] INT_MEAS_UNIT_LENGTH = Init_Id((int)ENUM_APP.MEAS_UNIT_LENGTH.TOTAL);
        public int[] INT_MEAS_UNIT_ANGLE = Init_Id((int)ENUM_APP.MEAS_UNIT_ANGLE.TOTAL);
        public int[] INT_MEAS_DIGIT = Init_Id((int)ENUM_APP.MEAS_DIGIT.TOTAL);

        /// <summary>
        /// Angle unit names in MEAS_UNIT_ANGLE order (the DEG, RAD and DMS rows of STRING_UNIT).
        /// </summary>
        public string[] STR_MEAS_UNIT_ANGLE = Init_Str_Unit((int)ENUM_APP.MEASURE_UNIT.DEG, (int)ENUM_APP.MEAS_UNIT_ANGLE.TOTAL);

        /// <summary>
        /// Digit choices F1..F4 in millimetres: digit k shows k + 1 decimals. Inch shows DIGIT_PAD
        /// more (the settings screen pads its list the same way).
        /// </summary>
        public string[] STR_MEAS_DIGIT = { "0.0", "0.00", "0.000", "0.0000" };

        private const double INCH_MM = 25.4;
        private const int DIGIT_PAD = 2;

        private static int[] Init_Id(int total)
        {
            int[] id = new int[total];
            for (int i = 0; i < total; i++) id[i] = i;
            return id;
        }

        private static string[] Init_Str_Unit(int first, int total)
        {
            CONST_APP name = new CONST_APP();
            string[] str = new string[total];
            for (int i = 0; i < total; i++) str[i] = name.STRING_UNIT[first + i, 0];
            return str;
        }

        public int Get_Locale_Dot_Index()
        {
            return new Locale().Get_Locale_Dot_Index();
        }

        /// <summary>
        /// Fills str with the length unit names, one per INT_MEAS_UNIT_LENGTH id.
        /// </summary>
        public void Get_Str_Gost(STRUCT_APP.CONFIG_APP_APP_UNIT unit, string[] str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                unit.length = INT_MEAS_UNIT_LENGTH[i];
                str[i] = Get_Str_Meas_Unit_Con(unit, (int)CONV_CHANGE_MODE.LENGTH);
            }
        }

        /// <summary>
        /// Name of the unit a value of kind mode (CONV_CHANGE_MODE) is shown in. Every caller shows
        /// lengths; other kinds have no unit here. Millimetres are "MM" in a GOST (ru-RU) locale.
        /// </summary>
        public string Get_Str_Meas_Unit_Con(STRUCT_APP.CONFIG_APP_APP_UNIT unit, int mode)
        {
            ENUM_APP.MEASURE_UNIT name = ENUM_APP.MEASURE_UNIT.NON;
            if (mode == (int)CONV_CHANGE_MODE.LENGTH)
            {
                if (unit.length == (int)ENUM_APP.MEAS_UNIT_LENGTH.INCH) name = ENUM_APP.MEASURE_UNIT.INCH;
                else name = new Locale().Get_Gost() ? ENUM_APP.MEASURE_UNIT.GOST : ENUM_APP.MEASURE_UNIT.MM;
            }
            return new CONST_APP().STRING_UNIT[(int)name, 0];
        }

        /// <summary>
        /// A stored setting (mm) as text in the shown unit with the decimal mark DIGIT_CODE[dot]. It
        /// keeps up to the finest digit the app offers (F4, inch DIGIT_PAD more), not the chosen one:
        /// the boxes read their text back on every key, and the screens show it again only on a unit
        /// change.
        /// </summary>
        public string Change_Value_Str_Con(STRUCT_APP.CONFIG_APP_APP_UNIT unit, double value, int mode, int dot)
        {
            bool inch = Is_Inch(unit, mode);
            string digit = new string('#', (int)ENUM_APP.MEAS_DIGIT.TOTAL + (inch ? DIGIT_PAD : 0));
            string str = (inch ? Change_Length_MmToInch(value) : value).ToString("0." + digit, CultureInfo.InvariantCulture);
            return new Conv().Change_DotToCal(str, dot);
        }

        /// <summary>
        /// The inverse: text in the shown unit (read as the callers test it, in the current culture)
        /// becomes the stored value, kept within min..max. Always writes *value.
        /// </summary>
        public unsafe void Change_Unit_Inv_Con(STRUCT_APP.CONFIG_APP_APP_UNIT unit, string text, double* value, double min, double max, int mode)
        {
            double temp;
            // The callers put the stored value's text back when the entry does not parse.
            double.TryParse(text, out temp);
            if (Is_Inch(unit, mode)) temp = Change_Length_InchToMm(temp);
            *value = Math.Min(Math.Max(temp, min), max);
        }

        private bool Is_Inch(STRUCT_APP.CONFIG_APP_APP_UNIT unit, int mode)
        {
            return mode == (int)CONV_CHANGE_MODE.LENGTH && unit.length == (int)ENUM_APP.MEAS_UNIT_LENGTH.INCH;
        }

        public double Change_Length_MmToInch(double mm)
        {
            return mm / INCH_MM;
        }

        public double Change_Length_InchToMm(double inch)
        {
            return inch * INCH_MM;
        }

        /// <summary>
        /// on is false in a locale that may not offer inch (ja-JP, ko-KR): the length unit choice is
        /// hidden there. The combo inside its row is hidden, not the row: expanding the tree shows
        /// the view's rows again (Scroll_Rows).
        /// </summary>
        public void Visibility_Locale(bool on)
        {
            LHApp.LHAppView.LHAppViewUnit_L.TextBlockCombo.Visibility = Show(on);
            LHApp.LHAppTree.TreeItem_Unit_L.Visibility = Show(on);
        }

        /// <summary>
        /// After the length or angle unit changed: the screens that show units take them again.
        /// </summary>
        public void Change_Unit()
        {
            LHApp.LHAppView.Change_Unit();
            VHReport.LHReport.LHReportTree.LHReportTreePaper.Change_Unit();
        }

        /// <summary>
        /// After the unit or the digits changed, before the grid and report are made again
        /// (Change_Grid_Report_All): the detail view, when shown, takes the new unit and digits in its
        /// values and its VT/F chart.
        /// </summary>
        public void Rebuild()
        {
            if (m_user_control.v_res == (int)ENUM_APP.MODE_RES.DATA) View_Core_All();
        }

        /// <summary>
        /// Refills the port list (a gauge attached since the last look shows up) and selects the
        /// stored port, or the first gauge found when the stored one is gone.
        /// </summary>
        public void Search_Add_Port()
        {
            LHApp.LHAppView.LHAppViewPort.Search_Add_Port_All();
        }
        #endregion
    }
}
