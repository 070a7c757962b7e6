namespace LH_WelviNor_Main
{
    /// <summary>
    /// State of the report settings tree, shared by the tree and its panels: which panels are open,
    /// whether the list follows the application, and the report's column filter.
    /// </summary>
    public class REPORT_CONTROL
    {
        public bool rep_set;
        public bool rep_paper;
        public bool rep_head;
        public bool rep_top;
        public bool rep_list;
        public bool rep_select;
        public bool sld_list_app;
        public int filter_col;
    }
}
