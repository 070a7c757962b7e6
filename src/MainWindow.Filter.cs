namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the row and column filters of the results.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Filter
        /// <summary>
        /// The row filter as it is set (filter.row and the date and list ranges).
        /// </summary>
        private Row_Filter Get_Row_Filter()
        {
            return new Row_Filter
            {
                m_slide = m_config_app.filter.row.slide,
                m_judge = m_config_app.filter.row.judge.judge,
                m_type = m_config_app.filter.row.type.type,
                m_item = m_config_app.filter.row.item.item,
                m_date = m_filter_row_date,
                m_list = m_filter_row_list,
            };
        }

        /// <summary>
        /// After the result columns (filter.col.res) changed: the app page's boxes show them, and the
        /// report is laid out again when its list is "same as the application" (Get_Filter_Condition_All).
        /// </summary>
        public void Change_App_Filter()
        {
            Report_Filter();
            LHApp.LHAppView.Change_Filter();
            if (Is_Rep_Same_App())
                Change_Report_Data();
        }
        #endregion
    }
}
