/*
 * Edits the judge-result part of a filter row. A slide switch sets the JUDGE bit of the shared
 * m_config.slide mask and mirrors it to m_filter_control.sld_judge. One check box per ENUM_JUDGE
 * value sets the matching bit of m_config.judge, and an all-select box is kept in step with that
 * mask. The constructor only binds the XAML controls into arrays, so the owner must assign
 * m_config, m_filter_control and m_slide before calling Init_Update or Clear. Both of those run
 * Update, which writes into m_slide and reads the config.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHFilterControlRJudge : UserControl
    {
        public RESULT_ROW_CONTROL m_filter_control;
        public FILTER_ROW_DLG m_config;
        /// <summary>
        /// Slide array shared with the owner and indexed by ENUM_SLIDE. After_Controls stores this
        /// control's slide at the JUDGE slot, so the array must exist and be long enough before
        /// Update runs.
        /// </summary>
        public C_TextBlockSlide[] m_slide;

        /// <summary>
        /// Language-table rows for the labels, in ENUM_TEXTBLOCK order. Each row is a FILE_COLUMN
        /// value plus one, and Init_Language reads it in the m_config.lang column.
        /// </summary>
        private int[] TARGET_T = new int[]
        {
            ( (int) FILE_COLUMN.ENABLE ) + 1,
            ( (int) FILE_COLUMN.F_JUDGE ) + 1,
        };

        private int[] TARGET_C = new int[]
        {
            ( (int) FILE_COLUMN.ALL_SELECT ) + 1
        };

        private enum ENUM_TEXTBLOCK
        {
            FILTER_ENABLE,
            MEAS_JUDGE,
            TOTAL
        }

        private enum ENUM_CHECKBOX
        {
            ALL_SELECT,
            TOTAL
        }

        private TextBlock[] m_textblock = new TextBlock[(int) ENUM_TEXTBLOCK.TOTAL];
        private C_CheckBox[] m_check_a = new C_CheckBox[(int) ENUM_CHECKBOX.TOTAL];
        /// <summary>
        /// One box per ENUM_JUDGE value, where bit i of m_config.judge holds the state of
        /// m_check_j[i].
        /// </summary>
        private C_CheckBox[] m_check_j = new C_CheckBox[(int) ENUM_JUDGE.TOTAL];

        public LHFilterControlRJudge()
        {
            InitializeComponent();

            Init_Pre();
        }

        // イベント定義
        private void TextBlockSlide_Click_Onoff(object sender, RoutedEventArgs e)
        {
            Slide_Condition( (int) ENUM_SLIDE.JUDGE );
        }

        private void CheckBox_Click_All(object sender, RoutedEventArgs e)
        {
            Check_Condition_All();
        }

        private void CheckBox_Check_Go(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_JUDGE.GO );
        }

        private void CheckBox_Check_Ngp(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_JUDGE.NGP );
        }

        private void CheckBox_Check_Ngm(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_JUDGE.NGM );
        }

        private void CheckBox_Check_Non(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_JUDGE.NON );
        }

        // ローカルメソッド
        public void Init_Update()
        {
            Update();

            Init_Language();
        }

        public void Clear()
        {
            Clear_Data();

            Update();
        }

        private void Clear_Data()
        {
            Clear_Slide();
            Clear_Judge();
        }

        private void Clear_Slide()
        {
            // Clears only the JUDGE bit, so the other filters' bits in the shared slide mask keep
            // their state.
            m_config.slide &= ~( 1 << (int) ENUM_SLIDE.JUDGE );
        }

        private void Clear_Judge()
        {
            m_config.judge = (int) COND_FILTER_JUDGE_ON.NON;
        }

        private void Slide_Condition(int index)
        {
            // Example: index 2 gives buf 4 (binary 100), and turning the slide off with slide 7
            // leaves 3.
            int buf = 1 << index;
            if ( m_slide[index].onoff )
                m_config.slide |= buf;
            else
                m_config.slide &= ~buf;

            // The bit is read back from the mask rather than from the slide, so the filter control
            // follows the stored value. Any nonzero result counts as on.
            Slide_Control_User( Convert.ToBoolean( m_config.slide & buf ) );
        }

        private void Check_Condition(int index)
        {
            int buf = 1 << index;
            if ( m_check_j[index].onoff )
                m_config.judge |= buf;
            else
                m_config.judge &= ~buf;

            // One toggle can complete or break the full set, so all-select is recomputed from the
            // mask after every box change.
            Init_Check_All();
        }

        public void Check_Condition_All()
        {
            All_Select();
            Init_Check_Data();
        }

        public void All_Select()
        {
            // Overwrites the whole mask with ALL or NON, discarding any partial selection.
            // Check_Condition_All then copies the result back to each box.
            m_config.judge = m_check_a[(int) ENUM_CHECKBOX.ALL_SELECT].onoff ? (int) COND_FILTER_JUDGE_ON.ALL : (int) COND_FILTER_JUDGE_ON.NON;
        }

        private void Init_Slide()
        {
            bool ans = Convert.ToBoolean( m_config.slide & ( 1 << (int) ENUM_SLIDE.JUDGE ) );

            m_slide[(int) ENUM_SLIDE.JUDGE].onoff = ans;

            Slide_Control_User( ans );
        }

        private void Init_Check()
        {
            Init_Check_Data();
            Init_Check_All();
        }

        private void Init_Check_Data()
        {
            for ( int i = 0; i < (int) ENUM_JUDGE.TOTAL; i++ )
                m_check_j[i].onoff = Convert.ToBoolean( m_config.judge & 1 << i );
        }

        private void Init_Check_All()
        {
            // This is an equality check, not a bit test, so a mask missing any bit of ALL leaves
            // all-select off.
            m_check_a[(int) ENUM_CHECKBOX.ALL_SELECT].onoff = ( m_config.judge == (int) COND_FILTER_JUDGE_ON.ALL );
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            int i;
            CONST_APP app = new CONST_APP();

            for ( i = 0; i < (int) ENUM_TEXTBLOCK.TOTAL; i++ )
                m_textblock[i].Text = m_config.dt.Rows[TARGET_T[i]][m_config.lang].ToString();
            for ( i = 0; i < (int) ENUM_CHECKBOX.TOTAL; i++ )
                m_check_a[i].text = m_config.dt.Rows[TARGET_C[i]][m_config.lang].ToString();

            // Box labels come from CONST_APP's STRING_JUDGE table and do not follow m_config.lang,
            // apart from the NON box, which is overwritten next.
            for ( i = 0; i < (int) ENUM_JUDGE.TOTAL; i++ )
                m_check_j[i].text = app.STRING_JUDGE[i, (int) ENUM_COLUMN.TEXT];
            // 一部の文字を言語ファイルとリンク
            m_check_j[(int) ENUM_JUDGE.NON].text = m_config.dt.Rows[(int) FILE_DATA_ROW.NON][m_config.lang].ToString();

            m_slide[(int) ENUM_SLIDE.JUDGE].text = "ON";
        }

        private void Update()
        {
            // After_Controls must run first, because Init_Slide reads and writes the JUDGE slot of
            // m_slide and Init_Language later sets that slot's text.
            After_Controls();

            Init_Slide();
            Init_Check();
        }

        private void Init_Controls()
        {
            m_textblock[(int) ENUM_TEXTBLOCK.FILTER_ENABLE] = TextBlock_Enable;
            m_textblock[(int) ENUM_TEXTBLOCK.MEAS_JUDGE] = TextBlock_Tol;

            m_check_a[(int) ENUM_CHECKBOX.ALL_SELECT] = CheckBox_All;

            m_check_j[(int) ENUM_JUDGE.GO] = CheckBox_Go;
            m_check_j[(int) ENUM_JUDGE.NGP] = CheckBox_Ngp;
            m_check_j[(int) ENUM_JUDGE.NGM] = CheckBox_Ngm;
            m_check_j[(int) ENUM_JUDGE.NON] = CheckBox_Non;
        }

        private void After_Controls()
        {
            m_slide[(int) ENUM_SLIDE.JUDGE] = TextBlockSlide_Onoff;
        }

        private void Slide_Control_User(bool ans)
        {
            m_filter_control.sld_judge = ans;
        }
    }
}
