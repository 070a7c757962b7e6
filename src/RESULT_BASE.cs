/*
 * One result row: Result_Reader fills every property but d_sepa from a ROW line, Row_Filter
 * decides whether the row is kept, and ShallowCopy returns a new row with the same field values.
 */
using System;

namespace LH_WelviNor_Main
{
    // Result Class.
    public class RESULT_BASE
    {
        // Shallow Copy.
        public object Clone()
        {
            // MemberwiseClone copies every field once, so a copy shares the same string instances
            // as the source.
            return this.MemberwiseClone();
        }

        // Shallow Copy.
        public RESULT_BASE ShallowCopy()
        {
            return (RESULT_BASE)this.Clone();
        }

        public int r_no { get; set; }
        public int r_abs { get; set; }
        public string r_label { get; set; }
        /// <summary>
        /// Row_Filter uses r_type, r_item and r_judge as bit positions in its masks; for example,
        /// r_type 2 passes only when the type mask has its value-4 bit set.
        /// </summary>
        public int r_type { get; set; }
        public int r_item { get; set; }
        public double r_value { get; set; }
        public int r_digit { get; set; }
        public int r_unit { get; set; }
        public int r_judge { get; set; }
        public double r_design { get; set; }
        public double r_tol_up { get; set; }
        public double r_tol_down { get; set; }
        public double r_diff { get; set; }
        public double r_limit_up { get; set; }
        public double r_limit_down { get; set; }
        public DateTime r_date_time { get; set; }

        public int d_sepa { get; set; }
    }
}
