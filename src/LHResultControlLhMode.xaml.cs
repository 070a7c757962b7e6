/*
 * Switches the result view between four measurement modes when one of four buttons is clicked, and
 * relabels those buttons when the language changes. A click passes its mode to Change_Mode. If
 * that mode is already active, nothing happens. Otherwise the main window switches mode, the
 * mode's data is loaded only if none is held yet, and the grid and report are refreshed with a
 * value picked from CHANGE_MODE according to whether a load happened. The constructor must
 * register the buttons into m_button before any language call uses them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main {
    public partial class LHResultControlLhMode : UserControl {
        #region メンバー
        #region プリミティブ
        //表示コントロールの登録
        private int[] TARGET = new int[] {
            (int)LANGUAGE_DATA_APP.LANG_MEAS_SIMPLE,       //Simple
            (int)LANGUAGE_DATA_APP.LANG_MEAS_ADVANCE,       //Advanced
            (int)LANGUAGE_DATA_APP.LANG_MEAS_2D,       //2D
            (int)LANGUAGE_DATA_APP.LANG_MEAS_PROG        //Program
        };
        //変更モードのテンプレート
        //結果分析モード・分析モード
        private int[,] CHANGE_MODE = new int[,]{
            { 4, 1 },//-1.一般計測:Simple
            { 4, 1 },//-1.一般計測:Advance
            { 3, 1 },        //-1.二次元計測
            { 3, 0 },          //-1.プログラム計測
            { 1, 1 }         //1.一般計測・1.二次元
        };
        #endregion

        //メインクラスのインスタンス
        private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

        //表示コントロール
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];
        #endregion

        public LHResultControlLhMode() {
            // Must run before Init_Pre, since the named buttons are only assigned by
            // InitializeComponent.
            this.InitializeComponent();

            Init_Pre();
        }

        #region イベント関数
        //計測モードのチェンジ:Simple
        private void Button_Click_Simple(object sender, RoutedEventArgs e) {
            Change_Mode((int)MEAS.SIMPLE);
        }
        //計測モードのチェンジ:Advance
        private void Button_Click_Advance(object sender, RoutedEventArgs e) {
            Change_Mode((int)MEAS.ADVANCE);
        }
        //計測モードのチェンジ:2D
        private void Button_Click_2D(object sender, RoutedEventArgs e) {
            Change_Mode((int)MEAS.TWO_DIM);
        }
        //計測モードのチェンジ:Program
        private void Button_Click_Program(object sender, RoutedEventArgs e) {
            Change_Mode((int)MEAS.PROG);
        }
        #endregion

        #region 公開関数
        //初回起動時の更新
        public void Init_Update() {
            Init_Language();
        }

        //言語の変更
        public void Change_Language() {
            Init_Language();
        }
        #endregion

        #region 非公開関数
        private void Change_Mode(int meas) {
            //計測モードの変更
            if (m_main.m_user_control.v_meas == meas) return;
            m_main.Visibility_Meas(meas);
            m_main.Change_Meas_Cond();

            //参照データの有無の確認
            bool b_ret = false;
            int meas_index = m_main.Get_Meas_Index();

            //表示コンテンツへ表示データの登録
            switch (meas_index) {
                case (int)ENUM_APP.MEASURE_MODE.SIM:
                    if(b_ret = m_main.m_data_lh[meas_index][0] == null)
                        m_main.Data_Load_Simple_All();
                    break;
                case (int)ENUM_APP.MEASURE_MODE.ADV:
                    if (b_ret = m_main.m_data_lh[meas_index][0] == null) 
                        m_main.Data_Load_Advance_All();
                    break;
                case (int)ENUM_APP.MEASURE_MODE.D:
                    if (b_ret = m_main.m_data_info[meas_index] == null) 
                        m_main.Info_Data_Load_2D();
                    break;
                case (int)ENUM_APP.MEASURE_MODE.PRO:
                    if (b_ret = m_main.m_data_info[meas_index] == null)
                        m_main.Sel_Info_Data_Load_Pro(false);
                    break;
            }
            // Example: index 2 with m_data_info[2] null gives b_ret true, so column 1 and
            // CHANGE_MODE[2,1] = 1 are passed, with mask 1 << 2 = 4. With data already present,
            // column 0 gives 3 instead.
            m_main.Change_Grid_Report_All(CHANGE_MODE[meas_index, Convert.ToInt32(b_ret)], 1 << meas_index, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }

        //初期化
        private void Init_Pre() {
            Init_Controls();
        }

        //言語の変更
        private void Init_Language() {
            m_main.Button_Change_Language(m_button, TARGET);
        }
        //コントロールの初期化
        private void Init_Controls() {
            m_button[(int)ENUM_BUTTON.MEAS_SIMPLE] = Button_Simple;
            m_button[(int)ENUM_BUTTON.MEAS_ADVANCE] = Button_Advance;
            m_button[(int)ENUM_BUTTON.MEAS_2D] = Button_2D;
            m_button[(int)ENUM_BUTTON.MEAS_PROG] = Button_Prog;
        }
        #endregion

        /// <summary>
        /// TOTAL is not a button; it only sizes m_button.
        /// </summary>
        private enum ENUM_BUTTON {
            MEAS_SIMPLE,
            MEAS_ADVANCE,
            MEAS_2D,
            MEAS_PROG,
            TOTAL
        }
    }
}
