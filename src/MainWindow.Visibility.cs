using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: switching between the top-level screens.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Menu targets; the values equal ENUM_APP.MODE_TOP (Visibility_Top) and MODE_MAC
        /// (Visibility_Mac), since other callers pass those numbers directly.
        /// </summary>
        public enum ENUM_TOP_MENU
        {
            HOME_PRE_HOME = (int)ENUM_APP.MODE_TOP.HOME,
            CONFIG_PRE1 = (int)ENUM_APP.MODE_TOP.CONFIG,
            RESULT_SET = (int)ENUM_APP.MODE_TOP.RESULT,
            APP_SET = (int)ENUM_APP.MODE_TOP.APP,
            HELP_MENU = (int)ENUM_APP.MODE_TOP.HELP,
            RESULT_RESULT = (int)ENUM_APP.MODE_MAC.LH,
            RESULT_FILE = (int)ENUM_APP.MODE_MAC.FILE,
        };

        #region // ▼ Visibility
        private static Visibility Show(bool on)
        {
            return on ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the screen of mode (ENUM_APP.MODE_TOP) and hides the others.
        /// </summary>
        public void Visibility_Top(int mode)
        {
            LHHome.Visibility = Show(mode == (int)ENUM_APP.MODE_TOP.HOME);
            LHConfig.Visibility = Show(mode == (int)ENUM_APP.MODE_TOP.CONFIG);
            Grid_Result.Visibility = Show(mode == (int)ENUM_APP.MODE_TOP.RESULT);
            LHApp.Visibility = Show(mode == (int)ENUM_APP.MODE_TOP.APP);
            LHHelp.Visibility = Show(mode == (int)ENUM_APP.MODE_TOP.HELP);
        }
        #endregion
    }
}
