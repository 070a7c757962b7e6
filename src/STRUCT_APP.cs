/*
 * Declares the application's configuration as a tree of value-type structs rooted at CONFIG_APP.
 * It covers app window, communication, language, unit, digit and graph settings; result file and
 * grid settings; five report layouts; and result filters. Several leaf structs carry fixed-length
 * Unicode string fields described by marshaling attributes that use the buffer constants at the
 * top. Because every level is a struct, a copy of any node is independent. Changes must therefore
 * be written through the full field path on the stored instance, as MainWindowConfigOn does with
 * m_config_app.rep.simp.top.version.
 */
namespace LH_WelviNor_Main
{
    public class STRUCT_APP
    {
        /// <summary>
        /// These are character counts, not byte counts, for the ByValTStr string fields below. With
        /// CharSet.Unicode each character takes two bytes, so BUF_LEN_FILE_PATH gives a 520-byte
        /// inline buffer and BUF_LEN_REPORT_CONTENT_REMARK a 1280-byte one.
        /// </summary>
        public const int BUF_LEN_FILE_PATH                                  = 260;
        public const int BUF_LEN_REPORT_CONTENT_OTHER                       = 96;
        public const int BUF_LEN_REPORT_CONTENT_BOTTOM                      = 256;
        public const int BUF_LEN_REPORT_CONTENT_REMARK                      = 640;


        /// <summary>
        /// Bundles a unit set with dot and digit counts; it is not part of the CONFIG_APP tree.
        /// </summary>
        public struct CONFIG_FORMAT
        {
            public CONFIG_APP_APP_UNIT unit;
            public int dot;
            public int digit;
        }

        /// <summary>
        /// Root of the settings tree. Assigning it or passing it by value copies every nested
        /// struct, while the string fields inside still refer to the same string objects.
        /// </summary>
        public struct CONFIG_APP
        {
            public int ident;
            public CONFIG_APP_APP app;                      /* screen, unit, language, etc... */
            public CONFIG_APP_RES res;                      /* result                         */
            public CONFIG_APP_REP rep;                      /* report                         */
            public CONFIG_APP_FILT filter;                  /* filter                         */
        }

        /// <summary>
        /// General settings group. MainWindowConfigOn uses lang.app as an index into
        /// MainWindow.DB_LANG_COL to pick caption columns.
        /// </summary>
        public struct CONFIG_APP_APP
        {
            public CONFIG_APP_APP_WINDOW window;              /* window value                             */
            public CONFIG_APP_APP_COMM comm;                  /* communication setting                    */
            public CONFIG_APP_APP_LANG lang;                  /* language                                 */
            public CONFIG_APP_APP_UNIT unit;                  /* unit                                     */
            public CONFIG_APP_APP_DIGIT digit;                /* digit                                    */
            public CONFIG_APP_APP_GRAPH graph;                /* graph                                    */
        }

        /// <summary>
        /// Position and size of one window; main and select each hold their own copy.
        /// </summary>
        public struct CONFIG_APP_APP_WINDOW_CORE
        {
            public double left;
            public double top;
            public double width;
            public double height;
        }

        public struct CONFIG_APP_APP_WINDOW
        {
            public CONFIG_APP_APP_WINDOW_CORE main;
            public CONFIG_APP_APP_WINDOW_CORE select;
        }

        public struct CONFIG_APP_APP_COMM
        {
            public int port;
        }

        /// <summary>
        /// app is the value used to pick screen caption columns, and rep is stored separately from
        /// it.
        /// </summary>
        public struct CONFIG_APP_APP_LANG
        {
            public int app;
            public int rep;
        }

        public struct CONFIG_APP_APP_UNIT
        {
            public int length;
            public int angle;
            public int temp;
        }

        public struct CONFIG_APP_APP_DIGIT
        {
            public int length;
            public int angle;
        }

        public struct CONFIG_APP_APP_GRAPH
        {
            public double vt_max;
            public double f_max;
        }


