using System.Collections.Generic;

namespace LH_WelviNor_Main
{
    // Result Data Class.
    /// <summary>
    /// The results of one info entry (one slot of MainWindow.m_data_lh): its rows in read order
    /// and the VT/F curves of those rows (VTF_DATA.index is the row's r_no).
    /// </summary>
    public class RESULT_DATA
    {
        public List<RESULT_BASE> rows { get; set; } = new List<RESULT_BASE>();
        public List<VTF_DATA> vtf { get; set; } = new List<VTF_DATA>();
    }
}
