/*
 * Edits the list-range part of a filter row. A slide switch sets the LIST bit of the shared
 * m_config.slide mask and mirrors it to m_filter_control.sld_list. Two integer boxes write the
 * start and end bounds into m_config.list, where ENUM_LIST.NULL marks an unset bound. The
 * constructor binds the XAML parts and puts both boxes into integer key mode. The owner must set
 * m_config, m_filter_control and m_slide before Init_Update or Clear; Clear resets the slide bit
 * and both bounds, then redraws the boxes from the config.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHFilterControlRList : UserControl
    {
        public RESULT_ROW_CONTROL m_filter_control;
        public FILTER_ROW_DLG m_config;
        public C_TextBlockSlide[] m_slide;

        /// <summary>
        /// Language rows for the three labels in ENUM_TEXTBLOCK order (enable, start, end). Each
        /// row is a FILE_COLUMN value plus one.
        /// </summary>
        private int[] TARGET = new int[]
        {
            ( (int) FILE_COLUMN.ENABLE ) + 1,
            ( (int) FILE_COLUMN.F_LIST_START ) + 1,
            ( (int) FILE_COLUMN.F_LIST_END ) + 1,
        };

        private enum ENUM_TEXTBLOCK
        {
            FILTER_ENABLE,
            START,
            END,
            TOTAL
        }

        private enum ENUM_TEXTBOX
        {
            START,
            END,
            TOTAL
        }

        private TextBlock[] m_textblock = new TextBlock[(int) ENUM_TEXTBLOCK.TOTAL];
        private TextBox[] m_textbox = new TextBox[(int) ENUM_TEXTBOX.TOTAL];

        public LHFilterControlRList()
        {
            InitializeComponent();

            Init_Pre();
        }

        // イベント定義
        private void TextBlockSlide_Click_Onoff(object sender, RoutedEventArgs e)
        {
            Slide_Condition((int) ENUM_SLIDE.LIST);
        }

        private void Changed_TextBlockTextBox_Start(object sender, RoutedEventArgs e)
        {
            Text_Condition((int) ENUM_TEXTBOX.START);
        }

        private void Changed_TextBlockTextBox_End(object sender, RoutedEventArgs e)
        {
            Text_Condition((int) ENUM_TEXTBOX.END);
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
            Clear_List();
        }

        private void Clear_Slide()
        {
            // Only the LIST bit is cleared, so other filters sharing the mask keep their state.
            m_config.slide &= ~( 1 << (int) ENUM_SLIDE.LIST );
        }

        private void Clear_List()
        {
            // Resets both slots. The boxes index m_config.list by ENUM_TEXTBOX and Init_Text reads
            // it by ENUM_LIST, so the two enums must give START and END the same positions.
            for ( int i = 0; i < (int) ENUM_TEXTBOX.TOTAL; i ++ )
                m_config.list[i] = (int) ENUM_LIST.NULL;
        }

        private void Slide_Condition(int index)
        {
            int buf = 1 << index;
            if ( m_slide[index].onoff )
                m_config.slide |= buf;
            else
                m_config.slide &= ~buf;

            // The bit is read back from the mask, so sld_list follows the stored value, and any
            // nonzero result counts as on.
            Slide_Control_User( Convert.ToBoolean( m_config.slide & buf ) );
        }

        private unsafe void Text_Condition(int index)
        {
            // Text that is no number (an empty box too) leaves the bound unset.
            int list = (int) ENUM_LIST.NULL;

            Conv conv = new Conv();
            // Conv receives a pointer to the stack local list, which needs no pinning and lives
            // only for this call. The value it holds afterwards is then copied into the config.
            // The range passed is -int.MaxValue to int.MaxValue.
            conv.Set_Ptr_Int( m_textbox[index], (void*) ( &list ), -int.MaxValue, int.MaxValue, (int) ENUM_ARITH.INT );
            m_config.list[index] = list;
        }

        private void Init_Slide()
        {
            bool ans = Convert.ToBoolean( m_config.slide & ( 1 << (int) ENUM_SLIDE.LIST ) );

            m_slide[(int) ENUM_SLIDE.LIST].onoff = ans;

            Slide_Control_User( ans );
        }

        private void Init_Text()
        {
            int start = m_config.list[(int) ENUM_LIST.START];
            int end = m_config.list[(int) ENUM_LIST.END];
            
            // An unset bound shows an empty box.
            m_textbox[(int) ENUM_TEXTBOX.START].Text = ( start != (int) ENUM_LIST.NULL ) ? start.ToString() : "";
            m_textbox[(int) ENUM_TEXTBOX.END].Text = ( end != (int) ENUM_LIST.NULL ) ? end.ToString() : "";
        }

        private void Init_Pre()
        {
            Init_Controls();
            // Integer key mode is set once here, in the constructor, before any text is loaded
            // into the boxes.
            Init_Key_Limit();
        }

        private void Init_Language()
        {
            for ( int i = 0; i < (int) ENUM_TEXTBLOCK.TOTAL; i++ )
                m_textblock[i].Text = m_config.dt.Rows[TARGET[i]][m_config.lang].ToString();

            // The slide caption is fixed text and is not read from the language table.
            m_slide[(int) ENUM_SLIDE.LIST].text = "ON";
        }

        private void Update()
        {
            // After_Controls fills the LIST slot of m_slide before Init_Slide uses it.
            // Init_Language later sets that slot's text.
            After_Controls();

            Init_Slide();
            Init_Text();
        }

        private void Init_Controls()
        {
            m_textblock[(int) ENUM_TEXTBLOCK.FILTER_ENABLE] = TextBlock_Enable;
            m_textblock[(int) ENUM_TEXTBLOCK.START] = TextBlockTextBox_Start.TextBlock_T;
            m_textblock[(int) ENUM_TEXTBLOCK.END] = TextBlockTextBox_End.TextBlock_T;

            m_textbox[(int) ENUM_TEXTBOX.START] = TextBlockTextBox_Start.TextBox;
            m_textbox[(int) ENUM_TEXTBOX.END] = TextBlockTextBox_End.TextBox;
        }

        private void After_Controls()
        {
            m_slide[(int) ENUM_SLIDE.LIST] = TextBlockSlide_Onoff;
        }

        private void Init_Key_Limit()
        {
            TextBlockTextBox_Start.m_mode = (int) ENUM_KEYLIMIT.INT;
            TextBlockTextBox_End.m_mode = (int) ENUM_KEYLIMIT.INT;
        }

        private void Slide_Control_User(bool ans)
        {
            // Both Init_Slide and Slide_Condition route their result through here to sld_list.
            m_filter_control.sld_list = ans;
        }
    }
}
