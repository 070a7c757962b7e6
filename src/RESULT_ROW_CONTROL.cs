namespace LH_WelviNor_Main
{
    // Result Row Filter Control Class.
    /// <summary>
    /// One instance is shared by the row filter dialog and its five sections; each section writes
    /// whether its filter is on.
    /// </summary>
    public class RESULT_ROW_CONTROL
    {
        public bool sld_date { get; set; }
        public bool sld_list { get; set; }
        public bool sld_judge { get; set; }
        public bool sld_type { get; set; }
        public bool sld_item { get; set; }
    }
}
