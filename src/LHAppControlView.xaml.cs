using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using LH_WelviNor_Main;
using static LH_WelviNor_Main.STRUCT_APP;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHAppControlView.xaml 的交互逻辑
    /// </summary>
    public partial class LHAppControlView : UserControl
    {
        // Combo 索引定义.
        private enum ENUM_COMBO_LANG
        {
            /// <summary>
            /// Indexes m_combo_l, m_data_l, LEN_COMBO_L and COMBO_CONT_LANG_*. TOTAL sizes those
            /// arrays, so new members go before it, in the order of INT_COMBO_L in Init_Constant.
            /// </summary>
            APP,
            REP,
            TOTAL,
        }
        // Combo 索引定义.
        private enum ENUM_COMBO_GOST
        {
            /// <summary>
            /// The only index for the length unit combo. Its strings come from Get_Str_Gost, not
            /// from a fixed table.
            /// </summary>
            U_LENGTH,
            TOTAL,
        }
        // Combo 索引定义.
        private enum ENUM_COMBO_DATA
        {
            /// <summary>
            /// The order must match INT_COMBO_D and STR_COMBO in Init_Constant, and the i++ steps
            /// in Init_Combo_Add_Data.
            /// </summary>
            U_ANGLE,
            D_LENGTH,
            D_ANGLE,
            TOTAL,
        }
        // TextBlock 索引定义.
        private enum ENUM_TEXTBLOCK
        {
            /// <summary>
            /// The order must follow TARGET, one id per member. Only GRAPH_VT and GRAPH_F also
            /// index m_textblock_u.
            /// </summary>
            APP_COMM,
            APP_COMM_PORT,
            APP_VIEW,
            LANG,
            APP_RESULT,
            APP_ITEM,
            APP_REPORT,
            APP_REPORT_LANG,
            APP_UNIT,
            UNIT_ANGLE,
            UNIT_LENGTH,
            APP_DIGIT,
            DIGIT_ANGLE,
            DIGIT_LENGTH,
            GRAPH_MAX,
            GRAPH_VT,
            GRAPH_F,
            TOTAL,
        }
        // TextBox 索引定义.
        private enum ENUM_TEXTBOX_UNIT
        {
            /// <summary>
            /// These are 0 and 1, unlike the same-named ENUM_TEXTBLOCK members (15 and 16). Use
            /// this enum for m_textbox_u, m_p_textbox_u and LEN_TEXTBOX_U_S.
            /// </summary>
            GRAPH_VT,
            GRAPH_F,
            TOTAL,
        }

        /// <summary>
        /// This holds 17 ids, one per ENUM_TEXTBLOCK member before TOTAL. It is passed together
        /// with m_textblock_t, which is indexed by that enum, so both must keep the same order and
        /// count.
        /// </summary>
        private int[] TARGET = new int[] {
            (int)LANGUAGE_DATA_APP.LANG_APP_COMM,           // Comm.
            (int)LANGUAGE_DATA_APP.LANG_APP_COMM_PORT,      // Comm Port.
            (int)LANGUAGE_DATA_APP.LANG_APP_VIEW,           // View.
            (int)LANGUAGE_DATA_APP.LANG_LANG,               // Lang.
            (int)LANGUAGE_DATA_APP.LANG_APP_RESULT,         // Result.
            (int)LANGUAGE_DATA_APP.LANG_APP_ITEM,           // Item.
            (int)LANGUAGE_DATA_APP.LANG_APP_REPORT,         // Report.
            (int)LANGUAGE_DATA_APP.LANG_APP_REPORT_LANG,    // Report Lang.
            (int)LANGUAGE_DATA_APP.LANG_APP_UNIT,           // Unit.
            (int)LANGUAGE_DATA_APP.LANG_ANGLE,              // Unit Angle.
            (int)LANGUAGE_DATA_APP.LANG_LENGTH,             // Unit Length.
            (int)LANGUAGE_DATA_APP.LANG_CON_DIGIT,          // Digit.
            (int)LANGUAGE_DATA_APP.LANG_ANGLE,              // Digit Angle.
            (int)LANGUAGE_DATA_APP.LANG_LENGTH,             // Digit Length.
            (int)LANGUAGE_DATA_APP.LANG_GRAPH_MAX,          // Graph Max.
            (int)LANGUAGE_DATA_APP.LANG_GRAPH_VT,           // Graph Vt.
            (int)LANGUAGE_DATA_APP.LANG_GRAPH_F             // Graph F.
        };

        /// <summary>
        /// Texts of the display item boxes (LHAppViewFilter): All, then the 13 columns in
        /// RESULT_F_COL order, as m_check_f holds them.
        /// </summary>
        private int[] TARGET_F = new int[] {
            (int)LANGUAGE_DATA_APP.LANG_ALL_SELECT,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_NO, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DATE,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_TYPE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_LABEL,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_ABS, (int)LANGUAGE_DATA_APP.LANG_LHCOL_ITEM,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_VALUE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_UNIT,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_JUDGE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DESIGN,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_TOL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DIFF,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_LIMIT
        };

        private int[] COMBO_CONT_APP = new int[]
        {
            (int)LANGUAGE_DATA_APP.LANG_LANG_ENG, (int)LANGUAGE_DATA_APP.LANG_LANG_JPN,
            (int)LANGUAGE_DATA_APP.LANG_LANG_GER, (int)LANGUAGE_DATA_APP.LANG_LANG_FRE,
            (int)LANGUAGE_DATA_APP.LANG_LANG_ITA, (int)LANGUAGE_DATA_APP.LANG_LANG_SPA,
            (int)LANGUAGE_DATA_APP.LANG_LANG_POR, (int)LANGUAGE_DATA_APP.LANG_LANG_KOR,
            (int)LANGUAGE_DATA_APP.LANG_LANG_TRA, (int)LANGUAGE_DATA_APP.LANG_LANG_SMP,
            (int)LANGUAGE_DATA_APP.LANG_LANG_CZE, (int)LANGUAGE_DATA_APP.LANG_LANG_POL,
            (int)LANGUAGE_DATA_APP.LANG_LANG_HUN, (int)LANGUAGE_DATA_APP.LANG_LANG_TUR,
            (int)LANGUAGE_DATA_APP.LANG_LANG_SWE, (int)LANGUAGE_DATA_APP.LANG_LANG_DUT,
            (int)LANGUAGE_DATA_APP.LANG_LANG_RUS, (int)LANGUAGE_DATA_APP.LANG_LANG_BUL,
            (int)LANGUAGE_DATA_APP.LANG_LANG_ROM, (int)LANGUAGE_DATA_APP.LANG_LANG_SLO,
            (int)LANGUAGE_DATA_APP.LANG_LANG_FIN
        };
        private int[] COMBO_CONT_REP = new int[]
        {
            (int)LANGUAGE_DATA_APP.LANG_LANG_ENG, (int)LANGUAGE_DATA_APP.LANG_LANG_JPN,
            (int)LANGUAGE_DATA_APP.LANG_LANG_GER, (int)LANGUAGE_DATA_APP.LANG_LANG_FRE,
            (int)LANGUAGE_DATA_APP.LANG_LANG_ITA, (int)LANGUAGE_DATA_APP.LANG_LANG_SPA,
            (int)LANGUAGE_DATA_APP.LANG_LANG_POR, (int)LANGUAGE_DATA_APP.LANG_LANG_KOR,
            (int)LANGUAGE_DATA_APP.LANG_LANG_TRA, (int)LANGUAGE_DATA_APP.LANG_LANG_SMP,
            (int)LANGUAGE_DATA_APP.LANG_LANG_CZE, (int)LANGUAGE_DATA_APP.LANG_LANG_POL,
            (int)LANGUAGE_DATA_APP.LANG_LANG_HUN, (int)LANGUAGE_DATA_APP.LANG_LANG_TUR,
            (int)LANGUAGE_DATA_APP.LANG_LANG_SWE, (int)LANGUAGE_DATA_APP.LANG_LANG_DUT,
            (int)LANGUAGE_DATA_APP.LANG_LANG_RUS, (int)LANGUAGE_DATA_APP.LANG_LANG_BUL,
            (int)LANGUAGE_DATA_APP.LANG_LANG_ROM, (int)LANGUAGE_DATA_APP.LANG_LANG_SLO,
            (int)LANGUAGE_DATA_APP.LANG_LANG_FIN,
            (int)LANGUAGE_DATA_APP.LANG_LANG_APP
        };
        private int[][] COMBO_CONT_LANG_STR_I   = new int[(int)ENUM_COMBO_LANG.TOTAL][];
        private string[][] COMBO_CONT_LANG_STR_S = new string[(int)ENUM_COMBO_LANG.TOTAL][];
        private int[][] COMBO_CONT_DATA_STR_I   = new int[(int)ENUM_COMBO_DATA.TOTAL][];
        private string[][] COMBO_CONT_DATA_STR_S = new string[(int)ENUM_COMBO_DATA.TOTAL][];
        private int[][] COMBO_CONT_GOST_STR_I   = new int[(int)ENUM_COMBO_GOST.TOTAL][];
        private string[][] COMBO_CONT_GOST_STR_S = new string[(int)ENUM_COMBO_GOST.TOTAL][];

        private int[] LEN_COMBO_L               = new int[(int)ENUM_COMBO_LANG.TOTAL];
        private int[] LEN_COMBO_G               = new int[(int)ENUM_COMBO_GOST.TOTAL];
        private int[] LEN_COMBO_D               = new int[(int)ENUM_COMBO_DATA.TOTAL];
        private double[,] LEN_TEXTBOX_U_S       = new double[(int)ENUM_TEXTBOX_UNIT.TOTAL, 2];

        /// <summary>
        /// Untyped pointers to stored settings. Combo pointers are read together with the matching
        /// LEN_COMBO_* entry. The textbox pointers are dereferenced as double*, so each must
        /// address a double.
        /// </summary>
        private unsafe void*[] m_p_combo_l      = new void*[(int)ENUM_COMBO_LANG.TOTAL];
        private unsafe void*[] m_p_combo_g      = new void*[(int)ENUM_COMBO_GOST.TOTAL];
        private unsafe void*[] m_p_combo_d      = new void*[(int)ENUM_COMBO_DATA.TOTAL];
        private unsafe void*[] m_p_textbox_u    = new void*[(int)ENUM_TEXTBOX_UNIT.TOTAL];

        private ObservableCollection<COMBO_DATA>[] m_data_l
                                                = new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO_LANG.TOTAL];
        private ObservableCollection<COMBO_DATA>[] m_data_g
                                                = new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO_GOST.TOTAL];
        private ObservableCollection<COMBO_DATA>[] m_data_d
                                                = new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO_DATA.TOTAL];

        private ComboBox[] m_combo_l            = new ComboBox[(int)ENUM_COMBO_LANG.TOTAL];
        private ComboBox[] m_combo_g            = new ComboBox[(int)ENUM_COMBO_GOST.TOTAL];
        private ComboBox[] m_combo_d            = new ComboBox[(int)ENUM_COMBO_DATA.TOTAL];
        private TextBlock[] m_textblock_t       = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        private TextBlock[] m_textblock_u       = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
        private TextBox[] m_textbox_u           = new TextBox[(int)ENUM_TEXTBOX_UNIT.TOTAL];
        private C_CheckBox[] m_check_f          = new C_CheckBox[14];

        /// <summary>
        /// This is read while fields initialise, before the constructor body runs. The view must be
        /// created after the application's main window is set, and that window must be a
        /// MainWindow. Otherwise the cast throws, or m_main is null and its first use fails.
        /// </summary>
        private MainWindow m_main               = (MainWindow)Application.Current.MainWindow;

        //==== [ 설정 프로그램 보조 도구 (View) | 생성자 및 소멸자 ] ======================================================
        public unsafe LHAppControlView()
        {
            InitializeComponent();
            Init_Pre();
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 이벤트 처리 – 콤보 박스 ] ================================================
        private void Changed_TextBlockCombo_App_Lang(object sender, RoutedEventArgs e)
        {
            // Besides the app language, this path also rebuilds the units and the report when the
            // stored report language value is LANGUAGE_REP.APP. For other report values the report
            // is left as it is.
            Run_Point(Combo_Condition_App_Lang);
        }
        //--------------------------------------------------------------------------------------------------------------
        private void Changed_TextBlockCombo_Rep_Lang(object sender, RoutedEventArgs e)
        {
            Run_Point(Combo_Condition_Rep_Lang);
        }
        //--------------------------------------------------------------------------------------------------------------
        private void Changed_TextBlockCombo_Unit_A(object sender, RoutedEventArgs e)
        {
            Run_Point(Combo_Condition_Unit_A);
        }
        //--------------------------------------------------------------------------------------------------------------
        private void Changed_LHAppViewUnit_L(object sender, RoutedEventArgs e)
        {
            Run_Point(Combo_Condition_Unit_L);
        }
        //--------------------------------------------------------------------------------------------------------------
        private void Changed_TextBlockCombo_Digit_A(object sender, RoutedEventArgs e)
        {
            Run_Point(Combo_Condition_Digit_A);
        }
        //--------------------------------------------------------------------------------------------------------------
        private void Changed_TextBlockCombo_Digit_L(object sender, RoutedEventArgs e)
        {
            Run_Point(Combo_Condition_Digit_L);
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 이벤트 처리 – 텍스트 박스 ] ================================================
        private void TextBlockTextBox_Change_Graph_Vt_Max(object sender, RoutedEventArgs e)
        {
            Run_Point(() => Text_Condition_Graph((int)ENUM_TEXTBOX_UNIT.GRAPH_VT));
        }
        //--------------------------------------------------------------------------------------------------------------
        private void TextBlockTextBox_Change_Graph_F_Max(object sender, RoutedEventArgs e)
        {
            Run_Point(() => Text_Condition_Graph((int)ENUM_TEXTBOX_UNIT.GRAPH_F));
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 이벤트 처리 – 표시 항목 ] ================================================
        private void Changed_LHAppViewFilter(object sender, RoutedEventArgs e)
        {
            Filter_Condition();
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 업데이트 ] ==================================================================
        // 전체 업데이트.
        public void Init_Update()
        {
            // 컴포넌트 초기화.
            // Run_Point calls Init_Point (가리키기 초기화) first, because from here on the combo
            // positions, graph boxes and Change_Angle read settings through the m_p_ pointers and
            // LEN_ sizes.
            Run_Point(() =>
            {
                Init_Language_Title(); // 제목 초기화.
                Init_TextBlock_Unit(); // 단위 표시 초기화.
                Init_Combo_Add_All(); // 콤보 추가 초기화.
                // Lists are filled before positioning, since Pos_Id selects from the list contents.
                Init_Combo_Pos_All(); // 콤보 위치 초기화.
                Init_TextBox_Unit(); // 텍스트 상자 - 단위 초기화.
                Change_Filter(); // 표시 항목 초기화.
                Init_Locale(); // 로컬 초기화.

                // This stays last so the angle digit combo's enable state reflects the angle unit
                // just positioned.
                Change_Angle(); // 내부 각도 변환 확인.
            });
        }
        //--------------------------------------------------------------------------------------------------------------
        // 언어 업데이트.
        public void Change_Language()
        {
            Run_Point(() =>
            {
                Init_Language_Title(); // 제목 초기화.

                // The lists are refilled with the new language before Pos_Id picks the stored
                // entry from them.
                Init_Combo_Add_All(); // 콤보 추가 초기화.
                Init_Combo_Pos_All(); // 콤보 위치 초기화.

                Init_TextBlock_Unit(); // 단위 표시 초기화.
            });
        }
        //--------------------------------------------------------------------------------------------------------------
        // 단위 업데이트.
        public void Change_Unit()
        {
            Run_Point(() =>
            {
                Init_TextBlock_Unit(); // 단위 표시 초기화.

                // Only the measurement lists are refilled, because their digit entries are padded
                // according to the unit settings.
                Init_Combo_Add_Data(); // 콤보 추가 초기화.
                Init_Combo_Pos_Data(); // 콤보 위치 초기화.

                Init_TextBox_Unit(); // 텍스트 상자 - 단위 초기화.

                // This runs after the data combos are positioned, so the enable state follows the
                // current angle unit.
                Change_Angle(); // 내부 각도 변환 확인.
            });
        }
        //--------------------------------------------------------------------------------------------------------------
        // 표시 항목 업데이트.
        public void Change_Filter()
        {
            // The boxes show the result grid's columns, filter.col.res (RESULT_F_COL bits).
            LHAppViewFilter.m_col = m_main.m_config_app.filter.col.res;
            LHAppViewFilter.Init_Update();
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 초기화 – 콤보 박스 ] ========================================================
        // 콤보 추가.
        private void Init_Combo_Add_All()
        {
            Init_Combo_Add_Lang(); // 언어.
            Init_Combo_Add_Gost(); // GOST.
            Init_Combo_Add_Data(); // 계측값.
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 위치.
        private void Init_Combo_Pos_All()
        {
            Init_Combo_Pos_Lang(); // 언어.
            Init_Combo_Pos_Gost(); // GOST.
            Init_Combo_Pos_Data(); // 계측값.
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 추가 – 언어.
        private void Init_Combo_Add_Lang()
        {
            // The APP size may not exceed the 21 ids in COMBO_CONT_APP, or Add_Change_Language
            // runs past that array. REP is sized to the 22 ids in COMBO_CONT_REP, whose extra last
            // id LANG_LANG_APP sits at index 21.
            Combo combo = new Combo();

            // 언어 문자열 길이 초기화 (ENUM_COMBO_LANG 참조).
            COMBO_CONT_LANG_STR_S[(int)ENUM_COMBO_LANG.APP] = new string[(int)ENUM_APP.LANGUAGE_APP.TOTAL];
            COMBO_CONT_LANG_STR_S[(int)ENUM_COMBO_LANG.REP] = new string[(int)ENUM_APP.LANGUAGE_REP.TOTAL];

            // 언어 설정.
            // 앱.
            Add_Change_Language(COMBO_CONT_LANG_STR_S[(int)ENUM_COMBO_LANG.APP], COMBO_CONT_APP);
            // 약식 보고서.
            m_main.Add_Change_Language(COMBO_CONT_LANG_STR_S[(int)ENUM_COMBO_LANG.REP], COMBO_CONT_REP);

            // 콤보 설정.
            for (int i = 0; i < (int)ENUM_COMBO_LANG.TOTAL; ++i)
                combo.Add_Str(m_data_l[i], COMBO_CONT_LANG_STR_I[i], COMBO_CONT_LANG_STR_S[i]);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 추가 – GOST.
        private void Init_Combo_Add_Gost()
        {
            Combo combo = new Combo();
            // This needs Init_Constant to have set COMBO_CONT_GOST_STR_I, since the string array
            // is sized from that id list.
            int i = (int)ENUM_COMBO_GOST.U_LENGTH;
            // 언어 설정.
            string[] str_s = new string[COMBO_CONT_GOST_STR_I[i].Length];
            // The entries depend on the current unit settings.
            m_main.Get_Str_Gost(m_main.m_config_app.app.unit, str_s);
            // 콤보 설정.
            combo.Add_Str(m_data_g[i], COMBO_CONT_GOST_STR_I[i], str_s);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 추가 – 계측값.
        private void Init_Combo_Add_Data()
        {
            int i = (int)ENUM_COMBO_DATA.U_ANGLE;
            Conv conv = new Conv();
            Combo combo = new Combo();
            int dot_index = m_main.Get_Locale_Dot_Index(); // 로컬 설정 – 소수점 기호 변환.

            // 단위 - 각도.
            combo.Add_Str(m_data_d[i], COMBO_CONT_DATA_STR_I[i], COMBO_CONT_DATA_STR_S[i]);
            // i steps through ENUM_COMBO_DATA in declared order (U_ANGLE, D_LENGTH, D_ANGLE).
            // Reordering the enum pairs these blocks with the wrong combos.
            i++;
            // 자릿수 – 길이.
            bool flag = (m_main.m_config_app.app.unit.length == (int)ENUM_APP.MEAS_UNIT_LENGTH.INCH); // 작으면 길이에 너비를 맞추도록 0을 채운다.
            // With the length unit INCH, each digit entry gets "00" appended before locale
            // conversion, so "0.0" becomes "0.000". Otherwise entries pass through unchanged.
            string zero = "";
            int i_a;
            for (i_a = 0; i_a < 2; i_a++) zero += "0";

            // The padded strings go into this separate array. COMBO_CONT_DATA_STR_S entries are
            // the main window's own arrays (see Init_Constant) and are never written here.
            string[] dot_digit = new string[(int)ENUM_APP.MEAS_DIGIT.TOTAL];
            // Only the first MEAS_DIGIT.TOTAL entries of the digit list are read, so it must hold
            // at least that many.
            for (i_a = 0; i_a < (int)ENUM_APP.MEAS_DIGIT.TOTAL; i_a++)
                dot_digit[i_a] = conv.Change_DotToCal(flag ? COMBO_CONT_DATA_STR_S[i][i_a] + zero : COMBO_CONT_DATA_STR_S[i][i_a], dot_index);
            
            combo.Add_Str(m_data_d[i], COMBO_CONT_DATA_STR_I[i], dot_digit);
            i++;
            // 자릿수 – 각도.
            flag = (m_main.m_config_app.app.unit.angle == (int)ENUM_APP.MEAS_UNIT_ANGLE.RAD); // 작으면 각도에 너비를 맞추도록 0을 채운다.
            // The angle list follows the same padding rule, keyed on the angle unit RAD.
            zero = "";
            for (i_a = 0; i_a < 2; i_a++) zero += "0";

            for (int j = 0; j < (int)ENUM_APP.MEAS_DIGIT.TOTAL; j++)
                dot_digit[j] = conv.Change_DotToCal(flag ? COMBO_CONT_DATA_STR_S[i][j] + zero : COMBO_CONT_DATA_STR_S[i][j], dot_index);

            combo.Add_Str(m_data_d[i], COMBO_CONT_DATA_STR_I[i], dot_digit);
        }
        //--------------------------------------------------------------------------------------------------------------
        // Combo_Set 전용 언어 변화.
        private void Add_Change_Language(string[] code, int[] target)
        {
            // Entry i is read from row target[i], column i + 1, so column 0 is never read. For i =
            // 0 that is row LANG_LANG_ENG, column 1. target needs at least code.Length items and the table
            // at least code.Length + 1 columns, or the indexer throws.
            for (int i = 0; i < code.Length; i++)
                code[i] = m_main.m_dt[(int)DATABASE.APP].Rows[target[i]][i + 1].ToString();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 위치 – 언어.
        private unsafe void Init_Combo_Pos_Lang()
        {
            Conv conv = new Conv();
            Combo combo = new Combo();
            for (int i = 0; i < (int)ENUM_COMBO_LANG.TOTAL; i++)
                combo.Pos_Id(m_data_l[i], m_combo_l[i], 
                    conv.Change_Ptr_Value(m_p_combo_l[i], LEN_COMBO_L[i]));
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 위치 – GOST.
        private unsafe void Init_Combo_Pos_Gost()
        {
            Conv conv = new Conv();
            Combo combo = new Combo();
            for (int i = 0; i < (int)ENUM_COMBO_GOST.TOTAL; i++)
                combo.Pos_Id(m_data_g[i], m_combo_g[i], 
                    conv.Change_Ptr_Value(m_p_combo_g[i], LEN_COMBO_G[i]));
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 위치 – 계측값.
        private unsafe void Init_Combo_Pos_Data()
        {
            Conv conv = new Conv();
            Combo combo = new Combo();
            for (int i = 0; i < (int)ENUM_COMBO_DATA.TOTAL; i++)
                combo.Pos_Id(m_data_d[i], m_combo_d[i], 
                    conv.Change_Ptr_Value(m_p_combo_d[i], LEN_COMBO_D[i]));
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 초기화 – 텍스트 블록 ] ======================================================
        // 종류 표시.
        private void Init_TextBlock_Unit()
        {
            // ENUM_TEXTBLOCK 참조.
            for (int i = 0; i < (int)ENUM_TEXTBLOCK.TOTAL; ++i)
                Check_TextBlock_Unit(i);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 단위 표시.
        private void Check_TextBlock_Unit(int index)
        {
            CONFIG_APP_APP_UNIT unit = m_main.m_config_app.app.unit;
            DataTable dt = m_main.m_dt[(int)DATABASE.APP];
            string col = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            string str = "";

            // Only the two graph rows have a unit TextBlock, and every other slot of m_textblock_u
            // stays null. Every other index returns here without touching a control.
            switch (index)
            {
                case (int)ENUM_TEXTBLOCK.GRAPH_VT:
                case (int)ENUM_TEXTBLOCK.GRAPH_F:
                    str = m_main.Get_Str_Meas_Unit_Con(unit, 0);
                    break;
                default:
                    return;
            }

            m_textblock_u[index].Text = str;
        }
        //--------------------------------------------------------------------------------------------------------------
        // 텍스트 상자 - 단위.
        private unsafe void Init_TextBox_Unit()
        {
            Conv conv = new Conv();
            // 원본.
            CONFIG_APP_APP_UNIT unit = m_main.m_config_app.app.unit;
            // The decimal mark comes from the locale setting, the same as in Text_Condition_Graph
            // when it restores rejected text.
            int dot_index = m_main.Get_Locale_Dot_Index();
            // 게이트 설정.
            for (int i = 0; i < (int)ENUM_TEXTBOX_UNIT.TOTAL; i++)
                m_textbox_u[i].Text = m_main.Change_Value_Str_Con(unit, *(double*)m_p_textbox_u[i], 0, dot_index);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 내부 각도 변환 확인.
        private unsafe void Change_Angle()
        {
            Conv conv = new Conv();
            // The angle digit combo is disabled whenever the stored angle unit value is DMS, and
            // enabled for any other value. Rerun this after anything that changes the angle unit
            // setting.
            m_combo_d[(int)ENUM_COMBO_DATA.D_ANGLE].IsEnabled =
                !(conv.Change_Ptr_Value(m_p_combo_d[(int)ENUM_COMBO_DATA.U_ANGLE], LEN_COMBO_D[(int)ENUM_COMBO_DATA.U_ANGLE]) == (int)ENUM_APP.MEAS_UNIT_ANGLE.DMS);
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 초기화 – 데이터 자료형 ] ===================================================
        // 데이터 자료형.
        private void Init_DataContext()
        {
            // Each combo is bound once. The collection objects are created only in Create_Context
            // and never reassigned, so these bindings stay current when the lists are refilled.
            int i;
            for (i = 0; i < (int)ENUM_COMBO_LANG.TOTAL; i++) m_combo_l[i].DataContext = m_data_l[i];
            for (i = 0; i < (int)ENUM_COMBO_GOST.TOTAL; i++) m_combo_g[i].DataContext = m_data_g[i];
            for (i = 0; i < (int)ENUM_COMBO_DATA.TOTAL; i++) m_combo_d[i].DataContext = m_data_d[i];
        }
        //--------------------------------------------------------------------------------------------------------------
        // 제목 초기화.
        private void Init_Language_Title()
        {
            m_main.Text_Change_Language(m_textblock_t, TARGET);
            m_main.Check_Change_Language(m_check_f, TARGET_F);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 로컬 초기화.
        private void Init_Locale()
        {
            Locale locale = new Locale();
            m_main.Visibility_Locale(locale.Get_Locale_Unit());
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | (보조 도구 함수) 콤보 조건 ] ================================================
        // 판단_언어.
        private void Combo_Condition_App_Lang()
        {
            // 콤보 설정.
            if (Combo_Condition_Lang((int)ENUM_COMBO_LANG.APP)) return;
            // 열 설정.
            m_main.Change_Language_App_All();
            // 업데이트 탐색기 (종류 & 디지털) 할당.
            if (m_main.m_config_app.app.lang.rep == (int)ENUM_APP.LANGUAGE_REP.APP) Update_Rep_Unit();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 판단_언어.
        private void Combo_Condition_Rep_Lang()
        {
            // 콤보 설정.
            if (Combo_Condition_Lang((int)ENUM_COMBO_LANG.REP)) return;

            // 보고서 업데이트.
            Update_Rep();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 판단_계측값.
        private void Combo_Condition_Unit_A()
        {
            // 콤보 설정.
            if (Combo_Condition_Data((int)ENUM_COMBO_DATA.U_ANGLE)) return;

            // 업데이트.
            Update_Rep_Unit();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 판단_계측값.
        private void Combo_Condition_Unit_L()
        {
            // 콤보 설정.
            if (Combo_Condition_Gost((int)ENUM_COMBO_GOST.U_LENGTH)) return;

            // 업데이트.
            Update_Rep_Unit();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 판단_자릿수.
        private void Combo_Condition_Digit_A()
        {
            // 콤보 설정.
            if (Combo_Condition_Data((int)ENUM_COMBO_DATA.D_ANGLE)) return;

            // 업데이트.
            Update_Rep_Digit();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 판단_자릿수.
        private void Combo_Condition_Digit_L()
        {
            // 콤보 설정.
            if (Combo_Condition_Data((int)ENUM_COMBO_DATA.D_LENGTH)) return;

            // 업데이트.
            Update_Rep_Digit();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 설정 – 언어.
        private unsafe bool Combo_Condition_Lang(int index)
        {
            Combo combo = new Combo();
            // A true result from Set_Id makes every caller return early, so no unit, chart or
            // report refresh follows.
            return combo.Set_Id(m_data_l[index], m_combo_l[index], m_p_combo_l[index], LEN_COMBO_L[index]);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 설정 – GOST.
        private unsafe bool Combo_Condition_Gost(int index)
        {
            Combo combo = new Combo();
            return combo.Set_Id(m_data_g[index], m_combo_g[index], m_p_combo_g[index], LEN_COMBO_G[index]);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 콤보 설정 – 계측값.
        private unsafe bool Combo_Condition_Data(int index)
        {
            Combo combo = new Combo();
            return combo.Set_Id(m_data_d[index], m_combo_d[index], m_p_combo_d[index], LEN_COMBO_D[index]);
        }
        //--------------------------------------------------------------------------------------------------------------
        private unsafe void Text_Condition_Graph(int index)
        {
            // The graph maximum lives as a double behind m_p_textbox_u[index]. The box shows it
            // converted for the current unit and locale, and it is converted back below.
            double* l_ptrStandard = (double*)m_p_textbox_u[index];
            double l_tempStandard;

            // 원본
            CONFIG_APP_APP_UNIT unit = m_main.m_config_app.app.unit;
            int dot_index = m_main.Get_Locale_Dot_Index();

            double temp;
            // Text that double.TryParse (current culture) rejects is replaced by the stored value.
            // The back conversion then works on that value instead of the rejected input.
            if (!double.TryParse(m_textbox_u[index].Text, out temp))
                m_textbox_u[index].Text = m_main.Change_Value_Str_Con(unit, *(double*)m_p_textbox_u[index], 0, dot_index);

            // 단위 변환.
            m_main.Change_Unit_Inv_Con(m_main.m_config_app.app.unit,
                m_textbox_u[index].Text, &l_tempStandard, LEN_TEXTBOX_U_S[index, 0], LEN_TEXTBOX_U_S[index, 1], 0);
            // An unchanged value ends here, so the chart and report are not rebuilt. The test is
            // exact double equality.
            if (*l_ptrStandard == l_tempStandard) return;

            *l_ptrStandard = l_tempStandard;
            m_main.Set_Chart();

            // 보고서 업데이트.
            Update_Rep();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 판단_표시 항목.
        private void Filter_Condition()
        {
            // The items ticked are the columns the result grid shows, as its column filter sets them.
            m_main.m_config_app.filter.col.res = LHAppViewFilter.m_col;
            m_main.Change_App_Filter();
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID);
        }
        //--------------------------------------------------------------------------------------------------------------
        // 단위 업데이트.
        private void Update_Rep_Unit()
        {
            // Units change before Rebuild and the report refresh. Update_Rep_Digit skips this step
            // because a digit change leaves the units as they are.
            m_main.Change_Unit();
            m_main.Rebuild();
            Update_Rep();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 디지털 업데이트.
        private void Update_Rep_Digit()
        {
            m_main.Rebuild();
            Update_Rep();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 보고서 업데이트.
        private void Update_Rep()
        {
            // Every report refresh from this panel goes through here with the same fixed
            // arguments.
            m_main.Change_Grid_Report_All(2, 31, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 가리키기 ] =================================================================
        /// <summary>
        /// The m_p_ arrays point into m_main.m_config_app, a field of a managed object the GC may
        /// move. So they are pointed again and used only inside this: it pins the settings for as
        /// long as job runs.
        /// </summary>
        private unsafe void Run_Point(Action job)
        {
            fixed (CONFIG_APP_APP* app = &m_main.m_config_app.app)
            {
                Init_Point(app); // 가리키기 초기화.
                job();
            }
        }
        //--------------------------------------------------------------------------------------------------------------
        // 가리키기 초기화.
        private unsafe void Init_Point(CONFIG_APP_APP* app)
        {
            m_p_combo_l[(int)ENUM_COMBO_LANG.APP] = &app->lang.app;
            m_p_combo_l[(int)ENUM_COMBO_LANG.REP] = &app->lang.rep;
            m_p_combo_g[(int)ENUM_COMBO_GOST.U_LENGTH] = &app->unit.length;
            m_p_combo_d[(int)ENUM_COMBO_DATA.U_ANGLE] = &app->unit.angle;
            m_p_combo_d[(int)ENUM_COMBO_DATA.D_LENGTH] = &app->digit.length;
            m_p_combo_d[(int)ENUM_COMBO_DATA.D_ANGLE] = &app->digit.angle;
            m_p_textbox_u[(int)ENUM_TEXTBOX_UNIT.GRAPH_VT] = &app->graph.vt_max;
            m_p_textbox_u[(int)ENUM_TEXTBOX_UNIT.GRAPH_F] = &app->graph.f_max;

            // Every combo setting is an int.
            for (int i = 0; i < (int)ENUM_COMBO_LANG.TOTAL; i++) LEN_COMBO_L[i] = sizeof(int);
            for (int i = 0; i < (int)ENUM_COMBO_GOST.TOTAL; i++) LEN_COMBO_G[i] = sizeof(int);
            for (int i = 0; i < (int)ENUM_COMBO_DATA.TOTAL; i++) LEN_COMBO_D[i] = sizeof(int);
            // A graph maximum is any positive length.
            for (int i = 0; i < (int)ENUM_TEXTBOX_UNIT.TOTAL; i++)
            {
                LEN_TEXTBOX_U_S[i, 0] = 0;
                LEN_TEXTBOX_U_S[i, 1] = 1e308;
            }
        }
        //--------------------------------------------------------------------------------------------------------------
        //==== [ 설정 프로그램 보조 도구 (View) | 초기화 – 사전 ] ============================================================
        private void Init_Pre()
        {
            // The order matters here. The collections must exist before Init_DataContext binds
            // them, and the controls must be collected before anything indexes the m_combo_
            // arrays. The lists are filled only by Init_Update, so the combos stay empty until it
            // is called.
            Create_Context(); // 결합 생성.
            Init_Controls(); // 컨트롤(콤보 변수)
            Init_Key_Limit(); // 키 제한.
            Init_Constant(); // 상수 선언.
            Init_DataContext(); // 데이터 자료형.
        }
        //--------------------------------------------------------------------------------------------------------------
        // 컨텍스트 생성.
        private void Create_Context()
        {
            int i;
            // TextBlockCombo.
            for (i = 0; i < (int)ENUM_COMBO_LANG.TOTAL; i++)
                m_data_l[i] = new ObservableCollection<COMBO_DATA>();
            for (i = 0; i < (int)ENUM_COMBO_GOST.TOTAL; i++)
                m_data_g[i] = new ObservableCollection<COMBO_DATA>();
            for (i = 0; i < (int)ENUM_COMBO_DATA.TOTAL; i++)
                m_data_d[i] = new ObservableCollection<COMBO_DATA>();
        }
        //--------------------------------------------------------------------------------------------------------------
        // 컨트롤 초기화.
        private void Init_Controls()
        {
            // TextBlockCombo.
            m_combo_l[(int) ENUM_COMBO_LANG.APP] = TextBlockCombo_Lang.ComboBox; // 콤보 – 언어.
            m_combo_l[(int) ENUM_COMBO_LANG.REP] = TextBlockCombo_Rep_L.ComboBox; // 콤보 – 보고서 언어.
            m_combo_g[(int) ENUM_COMBO_GOST.U_LENGTH] = LHAppViewUnit_L.TextBlockCombo.ComboBox; // 콤보 – GOST. 
            m_combo_d[(int) ENUM_COMBO_DATA.U_ANGLE] = TextBlockCombo_Unit_A.ComboBox; // 콤보 – 계측값 – 종류 각도.
            m_combo_d[(int) ENUM_COMBO_DATA.D_ANGLE] = TextBlockCombo_Digit_A.ComboBox; // 콤보 – 계측값 – 자릿수 각도.
            m_combo_d[(int) ENUM_COMBO_DATA.D_LENGTH] = TextBlockCombo_Digit_L.ComboBox; // 콤보 – 계측값 – 자릿수 길이.

            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_COMM] = TextBlock_Comm; // 텍스트 블록 – 시스템 설정.
            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_COMM_PORT] = TextBlock_Comm_Port; // 텍스트 블록 – 통신 포트 설정.
            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_VIEW] = TextBlock_View; // 텍스트 블록 – 시스템 표시.
            m_textblock_t[(int) ENUM_TEXTBLOCK.LANG] = TextBlockCombo_Lang.TextBlock_T; // 텍스트 블록 – 언어.

            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_RESULT] = TextBlock_List; // 텍스트 블록 – 측정 결과 열.
            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_ITEM] = TextBlock_Item; // 텍스트 블록 – 표시 항목.

            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_REPORT] = TextBlock_Rep_P; // 텍스트 블록 – 보고서 설정.
            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_REPORT_LANG] = TextBlockCombo_Rep_L.TextBlock_T; // 텍스트 블록 – 보고서 언어.

            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_UNIT] = TextBlock_Unit; // 텍스트 블록 – 측정 결과 단위.
            m_textblock_t[(int) ENUM_TEXTBLOCK.UNIT_ANGLE] = TextBlockCombo_Unit_A.TextBlock_T; // 단위 – 각도.
            m_textblock_t[(int) ENUM_TEXTBLOCK.UNIT_LENGTH] = LHAppViewUnit_L.TextBlockCombo.TextBlock_T; // 단위 – GOST.

            m_textblock_t[(int) ENUM_TEXTBLOCK.APP_DIGIT] = TextBlock_Digit; // 텍스트 블록 – 측정 결과 자릿수.
            m_textblock_t[(int) ENUM_TEXTBLOCK.DIGIT_ANGLE] = TextBlockCombo_Digit_A.TextBlock_T; // 자릿수 – 각도.
            m_textblock_t[(int) ENUM_TEXTBLOCK.DIGIT_LENGTH] = TextBlockCombo_Digit_L.TextBlock_T; // 자릿수 – 길이.

            m_textblock_t[(int) ENUM_TEXTBLOCK.GRAPH_MAX] = TextBlock_Graph_Max; // 텍스트 블록 – 그래프 최댓값.
            m_textblock_t[(int) ENUM_TEXTBLOCK.GRAPH_VT] = TextBlockText_Graph_Vt_Max.TextBlock_T;
            // 그래프 – Vt.
            m_textblock_t[(int) ENUM_TEXTBLOCK.GRAPH_F] = TextBlockText_Graph_F_Max.TextBlock_T;
            // 그래프 – F.
            m_textblock_u[(int) ENUM_TEXTBLOCK.GRAPH_VT] = TextBlockText_Graph_Vt_Max.TextBlock_U;
            // 그래프 – Vt.
            m_textblock_u[(int) ENUM_TEXTBLOCK.GRAPH_F] = TextBlockText_Graph_F_Max.TextBlock_U;
            // 그래프 – F.
            m_textbox_u[(int) ENUM_TEXTBOX_UNIT.GRAPH_VT] = TextBlockText_Graph_Vt_Max.TextBox; // 그래프 – Vt.
            m_textbox_u[(int) ENUM_TEXTBOX_UNIT.GRAPH_F] = TextBlockText_Graph_F_Max.TextBox; // 그래프 – F.

            m_check_f[0] = LHAppViewFilter.CheckBox_All; // 표시 항목 – 전체.
            m_check_f[1] = LHAppViewFilter.CheckBox_List;
            m_check_f[2] = LHAppViewFilter.CheckBox_Date;
            m_check_f[3] = LHAppViewFilter.CheckBox_Type;
            m_check_f[4] = LHAppViewFilter.CheckBox_Label;
            m_check_f[5] = LHAppViewFilter.CheckBox_Abs;
            m_check_f[6] = LHAppViewFilter.CheckBox_Item;
            m_check_f[7] = LHAppViewFilter.CheckBox_Value;
            m_check_f[8] = LHAppViewFilter.CheckBox_Unit;
            m_check_f[9] = LHAppViewFilter.CheckBox_Judge;
            m_check_f[10] = LHAppViewFilter.CheckBox_Design;
            m_check_f[11] = LHAppViewFilter.CheckBox_Tol;
            m_check_f[12] = LHAppViewFilter.CheckBox_Diff;
            m_check_f[13] = LHAppViewFilter.CheckBox_Limit;
        }
        //--------------------------------------------------------------------------------------------------------------
        // 키 제어.
        private void Init_Key_Limit()
        {
            TextBlockText_Graph_Vt_Max.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockText_Graph_F_Max.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
        }
        //--------------------------------------------------------------------------------------------------------------
        // 레이블 선언. (메인 윈도우의 상수 선언과 일치시켜야 함).
        private void Init_Constant()
        {
            // Arrays are taken by reference, not copied, so the COMBO_CONT_*_STR_I and _S entries
            // point at the main window's tables. The order follows the ENUM_COMBO_* members.
            int[][] INT_COMBO_L             = { m_main.INT_LANGUAGE_APP, m_main.INT_LANGUAGE_REP };
            int[][] INT_COMBO_G             = { m_main.INT_MEAS_UNIT_LENGTH };
            int[][] INT_COMBO_D             = { m_main.INT_MEAS_UNIT_ANGLE, m_main.INT_MEAS_DIGIT, m_main.INT_MEAS_DIGIT,
                                                m_main.INT_MEAS_DIGIT };
            string[][] STR_COMBO            = { m_main.STR_MEAS_UNIT_ANGLE, m_main.STR_MEAS_DIGIT, m_main.STR_MEAS_DIGIT,
                                                m_main.STR_MEAS_DIGIT };
            int i;
            for (i = 0; i < (int)ENUM_COMBO_LANG.TOTAL; i++)
            {
                COMBO_CONT_LANG_STR_I[i] = INT_COMBO_L[i];
            }
            for (i = 0; i < (int)ENUM_COMBO_GOST.TOTAL; i++)
            {
                COMBO_CONT_GOST_STR_I[i] = INT_COMBO_G[i];
            }
            for (i = 0; i < (int)ENUM_COMBO_DATA.TOTAL; i++)
            {
                COMBO_CONT_DATA_STR_I[i] = INT_COMBO_D[i];
                COMBO_CONT_DATA_STR_S[i] = STR_COMBO[i];
            }
        }
        //--------------------------------------------------------------------------------------------------------------
    }
}
