/*
 * Names the modes, measurement types and items, units, result and report columns, paper settings
 * and languages as nested integer enums of one class, plus a few bitmask constants. Most
 * zero-based enums end in a TOTAL member whose value equals the count of members before it, so it
 * can serve as an array length or loop bound. Every MODE_ enum starts at 1 instead. Several *_FULL
 * constants set exactly one low bit per member of a matching enum, giving an all-selected mask.
 */
namespace LH_WelviNor_Main
{
    class ENUM_APP
    {
        public enum LOCALE_DOT : int
        {
            DOT = 0,
            KAMMA
        };

        public enum RADIO_MAKE : int
        {
            AUTO = 0, MANUAL,
            TOTAL
        };

        public enum RADIO_IMAGE : int
        {
            MIVORIO = 0, USER,
            TOTAL
        };

        public enum MODE_COMM : int
        {
            /// <summary>
            /// Starting at 1 leaves 0, the default of an unassigned field, outside the named
            /// values, so an unset mode differs from every named one.
            /// </summary>
            CON = 1
        };    //通信モード

        public enum COMM_STAGE : int
        {
            NON = 0, BUSY, CONNECT
        }; //通信ステージ

        public enum MODE_CON : int
        {
            CON = 1, TOL
        };      //渡り完了コマンドモード

        public enum MODE_MAC : int
        {
            LH = 1, FILE
        };     //測定モード

        public enum INPUT_ELEM : int
        {
            MAIN = 0, FILE
        };

        // Result画面の表示Item列挙
        public enum RESULT_P_COL : int
        {
            /// <summary>
            /// Unlike RESULT_F_COL, SERIAL comes first and tolerance and limit each take an up and
            /// a down column, giving 16. Shared names differ in value across these column enums (NO
            /// is 1 here but 0 in RESULT_F_COL), so cast only within one enum.
            /// </summary>
            SERIAL = 0, NO, DATE_TIME, TYPE, LABEL, ABS,
            ITEM, VALUE, UNIT, JUDGE,
            DESIGN, TOL_UP , TOL_DOWN, DIFF, LIMIT_UP , LIMIT_DOWN,
            TOTAL
        };

        public enum RESULT_F_COL : int
        {
            /// <summary>
            /// Thirteen members, NO (0) to LIMIT (12), without SERIAL.
            /// </summary>
            NO = 0, DATE_TIME, TYPE, LABEL, ABS,
            ITEM, VALUE, UNIT, JUDGE,
            DESIGN, TOL, DIFF, LIMIT,
            TOTAL
        };

        public enum REPORT_F_COL : int
        {
            /// <summary>
            /// Same columns as RESULT_F_COL with SERIAL added at 0, which shifts every other value
            /// up by one: JUDGE is 9 here and 8 there.
            /// </summary>
            SERIAL = 0, NO, DATE_TIME, TYPE, LABEL, ABS,
            ITEM, VALUE, UNIT, JUDGE,
            DESIGN, TOL, DIFF, LIMIT,
            TOTAL
        };

        /// <summary>
        /// Sets bits 0 to 12, one per RESULT_F_COL member: with JUDGE = 8, 1 &lt;&lt; 8 = 256 lies
        /// inside the mask, while 1 &lt;&lt; TOTAL = 8192 does not.
        /// </summary>
        public const int RESULT_F_COL_FULL  = 0b_0_0001_1111_1111_1111;
        /// <summary>
        /// Sets bits 0 to 13, one per REPORT_F_COL member, one bit more than RESULT_F_COL_FULL
        /// because of the SERIAL column.
        /// </summary>
        public const int REPORT_F_COL_FULL  = 0b_0_0011_1111_1111_1111;
        public const int MEASURE_TYPE_RES_FULL  = 0b_11_1111_1111_1111_1111_1111_1111_1111;
        public const int MEASURE_ITEM_FULL      = 0b_00_1111_1111_1111_1111_1111;
        /// <summary>
        /// Sets bits 0 to 3, one for each MEASURE_JUDGE member NON, GO, NG_P and NG_M.
        /// </summary>
        public const int MEASURE_JUDGE_FULL     = 0b_0_1111;

