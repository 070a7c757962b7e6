namespace LH_WelviNor_Main
{
    /// <summary>
    /// Report settings' named values.
    /// </summary>
    public class SETTING
    {
        /// <summary>
        /// other.patarn: REPORT_EASY is the custom set (after the three print patterns), the only
        /// one whose paper and list items are edited.
        /// </summary>
        public enum REPORT_PATARN
        {
            REPORT_EASY = (int)ENUM_APP.PATARN_PRINT.CUSTOM,
        };
    }
}
