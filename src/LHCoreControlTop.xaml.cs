using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHCoreControlTop.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHCoreControlTop : UserControl
    {
        // 버튼
        private enum ENUM_BUTTON
        {
            /// <summary>
            /// Each entry indexes both m_button and TARGET, so the two arrays must stay in the same
            /// order and length.
            /// </summary>
            REPORT = 0,
            //////////////
            TOTAL
        };
        // DB TARGET
        private int[] TARGET = new int[] {
                (int)LANGUAGE_DATA_APP.LANG_REPORT // Report DB 아이디 :172 :Report Generation
            };

        // 버튼 타입
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

        /// <summary>
        /// This reads the application's main window when the control is constructed, so the control
        /// must be created after that window has been set.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        /// <summary>
        /// 생성자
        /// </summary>
        public LHCoreControlTop()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it reads Button_Report, which is only
            // assigned by the generated XAML code.
            Init_Pre();
        }

        /// <summary>
        /// 리포트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_Report(object sender, RoutedEventArgs e)
        {
            Report();
        }

        /// <summary>
        /// DB업데이트 시 초기화
        /// </summary>
        public void Init_Update()
        {
            Init_Language();    // 언어 적용
        }

        /// <summary>
        /// 스트링 포함 화면 초기화
        /// </summary>
        public void Change_Language()
        {
            Init_Language();    // 언어 적용
        }

        /// <summary>
        /// 리포트
        /// </summary>
        private void Report()
        {
            m_main.Visibility_Rep((int)ENUM_APP.MODE_REP.REP);
        }

        /// <summary>
        /// 화면 초기화
        /// </summary>
        private void Init_Pre()
        {
            Init_Controls();    // 컨트롤 타입 초기화
        }

        /// <summary>
        /// 언어 적용
        /// </summary>
        private void Init_Language()
        {
            // m_button and TARGET are handed over as parallel arrays, so button i gets the label
            // of language row TARGET[i].
            m_main.Button_Change_Language(m_button, TARGET);
        }

        /// <summary>
        /// 컨트롤 타입 초기화
        /// </summary>
        private void Init_Controls()
        {
            // This fills the array slot that Init_Language later reads, so Init_Language must not
            // run before this method.
            m_button[(int)ENUM_BUTTON.REPORT] = Button_Report;
        }
    }
}