        public enum MEAS_DIGIT : int
        {
            F1 = 0, F2, F3, F4,
            TOTAL
        };
        public enum MEAS_UNIT_LENGTH : int
        {
            MM = 0 ,INCH,
            TOTAL
        };
        public enum MEAS_UNIT_ANGLE : int
        {
            DEG = 0, RAD, DMS,
            TOTAL
        };
        public enum MEAS_UNIT_TEMP : int
        {
            C = 0, F,
            TOTAL
        };        
        public enum MEAS_UNIT_MIN : int
        {
            MIN = 0, C,
            TOTAL
        };
        public enum MEAS_UNIT_SEC : int
        {
            SEC = 0, C,
            TOTAL
        };       
        public enum REPORT_TOP_F : int
        {
            /// <summary>
            /// Nine members, NO (0) to REMARK (8), matching the nine bits of REPORT_TOP_F_FULL.
            /// </summary>
            NO = 0, MAKE, WORK, SERIAL,
            MAN, MACHINE, MSERIAL, VERSION, REMARK,
            TOTAL
        };

        public enum REPORT_HEAD_F : int
        {
            IMAGE = 0, NO, PAGE, FOOT,
            TOTAL
        }; 
        /// <summary>
        /// Bits 0 to 3, one per REPORT_HEAD_F member from IMAGE to FOOT.
        /// </summary>
        public const int REPORT_HEAD_F_FULL = 0b_1111;

        public enum REPORT_LIST_F : int
        {
            APP = 0,
            TOTAL
        };
        public const int REPORT_TOP_F_FULL  = 0b_0_0001_1111_1111;
        /// <summary>
        /// Only bit 0, matching APP, the single REPORT_LIST_F member.
        /// </summary>
        public const int REPORT_LIST_F_FULL = 0b_0_0000_0000_0001;
        

        public enum MODE_TOP : int
        {
            HOME = 1, CONFIG, RESULT, APP, HELP
        };               //トップメニューモード

        public enum MODE_REP : int
        {
            RES = 1, REP
        };             //帳票: リザルト or プレビュー

        //TOP>>HOME>>測定モード:基本モード
        public enum MEASURE_MODE : int
        {
            /// <summary>
            /// Zero-based and with FILE appended, while MODE_MEAS numbers SIM to PRO from 1, so the
            /// same mode differs by one between them: ADV is 1 here and 2 there.
            /// </summary>
            SIM = 0, ADV, D, PRO , FILE ,
            TOTAL
        };   

        public enum MEASURE_STEP : int
        {
            SELECT = 0, BASE, VIEW, INFO, AFTER
        };

        // 画面表示
        public enum MEASURE_VIEW : int
        {
            GRID = 0, REPORT
        };
        public enum MODE_MEAS : int
        {
            SIM = 1, ADV, D, PRO     // 基本項目, 応用項目, 丸穴測定モード
        };     // 測定モード

        public enum MODE_PER : int
        {
            NORM = 1, PER
        };     // チャート表示モード (数値, グラフ)

        public enum MODE_RES : int
        {
            LIST = 1, DATA
        };      // リザルト (リスト表示，データ表示(CCSFILE))

        public enum UNIT_ELEM : int
        {
            DIAG = 0, RES
        };

        public enum PAPER_DIR : int
        {
            VERT = 0, HOL,
            TOTAL
        };

        public enum PAPER_MARGIN : int
        {
            TOP = 0, BOTTOM , LEFT, RIGHT,
            TOTAL
        };

