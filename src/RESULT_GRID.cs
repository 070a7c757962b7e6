/*
 * One row of the result grid, with its values held as display text; the type and the three judges
 * stay numbers that Result_Converter turns into text.
 */
namespace LH_WelviNor_Main
{
    // Result Grid Class.
    public class RESULT_GRID
    {
        public bool p_report_0 { get; set; }
        public bool p_report_1 { get; set; }
        public bool p_report_2 { get; set; }

        public string r_no { get; set; }
        public string r_abs { get; set; }
        public string r_label { get; set; }
        /// <summary>
        /// Converted by Result_Converter with ConverterParameter TYPE: an ABS or INC value shows
        /// its enum member name, others their language row.
        /// </summary>
        public int r_type { get; set; }
        public string r_item { get; set; }
        public string r_value { get; set; }
        public string r_unit { get; set; }
        /// <summary>
        /// Each is converted with ConverterParameter JUDGE to its STRING_JUDGE text.
        /// </summary>
        public int r_judge_0 { get; set; }
        public int r_judge_1 { get; set; }
        public int r_judge_2 { get; set; }
        public string r_design { get; set; }
        public string r_tol_up { get; set; }
        public string r_tol_down { get; set; }
        public string r_diff { get; set; }
        public string r_limit_up { get; set; }
        public string r_limit_down { get; set; }
        public string r_date_time { get; set; }

        // Grid
        public bool v_grid_0 { get; set; }
        public bool v_grid_1 { get; set; }
        public bool v_grid_2 { get; set; }

        public int d_sepa { get; set; }
    }
}
