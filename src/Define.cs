/*
 * Declares the enums that the screens share as table rows, array slots and bit positions.
 * LANGUAGE_DATA_APP gives the row of each text in the application table m_dt[DATABASE.APP], and
 * controls read the column of the chosen language from that row; FILE_COLUMN holds some of those
 * rows minus one. Several filter enums start at a value taken from ENUM_APP and count on from it,
 * so their slots and bits follow that order. Their TOTAL members give counts and the all-on masks.
 * Reordering or inserting a member moves every later value that is not set explicitly.
 */
using System.Windows;
using System.Windows.Controls;

using System.Management;//PCの情報を取得
using System.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Drawing.Printing;

using C1.WPF;               // FlexViewer
using C1.WPF.Document;      // FlexViewer
using System.Globalization; // 日付計算
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Each member's value is a row index: screens read
    /// m_dt[(int)DATABASE.APP].Rows[(int)member][lang], where lang is the column name DB_LANG_COL
    /// picks for the chosen language. Members take implicit consecutive values, so this order must
    /// match the row order of the table. Inserting or removing one moves every later row and every
    /// FILE_COLUMN value built from them.
    /// </summary>
    public enum LANGUAGE_DATA_APP
    {
        /// <summary>
        /// LANG_OK is row 0.
        /// </summary>
        LANG_OK, LANG_CANCEL, LANG_ARI, LANG_NON,
        /// <summary>
        /// Counting from LANG_OK at 0, LANG_ALL_SELECT is 4, LANG_READ_FILE is 5 and
        /// LANG_FILTER_ENABLE is 6; FILE_COLUMN turns 4 and 6 into 3 and 5.
        /// </summary>
        LANG_ALL_SELECT, LANG_READ_FILE, LANG_FILTER_ENABLE, 
        LANG_START, LANG_END, LANG_RETURN, 
        LANG_PRINT,
        LANG_LANG, LANG_ANGLE, LANG_LENGTH, LANG_TEMP,
        LANG_OUT, LANG_AUTO, LANG_RESET, LANG_CONFIRM,
        LANG_ERROR, LANG_WARNING, LANG_REPEAT, LANG_SET,
        LANG_ALL,
        LANG_MEAS_SIMPLE, LANG_MEAS_ADVANCE, LANG_MEAS_2D,
        LANG_MEAS_PROG, LANG_MEAS_S_D,
        LANG_MENU_HOME, LANG_MENU_CONFIG, LANG_MENU_RESULT, LANG_MENU_APP_SET, LANG_MENU_HELP,
        LANG_HOME_LH, LANG_HOME_RESULT_LH, LANG_HOME_RESULT_FILE, LANG_HOME_FIN, LANG_HOME_CONNECT,
        LANG_APP_APP_SET,
        LANG_APP_COMM, LANG_APP_COMM_PORT,
        LANG_APP_VIEW, 
        LANG_APP_RESULT, LANG_APP_ITEM,
        LANG_APP_REPORT, LANG_APP_REPORT_LANG,
        LANG_APP_UNIT,
        LANG_CON_APP_SET, 
        LANG_CON_WRITE_LH, LANG_CON_READ_LH, LANG_CON_WRITE_FILE, LANG_CON_CONFIG, 
        LANG_CON_TOL, LANG_CON_TOL_DOWN, LANG_CON_TOL_DESIGN, LANG_CON_TOL_UP,
        LANG_CON_LH, LANG_CON_DATE, LANG_CON_DATE_FORM, 
        LANG_CON_START_UP, LANG_CON_PASS, LANG_CON_USER,
            LANG_CON_LCD, LANG_CON_BRITE, LANG_CON_LCD_OFF_TIME, 
            LANG_CON_BUZZER_VOL, LANG_CON_CLICK, LANG_CON_SUSPEND_TIME,
        LANG_CON_MEAS,
            LANG_CON_ACTIVE, LANG_CON_HALF, LANG_CON_MEAS_SPEED, LANG_CON_TOUCH,           
            LANG_CON_PERP_SPEED, LANG_CON_TRAVEL, 
            LANG_CON_SENS, LANG_CON_SENS_HEIGHT, LANG_CON_SENS_TIME, 
            LANG_CON_SENS_PRO, LANG_CON_SENS_PRO_TIME, LANG_CON_SENS_PRO_DIS,
        LANG_CON_TEMP,
            LANG_CON_TEMP_CORR, LANG_CON_TEMP_COND, LANG_CON_TEMP_WORK, LANG_CON_TEMP_RATIO, 
            LANG_CON_TEMP_VALUE, LANG_CON_TEMP_MATERIAL,
        LANG_CON_AUTO, LANG_CON_AUTO_POS, 
            LANG_CON_AUTO_SPEED, LANG_CON_AUTO_SID, LANG_CON_AUTO_TIME, 
        LANG_CON_UNIT, LANG_CON_DIGIT_FORM, LANG_CON_DIGIT, LANG_CON_UNIT_TEMP, 
        LANG_CON_CORRECT, 
            LANG_CON_CORRECT_BLOCK, LANG_CON_CORRECT_SCALE_V,
        LANG_CON_DATA, 
            LANG_CON_COMMON, 
            LANG_CON_PRINTER, 
                LANG_CON_PRINTER_BAUD, LANG_CON_PRINTER_PARITY, 
                LANG_CON_PRINTER_CONT, LANG_CON_PRINTER_CHART,
            LANG_CON_DIGITAL, 
            LANG_CON_ITEM_SEL, 
            LANG_CON_CARBON_STEEL, LANG_CON_STAINLESS_STEEL_1, LANG_CON_STAINLESS_STEEL_2, 
            LANG_CON_GRAY_CAST_IRON, LANG_CON_COPPER, LANG_CON_YELLOW_COPPER, 
            LANG_CON_ALUMINIUM, LANG_CON_NICHEL,
            LANG_CON_MEAS_HEIGHT, LANG_CON_MEAS_WIDTH, LANG_CON_MEAS_CIRCLE, LANG_CON_MEAS_MAXMIN,
            LANG_CON_MEAS_ANGLE_1, LANG_CON_MEAS_PERPEND, LANG_CON_MEAS_DIS, LANG_CON_MEAS_CALC,
            LANG_CON_MEAS_RECALL, LANG_CON_MEAS_DIFF, LANG_CON_MEAS_POLAR, 
            LANG_CON_MEAS_2D, LANG_CON_MEAS_ANGLE_2, LANG_CON_MEAS_ANGLE_3, LANG_CON_MEAS_PITCH_C,
            LANG_CON_MEAS_REG, 
        LANG_CON_DATAUSBMEM, 
        LANG_CON_MANTE, LANG_CON_MANTE_CALIB,
        LANG_CON_MANTE_ANNOUNCE, LANG_CON_MANTE_PREVIOUS, LANG_CON_MANTE_START, LANG_CON_MANTE_NEXT, 
        LANG_CON_WARNING, 
        LANG_CON_WARNING_LIMIT,
        LANG_CON_TOLELANCE, 
        LANG_CON_TOLELANCE_SET,
        LANG_RES_READ, LANG_RES_READ_LH, LANG_RES_READ_FILE,
        LANG_RES_RES_SEL, LANG_RES_PROG_SEL,
        LANG_RES_RES_INFORM, LANG_RES_FILE_NAME, LANG_RES_FOLDER_NAME, LANG_RES_LIST_TYPE,
        LANG_RES_LABEL, LANG_RES_COMMENT,
        LANG_RES_COL_PRINT, 
        LANG_RES_COL_NO, LANG_RES_COL_ABS, 
        LANG_RES_COL_LABEL, LANG_RES_COL_TYPE,
        LANG_RES_COL_ITEM, LANG_RES_COL_VALUE, LANG_RES_COL_UNIT,
        LANG_RES_COL_JUDGE, LANG_RES_COL_DESIGN, 
        LANG_RES_COL_TOL_UP, LANG_RES_COL_TOL_DOWN, 
        LANG_RES_COL_TOL_DIFF, LANG_RES_COL_LIMIT_UP, LANG_RES_COL_LIMIT_DOWN,
        LANG_RES_COL_DATE, 
        LANG_REPORT, LANG_REPORT_SET,
        LANG_FILTER, LANG_VIEW_ITEM, LANG_MEAS_DATE, LANG_MEAS_NO, 
        LANG_MEAS_JUDGE, LANG_MEAS_TYPE, LANG_MEAS_ITEM,
        LANG_ALL_DESABLE,
        LANG_NON_JUDGE, 
        LANG_TYPE_HEIGHT_UP, LANG_TYPE_HEIGHT_DOWN, 
        LANG_TYPE_CIRCLE_HOLE, LANG_TYPE_CIRCLE_SHAFT, LANG_TYPE_WIDTH_IN, 
        LANG_TYPE_WIDTH_OUT, LANG_TYPE_SHAFT_UP, LANG_TYPE_HOLE_DOWN, 
        LANG_TYPE_HOLE_UP, LANG_TYPE_SHAFT_DOWN, LANG_TYPE_MAXMIN_UP, 
        LANG_TYPE_MAXMIN_DOWN, LANG_TYPE_TAPER, LANG_TYPE_PERPEND, 
        LANG_TYPE_ANGLE_1, LANG_TYPE_DISTANCE, LANG_TYPE_CALCLATE, 
        /// <summary>
        /// LANG_RESERVE takes a row of its own between LANG_TYPE_RECALL and LANG_TYPE_POLER;
        /// removing it would move LANG_TYPE_POLER and every row after it up by one. FILE_COLUMN has
        /// no entry for it.
        /// </summary>
        LANG_TYPE_COORD_SET, LANG_TYPE_RECALL, LANG_RESERVE, LANG_TYPE_POLER, LANG_TYPE_2D, 
        LANG_TYPE_COORD_DIFF, LANG_TYPE_ANGLE_2, LANG_TYPE_ANGLE_3, LANG_TYPE_CIRCLE_PITCH, LANG_TYPE_REGRESS,
        LANG_REP_PDF, 
        LANG_REP_SET, LANG_REP_PRINT_SET, LANG_REP_PAPER_SET, LANG_REP_PAGE_HEAD, LANG_REP_PAGE_TOP,
        LANG_REP_LIST_ITEM, LANG_REP_LIST_SEL,  LANG_REP_PAPER, LANG_REP_CONTENTS, LANG_REP_DIR, LANG_REP_SIZE,
        LANG_REP_UP, LANG_REP_DOWN, LANG_REP_LEFT, 
        LANG_REP_TITLE, 
            LANG_REP_HEIGHT_O, LANG_REP_HEIGHT_R, LANG_REP_WIDTH_T, LANG_REP_WIDTH_D, 
        LANG_REP_HEAD_IMAGE, 
            LANG_REP_LOGO, 
            LANG_REP_USER_IMAGE,
        LANG_REP_NO, 
            LANG_REP_PAGE_NO, 
        LANG_REP_FOOT,
        LANG_REP_AUTO, 
            LANG_REP_MANUAL,
        LANG_REP_SAME_APP,
        LANG_REP_SEL,
        LANG_HELP_HELP, LANG_HELP_INFO, LANG_HELP_INFO_VER, LANG_HELP_NAME, LANG_HELP_VER, LANG_HELP_COPY, 
        LANG_LANG_APP, LANG_LANG_ENG, LANG_LANG_JPN, LANG_LANG_GER, LANG_LANG_FRE, LANG_LANG_ITA,
        LANG_LANG_SPA, LANG_LANG_POR, LANG_LANG_KOR, LANG_LANG_TRA, LANG_LANG_SMP, LANG_LANG_CZE, LANG_LANG_POL, 
        LANG_LANG_HUN, LANG_LANG_TUR, LANG_LANG_SWE, LANG_LANG_DUT, LANG_LANG_RUS, LANG_LANG_BUL, LANG_LANG_ROM, 
        LANG_LANG_SLO, LANG_LANG_FIN,
        LANG_LHCOL_SERIAL, LANG_LHCOL_NO, LANG_LHCOL_ABS, LANG_LHCOL_LABEL, LANG_LHCOL_TYPE, 
            LANG_LHCOL_ITEM, LANG_LHCOL_VALUE, LANG_LHCOL_UNIT, LANG_LHCOL_JUDGE, LANG_LHCOL_DESIGN, 
            LANG_LHCOL_TOL, LANG_LHCOL_DIFF, LANG_LHCOL_LIMIT, LANG_LHCOL_DATE,
        LANG_PAGEWIDTH, LANG_WHOLEPAGE, 
        LANG_DIR_VERT, LANG_DIR_HOL, 
        LANG_FILE, LANG_FILE_ALL, LANG_FILE_IMAGE, LANG_FILE_OPEN, LANG_FILE_SAVE, 
        LANG_CUSTOM_SET, LANG_NON_CONNECT, 
        LANG_NO_HANNI_DE_INPUT, LANG_NO_HANNI_DE_COMP, 
        LANG_INVALID_DATE_PRE, LANG_INVALID_DATE_START, LANG_INVALID_DATE_NEXT,
        LANG_CHANGE_CONFIRM,
        LANG_ERROR_FILE_CONTENTS,
        LANG_WARNING_CONNECT, LANG_WARNING_CON_NON_READ, LANG_WARNING_RES_NON_READ,
        LANG_GRAPH_MAX,
        LANG_GRAPH_VT,
        LANG_GRAPH_F,
        LANG_INFO_USER_CODE, LANG_INFO_SERIAL_NO, LANG_INFO_CODE_NO,
        /// <summary>
        /// TOTAL equals the number of members declared before it, that is, the number of text rows
        /// this enum names.
        /// </summary>
        TOTAL                               // ０オリジン補正済
    };

    public enum CONV_CHANGE_MODE { LENGTH, ANGLE, TEMP, NON };

    public enum SCROLL_MODE { SCROLL_BAR, TREE_NODE, TREE_COLLAPS, TREE_EXPAND };

    /// <summary>
    /// Slots of a print pattern, numbered from DIR at 0; TOTAL is 27, the slot count, so adding a
    /// slot before it raises TOTAL and moves every later slot.
    /// </summary>
    public enum PATARN_DATA_PRINT { 
        DIR, SIZE,
        MARGIN_TOP, MARGIN_BOTTOM, MARGIN_LEFT, 
        OTHER_TITLE, OTHER_HEIGHT_O, OTHER_HEIGHT_R, OTHER_WIDTH_T, OTHER_WIDTH_D,
        SEL_SERIAL, SEL_NO, SEL_DATE, SEL_TYPE, 
        SEL_LABEL, 
        SEL_ABS, 
        SEL_ITEM, SEL_VALUE, SEL_UNIT, SEL_JUDGE, SEL_DESIGN, SEL_TOL,SEL_DIFF, SEL_LIMIT, 
        SEL_FILTER,
        COMMENT_A, COMMENT_B,
        TOTAL };

    /// <summary>
    /// 印刷パターン用データベース列挙クラス
    /// </summary>
    public enum LANGUAGE_DATA_REP
    {
        /// <summary>
        /// Numbered from 0 in this order; TOTAL at the end is 26, the count of members.
        /// </summary>
        LANG_HEDDER_TITLE, 
        LANG_TOP_NO,
        LANG_TOP_MAKE,
        LANG_TOP_WORK,
        LANG_TOP_SERIAL,
        LANG_TOP_MAN,
        LANG_TOP_MACHINE,
        LANG_TOP_MSERIAL, 
        LANG_TOP_VERSION,
        LANG_TOP_REMARK,
        LANG_PARAG_SERIAL,
        LANG_PARAG_NO,
        LANG_PARAG_ABS,
        LANG_PARAG_LABEL,
        LANG_PARAG_TYPE,
        LANG_PARAG_ITEM, 
        LANG_PARAG_VALUE,
        LANG_PARAG_UNIT,
        LANG_PARAG_JUDGE,
        LANG_PARAG_DESIGN,
        LANG_PARAG_TOLUP,
        LANG_PARAG_TOLDOWN, 
        LANG_PARAG_DIFF,
        LANG_PARAG_LIMITUP,
        LANG_PARAG_LIMITDOWN,
        LANG_PARAG_DATE,
        TOTAL
    };

    /// <summary>
    /// データベース取得用列挙クラス
    /// </summary>
    public enum DATABASE
    {
        /// <summary>
        /// The order matches the m_dt slots: APP is 0. TOTAL is 4.
        /// </summary>
        APP, REP, PRINT, DEFAULT, TOTAL       // ０オリジン補正済
    };

    /// <summary>
    /// 文字入力の条件列挙クラス
    /// </summary>
    public enum TEXT_PRE_MODE
    {
        /// <summary>
        /// Values run from INT_P at 0 to PASS at 7; ENUM_KEYLIMIT.INT copies INT, so it is 1, and
        /// moving INT here changes that key limit too.
        /// </summary>
        INT_P, INT, DOUBLE_P, DOUBLE, DMS, TEXT, CODE, PASS     // ０オリジン修正済み
    };

    /// <summary>
    /// アイコン種別列挙クラス
    /// </summary>
    public enum ICON_TYPE
    {
        /// <summary>
        /// Passed to LHMessageBox.Set_Data as an int, so ERROR is sent as 0, WARNING as 1 and
        /// QUESTION as 2.
        /// </summary>
        ERROR, WARNING, QUESTION
    };

    /// <summary>
    /// TOTAL is 1, one past CATEGORY_1 at 0.
    /// </summary>
    public enum OTHER_DATA_DEFAULT { CATEGORY_1, TOTAL };       // ０オリジン補正済み

    /// <summary>
    /// BASE is 0 and EDIT is 1; TOTAL is 2.
    /// </summary>
    public enum CONFIG_LH_MODE { BASE, EDIT, TOTAL };

    /// <summary>
    /// Measure modes of the gauge's result screen, the values of m_user_control.v_meas
    /// (ENUM_APP.MODE_MEAS, 1-based); Get_Meas_Index gives v_meas - 1.
    /// </summary>
    public enum MEAS
    {
        /// <summary>
        /// Only SIMPLE is pinned to ENUM_APP.MODE_MEAS.SIM; the others follow it by one each, so
        /// PROG is always SIM + 3 whatever MODE_MEAS holds after SIM.
        /// </summary>
        SIMPLE = (int)ENUM_APP.MODE_MEAS.SIM, ADVANCE, TWO_DIM, PROG
    };

    /// <summary>
    /// Sizes in bytes of the value behind the pointers that Combo.Set_Id and Conv take.
    /// </summary>
    public enum ENUM_ARITH { INT = sizeof(int) };

    /// <summary>
    /// Row filter sections: each is bit n of filter.row.slide (ENUM_APP.FILTER_ROW_ELEM order)
    /// and slot n of the shared slide array.
    /// </summary>
    public enum ENUM_SLIDE
    {
        /// <summary>
        /// DATE takes the value of ENUM_APP.FILTER_ROW_ELEM.DATE and the rest count on from it;
        /// when DATE is 0, ITEM is 4, its bit is 1 &lt;&lt; 4 = 16, and TOTAL is 5.
        /// </summary>
        DATE = (int)ENUM_APP.FILTER_ROW_ELEM.DATE, LIST, JUDGE, TYPE, ITEM,
        TOTAL
    };

    /// <summary>
    /// Judge filter boxes; bit n of filter.row.judge keeps rows whose r_judge is n
    /// (ENUM_APP.MEASURE_JUDGE order), and n indexes CONST_APP.STRING_JUDGE.
    /// </summary>
    public enum ENUM_JUDGE
    {
        /// <summary>
        /// NON takes ENUM_APP.MEASURE_JUDGE.NON and GO, NGP, NGM follow it, so box n matches judge
        /// n only while MEASURE_JUDGE keeps the same order after NON.
        /// </summary>
        NON = (int)ENUM_APP.MEASURE_JUDGE.NON, GO, NGP, NGM,
        /// <summary>
        /// TOTAL is NON + 4 and sets COND_FILTER_JUDGE_ON.ALL = (1 &lt;&lt; TOTAL) - 1; with NON at
        /// 0 that is 15, bits 0 to 3, one for each box.
        /// </summary>
        TOTAL
    };

    /// <summary>
    /// Type filter boxes; bit n of filter.row.type keeps rows whose r_type is n
    /// (ENUM_APP.MEASURE_TYPE_RES order).
    /// </summary>
    public enum ENUM_TYPE
    {
        /// <summary>
        /// HEIGHT_UP takes ENUM_APP.MEASURE_TYPE_RES.HEIGHT_UP and the other boxes count on from
        /// it, so a box's bit matches a MEASURE_TYPE_RES value only while that enum lists the types
        /// in this same order.
        /// </summary>
        HEIGHT_UP = (int)ENUM_APP.MEASURE_TYPE_RES.HEIGHT_UP, HEIGHT_DOWN, CIRCLE_HOLE, CIRCLE_SHAFT, WIDTH_IN, WIDTH_OUT,
        MAXMIN_SHAFT_UP, MAXMIN_HOLE_UP, MAXMIN_HOLE_DOWN, MAXMIN_SHAFT_DOWN, MAXMIN_UP, MAXMIN_DOWN,
        TAPER, PERPEND, ANGLE1, DISTANCE, CALCLATE, ABS, INC,
        COORD_SET, RECALL, POLER, XY, COORD_DIFF, ANGLE2, ANGLE3, CIRCLE_PITCH, REGRESS,
        /// <summary>
        /// TOTAL is HEIGHT_UP + 28 and feeds COND_FILTER_TYPE_ON.ALL = (1 &lt;&lt; TOTAL) - 1; with
        /// HEIGHT_UP at 0 that is a 28-bit mask. Because the mask is an int constant, a TOTAL of 31
        /// or more no longer gives a full mask.
        /// </summary>
        TOTAL
    };

    /// <summary>
    /// Judge masks the filter's All box sets and clears: ALL is one bit per ENUM_JUDGE box.
    /// </summary>
    public enum COND_FILTER_JUDGE_ON { NON = 0, ALL = (1 << (int)ENUM_JUDGE.TOTAL) - 1 };

    /// <summary>
    /// Type masks the filter's All box sets and clears: ALL is one bit per ENUM_TYPE box.
    /// </summary>
    public enum COND_FILTER_TYPE_ON { NON = 0, ALL = (1 << (int)ENUM_TYPE.TOTAL) - 1 };

    /// <summary>
    /// Slots of the list-number range; NULL marks a bound that is not set (the one int the
    /// range boxes, limited to plus or minus int.MaxValue, cannot give).
    /// </summary>
    public enum ENUM_LIST { START = (int)ENUM_APP.FILTER_ROW_ELEM_LIST.S, END, NULL = int.MinValue };

    /// <summary>
    /// Key limits of U_TextBlockTextBox.m_mode (TEXT_PRE_MODE): INT takes signed whole numbers.
    /// </summary>
    public enum ENUM_KEYLIMIT { INT = (int)TEXT_PRE_MODE.INT };

    /// <summary>
    /// Texts of the row filter sections: member + 1 is the row of the application text table.
    /// </summary>
    public enum FILE_COLUMN
    {
        /// <summary>
        /// Example: LANG_ALL_SELECT is row 4, so ALL_SELECT is 3. Each value is set from its
        /// LANGUAGE_DATA_APP member, so the order of this list does not matter, but moving rows in
        /// that enum moves these values too.
        /// </summary>
        ALL_SELECT = (int)LANGUAGE_DATA_APP.LANG_ALL_SELECT - 1,
        ENABLE = (int)LANGUAGE_DATA_APP.LANG_FILTER_ENABLE - 1,
        F_LIST_START = (int)LANGUAGE_DATA_APP.LANG_START - 1,
        F_LIST_END = (int)LANGUAGE_DATA_APP.LANG_END - 1,
        F_JUDGE = (int)LANGUAGE_DATA_APP.LANG_MEAS_JUDGE - 1,
        F_TYPE = (int)LANGUAGE_DATA_APP.LANG_MEAS_TYPE - 1,
        /// <summary>
        /// The type members take the type rows of LANGUAGE_DATA_APP less one each, from
        /// LANG_TYPE_HEIGHT_UP on; MAXMIN_SHA_UD and MAXMIN_HOL_UD map to LANG_TYPE_MAXMIN_UP and
        /// LANG_TYPE_MAXMIN_DOWN.
        /// </summary>
        HEIGHT_UP = (int)LANGUAGE_DATA_APP.LANG_TYPE_HEIGHT_UP - 1,
        HEIGHT_DW = (int)LANGUAGE_DATA_APP.LANG_TYPE_HEIGHT_DOWN - 1,
        CIRCLE_HOL = (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_HOLE - 1,
        CIRCLE_SHA = (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_SHAFT - 1,
        WIDTH_IN = (int)LANGUAGE_DATA_APP.LANG_TYPE_WIDTH_IN - 1,
        WIDTH_OUT = (int)LANGUAGE_DATA_APP.LANG_TYPE_WIDTH_OUT - 1,
        MAXMIN_SHA_U = (int)LANGUAGE_DATA_APP.LANG_TYPE_SHAFT_UP - 1,
        MAXMIN_HOL_D = (int)LANGUAGE_DATA_APP.LANG_TYPE_HOLE_DOWN - 1,
        MAXMIN_HOL_U = (int)LANGUAGE_DATA_APP.LANG_TYPE_HOLE_UP - 1,
        MAXMIN_SHA_D = (int)LANGUAGE_DATA_APP.LANG_TYPE_SHAFT_DOWN - 1,
        MAXMIN_SHA_UD = (int)LANGUAGE_DATA_APP.LANG_TYPE_MAXMIN_UP - 1,
        MAXMIN_HOL_UD = (int)LANGUAGE_DATA_APP.LANG_TYPE_MAXMIN_DOWN - 1,
        TAPER = (int)LANGUAGE_DATA_APP.LANG_TYPE_TAPER - 1,
        PERPEND = (int)LANGUAGE_DATA_APP.LANG_TYPE_PERPEND - 1,
        ANGLE1 = (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_1 - 1,
        DISTANCE = (int)LANGUAGE_DATA_APP.LANG_TYPE_DISTANCE - 1,
        CALCLATE = (int)LANGUAGE_DATA_APP.LANG_TYPE_CALCLATE - 1,
        COORD_SET = (int)LANGUAGE_DATA_APP.LANG_TYPE_COORD_SET - 1,
        RECALL = (int)LANGUAGE_DATA_APP.LANG_TYPE_RECALL - 1,
        /// <summary>
        /// POLAR maps through LANG_TYPE_POLER, the row after LANG_RESERVE, so it stays right as
        /// long as both enums agree on that row.
        /// </summary>
        POLAR = (int)LANGUAGE_DATA_APP.LANG_TYPE_POLER - 1,
        XY = (int)LANGUAGE_DATA_APP.LANG_TYPE_2D - 1,
        COORD_SPACE = (int)LANGUAGE_DATA_APP.LANG_TYPE_COORD_DIFF - 1,
        ANGLE2 = (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_2 - 1,
        ANGLE3 = (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_3 - 1,
        CIRCLE_INTERVAL = (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_PITCH - 1,
        PROFILE = (int)LANGUAGE_DATA_APP.LANG_TYPE_REGRESS - 1,
    };

    /// <summary>
    /// Rows of the application text table the judge filter takes as they are.
    /// </summary>
    public enum FILE_DATA_ROW { NON = (int)LANGUAGE_DATA_APP.LANG_NON_JUDGE };

    /// <summary>
    /// Columns of CONST_APP.STRING_JUDGE: TEXT puts the sign first ("+NG").
    /// </summary>
    public enum ENUM_COLUMN { TEXT = 0 };
}