        public enum PAPER_MEDIA : int
        {
            /// <summary>
            /// UNKNOWN takes 0, so the default value of this type names no paper size; the named
            /// sizes run from 1 to 4.
            /// </summary>
            UNKNOWN = 0, ISOA3, ISOA4, NORTHAMERICA_11x17, NORTHAMERICA__9x11,
            TOTAL
        };

        public enum REPORT_PAGE : int
        {
            /// <summary>
            /// No TOTAL member; SELECT (5) is the last value.
            /// </summary>
            SET = 0, PAPER, HEAD, TOP , LIST,
            SELECT
        };

        public enum REPORT_SEL_SIZE : int
        {
            /// <summary>
            /// Orders columns differently from REPORT_F_COL (ABS 2 before LABEL 3, DATE last at
            /// 13), so its values do not line up with that enum's.
            /// </summary>
            SERIAL = 0, NO, ABS ,LABEL,TYPE,ITEM,
            VALUE,UNIT,JUDGE,DESIGN,TOL,DIFF,LIMIT,
            DATE
        };

        public enum PAPER_VIEW : int
        {
            PAGEWIDTH = 0, WHOLEPAGE, CUSTOM_25,CUSTOM_50,CUSTOM_75,CUSTOM_100,CUSTOM_125,CUSTOM_150,CUSTOM_200,CUSTOM_400,CUSTOM_800,FREE, TOTAL
        };

        //TOP>>RESULT>>FILTER
        public enum FILTER_ROW_ELEM : int
        {
            DATE = 0,
            LIST,
            JUDGE,
            TYPE,
            ITEM,
            TOTAL
        };

        public enum FILTER_ROW_ELEM_DATE : int
        {
            START = 0, END,
            TOTAL
        };

        //TOP>>RESULT>>FILTER
        public enum FILTER_ROW_ELEM_LIST : int
        {
            S = 0, E,
            TOTAL
        };

        public enum CHART_PER : int
        {
            VT = 0,
            F
        };
        //config
        public enum PATARN_PRINT : int
        {
            PATARN_1 = 0, PATARN_2, PATARN_3, CUSTOM,
            TOTAL
        };
        public enum LANGUAGE_REP : int
        {
            /// <summary>
            /// The first 21 members match LANGUAGE_APP value for value (ENG 0 to FIN 20), so a
            /// language casts between the two unchanged. The extra APP takes 21, the same number as
            /// LANGUAGE_APP.TOTAL, and TOTAL here is 22.
            /// </summary>
            ENG = 0, JPN, GER, FRE, ITA, SPA, POR, KOR,
            TRA, SMP, CZE, POL, HUN, TUR, SWE, DUT,
            RUS, BUL, ROM, SLO, FIN,APP,
            TOTAL
        };

        public enum LANGUAGE_APP : int
        {
            ENG = 0, JPN, GER, FRE, ITA, SPA, POR, KOR,
            TRA, SMP, CZE, POL, HUN, TUR, SWE, DUT,
            RUS, BUL, ROM, SLO, FIN,
            TOTAL
        };
        public enum COMM_PORT : int
        {
            /// <summary>
            /// Only the bounds 0 and 255 are named; a cast can still hold any number between them
            /// without a member name.
            /// </summary>
            MIN = 0, MAX = 255
        };

        public enum MEASURE_UNIT : int
        {
            NON = 0, MM, INCH, DEG, RAD,DMS, GOST,
            TOTAL
        };
        public enum FILE_MEAS : int //TOP>>HOME>>測定モード:ファイル測定
        {
            S_A = 0,
            D,
            PRO
        };

        public enum MEASURE_COORDNATE : int
        {
            /// <summary>
            /// NON sits after INC5, so it is 6 rather than 0 and TOTAL is 7; a zero value means
            /// ABS, not NON.
            /// </summary>
            ABS = 0, INC1, INC2
            , INC3, INC4, INC5, NON,
            TOTAL
        };  //座標系

