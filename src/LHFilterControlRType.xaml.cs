/*
 * Edits the measurement-type part of a filter row. A slide switch sets the TYPE bit of the shared
 * m_config.slide mask and mirrors it to m_filter_control.sld_type. One check box per ENUM_TYPE
 * value sets bit i of m_config.type, and an all-select box reads on only when the mask equals
 * COND_FILTER_TYPE_ON.ALL. Each box handler passes its ENUM_TYPE index to Check_Condition, while
 * all-select rewrites the whole mask and then the boxes. The constructor only binds controls, so
 * the owner must set m_config, m_filter_control and m_slide before Init_Update or Clear.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHFilterControlRType : UserControl
    {
        public RESULT_ROW_CONTROL m_filter_control;
        public FILTER_ROW_DLG m_config;
        /// <summary>
        /// Shared slide array indexed by ENUM_SLIDE. This control claims the TYPE slot in
        /// After_Controls.
        /// </summary>
        public C_TextBlockSlide[] m_slide;

        /// <summary>
        /// Label rows for the enable and measurement-type text blocks, in ENUM_TEXTBLOCK order.
        /// Each row is a FILE_COLUMN value plus one, read in the m_config.lang column.
        /// </summary>
        private int[] TARGET_T = new int[]
        {
            ( (int) FILE_COLUMN.ENABLE ) + 1,
            ( (int) FILE_COLUMN.F_TYPE ) + 1,
        };

        private int[] TARGET_CA = new int[]
        {
            ( (int) FILE_COLUMN.ALL_SELECT ) + 1
        };

        /// <summary>
        /// Language row for each box, indexed by ENUM_TYPE. The array length is fixed at
        /// ENUM_TYPE.TOTAL, so the initializer must list exactly that many entries or the build
        /// fails, and its order must follow ENUM_TYPE. The two -1 entries, at positions 17 and 18,
        /// are not valid rows. Init_Language gives ABS and INC fixed text instead of reading this
        /// table for them.
        /// </summary>
        public static int[] TARGET_CT = new int[(int) ENUM_TYPE.TOTAL]
        {
            ( (int) FILE_COLUMN.HEIGHT_UP ) + 1,
            ( (int) FILE_COLUMN.HEIGHT_DW ) + 1,
            ( (int) FILE_COLUMN.CIRCLE_HOL ) + 1,
            ( (int) FILE_COLUMN.CIRCLE_SHA ) + 1,
            ( (int) FILE_COLUMN.WIDTH_IN ) + 1,
            ( (int) FILE_COLUMN.WIDTH_OUT ) + 1,
            ( (int) FILE_COLUMN.MAXMIN_SHA_U ) + 1,
            ( (int) FILE_COLUMN.MAXMIN_HOL_U ) + 1,
            ( (int) FILE_COLUMN.MAXMIN_HOL_D ) + 1,
            ( (int) FILE_COLUMN.MAXMIN_SHA_D ) + 1,
            ( (int) FILE_COLUMN.MAXMIN_SHA_UD ) + 1,
            ( (int) FILE_COLUMN.MAXMIN_HOL_UD ) + 1,
            ( (int) FILE_COLUMN.TAPER ) + 1,
            ( (int) FILE_COLUMN.PERPEND ) + 1,
            ( (int) FILE_COLUMN.ANGLE1 ) + 1,
            ( (int) FILE_COLUMN.DISTANCE ) + 1,
            ( (int) FILE_COLUMN.CALCLATE ) + 1,
            -1,
            -1,
            ( (int) FILE_COLUMN.COORD_SET ) + 1,
            ( (int) FILE_COLUMN.RECALL ) + 1,
            ( (int) FILE_COLUMN.POLAR ) + 1,
            ( (int) FILE_COLUMN.XY ) + 1,
            ( (int) FILE_COLUMN.COORD_SPACE ) + 1,
            ( (int) FILE_COLUMN.ANGLE2 ) + 1,
            ( (int) FILE_COLUMN.ANGLE3 ) + 1,
            ( (int) FILE_COLUMN.CIRCLE_INTERVAL ) + 1,
            ( (int) FILE_COLUMN.PROFILE ) + 1,
        };

        private enum ENUM_TEXTBLOCK
        {
            FILTER_ENABLE,
            MEAS_TYPE,
            TOTAL
        }

        private enum ENUM_CHECKBOX_A
        {
            ALL_SELECT,
            TOTAL
        }

        private TextBlock[] m_textblock = new TextBlock[(int) ENUM_TEXTBLOCK.TOTAL];
        private C_CheckBox[] m_check_a = new C_CheckBox[(int) ENUM_CHECKBOX_A.TOTAL];
        /// <summary>
        /// One box per ENUM_TYPE value, with bit i of m_config.type holding the state of
        /// m_check_t[i]. With 28 types, the last box uses 1 &lt;&lt; 27 = 134217728, which still
        /// fits in an int.
        /// </summary>
        private C_CheckBox[] m_check_t = new C_CheckBox[(int) ENUM_TYPE.TOTAL];

        public LHFilterControlRType()
        {
            InitializeComponent();

            Init_Pre();
        }

        // イベント定義
        private void TextBlockSlide_Click_Onoff(object sender, RoutedEventArgs e)
        {
            // Passes the TYPE slot, which Slide_Condition uses both as the m_slide index and as
            // the bit number in the slide mask.
            Slide_Condition( (int) ENUM_SLIDE.TYPE );
        }

        private void CheckBox_Click_All(object sender, RoutedEventArgs e)
        {
            Check_Condition_All();
        }

        /// <summary>
        /// Each box handler below only forwards its own ENUM_TYPE index, so a box wired to a
        /// different handler flips that other type's bit.
        /// </summary>
        private void CheckBox_Check_Height_Up(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.HEIGHT_UP );
        }

        private void CheckBox_Check_Height_Down(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.HEIGHT_DOWN );
        }

        private void CheckBox_Check_Circle_Hole(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.CIRCLE_HOLE );
        }

        private void CheckBox_Check_Circle_Shaft(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.CIRCLE_SHAFT );
        }

        private void CheckBox_Check_Width_In(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.WIDTH_IN );
        }

        private void CheckBox_Check_Width_Out(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.WIDTH_OUT );
        }

        private void CheckBox_Check_Shaft_Up(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.MAXMIN_SHAFT_UP );
        }

        private void CheckBox_Check_Hole_Up(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.MAXMIN_HOLE_UP );
        }

        private void CheckBox_Check_Hole_Down(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.MAXMIN_HOLE_DOWN );
        }

        private void CheckBox_Check_Shaft_Down(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.MAXMIN_SHAFT_DOWN );
        }

        private void CheckBox_Check_Maxmin_Up(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.MAXMIN_UP );
        }

        private void CheckBox_Check_Maxmin_Down(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.MAXMIN_DOWN );
        }

        private void CheckBox_Check_Taper(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.TAPER );
        }

        private void CheckBox_Check_Perpend(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.PERPEND );
        }

        private void CheckBox_Check_Angle1(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.ANGLE1 );
        }

        private void CheckBox_Check_Distance(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.DISTANCE );
        }

        private void CheckBox_Check_Calclate(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.CALCLATE );
        }

        /// <summary>
        /// ABS and INC feed the same mask as the other boxes; only their labels are fixed in code.
        /// </summary>
        private void CheckBox_Check_Abs(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.ABS );
        }

        private void CheckBox_Check_Inc(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.INC );
        }

        private void CheckBox_Check_Coord_Set(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.COORD_SET );
        }

        private void CheckBox_Check_Recall(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.RECALL );
        }

        private void CheckBox_Check_Poler(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.POLER );
        }

        private void CheckBox_Check_2d(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.XY );
        }

        private void CheckBox_Check_Coord_Diff(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.COORD_DIFF );
        }

        private void CheckBox_Check_Angle2(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.ANGLE2 );
        }

        private void CheckBox_Check_Angle3(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.ANGLE3 );
        }

        private void CheckBox_Check_Circle_Pitch(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.CIRCLE_PITCH );
        }

        private void CheckBox_Check_Regress(object sender, RoutedEventArgs e)
        {
            Check_Condition( (int) ENUM_TYPE.REGRESS );
        }

        // ローカルメソッド
        public void Init_Update()
        {
            Update();

            // Labels come after Update because Init_Language writes the slide text through
            // m_slide, which Update fills.
            Init_Language();
        }

        public void Clear()
        {
            Clear_Data();

            // Clear does not re-run Init_Language, so labels from an earlier Init_Update stay.
            Update();
        }

        private void Clear_Data()
        {
            Clear_Slide();
            Clear_Type();
        }

        private void Clear_Slide()
        {
            // Clears just the TYPE bit, so other filters' bits in the shared slide mask stay as
            // they are.
            m_config.slide &= ~( 1 << (int) ENUM_SLIDE.TYPE );
        }

        private void Clear_Type()
        {
            // Resets the mask to NON, and Update then redraws every box and all-select from it.
            m_config.type = (int) COND_FILTER_TYPE_ON.NON;
        }

        private void Slide_Condition(int index)
        {
            // Example: index 3 gives buf 8, and turning the slide off with slide 11 (binary 1011)
            // leaves 3.
            int buf = 1 << index;
            if ( m_slide[index].onoff )
                m_config.slide |= buf;
            else
                m_config.slide &= ~buf;

            // The filter control receives the bit as read back from the mask, not the slide's own
            // state.
            Slide_Control_User( Convert.ToBoolean( m_config.slide & buf ) );
        }

        private void Check_Condition(int index)
        {
            int buf = 1 << index;
            if ( m_check_t[index].onoff )
                m_config.type |= buf;
            else
                m_config.type &= ~buf;

            // One toggle can complete or break the full set, so all-select is recomputed from the
            // mask after every box change.
            Init_Check_All();
        }

        public void Check_Condition_All()
        {
            // The mask is set first, then the boxes. All_Select reads only the all-select box, and
            // Init_Check_Data then copies each bit back to its box.
            All_Select();
            Init_Check_Data();
        }

        public void All_Select()
        {
            // Overwrites the whole mask, discarding any partial selection.
            m_config.type = m_check_a[(int) ENUM_CHECKBOX_A.ALL_SELECT].onoff ? (int) COND_FILTER_TYPE_ON.ALL : (int) COND_FILTER_TYPE_ON.NON;
        }

        private void Init_Slide()
        {
            // Loading copies the stored bit into the slide and the filter control, the reverse of
            // Slide_Condition.
            bool ans = Convert.ToBoolean( m_config.slide & ( 1 << (int) ENUM_SLIDE.TYPE ) );

            m_slide[(int) ENUM_SLIDE.TYPE].onoff = ans;

            Slide_Control_User( ans );
        }

        private void Init_Check()
        {
            // Boxes are set before all-select, although all-select reads only the mask, so the
            // order does not change the result.
            Init_Check_Data();
            Init_Check_All();
        }

        private void Init_Check_Data()
        {
            for ( int i = 0; i < (int) ENUM_TYPE.TOTAL; i++ )
                m_check_t[i].onoff = Convert.ToBoolean( m_config.type & 1 << i );
        }

        private void Init_Check_All()
        {
            // This is an equality check, not a bit test, so a mask with even one box off leaves
            // all-select off.
            m_check_a[(int) ENUM_CHECKBOX_A.ALL_SELECT].onoff = ( m_config.type == (int) COND_FILTER_TYPE_ON.ALL );
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            int i = 0;

            for ( i = 0; i < (int) ENUM_TEXTBLOCK.TOTAL; i++ )
                m_textblock[i].Text = m_config.dt.Rows[TARGET_T[i]][m_config.lang].ToString();
            for ( i = 0; i < (int) ENUM_CHECKBOX_A.TOTAL; i++ )
                m_check_a[i].text = m_config.dt.Rows[TARGET_CA[i]][m_config.lang].ToString();

            // Every box label comes from TARGET_CT except ABS and INC, whose text is fixed and
            // does not change with m_config.lang.
            for ( i = 0; i < (int) ENUM_TYPE.TOTAL; i++ )
            {
                string buf;

                // Casting i to ENUM_TYPE lets the switch pick out ABS and INC before any -1 entry
                // of TARGET_CT could be used as a row.
                switch ( (ENUM_TYPE) i )
                {
                case ENUM_TYPE.ABS:
                    buf = "ABS";
                    break;
                case ENUM_TYPE.INC:
                    buf = "INC";
                    break;
                default:
                    buf = m_config.dt.Rows[TARGET_CT[i]][m_config.lang].ToString();
                    break;
                }

                m_check_t[i].text = buf;
            }

            // The slide caption is fixed text and is not read from the language table.
            m_slide[(int) ENUM_SLIDE.TYPE].text = "ON";
        }

        private void Update()
        {
            // After_Controls must run first so that Init_Slide finds this control's slide in
            // m_slide, and Init_Language later needs the same slot.
            After_Controls();

            Init_Slide();
            Init_Check();
        }

        private void Init_Controls()
        {
            // Binds XAML controls into the arrays by enum index. The event handlers and
            // Init_Language index these arrays, so any entry not set here stays null.
            m_textblock[(int) ENUM_TEXTBLOCK.FILTER_ENABLE] = TextBlock_Enable;
            m_textblock[(int) ENUM_TEXTBLOCK.MEAS_TYPE] = TextBlock_Type;

            m_check_a[(int) ENUM_CHECKBOX_A.ALL_SELECT] = CheckBox_All;

            m_check_t[(int) ENUM_TYPE.HEIGHT_UP] = CheckBox_Height_Up;
            m_check_t[(int) ENUM_TYPE.HEIGHT_DOWN] = CheckBox_Height_Down;
            m_check_t[(int) ENUM_TYPE.CIRCLE_HOLE] = CheckBox_Circle_Hole;
            m_check_t[(int) ENUM_TYPE.CIRCLE_SHAFT] = CheckBox_Circle_Shaft;
            m_check_t[(int) ENUM_TYPE.WIDTH_IN] = CheckBox_Width_In;
            m_check_t[(int) ENUM_TYPE.WIDTH_OUT] = CheckBox_Width_Out;
            m_check_t[(int) ENUM_TYPE.MAXMIN_SHAFT_UP] = CheckBox_Shaft_Up;
            m_check_t[(int) ENUM_TYPE.MAXMIN_HOLE_UP] = CheckBox_Hole_Up;
            m_check_t[(int) ENUM_TYPE.MAXMIN_HOLE_DOWN] = CheckBox_Hole_Down;
            m_check_t[(int) ENUM_TYPE.MAXMIN_SHAFT_DOWN] = CheckBox_Shaft_Down;
            m_check_t[(int) ENUM_TYPE.MAXMIN_UP] = CheckBox_Maxmin_Up;
            m_check_t[(int) ENUM_TYPE.MAXMIN_DOWN] = CheckBox_Maxmin_Down;
            m_check_t[(int) ENUM_TYPE.TAPER] = CheckBox_Taper;
            m_check_t[(int) ENUM_TYPE.PERPEND] = CheckBox_Perpend;
            m_check_t[(int) ENUM_TYPE.ANGLE1] = CheckBox_Angle_1;
            m_check_t[(int) ENUM_TYPE.DISTANCE] = CheckBox_Distance;
            m_check_t[(int) ENUM_TYPE.CALCLATE] = CheckBox_Calclate;
            m_check_t[(int) ENUM_TYPE.ABS] = CheckBox_Abs;
            m_check_t[(int) ENUM_TYPE.INC] = CheckBox_Inc;
            m_check_t[(int) ENUM_TYPE.COORD_SET] = CheckBox_Coord_Set;
            m_check_t[(int) ENUM_TYPE.RECALL] = CheckBox_Recall;
            m_check_t[(int) ENUM_TYPE.POLER] = CheckBox_Poler;
            m_check_t[(int) ENUM_TYPE.XY] = CheckBox_2D;
            m_check_t[(int) ENUM_TYPE.COORD_DIFF] = CheckBox_Coord_Diff;
            m_check_t[(int) ENUM_TYPE.ANGLE2] = CheckBox_Angle_2;
            m_check_t[(int) ENUM_TYPE.ANGLE3] = CheckBox_Angle_3;
            m_check_t[(int) ENUM_TYPE.CIRCLE_PITCH] = CheckBox_Circle_Pitch;
            m_check_t[(int) ENUM_TYPE.REGRESS] = CheckBox_Regress;
        }

        private void After_Controls()
        {
            // Runs on every Update, so a replaced m_slide array gets this control's slide again at
            // the TYPE slot.
            m_slide[(int) ENUM_SLIDE.TYPE] = TextBlockSlide_Onoff;
        }

        private void Slide_Control_User(bool ans)
        {
            // Both Init_Slide and Slide_Condition route their result through here to sld_type.
            m_filter_control.sld_type = ans;
        }
    }
}
