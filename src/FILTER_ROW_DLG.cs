/*
 * Bundles a lang string, a DataTable and the filter values slide, judge, type, item, datee and
 * list into one object.
 */
using System;

namespace LH_WelviNor_Main
{
    // FILTER ROWS Class.
    public class FILTER_ROW_DLG
    {
        public string lang { get; set; }
        public System.Data.DataTable dt { get; set; }
        public int slide { get; set; }
        public int judge { get; set; }
        public int type { get; set; }
        public int item { get; set; }
        public DateTime[] datee { get; set; }
        public int[] list { get; set; }
    }
}
