/*
 * Lets the user edit the report paper settings kept in the main window: paper direction and size
 * through two combo boxes, and page margins, title and box dimensions and column widths through
 * text boxes with step buttons. Edits reach m_main.m_rep_meas through raw pointers taken fresh by
 * Init_Point and Get_Lang_Pos_*, after which the report grid is redrawn through
 * Change_Grid_Report_All. Typed text is checked in Text_Condition_*, while a held step button runs
 * a loop in Text_Add_* that keeps stepping and redrawing, pumping events between steps, until a
 * release handler clears the shared m_add flag. The constructor only binds controls and constants;
 * labels, combo items and values are first filled when the main window calls Init_Update, and
 * later refreshed through Change_Language, Change_Unit and Change_Pos.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using LH_WelviNor_Main;

namespace LH_WelviNor_Main
{
    public partial class LHReportControlTreePaper : UserControl
    {
        /// <summary>
        /// Amount added or subtracted per step in Add_Value, where it is passed through
        /// Change_Length_MmToInch before being summed with the stored value; the same step is used
        /// by every field.
        /// </summary>
        private const double STEP = 1;
        //---------------------------
        private const int LIMIT_ADD = 2000;
        //---------------------------
        public REPORT_CONTROL m_report_control;
        //--------------------------
        private bool m_add;
        //--------------------------
        private enum ENUM_TEXTBOX_MARGIN
        {
            /// <summary>
            /// Order must match the stored margins, because Get_Lang_Pos_M returns the address of
            /// margin.top plus this index and Init_Text_Margin walks m_value[0..TOTAL-1]; TOTAL
            /// doubles as the array length.
            /// </summary>
            TOP,
            BOTTOM,
            LEFT,
            TOTAL,
        };
        //--------------------------
        private enum ENUM_TEXTBOX_BOX
        {
            /// <summary>
            /// Order must match the stored title, height and width fields, since Get_Lang_Pos_B
            /// adds this index to the address of page.other.title. TITLE is the only entry whose
            /// step buttons pass type true to Add_Value.
            /// </summary>
            TITLE,
            HEIGHTO,
            HEIGHTR,
            WIDTHT,
            WIDTHD,
            TOTAL,
        };
        //--------------------------
        private enum ENUM_TEXTBOX_HEAD
        {
            /// <summary>
            /// Order follows the column width controls; unlike the other two groups it need not
            /// match storage, because Get_Lang_Pos_H looks each index up in m_main.INT_PAPER_SEL
            /// first.
            /// </summary>
            SERIAL,
            NO,
            DATE,
            TYPE,
            LABEL,
            ABS,
            ITEM,
            VALUE,
            UNIT,
            JUDGE,
            DESIGN,
            TOL,
            DIFF,
            LIMIT,
            TOTAL,
        };
        //---------------------------
        private enum ENUM_COMBO
        {
            /// <summary>
            /// Shared index for m_combo, m_data, m_p_combo, LEN_COMBO and both COMBO_CONT_STR_*
            /// arrays, so DIR and SIZE must keep this order in Init_Constant, Init_Point and
            /// Init_Controls too.
            /// </summary>
            DIR,
            SIZE,
            TOTAL,
        };
        //-------------------------
        private enum ENUM_TEXTBLOCK_LANG
        {
            /// <summary>
            /// Each entry reads its label row from TARGET_T at the same index in
            /// Init_Language_Lang, so reordering here needs the same change there.
            /// </summary>
            DIR,
            SIZE,
            TOTAL,
        };
        //-------------------------
        private enum ENUM_TEXTBLOCK_UNIT
        {
            /// <summary>
            /// Matched by index to TARGET_U; each of these labels gets the current length unit
            /// appended in Init_Language_Unit, while the entries from LHCOL_SERIAL on label the
            /// column width boxes.
            /// </summary>
            REP_UP,
            REP_DOWN,
            REP_LEFT,
            REP_TITLE,
            REP_HEIGHT_O,
            REP_HEIGHT_R,
            REP_WIDTH_T,
            REP_WIDTH_D,
            LHCOL_SERIAL,
            LHCOL_NO,
            LHCOL_DATE,
            LHCOL_TYPE,
            LHCOL_LABEL,
            LHCOL_ABS,
            LHCOL_ITEM,
            LHCOL_VALUE,
            LHCOL_UNIT,
            LHCOL_JUDGE,
            LHCOL_DESIGN,
            LHCOL_TOL,
            LHCOL_DIFF,
            LHCOL_LIMIT,
            TOTAL,
        };
        //---------------------------
        private enum ENUM_BUTTON
        {
            /// <summary>
            /// Index into m_button and TARGET_B; RESET is the only button whose text comes from the
            /// language table.
            /// </summary>
            RESET,
            TOTAL,
        };     
        //-------------------------
        private int[] TARGET_T = new int[(int)ENUM_TEXTBLOCK_LANG.TOTAL]
        {
            (int)LANGUAGE_DATA_APP.LANG_REP_DIR, (int)LANGUAGE_DATA_APP.LANG_REP_SIZE,
        };
        //--------------------------
        private int[] TARGET_B = new int[(int)ENUM_BUTTON.TOTAL]
        {
            (int)LANGUAGE_DATA_APP.LANG_RESET,
        };
        //-------------------------
        private int[] TARGET_U = new int[(int)ENUM_TEXTBLOCK_UNIT.TOTAL]
        {
            (int)LANGUAGE_DATA_APP.LANG_REP_UP, (int)LANGUAGE_DATA_APP.LANG_REP_DOWN, (int)LANGUAGE_DATA_APP.LANG_REP_LEFT,
            (int)LANGUAGE_DATA_APP.LANG_REP_TITLE, (int)LANGUAGE_DATA_APP.LANG_REP_HEIGHT_O, (int)LANGUAGE_DATA_APP.LANG_REP_HEIGHT_R,
            (int)LANGUAGE_DATA_APP.LANG_REP_WIDTH_T, (int)LANGUAGE_DATA_APP.LANG_REP_WIDTH_D,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_SERIAL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_NO, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DATE,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_TYPE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_LABEL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_ABS,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_ITEM, (int)LANGUAGE_DATA_APP.LANG_LHCOL_VALUE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_UNIT,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_JUDGE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DESIGN, (int)LANGUAGE_DATA_APP.LANG_LHCOL_TOL,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_DIFF, (int)LANGUAGE_DATA_APP.LANG_LHCOL_LIMIT,
        };
        //---------------------------
        private int[] INTERVAL_ADD = new int[2]
        {
            500, 100,
        };
        //--------------------------
        private int[] COMBO_CONT_DIR = new int[]
        {
            (int)LANGUAGE_DATA_APP.LANG_DIR_VERT, (int)LANGUAGE_DATA_APP.LANG_DIR_HOL,
        };
        //------------------------
        public string[] LANG_PAPER_MEDIA = new string[]
        {
            "Unknown", "ISOA3", "ISOA4", "NorthAmerica11x17", "NorthAmerica9x11",
        };
        //--------------------------
        private int[][] COMBO_CONT_STR_2 = new int[(int)ENUM_COMBO.TOTAL][];
        //-------------------------
        private string[][] COMBO_CONT_STR_3 = new string[(int)ENUM_COMBO.TOTAL][];
        //---------------------------
        private int[] LEN_COMBO = new int[(int)ENUM_COMBO.TOTAL];
        //--------------------------
        private unsafe void*[] m_p_combo = new void*[(int)ENUM_COMBO.TOTAL];
        //------------------------
        private ObservableCollection<COMBO_DATA>[] m_data = new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO.TOTAL];
        //-------------------------
        private ComboBox[] m_combo = new ComboBox[(int)ENUM_COMBO.TOTAL];
        //-------------------------
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];
        //-------------------------
        private TextBlock[] m_textblock_l = new TextBlock[(int)ENUM_TEXTBLOCK_LANG.TOTAL];
        //----------------------------
        private TextBlock[] m_textblock_u = new TextBlock[(int)ENUM_TEXTBLOCK_UNIT.TOTAL];
        //-------------------------
        private TextBox[] m_textbox_m = new TextBox[(int)ENUM_TEXTBOX_MARGIN.TOTAL];
        //-------------------------
        private TextBox[] m_textbox_b = new TextBox[(int)ENUM_TEXTBOX_BOX.TOTAL];
        //-------------------------
        private TextBox[] m_textbox_h = new TextBox[(int)ENUM_TEXTBOX_HEAD.TOTAL];
        //--------------------------
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;
        //--------------------------------------------------
        public unsafe LHReportControlTreePaper()
        {
            // InitializeComponent must come first, because Init_Pre reads the named XAML elements
            // in Init_Controls and Init_Key_Limit, and those are null until it has run.
            InitializeComponent();
            Init_Pre();
        }
        #region // イベント //
        //--------------------------------------------------
        private void Button_Click_Reset(object sender, RoutedEventArgs e)
        {
            // Resets the paper settings through the main window and then reloads every text box
            // from the new values before redrawing.
            Set_Reset();
        }
        //--------------------------------------------------
        private void TextBlockComboS_Change_Dir(object sender, RoutedEventArgs e)
        {
            // Runs when the direction combo changes; Combo_Condition writes the chosen item into
            // paper.dir and, when that call does not stop early, refreshes the text boxes and the
            // report.
            Combo_Condition((int)ENUM_COMBO.DIR);
        }
        //--------------------------------------------------
        private void TextBlockComboS_Change_Size(object sender, RoutedEventArgs e)
        {
            // Same path as the direction handler, but for paper.size through the SIZE slot of
            // every combo array.
            Combo_Condition((int)ENUM_COMBO.SIZE);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Top(object sender, RoutedEventArgs e)
        {
            // Commits the text of the top margin box; the value is parsed and written through the
            // pointer from Get_Lang_Pos_M only when it differs from what is stored.
            Text_Condition_M((int)ENUM_TEXTBOX_MARGIN.TOP);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Bottom(object sender, RoutedEventArgs e)
        {
            Text_Condition_M((int)ENUM_TEXTBOX_MARGIN.BOTTOM);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Left(object sender, RoutedEventArgs e)
        {
            Text_Condition_M((int)ENUM_TEXTBOX_MARGIN.LEFT);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Title(object sender, RoutedEventArgs e)
        {
            // Title goes through the same range check as the other box fields (-1e308 to 1e308);
            // only its step buttons differ, allowing values below zero.
            Text_Condition_B((int)ENUM_TEXTBOX_BOX.TITLE);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_HeightO(object sender, RoutedEventArgs e)
        {
            // HEIGHTO is index 1 of the box group, so its value sits one double after
            // page.other.title in storage.
            Text_Condition_B((int)ENUM_TEXTBOX_BOX.HEIGHTO);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_HeightR(object sender, RoutedEventArgs e)
        {
            Text_Condition_B((int)ENUM_TEXTBOX_BOX.HEIGHTR);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_WidthT(object sender, RoutedEventArgs e)
        {
            Text_Condition_B((int)ENUM_TEXTBOX_BOX.WIDTHT);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_WidthD(object sender, RoutedEventArgs e)
        {
            Text_Condition_B((int)ENUM_TEXTBOX_BOX.WIDTHD);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Serial(object sender, RoutedEventArgs e)
        {
            // Column width entries go through Text_Condition_H, which finds the stored field via
            // INT_PAPER_SEL rather than by plain offset.
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.SERIAL);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_No(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.NO);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Date(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.DATE);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Type(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.TYPE);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Label(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.LABEL);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Abs(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.ABS);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Item(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.ITEM);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Value(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.VALUE);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Unit(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.UNIT);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Judge(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.JUDGE);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Design(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.DESIGN);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Tol(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.TOL);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Diff(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.DIFF);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_Change_Limit(object sender, RoutedEventArgs e)
        {
            Text_Condition_H((int)ENUM_TEXTBOX_HEAD.LIMIT);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Top(object sender, RoutedEventArgs e)
        {
            // Pressing the up button starts a loop that adds STEP repeatedly; it only ends when
            // one of the ClickUp_U or ClickDown_U handlers sets m_add to false.
            Text_Add_M((int)ENUM_TEXTBOX_MARGIN.TOP, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Bottom(object sender, RoutedEventArgs e)
        {
            Text_Add_M((int)ENUM_TEXTBOX_MARGIN.BOTTOM, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Left(object sender, RoutedEventArgs e)
        {
            Text_Add_M((int)ENUM_TEXTBOX_MARGIN.LEFT, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Title(object sender, RoutedEventArgs e)
        {
            // The only step call with type true, so Add_Value uses -1e308 as its lower bound here
            // and the title value may step below zero.
            Text_Add_B((int)ENUM_TEXTBOX_BOX.TITLE, true, true);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_HeightO(object sender, RoutedEventArgs e)
        {
            // type false keeps the height at or above 0 while stepping, as for every field except
            // Title.
            Text_Add_B((int)ENUM_TEXTBOX_BOX.HEIGHTO, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_HeightR(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.HEIGHTR, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_WidthT(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.WIDTHT, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_WidthD(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.WIDTHD, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Serial(object sender, RoutedEventArgs e)
        {
            // Column width steps use Text_Add_H, which re-reads the stored field through
            // INT_PAPER_SEL on every pass of the loop.
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.SERIAL, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_No(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.NO, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Date(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.DATE, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Type(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.TYPE, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Label(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.LABEL, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Abs(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.ABS, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Item(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.ITEM, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Value(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.VALUE, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Unit(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.UNIT, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Judge(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.JUDGE, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Design(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.DESIGN, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Tol(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.TOL, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Diff(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.DIFF, true, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_D_Limit(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.LIMIT, true, false);
        }       
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Top(object sender, RoutedEventArgs e)
        {
            // Ends a running Text_Add_* loop; this handler runs while DoEvents in
            // Update_Report_All is pumping input during the wait between steps.
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Bottom(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Left(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Title(object sender, RoutedEventArgs e)
        {
            // The flag is shared by all fields, so any release handler stops whichever step loop
            // is running.
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_HeightO(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_HeightR(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_WidthT(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_WidthD(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Serial(object sender, RoutedEventArgs e)
        {
            // Same stop for the serial column; none of the release handlers redraw, since the last
            // step already did.
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_No(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Date(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Type(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Label(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Abs(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Item(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Value(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Unit(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Judge(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Design(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Tol(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Diff(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickUp_U_Limit(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Top(object sender, RoutedEventArgs e)
        {
            // Pressing the down button runs the same loop as the up button with mode false, so
            // each step subtracts STEP.
            Text_Add_M((int)ENUM_TEXTBOX_MARGIN.TOP, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Bottom(object sender, RoutedEventArgs e)
        {
            Text_Add_M((int)ENUM_TEXTBOX_MARGIN.BOTTOM, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Left(object sender, RoutedEventArgs e)
        {
            Text_Add_M((int)ENUM_TEXTBOX_MARGIN.LEFT, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Title(object sender, RoutedEventArgs e)
        {
            // Down steps on Title may go below zero because type is true; for other fields a value
            // that would go negative is set to 0 in Add_Value.
            Text_Add_B((int)ENUM_TEXTBOX_BOX.TITLE, false, true);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_HeightO(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.HEIGHTO, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_HeightR(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.HEIGHTR, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_WidthT(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.WIDTHT, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_WidthD(object sender, RoutedEventArgs e)
        {
            Text_Add_B((int)ENUM_TEXTBOX_BOX.WIDTHD, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Serial(object sender, RoutedEventArgs e)
        {
            // Steps the serial column width down; with type false the width stops at 0.
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.SERIAL, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_No(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.NO, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Date(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.DATE, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Type(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.TYPE, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Label(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.LABEL, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Abs(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.ABS, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Item(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.ITEM, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Value(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.VALUE, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Unit(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.UNIT, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Judge(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.JUDGE, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Design(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.DESIGN, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Tol(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.TOL, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Diff(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.DIFF, false, false);
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_D_Limit(object sender, RoutedEventArgs e)
        {
            Text_Add_H((int)ENUM_TEXTBOX_HEAD.LIMIT, false, false);
        }       
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Top(object sender, RoutedEventArgs e)
        {
            // Stops the down-step loop for the top margin by clearing the shared flag checked in
            // Text_Add_M.
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Bottom(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Left(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Title(object sender, RoutedEventArgs e)
        {
            // Release for the title down button; like the others it only clears m_add and leaves
            // the value as the last step stored it.
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_HeightO(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_HeightR(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_WidthT(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_WidthD(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Serial(object sender, RoutedEventArgs e)
        {
            // Clears m_add so the running Text_Add_H loop exits after its current step and wait.
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_No(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Date(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Type(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Label(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Abs(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Item(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Value(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Unit(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Judge(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Design(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Tol(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Diff(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        //--------------------------------------------------
        private void TextBlockTextBoxB_ClickDown_U_Limit(object sender, RoutedEventArgs e)
        {
            m_add = false;
        }
        #endregion
        #region // メインから //
        //--------------------------------------------------
        public void Init_Update()
        {
            // Full refresh order: pointers first, then labels, then combo items, then text values,
            // and only after the items exist the combo selection; the filter is read last.
            Init_Point();
            Init_Language_Lang();
            Init_Language_Unit();
            Init_Combo_Add_Lang();
            Init_Text_Margin();
            Init_Text_Box();
            Init_Text_Head();
            Init_Combo_Pos_Lang();
            Update_Filter();
        }
        //--------------------------------------------------
        public void Change_Language()
        {
            // A language change only touches text from the language table and rebuilds the
            // direction items, so the selection has to be set again afterwards.
            Init_Language_Lang();
            Init_Language_Unit();
            Init_Combo_Add_Lang();
            Init_Combo_Pos_Lang();
        }
        //--------------------------------------------------
        public void Change_Unit()
        {
            // A unit change reformats every text box and the unit suffixes of the labels but
            // leaves the combos alone, as their values do not depend on the unit.
            Init_Language_Unit();
            Init_Text_Margin();
            Init_Text_Box();
            Init_Text_Head();
        }
        //--------------------------------------------------
        public void Change_Pos()
        {
            // Called when the stored settings change from outside; reloads all values from
            // m_rep_meas and refreshes the column filter.
            Init_Text_Margin();
            Init_Text_Box();
            Init_Text_Head();
            Init_Combo_Pos_Lang();
            Update_Filter();
        }
        //--------------------------------------------------
        public void Update_Filter_All()
        {
            // Needs m_report_control to be set first, since Update_Filter writes into it and
            // nothing in this class assigns it.
            Update_Filter();
        }
        #endregion
        //--------------------------------------------------
        private void Set_Reset()
        {
            //---------pre
            m_main.Crear_Paper();
            // Crear_Paper runs before these so the boxes show the reset values; the three
            // Init_Text_* calls read through pointers taken after the reset.
            Init_Text_Margin();
            Init_Text_Box();
            Init_Text_Head();
            //---------update
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
        }
        //--------------------------------------------------
        private void Init_Combo_Add_Lang()
        {
            // A new Combo helper is made per call; it keeps no state between calls here.
            Combo m_combo_m = new Combo();
            //--------pre    
            {
                // A fresh two-slot array per call, one slot for each id in COMBO_CONT_DIR, so a
                // language change gets new strings instead of reusing the old ones.
                COMBO_CONT_STR_3[(int)ENUM_COMBO.DIR] = new string[2];
                // Fills the new array with the app language text for each id in COMBO_CONT_DIR, in
                // the same order.
                m_main.Add_Change_Language(COMBO_CONT_STR_3[(int)ENUM_COMBO.DIR], COMBO_CONT_DIR);
                // Size labels are the fixed names in LANG_PAPER_MEDIA in every language; only the
                // direction labels are translated. This also replaces the null entries that
                // Init_Constant left in COMBO_CONT_STR_3.
                COMBO_CONT_STR_3[(int)ENUM_COMBO.SIZE] = LANG_PAPER_MEDIA;
            }
            //--------update
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                m_combo_m.Add_Str(m_data[i], COMBO_CONT_STR_2[i], COMBO_CONT_STR_3[i]);
        }
        //--------------------------------------------------
        private unsafe void Init_Combo_Pos_Lang()
        {
            // Local helpers, created on each call like the one in Init_Combo_Add_Lang.
            Combo m_combo_m = new Combo();
            // Conv turns the raw pointer and its LEN_COMBO type code into the value passed to
            // Pos_Id.
            Conv m_conv_m = new Conv();
            // Pointers are taken again here, right before reading through m_p_combo, so they aim
            // at the main window object's current location.
            Init_Point();
            //---------update
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                m_combo_m.Pos_Id(
                    m_data[i],
                    m_combo[i],
                    m_conv_m.Change_Ptr_Value(m_p_combo[i], LEN_COMBO[i]));
        }
        //--------------------------------------------------
        private unsafe void Combo_Condition(int index)
        {
            // Helper for a single combo; index is one of ENUM_COMBO and selects the matching slot
            // of every combo array.
            Combo m_combo_m = new Combo();
            // Refreshes the paper.dir and paper.size pointers before Set_Id writes through them.
            Init_Point();
            //---------change
            if (m_combo_m.Set_Id(
                m_data[index],
                m_combo[index],
                m_p_combo[index],
                LEN_COMBO[index])) return;
            //---------update
            Init_Text_Margin();
            // Box and column values are reloaded with the margins, so all three groups show the
            // stored settings after a paper change.
            Init_Text_Box();
            Init_Text_Head();
            // Redraw after the reload, matching what Set_Reset does after its own reset.
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
        }
        //-------------------------------------------------- 
        private unsafe void Text_Add_M(int index, bool mode, bool type)
        {
            //--------pre
            DateTime m_start = DateTime.Now;
            // Set before the loop starts; the release handlers clear it while events are pumped
            // inside Update_Report_All.
            m_add = true;
            //--------update   
            while (m_add)
            {
                // The pointer is fetched on every pass, as the main window may move while events
                // are being pumped between steps. Add_Value both stores the new value and returns
                // its text.
                m_textbox_m[index].Text = Add_Value(Get_Lang_Pos_M(index), mode, type);
                // m_start is the time of the press, so Update_Report_All can shorten the wait
                // between steps once the button has been held long enough.
                Update_Report_All(m_start);
            }
        }
        //-------------------------------------------------- 
        private unsafe void Text_Add_B(int index, bool mode, bool type)
        {
            //--------pre
            DateTime m_start = DateTime.Now;
            // Same loop as Text_Add_M for the box group; for TITLE type is true, so steps may go
            // negative.
            m_add = true;
            //--------update   
            while (m_add)
            {
                // Each pass writes the stepped box value back through Get_Lang_Pos_B and shows its
                // formatted text.
                m_textbox_b[index].Text = Add_Value(Get_Lang_Pos_B(index), mode, type);
                Update_Report_All(m_start);
            }
        }
        //-------------------------------------------------- 
        private unsafe void Text_Add_H(int index, bool mode, bool type)
        {
            //--------pre
            DateTime m_start = DateTime.Now;
            // Same flag as the other two loops, so a single release handler ends whichever one is
            // running.
            m_add = true;
            //--------update   
            while (m_add)
            {
                // Column width steps, addressed through INT_PAPER_SEL on every pass.
                m_textbox_h[index].Text = Add_Value(Get_Lang_Pos_H(index), mode, type);
                Update_Report_All(m_start);
            }
        }
        //--------------------------------------------------
        private unsafe void Text_Condition_M(int index)
        {
            //-----------pre 
            double* m_value = Get_Lang_Pos_M(index);
            // Gets its value only through the pointer passed to Change_Unit_Inv_Con below.
            double m_temp;
            // Locale value handed to Change_Value_Str_Con to format the number for display.
            int m_i = m_main.Get_Locale_Dot_Index();
            //---------change 
            {
                double temp;
                // double.TryParse uses the current culture; if the text does not parse (empty,
                // letters), it is replaced by the stored value in the current unit, so the
                // converter below always reads a number.
                if (!double.TryParse(m_textbox_m[index].Text, out temp))
                    m_textbox_m[index].Text = m_main.Change_Value_Str_Con(m_main.m_config_app.app.unit, *m_value, (int)CONV_CHANGE_MODE.LENGTH, m_i);
                // Converts the display text in the current unit back to the stored length, bounded
                // to -1e308..1e308; margins typed below 0 are not clamped here, unlike in
                // Add_Value.
                m_main.Change_Unit_Inv_Con(m_main.m_config_app.app.unit, m_textbox_m[index].Text, &m_temp, -1e308, 1e308, (int)CONV_CHANGE_MODE.LENGTH);
            }
            // Taken again because the formatting and conversion calls above may allocate, after
            // which the object holding the value may have moved.
            m_value = Get_Lang_Pos_M(index);
            // Skips the redraw when nothing changed, for example when the same number is entered
            // again or bad text was just restored from the stored value.
            if (*m_value == m_temp) return;
            *m_value = m_temp;
            //---------update
            Update_Report();
        }

        //--------------------------------------------------
        private unsafe void Text_Condition_B(int index)
        {
            //-----------pre 
            double* m_value = Get_Lang_Pos_B(index);
            // Box value pointer, used here only for the fallback text; it is fetched again before
            // the write.
            double m_temp;
            int m_i = m_main.Get_Locale_Dot_Index();
            //---------change 
            {
                double temp;
                // Same fallback as for margins: unparseable text is replaced by the current stored
                // box value before conversion.
                if (!double.TryParse(m_textbox_b[index].Text, out temp))
                    m_textbox_b[index].Text = m_main.Change_Value_Str_Con(m_main.m_config_app.app.unit, *m_value, (int)CONV_CHANGE_MODE.LENGTH, m_i);
                // Same wide bounds as the margins, so a negative title typed by hand is accepted
                // here as well.
                m_main.Change_Unit_Inv_Con(m_main.m_config_app.app.unit, m_textbox_b[index].Text, &m_temp, -1e308, 1e308, (int)CONV_CHANGE_MODE.LENGTH);
            }
            m_value = Get_Lang_Pos_B(index);
            // Unchanged values return early and the report is not redrawn.
            if (*m_value == m_temp) return;
            *m_value = m_temp;
            //---------update
            Update_Report();
        }
        //-------------------------------------------------- 
        private unsafe void Text_Condition_H(int index)
        {
            //-----------pre 
            double* m_value = Get_Lang_Pos_H(index);
            // Column width pointer, chosen through INT_PAPER_SEL for this ENUM_TEXTBOX_HEAD index.
            double m_temp;
            int m_i = m_main.Get_Locale_Dot_Index();
            //---------change 
            {
                double temp;
                // Unreadable column width text falls back to the stored width before conversion.
                if (!double.TryParse(m_textbox_h[index].Text, out temp))
                    m_textbox_h[index].Text = m_main.Change_Value_Str_Con(m_main.m_config_app.app.unit, *m_value, (int)CONV_CHANGE_MODE.LENGTH, m_i);
                m_main.Change_Unit_Inv_Con(m_main.m_config_app.app.unit, m_textbox_h[index].Text, &m_temp, -1e308, 1e308, (int)CONV_CHANGE_MODE.LENGTH);
            }
            m_value = Get_Lang_Pos_H(index);
            // Write and redraw only when the converted width differs from the stored one.
            if (*m_value == m_temp) return;
            *m_value = m_temp;
            //---------update
            Update_Report();
        }
        //--------------------------------------------------
        private unsafe void Init_Text_Margin()
        {
            //-----------pre     
            double* m_value = Get_Lang_Pos_M(0);
            // Only the address of index 0 is taken; the loop below reaches the others by offset,
            // which relies on the three margins following one another.
            int m_i = m_main.Get_Locale_Dot_Index();
            //---------change
            for (int i = 0; i < (int)ENUM_TEXTBOX_MARGIN.TOTAL; i++)
                m_textbox_m[i].Text = m_main.Change_Value_Str_Con(
                    m_main.m_config_app.app.unit, m_value[i], (int)CONV_CHANGE_MODE.LENGTH, m_i);
        }
        //--------------------------------------------------
        private unsafe void Init_Text_Box()
        {
            //-----------pre 
            double* m_value = Get_Lang_Pos_B(0);
            // As with the margins, the five box fields are read by offset from the title field, in
            // ENUM_TEXTBOX_BOX order.
            int m_i = m_main.Get_Locale_Dot_Index();
            //---------change
            for (int i = 0; i < (int)ENUM_TEXTBOX_BOX.TOTAL; i++)
                m_textbox_b[i].Text = m_main.Change_Value_Str_Con(
                    m_main.m_config_app.app.unit, m_value[i], (int)CONV_CHANGE_MODE.LENGTH, m_i);
        }
        //--------------------------------------------------
        private unsafe void Init_Text_Head()
        {
            //-----------pre 
            // The stored widths are in another order than ENUM_TEXTBOX_HEAD, so each one is
            // reached through Get_Lang_Pos_H.
            STRUCT_APP.CONFIG_APP_APP_UNIT m_unit = m_main.m_config_app.app.unit;
            // Fetched once for the whole loop and passed to every formatting call.
            int m_i = m_main.Get_Locale_Dot_Index();
            //---------change
            for (int i = 0; i < (int)ENUM_TEXTBOX_HEAD.TOTAL; i++)
                m_textbox_h[i].Text = m_main.Change_Value_Str_Con(
                    m_unit, *Get_Lang_Pos_H(i), (int)CONV_CHANGE_MODE.LENGTH, m_i);
        }
        //--------------------------------------------------
        private unsafe void Init_Point()
        {
            // The combos write the current report settings' paper direction and size. The main
            // window may move once unpinned, so the pointers are taken again right before each
            // use (as Get_Lang_Pos_* are, and again after any call that allocates).
            fixed (int* p = &m_main.m_rep_meas.paper.dir) m_p_combo[(int)ENUM_COMBO.DIR] = p;
            // Both combo values are int fields, matching the ENUM_ARITH.INT type code that
            // Init_Constant puts in LEN_COMBO.
            fixed (int* p = &m_main.m_rep_meas.paper.size) m_p_combo[(int)ENUM_COMBO.SIZE] = p;
        }
        //--------------------------------------------------
        private unsafe double* Get_Lang_Pos_M(int index)
        {
            // Margins top, bottom, left follow each other as ENUM_TEXTBOX_MARGIN does.
            fixed (double* p = &m_main.m_rep_meas.page.margin.top) return p + index;
        }
        //--------------------------------------------------
        private unsafe double* Get_Lang_Pos_B(int index)
        {
            // Title, heights and widths follow each other as ENUM_TEXTBOX_BOX does.
            fixed (double* p = &m_main.m_rep_meas.page.other.title) return p + index;
        }
        //--------------------------------------------------
        private unsafe double* Get_Lang_Pos_H(int index)
        {
            // Column widths: INT_PAPER_SEL gives the stored field of each ENUM_TEXTBOX_HEAD row.
            fixed (double* p = &m_main.m_rep_meas.page.sel.serial) return p + m_main.INT_PAPER_SEL[index];
        }
        //--------------------------------------------------
        private unsafe string Add_Value(double* pos, bool mode, bool type)
        {
            // Lower bound: 0 for every field except Title, so a stepped margin that would end at
            // -0.5 is set to 0 instead.
            double m_min = type ? -1e308 : 0;
            // Holds the stepped value in the units returned by Change_Length_MmToInch until it is
            // converted back below.
            double m_value;
            //--------change
            {
                // The stored value and the signed step each go through Change_Length_MmToInch and
                // are then added; mode true adds STEP and false subtracts it.
                m_value = m_main.Change_Length_MmToInch(*pos)
                + m_main.Change_Length_MmToInch(mode ? STEP : -STEP);
            }
            // Unit and locale are read after the arithmetic and used only for the returned text.
            STRUCT_APP.CONFIG_APP_APP_UNIT m_unit = m_main.m_config_app.app.unit;
            // Passed to Change_Value_Str_Con so the returned text uses the locale index the text
            // boxes use elsewhere.
            int m_i = m_main.Get_Locale_Dot_Index();
            //--------change
            {
                *pos = m_main.Change_Length_InchToMm(m_value);
                // Clamp after converting back, so the bound applies to the stored value, not to
                // the intermediate sum.
                if (*pos < m_min) *pos = m_min;
                // Upper bound matches the limit Text_Condition_* gives the converter, keeping
                // typed and stepped values in one range.
                if (*pos > 1e308) *pos = 1e308;
            }
            //--------return
            return m_main.Change_Value_Str_Con(m_unit, *pos, (int)CONV_CHANGE_MODE.LENGTH, m_i);
        }
        //--------------------------------------------------
        private void Update_Filter()
        {
            //-----------update
            m_report_control.filter_col = m_main.Get_Filter_Condition_All();
        }
        //--------------------------------------------------
        private void Update_Report_All(DateTime start)
        {
            //--------pre
            DateTime m_start = DateTime.Now;
            // DoEvents lets pending input run during the wait; that is how a release handler can
            // clear m_add while the step loop runs on the UI thread.
            DO_EVENTS m_do_events = new DO_EVENTS();
            //--------update
            Update_Report();
            //--------do events
            m_start = DateTime.Now;
            // The wait restarts after the redraw, so redraw time is not counted. Index 0 (500 ms)
            // applies until LIMIT_ADD ms have passed since the press, then index 1 (100 ms). Held
            // 1.5 s, the next wait is 500 ms; held 2.5 s, it is 100 ms. The index is checked on
            // every pass, so a wait started at 1.9 s ends shortly after 2.0 s.
            while (DateTime.Now - m_start < TimeSpan.FromMilliseconds(INTERVAL_ADD[Convert.ToInt32(DateTime.Now - start > TimeSpan.FromMilliseconds(LIMIT_ADD))]))
                m_do_events.DoEvents();
        }
        //--------------------------------------------------
        private void Update_Report()
        {
            //--------update
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
        }
        //-------------------------------------------------
        private void Init_Pre()
        {
            // Collections are created before Init_DataContext binds them, and Init_Controls fills
            // m_combo before that binding reads it; Init_Constant needs m_main, which the field
            // initializer already set from Application.Current.MainWindow.
            Create_Context();
            // Copies the named XAML parts into the arrays that every other method indexes by enum.
            Init_Controls();
            // Sets the input mode of the margin and box controls; it uses the XAML names directly,
            // so its place in this order does not depend on the arrays.
            Init_Key_Limit();
            // Only ids and type codes are set here; the item labels wait for Init_Combo_Add_Lang.
            Init_Constant();
            // Must follow Create_Context and Init_Controls, because it reads both m_data and
            // m_combo.
            Init_DataContext();
        }
        //------------------------------------------------
        private void Init_DataContext()
        {
            // Each combo's DataContext is its own collection, so items show up once Add_Str fills
            // them in Init_Combo_Add_Lang.
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                m_combo[i].DataContext = m_data[i];
        }
        //------------------------------------------------
        private void Init_Language_Lang()
        {
            //---------pre
            DataTable m_dt_lang = m_main.m_dt[(int)DATABASE.APP];
            // m_col is the column of the APP table for the app language. TARGET_B and TARGET_T give
            // the row for each control, in the order of their enums.
            string m_col = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            //---------change       
            for (int i = 0; i < (int)ENUM_BUTTON.TOTAL; i++)
                m_button[i].Content = m_dt_lang.Rows[TARGET_B[i]][m_col].ToString();
            // TARGET_T gives one row per ENUM_TEXTBLOCK_LANG entry, labelling the direction and
            // size combos.
            for (int i = 0; i < (int)ENUM_TEXTBLOCK_LANG.TOTAL; i++)
                m_textblock_l[i].Text = m_dt_lang.Rows[TARGET_T[i]][m_col].ToString();
        }
        //------------------------------------------------
        private void Init_Language_Unit()
        {
            //---------pre
            STRUCT_APP.CONFIG_APP_APP_UNIT m_unit = m_main.m_config_app.app.unit;
            // Same table and language column as Init_Language_Lang, but rows come from TARGET_U.
            DataTable m_dt_lang = m_main.m_dt[(int)DATABASE.APP];
            // The app language setting picks the column name through DB_LANG_COL.
            string m_col = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            // One suffix shared by all unit labels; if the table text is "Top" and the unit string
            // "mm", the label reads "Top(mm)".
            string m_str = "(" + m_main.Get_Str_Meas_Unit_Con(m_unit, (int)CONV_CHANGE_MODE.LENGTH) + ")";
            //---------change      
            for (int i = 0; i < (int)ENUM_TEXTBLOCK_UNIT.TOTAL; i++)
                m_textblock_u[i].Text = m_dt_lang.Rows[TARGET_U[i]][m_col].ToString() + m_str;
        }
        //-------------------------------------------------
        private void Create_Context()
        {
            //----------change
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                m_data[i] = new ObservableCollection<COMBO_DATA>();
        }
        //-------------------------------------------------
        private void Init_Controls()
        {
            //----------combo
            m_combo[(int)ENUM_COMBO.DIR] = TextBlockComboS_Dir.ComboBox;
            // The combo boxes and their labels sit inside composite TextBlockComboS controls, so
            // both parts are reached through the same element.
            m_combo[(int)ENUM_COMBO.SIZE] = TextBlockComboS_Size.ComboBox;
            //---------button
            m_button[(int)ENUM_BUTTON.RESET] = Button_Reset;
            //----------textblock
            m_textblock_l[(int)ENUM_TEXTBLOCK_LANG.DIR] = TextBlockComboS_Dir.TextBlock;
            // The size label belongs to the same composite control as the size combo above.
            m_textblock_l[(int)ENUM_TEXTBLOCK_LANG.SIZE] = TextBlockComboS_Size.TextBlock;
            //---------textblock    
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_UP] = TextBlockTextBoxB_Top.TextBlock;
            // Margin and box labels come from TextBlockTextBoxB controls, the same elements whose
            // TextBox parts fill m_textbox_m and m_textbox_b below.
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_DOWN] = TextBlockTextBoxB_Bottom.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_LEFT] = TextBlockTextBoxB_Left.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_TITLE] = TextBlockTextBoxB_Title.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_HEIGHT_O] = TextBlockTextBoxB_HeightO.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_HEIGHT_R] = TextBlockTextBoxB_HeightR.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_WIDTH_T] = TextBlockTextBoxB_WidthT.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.REP_WIDTH_D] = TextBlockTextBoxB_WidthD.TextBlock;
            // Column width controls wrap their TextBlockTextBoxB one level deeper, so label and
            // box are reached through that inner element.
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_SERIAL] = TextBlockTextBoxB_Serial.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_NO] = TextBlockTextBoxB_No.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_DATE] = TextBlockTextBoxB_Date.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_TYPE] = TextBlockTextBoxB_Type.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_LABEL] = TextBlockTextBoxB_Label.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_ABS] = TextBlockTextBoxB_Abs.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_ITEM] = TextBlockTextBoxB_Item.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_VALUE] = TextBlockTextBoxB_Value.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_UNIT] = TextBlockTextBoxB_Unit.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_JUDGE] = TextBlockTextBoxB_Judge.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_DESIGN] = TextBlockTextBoxB_Design.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_TOL] = TextBlockTextBoxB_Tol.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_DIFF] = TextBlockTextBoxB_Diff.TextBlockTextBoxB.TextBlock;
            m_textblock_u[(int)ENUM_TEXTBLOCK_UNIT.LHCOL_LIMIT] = TextBlockTextBoxB_Limit.TextBlockTextBoxB.TextBlock;
            //---------textbox
            m_textbox_m[(int)ENUM_TEXTBOX_MARGIN.TOP] = TextBlockTextBoxB_Top.TextBox;
            // Slots are filled in enum order; each index must match the one Get_Lang_Pos_M and
            // Text_Condition_M use for the same field.
            m_textbox_m[(int)ENUM_TEXTBOX_MARGIN.BOTTOM] = TextBlockTextBoxB_Bottom.TextBox;
            m_textbox_m[(int)ENUM_TEXTBOX_MARGIN.LEFT] = TextBlockTextBoxB_Left.TextBox;
            m_textbox_b[(int)ENUM_TEXTBOX_BOX.TITLE] = TextBlockTextBoxB_Title.TextBox;
            m_textbox_b[(int)ENUM_TEXTBOX_BOX.HEIGHTO] = TextBlockTextBoxB_HeightO.TextBox;
            m_textbox_b[(int)ENUM_TEXTBOX_BOX.HEIGHTR] = TextBlockTextBoxB_HeightR.TextBox;
            m_textbox_b[(int)ENUM_TEXTBOX_BOX.WIDTHT] = TextBlockTextBoxB_WidthT.TextBox;
            m_textbox_b[(int)ENUM_TEXTBOX_BOX.WIDTHD] = TextBlockTextBoxB_WidthD.TextBox;
            // Index i here must be the same ENUM_TEXTBOX_HEAD index that INT_PAPER_SEL maps to a
            // stored width.
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.SERIAL] = TextBlockTextBoxB_Serial.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.NO] = TextBlockTextBoxB_No.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.DATE] = TextBlockTextBoxB_Date.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.TYPE] = TextBlockTextBoxB_Type.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.LABEL] = TextBlockTextBoxB_Label.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.ABS] = TextBlockTextBoxB_Abs.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.ITEM] = TextBlockTextBoxB_Item.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.VALUE] = TextBlockTextBoxB_Value.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.UNIT] = TextBlockTextBoxB_Unit.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.JUDGE] = TextBlockTextBoxB_Judge.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.DESIGN] = TextBlockTextBoxB_Design.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.TOL] = TextBlockTextBoxB_Tol.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.DIFF] = TextBlockTextBoxB_Diff.TextBlockTextBoxB.TextBox;
            m_textbox_h[(int)ENUM_TEXTBOX_HEAD.LIMIT] = TextBlockTextBoxB_Limit.TextBlockTextBoxB.TextBox;
        }
        //-------------------------------------------------
        private void Init_Key_Limit()
        {
            // Title takes signed decimals (DOUBLE) and the other boxes positive ones (DOUBLE_P).
            // Title is also the only field whose step buttons allow negative values. The column
            // width controls set their own mode.
            TextBlockTextBoxB_Top.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBoxB_Bottom.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBoxB_Left.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBoxB_Title.m_mode = (int)TEXT_PRE_MODE.DOUBLE;
            TextBlockTextBoxB_HeightO.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBoxB_HeightR.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBoxB_WidthT.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBoxB_WidthD.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
        }
        //-------------------------------------------------
        private void Init_Constant()
        {
            //------pre
            {
                // Order must follow ENUM_COMBO: direction ids first, paper size ids second.
                int[][] m_int_l = new int[(int)ENUM_COMBO.TOTAL][]
                {
                    m_main.INT_PAPER_DIR, m_main.INT_PAPER_MEDIA,
                };
                // Its entries are left null, so COMBO_CONT_STR_3 holds no labels until
                // Init_Combo_Add_Lang replaces both rows.
                string[][] m_str_l = new string[(int)ENUM_COMBO.TOTAL][];
                //------change
                for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                {
                    // Ids come from the main window and pair with the labels Init_Combo_Add_Lang
                    // supplies when both are passed to Add_Str.
                    COMBO_CONT_STR_2[i] = m_int_l[i];
                    // Stores the null rows; no combo item can be built from them before
                    // Init_Combo_Add_Lang runs.
                    COMBO_CONT_STR_3[i] = m_str_l[i];
                    // Both combos read and write int fields, so both get the ENUM_ARITH.INT type
                    // code that Set_Id and Change_Ptr_Value receive with the pointer.
                    LEN_COMBO[i] = (int)ENUM_ARITH.INT;
                }
            }
        }
        //---------------------------
    }
}
