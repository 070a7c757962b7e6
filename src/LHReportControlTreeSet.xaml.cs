using System.Windows;
using System.Windows.Controls;
using C1.WPF.FlexReport;

namespace LH_WelviNor_Main
{
    public partial class LHReportControlTreeSet : UserControl
    {
        /*-------------*/
        /* 宣言or取得 */
        /*-----------*/
        private C_RadioBoxV[] m_radio = new C_RadioBoxV[(int)ENUM_RADIO.TOTAL];
        /// <summary>
        /// This is read when the field is initialised, so the control must be built after
        /// Application.Current.MainWindow is a MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;//MainWindowのデータを取得

        private enum ENUM_RADIO
        {
            SET,

            /// <summary>
            /// TOTAL sizes m_radio, so new entries must go above it.
            /// </summary>
            TOTAL
        }


        /*-----------*/
        /* 宣言終了 */
        /*-------------*/

        // コンストラクタ
        public LHReportControlTreeSet()
        {
            // InitializeComponent must run first; Init_Controls then reads the RadioBox field it
            // assigns.
            InitializeComponent();
            //初期化
            Init_Pre();
        }//public LHReportControlTreeSet()//コンストラクタ

        ///--------------------------------------------------
        // ラジオボタンチェック
        private void RadioBox_Check(object sender, RoutedEventArgs e)
        {
            //ラジオ切り替え
            m_main.m_rep_meas.other.patarn = m_radio[(int)ENUM_RADIO.SET].Get_Check();

            // The stored pattern is updated before Change_Patarn and the grid refresh so that both
            // see the new choice.
            m_main.Change_Patarn();
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
        }//private void RadioBox_Check(object sender, RoutedEventArgs e)

        /*-------------------*/
        /* ここから関数処理 */
        /*-----------------*/
        ///---------------------------------------------------
        //初期化
        public void Init_Update()
        {
            // 言語
            Init_Language();

            // 画面更新
            Init_Radio();
        }//public void Init_Update()

        ///---------------------------------------------------
        //言語変更
        public void Change_Language()
        {
            // 言語
            Init_Language();
        }//public void Change_Language()

        ///---------------------------------------------------
        //座標変更
        public void Change_Pos()
        {
            // 画面更新
            Init_Radio();
        }//public void Change_Pos()

        ///--------------------------------------------------
        //初期化
        //　言語入れ替え
        private void Init_Language()
        {
            // The configured app language selects the column name used for every lookup in the
            // language table below.
            string LANG_CODE = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];

            //言語
            string text_set = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_SET][LANG_CODE].ToString();//「曲線モード」
            string text_paper = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_REP_PAPER][LANG_CODE].ToString();//「プラグ選択」
            string text_vert = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_DIR_VERT][LANG_CODE].ToString();//「以下の条件を設定」(アサート)
            string text_hol = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_DIR_HOL][LANG_CODE].ToString();//「以上の条件が入力されたら」(アサート)
            string text_contents = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_REP_CONTENTS][LANG_CODE].ToString();//「試験開始PLUGターン数」
            string text_tol = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_CON_TOLELANCE][LANG_CODE].ToString();//「LH絶対値」
            string text_ari = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_ARI][LANG_CODE].ToString();//「採取回数」
            string text_non = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_NON][LANG_CODE].ToString();//「伝送時間」
            string text_custom = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_CUSTOM_SET][LANG_CODE].ToString();//「簡易モード」
            string text_all = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_ALL][LANG_CODE].ToString();//「最終PLUGターン数」
            //--------
            //モード
            string col = m_main.DB_PATARN_COL[0];
            // The pattern's DIR row gives the paper direction: "0" is portrait, anything else
            // landscape.
            string dir = ((m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.DIR][col].ToString() == "0") ? (text_vert) : (text_hol));
            string contents;
            // COMMENT_B tells whether the pattern prints the tolerance: "0" gives the no text and
            // anything else the yes text.
            string tol = ((m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.COMMENT_B][col].ToString() == "0") ? (text_non) : (text_ari));
            contents = m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.COMMENT_A][col].ToString();
            // COMMENT_A is the number of columns the pattern prints; "-1" is shown as the all text
            // instead of a number.
            if (contents == "-1") contents = text_all;//「最終PLUGターン数」

            m_radio[(int)ENUM_RADIO.SET].text_11 = text_set + "1";
            // This builds a two-line label, such as "Paper:Portrait,Contents:All" then
            // "(Tolerance:Yes)", with the newline splitting the lines.
            m_radio[(int)ENUM_RADIO.SET].text_12 = text_paper + ":" + dir + "," + text_contents + ":" + contents + "\n(" + text_tol + ":" + tol + ")";

            col = m_main.DB_PATARN_COL[1];
            dir = ((m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.DIR][col].ToString() == "0") ? (text_vert) : (text_hol));
            tol = ((m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.COMMENT_B][col].ToString() == "0") ? (text_non) : (text_ari));
            contents = m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.COMMENT_A][col].ToString();
            if (contents == "-1") contents = text_all;//「最終PLUGターン数」

            m_radio[(int)ENUM_RADIO.SET].text_21 = text_set + "2";
            m_radio[(int)ENUM_RADIO.SET].text_22 = text_paper + ":" + dir + "," + text_contents + ":" + contents + "\n(" + text_tol + ":" + tol + ")";

            col = m_main.DB_PATARN_COL[2];
            dir = ((m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.DIR][col].ToString() == "0") ? (text_vert) : (text_hol));
            tol = ((m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.COMMENT_B][col].ToString() == "0") ? (text_non) : (text_ari));
            contents = m_main.m_dt[(int)DATABASE.PRINT].Rows[(int)PATARN_DATA_PRINT.COMMENT_A][col].ToString();
            if (contents == "-1") contents = text_all;//「最終PLUGターン数」

            m_radio[(int)ENUM_RADIO.SET].text_31 = text_set + "3";
            m_radio[(int)ENUM_RADIO.SET].text_32 = text_paper + ":" + dir + "," + text_contents + ":" + contents + "\n(" + text_tol + ":" + tol + ")";

            // The fourth option is the custom set; it reads nothing from the pattern table, and
            // its second line is left empty.
            m_radio[(int)ENUM_RADIO.SET].text_41 = text_custom;
            m_radio[(int)ENUM_RADIO.SET].text_42 = "";
        }//private void Init_Language()

        //　画面更新
        private void Init_Radio()
        {
            //ラジオ
            m_radio[(int)ENUM_RADIO.SET].Set_Check(m_main.m_rep_meas.other.patarn);
        }//private void Init_Radio()
        //---------------------------------

        ///--------------------------------
        //初期化
        private void Init_Pre()
        {
            Init_Controls();
        }//private void Init_Pre()
        //--------
        //コントロール作成
        private void Init_Controls()
        {
            // The XAML RadioBox fills the SET slot; until then m_radio[0] is null and every
            // handler would fail.
            m_radio[(int)ENUM_RADIO.SET] = RadioBox;
        }//private void Init_Controls()
        //---------------------------------
    }//public partial class LHReportControlTreeSet : System.Windows.Controls.UserControl
}