        public enum MEASURE_JUDGE : int
        {
            /// <summary>
            /// NON is 0, so an unset judge reads as NON; GO, NG_P and NG_M are 1 to 3.
            /// </summary>
            NON = 0, GO, NG_P, NG_M,
            TOTAL
        };         //判定結果

        public enum MEASURE_TYPE_RES : int
        {
            HEIGHT_UP = 0 ,
            HEIGHT_DOWN,
            CIRCLE_HOLE,
            CIRCLE_SHAFT,
            WIDTH_IN,
            WIDTH_OUT,
            SHAFT_UP,
            HOLE_UP,
            HOLE_DOWN,
            SHAFT_DOWN,
            MAXMIN_UP,
            MAXMIN_DOWN,
            TAPER,
            PERPEND,
            ANGLE1,
            DISTANCE,
            CALCLATE,
            ABS,
            INC,
            COORD_SET,
            RECALL,
            POLER,
            D2,
            COORD_DIFF,
            ANGLE2,
            ANGLE3,
            CIRCLE_PITCH,
            REGRESS,
            TOTAL
        };       //測定項目

        public enum MEASURE_ITEM_RES : int
        {
            /// <summary>
            /// Seventeen items, Z (0) to CA (16). The order differs from MEASURE_ITEM_OUT, where N
            /// is 12 rather than 4 and ZA and XA are added, so values do not carry over between the
            /// two.
            /// </summary>
            Z = 0, ZP, D, W, N, ZL, ZS, ZD,
            A,VT,F,X,XD,ZDD,L,LC,CA,
            TOTAL
        };  //統計結果

        public enum MEASURE_TYPE_OUT : int
        {
            /// <summary>
            /// Thirty-three members, 0 to 32; CALCLATE is the only name without a prefix.
            /// </summary>
            Z_HEIGHT_DOWN      = 0,
            Z_WIDTH_IN         ,
            W_WIDTH_IN         ,
            Z_CIRCLE_SHAFT     ,
            D_CIRCLE_SHAFT     ,
            ZL_MAXMIN_UP       ,
            ZS_MAXMIN_UP       ,
            ZD_MAXMIN_UP       ,
            A_ANGLE1           ,
            ZA_ANGLE1          ,
            XA_ANGLE1          ,
            VT_PERPEND         ,
            A_PERPEND          ,
            F_PERPEND          ,
            W_DISTANCE         ,
            Z_DISTANCE         ,
            CALCLATE           ,
            X_RECALL_P         ,
            X_RECALL_C         ,
            D_CIRCLE_HOLE      ,
            Z_COORD_DIFF       ,
            X_COORD_DIFF       ,
            L_POLAR_UP         ,
            A_POLAR            ,
            LC_D2              ,
            A_D2               ,
            CA_ANGLE2          ,
            CA_ANGLE3          ,
            Z_CIRCLE_PITCH     ,
            X_CIRCLE_PITCH     ,
            D_CIRCLE_PITCH     ,
            F_REGRESS          ,
            A_REGRESS          ,
            TOTAL
        };
        public enum MEASURE_ITEM_OUT : int
        {
             Z =0 ,
             ZP       ,
             D        ,
             W        ,
             ZL       ,
             ZS       ,
             ZD       ,
             A        ,
             ZA       ,
             XA       ,
             VT       ,
             F        ,
             N        ,
             X        ,
             XD       ,
             ZDD      ,
             L        ,
             LC       ,
             CA       ,
             TOTAL
        };

        public enum PATARN_CHART : int
        {
            NORM = 0, APP, D, PRO,
            TOTAL
        };

        public enum VTF_MODE : int
        {
            /// <summary>
            /// Same values as CHART_PER (VT 0, F 1), with a TOTAL of 2 added.
            /// </summary>
            VT = 0,
            F,
            TOTAL
        };

        public enum OTHER_DEFAULT : int
        {
            LANG_APP = 0,
            TOTAL
        };
    }
}
