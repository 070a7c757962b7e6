using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHFilterControlRDate.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHFilterControlRDate : UserControl
    {
        /// <summary>
        /// This field and the two below are public and are not set here, so the owner must assign
        /// them before Init_Update, Clear or any click handler runs.
        /// </summary>
        public RESULT_ROW_CONTROL m_filter_control;  // 결과 필터 리스트
        public FILTER_ROW_DLG m_config;    // 환경설정 기준
        /// <summary>
        /// The array is shared with the owner, and this control uses only slot 0, which
        /// After_Controls fills.
        /// </summary>
        public C_TextBlockSlide[] m_slide;

        // LANGUAGE
        private enum ENUM_TEXTBLOCK
        {
            /// <summary>
            /// Each value indexes both m_textblock and TARGET, so a new entry needs a matching
            /// TARGET row at the same position.
            /// </summary>
            FILTER_ENABLE = 0,
            START = 1,
            END = 2,
            /// <summary>
            /// The _1 entries point at the same three TextBlocks as the first three, so their
            /// TARGET rows are written over the same labels and the later rows decide the text.
            /// </summary>
            FILTER_ENABLE_1 = 3,
            START_1 = 4,
            END_1 = 5,
            //////////////
            TOTAL
        };
        // PICKER
        private enum ENUM_PICKER
        {
            /// <summary>
            /// The START and END values also index m_config.datee, so slot 0 is the start date and
            /// slot 1 is the end date.
            /// </summary>
            START = 0,
            END = 1,
            //////////////
            TOTAL
        };
        // DB TARGET
        private int[] TARGET = new int[] {
                //////////////////////////
                // Target_1
                (int)LANGUAGE_DATA_APP.LANG_FILTER_ENABLE,
                (int)LANGUAGE_DATA_APP.LANG_START,
                (int)LANGUAGE_DATA_APP.LANG_END,
                //////////////////////////
                // Target_2
                (int)LANGUAGE_DATA_APP.LANG_FILTER_ENABLE,
                (int)LANGUAGE_DATA_APP.LANG_START,
                (int)LANGUAGE_DATA_APP.LANG_END
            };

        // TextBlock
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        // DateTimePicker
        private C1.WPF.DateTimeEditors.C1DateTimePicker[] m_picker = new C1.WPF.DateTimeEditors.C1DateTimePicker[(int)ENUM_PICKER.TOTAL];

        /// <summary>
        /// 생성자
        /// </summary>
        public LHFilterControlRDate()
        {
            InitializeComponent();
            Init_Pre();
        }

        /// <summary>
        /// Slide : FILTER ENABLE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBlockSlide_Click_Onoff(object sender, RoutedEventArgs e)
        {
            // Bit 0 of m_config.slide belongs to this date filter, and Clear_Slide and Init_Slide
            // use the same bit.
            Slide_Condition((int)ENUM_SLIDE.DATE);
        }

        /// <summary>
        /// 시작 날짜 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picker_Start_Change(object sender, EventArgs e)
        {
            Picker_Condition((int)ENUM_PICKER.START);
        }

        /// <summary>
        /// 끝 날짜 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picker_End_Change(object sender, EventArgs e)
        {
            Picker_Condition((int)ENUM_PICKER.END);
        }

        /// <summary>
        /// DB업데이트 시 초기화
        /// </summary>
        public void Init_Update()
        {
            // Update runs first because it puts the slide control into m_slide[0], and
            // Init_Language then writes the slide's text.
            Update();   // 화면 UI 초기화
            Init_Language();    // 언어 적용
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            // The stored values are reset first, so that Update then shows the reset state on
            // screen.
            Clear_Data();
            Update();   // 화면 UI 초기화
        }

        /// <summary>
        /// 파라미터 초기화
        /// </summary>
        private void Clear_Data()
        {
            Clear_Slide();
            Clear_Date();
        }

        /// <summary>
        /// 슬라이드 상태 초기화
        /// </summary>
        private void Clear_Slide()
        {
            // Only bit 0 is cleared, so the other filters' bits in the shared slide mask keep
            // their values.
            m_config.slide &= ~(1);
        }

        /// <summary>
        /// 날짜 초기화
        /// </summary>
        private void Clear_Date()
        {
            for (int i = 0; i < (int)ENUM_PICKER.TOTAL; i++)
                m_config.datee[i] = DateTime.Now;
        }

        /// <summary>
        /// 슬라이드 :: 글자 온오프
        /// </summary>
        /// <param name="index"></param>
        private void Slide_Condition(int index)
        {
            // For example, index 0 gives code 1, and an index of 4 would give code 16.
            int code = (1 << index);

            // The mask follows the slide's new onoff state, and the filter flag is then read back
            // from the mask, so the two always agree.
            if (m_slide[index].onoff)   // 사용인경우
                m_config.slide |= code;
            else                       // 사용이 아닌경우
                m_config.slide &= ~(code);
            Slide_Control_User(Convert.ToBoolean(m_config.slide & code));
        }

        /// <summary>
        /// 시작, 끝
        /// </summary>
        /// <param name="index"></param>
        private void Picker_Condition(int index)
        {
            // This reads Value directly, so a picker whose DateTime has been cleared to null would
            // throw here.
            m_config.datee[index] = m_picker[index].DateTime.Value;
        }

        /// <summary>
        /// 슬라이드 초기화
        /// </summary>
        private void Init_Slide()
        {
            // The shared slide mask is the source here, and both the slide control and the filter
            // flag are set from bit 0.
            bool code = Convert.ToBoolean(m_config.slide & (1));  // FILTER ROW 0 ~ 15
            m_slide[(int)ENUM_SLIDE.DATE].onoff = code;
            Slide_Control_User(code);
        }

        /// <summary>
        /// 날짜 초기화
        /// </summary>
        private void Init_Text()
        {
            for (int i = 0; i < (int)ENUM_PICKER.TOTAL; i++)
                m_picker[i].DateTime = m_config.datee[i];
        }

        /// <summary>
        /// 화면 초기화
        /// </summary>
        private void Init_Pre()
        {
            Init_Controls();    // 컨트롤 타입 초기화
            // Both pickers are given the same locale print pattern, so the start and end dates are
            // shown the same way.
            Init_Patarn();
        }

        /// <summary>
        /// 언어 적용
        /// </summary>
        private void Init_Language()
        {
            for (int i = 0; i < (int)ENUM_TEXTBLOCK.TOTAL; i++)
                m_textblock[i].Text = m_config.dt.Rows[TARGET[i]][m_config.lang].ToString();
            m_slide[(int)ENUM_SLIDE.DATE].text = "ON";
        }

        /// <summary>
        /// 화면 UI 초기화
        /// </summary>
        private void Update()
        {
            After_Controls();   // 컨트롤 타입 후처리
            Init_Slide();
            Init_Text();
        }

        /// <summary>
        /// 컨트롤 타입 초기화
        /// </summary>
        private void Init_Controls()
        {
            m_textblock[(int)ENUM_TEXTBLOCK.FILTER_ENABLE] = TextBlock_Enable;
            m_textblock[(int)ENUM_TEXTBLOCK.START] = TextBlock_Start;
            m_textblock[(int)ENUM_TEXTBLOCK.END] = TextBlock_End;
            m_textblock[(int)ENUM_TEXTBLOCK.FILTER_ENABLE_1] = TextBlock_Enable;
            m_textblock[(int)ENUM_TEXTBLOCK.START_1] = TextBlock_Start;
            m_textblock[(int)ENUM_TEXTBLOCK.END_1] = TextBlock_End;

            m_picker[(int)ENUM_PICKER.START] = Picker_Start;
            m_picker[(int)ENUM_PICKER.END] = Picker_End;
        }

        /// <summary>
        /// 패턴 초기화
        /// </summary>
        private void Init_Patarn()
        {
            CSTRING date = new CSTRING();
            CSTRING time = new CSTRING();
            Locale lo = new Locale();

            lo.Get_Locale_PrintPattern(date, time);

            Picker_Start.CustomDateFormat = date.str;
            Picker_Start.CustomTimeFormat = time.str;

            Picker_End.CustomDateFormat = date.str;
            Picker_End.CustomTimeFormat = time.str;
        }

        /// <summary>
        /// 컨트롤 타입 후처리
        /// </summary>
        private void After_Controls()
        {
            // This runs on every Update, so the owner can replace m_slide and the slot is filled
            // again.
            m_slide[(int)ENUM_SLIDE.DATE] = TextBlockSlide_Onoff;
        }

        /// <summary>
        /// 슬라이드 상태 반영
        /// </summary>
        /// <param name="code"></param>
        private void Slide_Control_User(bool code)
        {
            // Only the date flag of the shared filter object is changed here.
            m_filter_control.sld_date = code;
        }
    }
}