        /// <summary>
        /// One grid entry pairing an integer index with a width.
        /// </summary>
        public struct CONFIG_APP_APP_GRID_CORE
        {
            public int index;
            public double width;
        }

        /// <summary>
        /// Sixteen entries are held as separate named fields rather than an array. Code therefore
        /// reaches each one by name, and the count can only change by editing this struct.
        /// </summary>
        public struct CONFIG_APP_APP_GRID
        {
            public CONFIG_APP_APP_GRID_CORE info_0;
            public CONFIG_APP_APP_GRID_CORE info_1;
            public CONFIG_APP_APP_GRID_CORE info_2;
            public CONFIG_APP_APP_GRID_CORE info_3;
            public CONFIG_APP_APP_GRID_CORE info_4;
            public CONFIG_APP_APP_GRID_CORE info_5;
            public CONFIG_APP_APP_GRID_CORE info_6;
            public CONFIG_APP_APP_GRID_CORE info_7;
            public CONFIG_APP_APP_GRID_CORE info_8;
            public CONFIG_APP_APP_GRID_CORE info_9;
            public CONFIG_APP_APP_GRID_CORE info_10;
            public CONFIG_APP_APP_GRID_CORE info_11;
            public CONFIG_APP_APP_GRID_CORE info_12;
            public CONFIG_APP_APP_GRID_CORE info_13;
            public CONFIG_APP_APP_GRID_CORE info_14;
            public CONFIG_APP_APP_GRID_CORE info_15;
        }

        /// <summary>
        /// C# structs already lay out sequentially by default, so the effect of this attribute is
        /// CharSet.Unicode, which makes string fields marshal as two-byte characters.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct CONFIG_APP_RES_FILE
        {
            /// <summary>
            /// ByValTStr stores each string inline in the marshaled struct as a buffer of SizeConst
            /// characters. In managed code the field is an ordinary string reference with no length
            /// limit, so the size only matters when the struct is marshaled.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_FILE_PATH)] public string lh;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_FILE_PATH)] public string res;
        }

        public struct CONFIG_APP_RES
        {
            public CONFIG_APP_RES_FILE file;
            public CONFIG_APP_APP_GRID grid;
        }

        /// <summary>
        /// Five report layouts of the same shape. MainWindowConfigOn copies the device serial,
        /// version and machine into the top of simp, adv, d and prog, but not into file.
        /// </summary>
        public struct CONFIG_APP_REP
        {
            public CONFIG_APP_REP_MEAS simp;
            public CONFIG_APP_REP_MEAS adv;
            public CONFIG_APP_REP_MEAS d;
            public CONFIG_APP_REP_MEAS prog;
            public CONFIG_APP_REP_MEAS file;
        }

        /// <summary>
        /// Mixes plain number fields with the string-bearing structs top, file and other, so its
        /// marshaled size depends on the buffer constants.
        /// </summary>
        public struct CONFIG_APP_REP_MEAS
        {
            public CONFIG_APP_REP_PAPER paper;      /* report paper size, dir */
            public CONFIG_APP_REP_PAGE page;        /* report page size, margin */
            public CONFIG_APP_REP_TOP top;          /* report content for view top */
            public CONFIG_APP_REP_HEAD head;        /* report content for view head */
            public CONFIG_APP_REP_LIST listt;       /* report content for view list */
            public CONFIG_APP_REP_RATIO ratio;      /* report content for view ratio */
            public CONFIG_APP_REP_FILE file;        /* report content for file */
            public CONFIG_APP_REP_OTHER other;      /* report content for other */
        }

        public struct CONFIG_APP_REP_PAPER
        {
            public int size;
            public int dir;
        }

        public struct CONFIG_APP_PAGE_MARGIN
        {
            public double top;
            public double bottom;
            public double left;
        }
        public struct CONFIG_APP_REP_SEL_SIZE
        {
            public double serial;
            public double no;
            public double abs;
            public double label;
            public double type;
            public double item;
            public double value;
            public double unit;
            public double judge;
            public double design;
            public double tol;
            public double diff;
            public double limit;
            public double datee;
        }
        public struct CONFIG_APP_REP_SEL_OTHER
        {
            public double title;
            public double height_o;
            public double height_r;
            public double width_t;
            public double width_d;
        }
        public struct CONFIG_APP_REP_PAGE
        {
            public CONFIG_APP_PAGE_MARGIN margin;
            public CONFIG_APP_REP_SEL_SIZE sel;
            public CONFIG_APP_REP_SEL_OTHER other;
        }

