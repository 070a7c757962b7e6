using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHFilterControlRItem.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHFilterControlRItem : UserControl
    {
        /// <summary>
        /// This field and the two below are public and are assigned by the owner, and the control
        /// uses m_slide slot 4.
        /// </summary>
        public RESULT_ROW_CONTROL m_filter_control;  // 결과 필터 리스트
        public FILTER_ROW_DLG m_config;    // 환경설정 기준
        public C_TextBlockSlide[] m_slide;

        // LANGUAGE
        private enum ENUM_TEXTBLOCK
        {
            FILTER_ENABLE = 0,
            MEAS_ITEM = 1,
            //////////////
            TOTAL
        };
        // CHECK A
        private enum ENUM_CHECKBOX_A
        {
            ALL_SELECT = 0,
            //////////////
            TOTAL
        };
        // DB TARGET
        // T_Target : 1 << index::Textblock
        // 6:Filter Enable
        // 180:Meas. Item
        // C_Target : 1 << index::Checkbox
        // 4:All Item
        private int[] TARGET_T = new int[] {
                //////////////////////////
                // Target_2
                (int)LANGUAGE_DATA_APP.LANG_FILTER_ENABLE,  // Filter Enable
                (int)LANGUAGE_DATA_APP.LANG_MEAS_ITEM  // Meas. Item
            };
        /// <summary>
        /// Each entry lines up with ENUM_CHECKBOX_A, so entry 0 gives the label of the select-all
        /// box.
        /// </summary>
        private int[] TARGET_C = new int[] {
                //////////////////////////
                // Target_3
                (int)LANGUAGE_DATA_APP.LANG_ALL_SELECT  // All Item
            };

        // TextBlock
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        // CheckBox_A
        private C_CheckBox[] m_check_a = new C_CheckBox[(int)ENUM_CHECKBOX_A.TOTAL];
        // CheckBox_I
        private C_CheckBox[] m_check_i = new C_CheckBox[(int)ENUM_APP.MEASURE_ITEM_OUT.TOTAL];

        /// <summary>
        /// 생성자
        /// </summary>
        public LHFilterControlRItem()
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
            // Bit 4 of the shared slide mask belongs to this item filter, and index 4 is also the
            // m_slide slot that is used.
            Slide_Condition((int)ENUM_SLIDE.ITEM);
        }

        /// <summary>
        /// 전체 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click_All(object sender, RoutedEventArgs e)
        {
            // The select-all box sets the whole mask, and then every item box is redrawn from that
            // mask.
            Check_Condition_All();
        }

        /// <summary>
        /// 잠시 꺼짐 시간 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Z(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.Z);
        }

        /// <summary>
        ///  전원 투입 후 시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Zp(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.ZP);
        }

        /// <summary>
        /// 장치에 장시간 공급
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_D(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.D);
        }

        /// <summary>
        /// 변화 도중
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_W(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.W);
        }

        /// <summary>
        /// 잠시 부하 시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Zl(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.ZL);
        }

        /// <summary>
        /// 잠시 안정화 시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Zs(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.ZS);
        }

        /// <summary>
        /// 잠시 꺼지는 시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Zd(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.ZD);
        }

        /// <summary>
        /// 측정후 시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_A(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.A);
        }

        /// <summary>
        /// 잠시 후 측정시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Za(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.ZA);
        }

        /// <summary>
        /// 교정 후 측정시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Xa(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.XA);
        }

        /// <summary>
        /// 측정물 온도
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Vt(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.VT);
        }

        /// <summary>
        /// 주파수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_F(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.F);
        }

        /// <summary>
        /// 회전수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_N(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.N);
        }

        /// <summary>
        /// 예비 시간
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_X(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.X);
        }

        /// <summary>
        /// 예비 시간 시 온도
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Xd(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.XD);
        }

        /// <summary>
        /// 시험 후 대기 시 온도
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Zdd(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.ZDD);
        }

        /// <summary>
        /// 측정물
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_L(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.L);
        }

        /// <summary>
        /// 누적 측정물
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Lc(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.LC);
        }

        /// <summary>
        /// 항목 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Check_Ca(object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.MEASURE_ITEM_OUT.CA);
        }

        /// <summary>
        /// DB업데이트 시 초기화
        /// </summary>
        public void Init_Update()
        {
            // Update runs first because it places the slide into m_slide[4] before its text is
            // set.
            Update();   // 화면 UI 초기화
            Init_Language();    // 언어 적용
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            Clear_Data();
            Update();   // 화면 UI 초기화
        }

        /// <summary>
        /// 파라미터 초기화
        /// </summary>
        private void Clear_Data()
        {
            Clear_Slide();
            Clear_Item();
        }

        /// <summary>
        /// 슬라이드 상태 초기화
        /// </summary>
        private void Clear_Slide()
        {
            // Only bit 4 is cleared, so the date filter's bit 0 is left as it is.
            m_config.slide &= ~(1 << (int)ENUM_SLIDE.ITEM);
        }

        /// <summary>
        /// 아이템 초기화
        /// </summary>
        private void Clear_Item()
        {
            // Zero means no item is selected, so the select-all box also comes out unchecked.
            m_config.item = 0;
        }

        /// <summary>
        /// 슬라이드 :: 글자 온오프
        /// </summary>
        /// <param name="index"></param>
        private void Slide_Condition(int index)
        {
            // For example, index 4 gives code 16, which is 0x10.
            int code = (1 << index);

            if (m_slide[index].onoff)   // 사용인경우
                m_config.slide |= code;
            else                       // 사용이 아닌경우
                m_config.slide &= ~(code);
            Slide_Control_User(Convert.ToBoolean(m_config.slide & code));
        }

        /// <summary>
        /// 체크 박스
        /// </summary>
        /// <param name="index"></param>
        private void Check_Condition(int index)
        {
            // For example, box 3 gives code 8, so checking it sets bit 3 and unchecking it clears
            // bit 3.
            int code = (1 << index);

            if (m_check_i[index].onoff)   // 사용인경우
                m_config.item |= code;
            else                       // 사용이 아닌경우
                m_config.item &= ~(code);
            // After a single box changes, the select-all box is recomputed from the whole mask.
            Init_Check_All();
        }

        /// <summary>
        /// 체크 박스 :: 전체 선택
        /// </summary>
        private void Check_Condition_All()
        {
            All_Select();
            Init_Check_Data();
        }

        /// <summary>
        /// 반영 :: 전체 선택
        /// </summary>
        private void All_Select()
        {
            // When the box is on, every bit of 0x7FFFF (bits 0 to 18, one per box) is set; when it is off, the
            // mask is cleared to zero.
            m_config.item = m_check_a[(int)ENUM_CHECKBOX_A.ALL_SELECT].onoff ? 0x7FFFF : 0x0000;
        }

        /// <summary>
        /// 슬라이드 초기화
        /// </summary>
        private void Init_Slide()
        {
            // The slide state, and with it the filter flag, is restored from bit 4 of the shared
            // mask.
            bool code = Convert.ToBoolean(m_config.slide & (1 << (int)ENUM_SLIDE.ITEM));  // FILTER ROW 0 ~ 15
            m_slide[(int)ENUM_SLIDE.ITEM].onoff = code;
            Slide_Control_User(code);
        }

        /// <summary>
        /// 체크 박스
        /// </summary>
        private void Init_Check()
        {
            // 반영
            Init_Check_Data();

            // 화면 초기화
            Init_Check_All();
        }

        /// <summary>
        /// 아이템 초기화
        /// </summary>
        private void Init_Check_Data()
        {
            // Each item box is set from its own bit, so box i shows bit i of the mask.
            for (int i = 0; i < (int)ENUM_APP.MEASURE_ITEM_OUT.TOTAL; i++)
                m_check_i[i].onoff = Convert.ToBoolean(m_config.item & (1 << i));
        }

        /// <summary>
        /// 전체 선택 초기화
        /// </summary>
        private void Init_Check_All()
        {
            // This compares the whole mask with 0x7FFFF, so the box is checked only when all of
            // bits 0 to 18 are set.
            CheckBox_All.onoff = (m_config.item == 0x7FFFF);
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
            int i = 0;
            // Item labels come from STRING_ITEM and not from the language table, so they do not
            // change with m_config.lang.
            CONST_APP m_const = new CONST_APP();

            for (i = 0; i < (int)ENUM_TEXTBLOCK.TOTAL; i++)
                m_textblock[i].Text = m_config.dt.Rows[TARGET_T[i]][m_config.lang].ToString();

            for (i = 0; i < (int)ENUM_CHECKBOX_A.TOTAL; i++)
                m_check_a[i].text = m_config.dt.Rows[TARGET_C[i]][m_config.lang].ToString();
            for (i = 0; i < (int)ENUM_APP.MEASURE_ITEM_OUT.TOTAL; i++)
                m_check_i[i].text = m_const.STRING_ITEM[i];
            m_slide[(int)ENUM_SLIDE.ITEM].text = "ON";
        }

        /// <summary>
        /// 화면 UI 초기화
        /// </summary>
        private void Update()
        {
            After_Controls();   // 컨트롤 타입 후처리
            Init_Slide();
            Init_Check();
        }

        /// <summary>
        /// 컨트롤 타입 초기화
        /// </summary>
        private void Init_Controls()
        {
            m_textblock[(int)ENUM_TEXTBLOCK.FILTER_ENABLE] = TextBlock_Enable;
            m_textblock[(int)ENUM_TEXTBLOCK.MEAS_ITEM] = TextBlock_Item;
            m_check_a[(int)ENUM_CHECKBOX_A.ALL_SELECT] = CheckBox_All;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.Z] = CheckBox_Z;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.ZP] = CheckBox_ZP;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.D] = CheckBox_D;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.W] = CheckBox_W;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.ZL] = CheckBox_ZL;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.ZS] = CheckBox_ZS;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.ZD] = CheckBox_ZD;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.A] = CheckBox_A;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.ZA] = CheckBox_ZA;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.XA] = CheckBox_XA;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.VT] = CheckBox_VT;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.F] = CheckBox_F;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.N] = CheckBox_N;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.X] = CheckBox_X;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.XD] = CheckBox_XD;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.ZDD] = CheckBox_ZDD;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.L] = CheckBox_L;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.LC] = CheckBox_LC;
            m_check_i[(int)ENUM_APP.MEASURE_ITEM_OUT.CA] = CheckBox_CA;
        }

        /// <summary>
        /// 컨트롤 타입 후처리
        /// </summary>
        private void After_Controls()
        {
            // m_slide is owned by the caller, and this puts the slide into slot 4 again on every
            // Update.
            m_slide[(int)ENUM_SLIDE.ITEM] = TextBlockSlide_Onoff;
        }

        /// <summary>
        /// 슬라이드 상태 반영
        /// </summary>
        /// <param name="ans"></param>
        private void Slide_Control_User(bool ans)
        {
            // Only the item flag of the shared filter object is changed here.
            m_filter_control.sld_item = ans;
        }
    }
}
