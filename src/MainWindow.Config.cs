namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the gauge's settings and tolerance table that the settings screen edits.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Config
        /// <summary>
        /// In SUMMONER_LH_MODE order: BASE as last read from or written to the gauge, EDIT as the
        /// settings screen shows and edits it. They differ while changes are not yet written.
        /// </summary>
        public SUMMONER_LH[] m_config_lh = { new SUMMONER_LH(), new SUMMONER_LH() };
        #endregion
    }
}
