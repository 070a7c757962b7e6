namespace LH_WelviNor_Main
{
    /// <summary>
    /// Constants of the report viewer (LHReportControlView): table rows, array columns, zoom slots,
    /// setting bits and report field kinds.
    /// </summary>
    public class LH_WelviNor_Constant
    {
        /// <summary>
        /// Rows of the report text table (DATABASE.REP, LANGUAGE_DATA_REP).
        /// </summary>
        public enum CONST_LANGUAGE
        {
            P_LB_SERNO = (int)LANGUAGE_DATA_REP.LANG_TOP_NO,
            P_LB_RESULT_MAKE = (int)LANGUAGE_DATA_REP.LANG_TOP_MAKE,
            P_LB_RESULT_WORK = (int)LANGUAGE_DATA_REP.LANG_TOP_WORK,
            P_LB_MAN = (int)LANGUAGE_DATA_REP.LANG_TOP_SERIAL,
            P_LB_RESULT_MAN = (int)LANGUAGE_DATA_REP.LANG_TOP_MAN,
            P_LB_RESULT_MACHINE = (int)LANGUAGE_DATA_REP.LANG_TOP_MACHINE,
            P_LB_MILLING = (int)LANGUAGE_DATA_REP.LANG_TOP_MSERIAL,
            P_LB_MILLING_NO = (int)LANGUAGE_DATA_REP.LANG_TOP_VERSION,
            P_LB_RESULT_REMARK = (int)LANGUAGE_DATA_REP.LANG_TOP_REMARK,
            P_LB_SERIAL = (int)LANGUAGE_DATA_REP.LANG_PARAG_SERIAL,
            P_LB_NO = (int)LANGUAGE_DATA_REP.LANG_PARAG_NO,
            P_LB_ABSOLUTE = (int)LANGUAGE_DATA_REP.LANG_PARAG_ABS,
            P_LB_DATA_LABEL = (int)LANGUAGE_DATA_REP.LANG_PARAG_LABEL,
            P_LB_DATA_TYPE = (int)LANGUAGE_DATA_REP.LANG_PARAG_TYPE,
            P_LB_DATA_ITEM = (int)LANGUAGE_DATA_REP.LANG_PARAG_ITEM,
            P_LB_MEAS_VALUE = (int)LANGUAGE_DATA_REP.LANG_PARAG_VALUE,
            P_LB_UNIT = (int)LANGUAGE_DATA_REP.LANG_PARAG_UNIT,
            P_LB_DATA_JUDGE = (int)LANGUAGE_DATA_REP.LANG_PARAG_JUDGE,
            P_LB_MEAS_DESIGN = (int)LANGUAGE_DATA_REP.LANG_PARAG_DESIGN,
            P_LB_TOLERANCE_UP = (int)LANGUAGE_DATA_REP.LANG_PARAG_TOLUP,
            P_LB_TOLERANCE_DOWN = (int)LANGUAGE_DATA_REP.LANG_PARAG_TOLDOWN,
            P_LB_DATA_DIFFE = (int)LANGUAGE_DATA_REP.LANG_PARAG_DIFF,
            P_LB_LIMIT_UP = (int)LANGUAGE_DATA_REP.LANG_PARAG_LIMITUP,
            P_LB_LIMIT_DOWN = (int)LANGUAGE_DATA_REP.LANG_PARAG_LIMITDOWN,
            P_LB_DATE = (int)LANGUAGE_DATA_REP.LANG_PARAG_DATE,
        };

        /// <summary>
        /// L_TEXT: the m_dt slot of the report texts. LAY_*: columns of LAYOUT_PARAG_ID_F (filter
        /// bit, kind). ZO_*: columns of ZOOM_MODE (zoom id, viewer zoom mode).
        /// </summary>
        public enum CONST_POS
        {
            L_TEXT = (int)DATABASE.REP,
            LAY_TYPE = 0,
            LAY_SPEC = 2,
            ZO_ROW_ITEM = 0,
            ZO_ROW_RATIO = 1,
        };

        /// <summary>
        /// REP_HEAD_NUM: header fields of the report top (REPORT_TOP_F). ZO_ROW_ITEM: columns of a
        /// ZOOM_MODE row.
        /// </summary>
        public enum CONST_ETC
        {
            REP_HEAD_NUM = (int)ENUM_APP.REPORT_TOP_F.TOTAL,
            ZO_ROW_ITEM = 2,
        };

        /// <summary>
        /// Zoom ids (ENUM_APP.PAPER_VIEW), which are also the slots of the ratio settings.
        /// </summary>
        public enum CONST_ZOOM_RATIO
        {
            Z_WIDTH = (int)ENUM_APP.PAPER_VIEW.PAGEWIDTH,
            Z_PAGE = (int)ENUM_APP.PAPER_VIEW.WHOLEPAGE,
            Z_ZOOM = (int)ENUM_APP.PAPER_VIEW.FREE,
        };

        /// <summary>
        /// Bits of head.slide (REPORT_HEAD_F) and top.slide (REPORT_TOP_F).
        /// </summary>
        public enum CONST_SLIDE_CHECK
        {
            S_HEAD_IMAGE = 1 << (int)ENUM_APP.REPORT_HEAD_F.IMAGE,
            S_HEAD_NAME = 1 << (int)ENUM_APP.REPORT_HEAD_F.NO,
            S_HEAD_PAGE = 1 << (int)ENUM_APP.REPORT_HEAD_F.PAGE,
            S_HEAD_BOTTOM = 1 << (int)ENUM_APP.REPORT_HEAD_F.FOOT,
            S_RESULT_REMARK = 1 << (int)ENUM_APP.REPORT_TOP_F.REMARK,
        };

        /// <summary>
        /// L_*: index of the head field lists (image, name, page). H_MARGIN: gap under the head in
        /// twips.
        /// </summary>
        public enum CONST_LAYOUT_HEAD
        {
            L_IMAGE = 0,
            L_NAME = 1,
            L_PAGE = 2,
            H_MARGIN = 145,
        };

        /// <summary>
        /// Kind of a table column (LAYOUT_PARAG_ID_F): 0 three text fields _0/_1/_2, F_NAME one
        /// image field, F_PICTURE one text field.
        /// </summary>
        public enum CONST_LAYOUT_FLAG
        {
            F_NAME = 1,
            F_PICTURE = 2,
        };

        /// <summary>
        /// other.make: ITEM_NOW shows the current time in the make field.
        /// </summary>
        public enum CONST_MAKE
        {
            ITEM_NOW = (int)ENUM_APP.RADIO_MAKE.AUTO,
        };

        /// <summary>
        /// Position of the result report in the report definition's list.
        /// </summary>
        public enum CONST_REPORT
        {
            REP_RESULT = 0,
        };
    }
}
