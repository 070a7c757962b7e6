/*
 * Holds the Return button. Its click makes a fixed sequence of main window calls that delete the
 * current VTF data and switch back to the list and report views. Language updates relabel the
 * button through the main window.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControl.xaml の相互作用ロジック
    /// </summary>
    public partial class LHCoreControl : UserControl
    {
        enum ENUM_BUTTON
        {
            RETURN,
            TOTAL,
        };
        /// <summary>
        /// Kept in ENUM_BUTTON order, so entry i is the language id for m_button[i]; a new button
        /// needs its id added at the same position.
        /// </summary>
        int[] TARGET = new int[] { (int)LANGUAGE_DATA_APP.LANG_RETURN };
        U_ButtonBoxT[] m_button = new U_ButtonBoxT[(int)ENUM_BUTTON.TOTAL];
        /// <summary>
        /// This field initializer runs before the constructor, so the control must be created after
        /// the application's main window is a MainWindow, or the cast throws.
        /// </summary>
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHCoreControl()
        {
            InitializeComponent();
            Init_Pre();
        }

        private void Button_Click_Return(object sender, RoutedEventArgs e)
        {
            Set_Return();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        private void Set_Return()
        {
            m_main.Delete_Vtf();
            m_main.Visibility_Res((int)ENUM_APP.MODE_RES.LIST);
            m_main.Visibility_Rep((int)ENUM_APP.MODE_REP.RES);
            m_main.Change_Grid_Report((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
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
            m_button[(int)ENUM_BUTTON.RETURN] = Button_Return;
        }
    }
}
