/*
 * Home screen in its idle state, with four buttons whose labels follow the app language and whose
 * clicks drive the main window. Each click handler calls one private Set_ method. That method
 * switches the top-level view through Visibility_Top. For the result buttons it then picks the
 * list kind with Visibility_Mac before refreshing the content. The constructor collects the labels
 * from each button's TextBlock, so Init_Update and Change_Language can relabel the buttons later.
 */
using System.Windows;
using System.Windows.Controls;




namespace LH_WelviNor_Main
{
    public partial class LHHomeControlIdle : UserControl
    {
        /// <summary>
        /// The order of these values must match TARGET, from the device settings button to the
        /// exit button.
        /// </summary>
        enum ENUM_TEXTBLOCK { HOME_LH, HOME_RESULT_LH, HOME_RESULT_FILE, HOME_FIN, TOTAL };

        private int[] TARGET =
        {
            (int)LANGUAGE_DATA_APP.LANG_HOME_LH,
            (int)LANGUAGE_DATA_APP.LANG_HOME_RESULT_LH,
            (int)LANGUAGE_DATA_APP.LANG_HOME_RESULT_FILE,
            (int)LANGUAGE_DATA_APP.LANG_HOME_FIN
        };
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];

        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHHomeControlIdle()
        {
            InitializeComponent();

            // INIT
            Init_Pre();
        }
        void Button_Click_Lh_Set(object sender, RoutedEventArgs e)
        {
            Set_Config();
        }

        void Button_Click_Lh_List(object sender, RoutedEventArgs e)
        {
            Set_ResultLh();
        }

        void Button_Click_File_List(object sender, RoutedEventArgs e)
        {
            Set_ResultFile();
        }

        void Button_Click_Finish(object sender, RoutedEventArgs e)
        {
            Set_Exit();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }
        /// <summary>
        /// Switches to the configuration view before calling Shot_Config, the same view-first order
        /// the result handlers use.
        /// </summary>
        private void Set_Config()
        {
            m_main.Visibility_Top((int)ENUM_APP.MODE_TOP.CONFIG);
            m_main.Shot_Config();
        }

        private void Set_ResultLh()
        {
            m_main.Visibility_Top((int)ENUM_APP.MODE_TOP.RESULT);
            // Both result buttons show the result screen, and only the Visibility_Mac argument
            // tells the device list apart from the file list.
            m_main.Visibility_Mac((int)ENUM_APP.MODE_MAC.LH);
            // The device list refreshes through Shot_Grid_Report, while the file list goes through
            // Result instead.
            m_main.Shot_Grid_Report();
        }

        private void Set_ResultFile()
        {
            m_main.Visibility_Top((int)ENUM_APP.MODE_TOP.RESULT);
            m_main.Visibility_Mac((int)ENUM_APP.MODE_MAC.FILE);
            Result();
        }

        private void Set_Exit()
        {
            // Ends the whole application, not just this view.
            Application.Current.Shutdown();
        }


        private void Result()
        {
            // Passes report kind APP and a second argument of 0. The last argument joins
            // TARGET_GRID and TARGET_REPORT with a bitwise OR, so one call addresses both.
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            m_main.Text_Change_Language(m_textblock, TARGET);
        }
        private void Init_Controls()
        {
            // The labels are each button's TextBlock property. Slot order must follow
            // ENUM_TEXTBLOCK so that the ids in TARGET reach the right button.
            m_textblock[(int)ENUM_TEXTBLOCK.HOME_LH] = Button_Lh_Set.TextBlock;
            m_textblock[(int)ENUM_TEXTBLOCK.HOME_RESULT_LH] = Button_Lh_List.TextBlock;
            m_textblock[(int)ENUM_TEXTBLOCK.HOME_RESULT_FILE] = Button_File_List.TextBlock;
            m_textblock[(int)ENUM_TEXTBLOCK.HOME_FIN] = Button_Finish.TextBlock;
        }
    }
}
