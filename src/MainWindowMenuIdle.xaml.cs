/*
 * Top menu bar shown while idle, with five buttons for home, config, result, app settings and
 * help. Each click goes through a Set_ method that asks the shared MainWindow to show the matching
 * top-menu page. Config and result also trigger a shot of the config or grid report after the page
 * switch. Button captions come from the language table through Init_Update or Change_Language, not
 * from the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class MainWindowMenuIdle : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// This order fixes the positions in m_button. It must match the order of TARGET, because
        /// both arrays are handed together to Button_Change_Language.
        /// </summary>
        private enum ENUM_BUTTON { MENU_HOME, MENU_CONFIG, MENU_RESULT, APP_APP_SET, MENU_HELP, TOTAL };

        private int[] TARGET =
        {
            (int)LANGUAGE_DATA_APP.LANG_MENU_HOME,
            (int)LANGUAGE_DATA_APP.LANG_MENU_CONFIG,
            (int)LANGUAGE_DATA_APP.LANG_MENU_RESULT,
            (int)LANGUAGE_DATA_APP.LANG_APP_APP_SET,
            (int)LANGUAGE_DATA_APP.LANG_MENU_HELP
        };

        /// <summary>
        /// Sized by TOTAL, so the five slots filled in Init_Controls make up its whole content.
        /// </summary>
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

        /// <summary>
        /// Cast in the field initializer before the constructor runs, so the application's main
        /// window must already be a MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public MainWindowMenuIdle()
        {
            InitializeComponent();
            Init_Pre();
        }

        private void Button_Click_Home(object sender, RoutedEventArgs e)
        {
            Set_Home();
        }

        private void Button_Click_Config(object sender, RoutedEventArgs e)
        {
            Set_Config();
        }

        private void Button_Click_Result(object sender, RoutedEventArgs e)
        {
            Set_Result();
        }

        private void Button_Click_App(object sender, RoutedEventArgs e)
        {
            Set_App();      
        }

        private void Button_Click_Help(object sender, RoutedEventArgs e)
        {
            Set_Help();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        private void Set_Home()
        {
            m_main.Visibility_Top((int)MainWindow.ENUM_TOP_MENU.HOME_PRE_HOME);
        }

        private void Set_Config()
        {
            m_main.Visibility_Top((int)MainWindow.ENUM_TOP_MENU.CONFIG_PRE1);
            // The page is switched first and the shot taken afterwards, and Set_Result follows the
            // same order.
            m_main.Shot_Config();
        }

        private void Set_Result()
        {
            m_main.Visibility_Top((int)MainWindow.ENUM_TOP_MENU.RESULT_SET);
            m_main.Shot_Grid_Report();
        }

        private void Set_App()
        {
            // App settings and help only switch the page and take no shot.
            m_main.Visibility_Top((int)MainWindow.ENUM_TOP_MENU.APP_SET);
        }

        private void Set_Help()
        {
            m_main.Visibility_Top((int)MainWindow.ENUM_TOP_MENU.HELP_MENU);
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            m_main.Button_Change_Language(m_button, TARGET);
        }

        private void Init_Controls()
        {
            m_button[(int)ENUM_BUTTON.MENU_HOME] = Button_Home;
            m_button[(int)ENUM_BUTTON.MENU_CONFIG] = Button_Config;
            m_button[(int)ENUM_BUTTON.MENU_RESULT] = Button_Result;
            m_button[(int)ENUM_BUTTON.APP_APP_SET] = Button_App;
            m_button[(int)ENUM_BUTTON.MENU_HELP] = Button_Help;
        }
    }
}
