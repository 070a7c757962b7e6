/*
 * Result-menu panel whose two buttons switch the main window to the LH-read view or the file view
 * and then refresh its report grid. Every action is forwarded to the shared MainWindow taken from
 * Application.Current. The control keeps no data of its own beyond its button and caption tables.
 * Captions are applied only through Init_Update or Change_Language, never by the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHResultControlTree : System.Windows.Controls.UserControl
    {
        private enum ENUM_BUTTON { RES_READ_LH, READ_FILE, TOTAL };

        /// <summary>
        /// Language-table rows for RES_READ_LH and READ_FILE, in enum order.
        /// </summary>
        private int[] TARGET = { (int)LANGUAGE_DATA_APP.LANG_RES_READ_LH, (int)LANGUAGE_DATA_APP.LANG_READ_FILE };

        /// <summary>
        /// Filled by Init_Controls and indexed by ENUM_BUTTON. A new button needs an enum value
        /// before TOTAL, a slot here and a TARGET entry at the same position.
        /// </summary>
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

        /// <summary>
        /// Read in the field initializer, before the constructor body runs, so the control must be
        /// created after the application's main window is a MainWindow; otherwise the cast throws
        /// or yields null.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHResultControlTree()
        {
            InitializeComponent();
            Init_Pre();
        }

        private void Button_Click_Lh(object sender, RoutedEventArgs e)
        {
            Set_Lh();
        }

        private void Button_Click_File(object sender, RoutedEventArgs e)
        {
            Set_File();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        private void Set_Lh()
        {
            // The LH path asks for a grid report shot before the common refresh, and the file path
            // skips that step.
            m_main.Visibility_Mac((int)MainWindow.ENUM_TOP_MENU.RESULT_RESULT);
            m_main.Shot_Grid_Report();

            Result();
        }

        private void Set_File()
        {
            m_main.Visibility_Mac((int)MainWindow.ENUM_TOP_MENU.RESULT_FILE);

            Result();
        }

        private void Result()
        {
            // Both button paths end here, refreshing with the app report and the length and angle
            // digit settings.
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP,
                                                (int)MainWindow.ENUM_GRID.DIGIT_LENGTH,
                                                (int)MainWindow.ENUM_GRID.DIGIT_ANGLE);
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
            m_button[(int)ENUM_BUTTON.RES_READ_LH] = Button_Lh;
            m_button[(int)ENUM_BUTTON.READ_FILE] = Button_File;
        }
    }
}