        /// <summary>
        /// Header text block of a report. After the int slide come nine strings: eight use the
        /// 96-character buffer (768 characters, 1536 bytes as Unicode) and remark uses the
        /// 640-character one (1280 bytes).
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct CONFIG_APP_REP_TOP
        {
            public int slide;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string no;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string make;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string work;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string serial;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string man;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string machine;
            /// <summary>
            /// MainWindowConfigOn.Update_Config overwrites machine, mserial and version with the
            /// connected device's answers; the other text fields are not touched there.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string mserial;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_OTHER)] public string version;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_REMARK)] public string remark;
        }

        /// <summary>
        /// Six ints followed by a printer string sized like a file path and a footer string of
        /// BUF_LEN_REPORT_CONTENT_BOTTOM characters.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct CONFIG_APP_REP_OTHER
        {
            public int acordion;
            public int patarn;
            public int image;
            public int make;
            public int filter;
            public int zoom;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_FILE_PATH)] public string printer;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_REPORT_CONTENT_BOTTOM)] public string foot;
        }

        public struct CONFIG_APP_REP_HEAD
        {
            public int slide;
        }

        public struct CONFIG_APP_REP_LIST
        {
            public int slide;
        }

        /// <summary>
        /// Twelve ratios kept as separate named doubles; like the grid entries, they are reached by
        /// name only.
        /// </summary>
        public struct CONFIG_APP_REP_RATIO
        {
            public double ratio_0;
            public double ratio_1;
            public double ratio_2;
            public double ratio_3;
            public double ratio_4;
            public double ratio_5;
            public double ratio_6;
            public double ratio_7;
            public double ratio_8;
            public double ratio_9;
            public double ratio_10;
            public double ratio_11;
        }

        /// <summary>
        /// Two strings, each limited to BUF_LEN_FILE_PATH characters when marshaled.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct CONFIG_APP_REP_FILE
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_FILE_PATH)] public string pdf;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = BUF_LEN_FILE_PATH)] public string image;
        }

        public struct CONFIG_APP_FILT
        {
            public CONFIG_APP_FILT_COL col;
            public CONFIG_APP_FILT_ROW row;
        }

        public struct CONFIG_APP_FILT_COL
        {
            public int res;
        }

        /// <summary>
        /// Row filter with sel and slide as plain ints, followed by the date, list, judge, type and
        /// item criteria in their own structs.
        /// </summary>
        public struct CONFIG_APP_FILT_ROW
        {
            public int sel;
            public int slide;
            public CONFIG_APP_FILT_ROW_DATE datee;
            public CONFIG_APP_FILT_ROW_LIST listt;
            public CONFIG_APP_FILT_ROW_JUDGE judge;
            public CONFIG_APP_FILT_ROW_TYPE type;
            public CONFIG_APP_FILT_ROW_ITEM item;

        }

        /// <summary>
        /// In a zero-initialized struct both ends default to DateTime.MinValue, so an unset range
        /// starts and ends at the same instant.
        /// </summary>
        public struct CONFIG_APP_FILT_ROW_DATE
        {
            public System.DateTime start;
            public System.DateTime endd;
        }

        /// <summary>
        /// Integer start and end of a list range; both are zero until set.
        /// </summary>
        public struct CONFIG_APP_FILT_ROW_LIST
        {
            public int start;
            public int endd;
        }

        public struct CONFIG_APP_FILT_ROW_JUDGE
        {
            public int judge;
        }

        public struct CONFIG_APP_FILT_ROW_TYPE
        {
            public int type;
        }

        public struct CONFIG_APP_FILT_ROW_ITEM
        {
            public int item;
        }
    }
}
