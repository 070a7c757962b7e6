/*
 * Holds the single connect button; its label follows the app language in the same way as the other
 * home views.
 */
using System.Windows;
using System.Windows.Controls;


namespace LH_WelviNor_Main
{
    public partial class LHHomeControlIdleConnect : UserControl
    {
        enum ENUM_TEXTBLOCK { HOME_CONNECT, TOTAL };

        private int[] TARGET = { (int)LANGUAGE_DATA_APP.LANG_HOME_CONNECT };
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];

        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHHomeControlIdleConnect()
        {
            InitializeComponent();

            // INIT
            Init_Pre();
        }
        void Button_Click_Connect(object sender, RoutedEventArgs e)
        {
            Set_Connect();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        private void Set_Connect()
        {
            m_main.Search_Add_Port();
            // The port search always runs first. When Init_Rs_Data returns true, the handler stops
            // here and none of the view setup below runs.
            if (m_main.Init_Rs_Data()) return;

            // These steps run only after Init_Rs_Data returned false. They build the base state
            // and the select and info views, then clear the shots and visibility.
            m_main.Init_Base();
            m_main.Make_Select_View();
            m_main.Make_Info_View();
            m_main.Shot_Clear();
            m_main.Visibility_Clear();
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
            m_textblock[(int)ENUM_TEXTBLOCK.HOME_CONNECT] = Button_Connect.TextBlock;
        }
    }
}
