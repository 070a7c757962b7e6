// 필요한 네임스페이스를 가져옵니다.
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHAppControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHAppControl : UserControl
    {
        /// <summary>
        /// The last slot picks the app-settings language entry; the -1 slots, like all of HEAD, are
        /// passed unchanged to TopText_Change_Language.
        /// </summary>
        private int[] TARGET = { -1, -1, (int)LANGUAGE_DATA_APP.LANG_APP_APP_SET };
        private int[] HEAD = { -1, -1, -1 };


        /// <summary>
        /// Read when the control is constructed, so the main window must already exist; the cast
        /// throws if it is another type.
        /// </summary>
        MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

        public LHAppControl()
        {
            this.InitializeComponent();
        }

        private void Scroll_View_Changed(object sender, RoutedEventArgs e)
        {
            Set_Scroll();
        }


        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        private void Set_Scroll()
        {
            // Every scroll change in this view is handed to the main window in scroll-bar mode,
            // with no source element.
            m_main.Scroll_App(null, (int)SCROLL_MODE.SCROLL_BAR);
        }

        private void Init_Language()
        {
            // Both Init_Update and Change_Language end here, refreshing the heading text.
            m_main.TopText_Change_Language(TextBlock_App, HEAD, TARGET);
        }
    }
}
