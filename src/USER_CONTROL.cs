namespace LH_WelviNor_Main
{
    // User Control Class.
    /// <summary>
    /// What the result screen shows (MainWindow.m_user_control): the source (ENUM_APP.MODE_MAC),
    /// the gauge's measure mode (MEAS), list or detail (ENUM_APP.MODE_RES), the kind of the file
    /// read (ENUM_APP.FILE_MEAS), the VT/F chart shown (CONST_APP.VT/F) and whether the row filter
    /// is on.
    /// </summary>
    public class USER_CONTROL
    {
        public int v_mac { get; set; } = (int)ENUM_APP.MODE_MAC.LH;
        public int v_meas { get; set; } = (int)MEAS.SIMPLE;
        public int v_res { get; set; } = (int)ENUM_APP.MODE_RES.LIST;
        public int v_file { get; set; }
        public int v_vtf { get; set; }
        public bool r_filter { get; set; }
    }
}
