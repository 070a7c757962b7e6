using System;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The row filter's rule: a row is kept when it passes every section that is on (bit n of
    /// m_slide, ENUM_SLIDE order).
    /// </summary>
    public class Row_Filter
    {
        public int m_slide;
        public int m_judge;
        public int m_type;
        public int m_item;
        /// <summary>
        /// Start and end of the date range, both included.
        /// </summary>
        public DateTime[] m_date;
        /// <summary>
        /// Start and end of the list-number range, both included; ENUM_LIST.NULL leaves that side
        /// open.
        /// </summary>
        public int[] m_list;

        public bool Keep(RESULT_BASE r)
        {
            if (On(ENUM_SLIDE.DATE) &&
                (r.r_date_time < m_date[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.START] || r.r_date_time > m_date[(int)ENUM_APP.FILTER_ROW_ELEM_DATE.END])) return false;
            if (On(ENUM_SLIDE.LIST) &&
                (Out(r.r_no < m_list[(int)ENUM_LIST.START], m_list[(int)ENUM_LIST.START]) ||
                 Out(r.r_no > m_list[(int)ENUM_LIST.END], m_list[(int)ENUM_LIST.END]))) return false;
            // Judge, type and item keep a row when the mask has the row's bit.
            if (On(ENUM_SLIDE.JUDGE) && (m_judge & (1 << r.r_judge)) == 0) return false;
            if (On(ENUM_SLIDE.TYPE) && (m_type & (1 << r.r_type)) == 0) return false;
            if (On(ENUM_SLIDE.ITEM) && (m_item & (1 << r.r_item)) == 0) return false;
            return true;
        }

        private bool On(ENUM_SLIDE slide)
        {
            return (m_slide & (1 << (int)slide)) != 0;
        }

        private static bool Out(bool beyond, int bound)
        {
            return beyond && bound != (int)ENUM_LIST.NULL;
        }
    }
}
