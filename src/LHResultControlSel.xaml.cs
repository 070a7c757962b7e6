/*
 * Fills a combo box with the entries of the main window's m_data_sel_p and applies the chosen
 * entry as the current selection for program results. Update_Data rebuilds the list and reselects
 * the id stored in m_meas.lh_sel_p. A selection change stores the new id there, loads missing
 * detail data, and refreshes grid and report. The constructor creates the backing collections,
 * registers the XAML controls and binds them, in that order.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace LH_WelviNor_Main {
    public partial class LHResultControlSel : UserControl {
        #region メンバー

        #region プリミティブ
        //表示コントロールのID
        private int[] TARGET = new int[] {
            (int)LANGUAGE_DATA_APP.LANG_RES_PROG_SEL     //結果分析条件
        };
        #endregion
        //表示コントロールの列挙子
        private enum ENUM_TEXTBLOCK {
            RES_PROG_SEL,
            TOTAL
        }

        //コンボボックス
        private enum ENUM_COMBO {
            SEL,
            TOTAL
        }

        //表示コントロール
        private ComboBox[] m_combo = new ComboBox[(int)ENUM_COMBO.TOTAL];
        private TextBlock[] m_textblock = new TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];

        //登録データ
        private ObservableCollection<COMBO_DATA>[] m_data = new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO.TOTAL];

        //メインクラスのインスタンス
        private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;
        #endregion

        public LHResultControlSel() {
            this.InitializeComponent();

            Init_Pre();
        }


        #region  イベント関数(XMAL)
        //結果分析条件登録
        private void ComboBox_Sel_Change(object sender, RoutedEventArgs e) {
            Set_Combo_Sel();
        }
        #endregion

        #region 公開関数
        //初回起動時の更新
        public void Init_Update() {
            Init_Language();
        }

        //データ更新
        public void Update_Data() {
            // Clearing first means a null selection source leaves the list empty rather than
            // stale.
            Clear_Combo();

            if (m_main.m_data_sel_p == null) return;

            Add_Combo();

            Set_Pos();
        }

        //言語の変更
        public void Change_Language() {
            Init_Language();
        }
        #endregion

        #region 非公開関数
        //コンボボックスへの登録
        private void Add_Combo() {
            // i_id equals the list position, so an entry's id and its index agree.
            for(int i = 0; i < m_main.m_data_sel_p.Count; i++) {
                m_data[(int)ENUM_COMBO.SEL].Add(new COMBO_DATA {
                    i_id = i,
                    r_list = m_main.m_data_sel_p[i].r_list
                }
                );
            }
        }

        //コンボボックスのクリア
        private void Clear_Combo() {
            m_data[(int)ENUM_COMBO.SEL].Clear();
        }

        //ポジションへのセット
        private void Set_Pos() {
            // This control keeps its choice in the PROG slot of lh_sel_p, the same slot
            // Set_Combo_Sel writes.
            int index = (int)LHResultControl.ENUM_MODE.PROG;

            // Skips selecting when the stored choice is past the list end. For example, a stored 3
            // with three entries returns here and leaves the combo box selection as it was.
            if (m_data[(int)ENUM_COMBO.SEL].Count <= m_main.m_meas.lh_sel_p[index]) return;

            m_combo[(int)ENUM_COMBO.SEL].SelectedIndex = m_data[(int)ENUM_COMBO.SEL][m_main.m_meas.lh_sel_p[index]].i_id;
        }

        //グリッドレポートへの登録
        private unsafe void Set_Combo_Sel() {
            //登録場所の指定
            int index = (int)LHResultControl.ENUM_MODE.PROG;

            //登録IDの取得
            int i_temp = m_main.m_meas.lh_sel_p[index];       //登録ID

            Combo m_temp = new Combo();

            // i_temp starts as the current stored id and is passed by address so Set_Id can update
            // it. A true return ends the method without storing anything or refreshing the views.
            // Taking the address of a local is why the method is unsafe.
            if (m_temp.Set_Id(m_data[(int)ENUM_COMBO.SEL], m_combo[(int)ENUM_COMBO.SEL], (void*)&i_temp, (int)ENUM_ARITH.INT)) return;

            //メインクリアに登録
            m_main.m_meas.lh_sel_p[index] = i_temp;
            // After the id is stored, detail data for it is loaded only if its m_data_info entry
            // is still null. Then the grid and report are refreshed with value 1 and mask 1 <<
            // index.
            m_main.Visibility_List();

            //表示データのチェック
            if (m_main.m_data_info[index][i_temp] == null) m_main.Sel_Info_Data_Load_Pro(true);

            //グリッドレポートへ表示
            m_main.Change_Grid_Report_All(1, 1 << index, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }

        //初期化
        private void Init_Pre() {
            // The order matters: the collections are created and the combo boxes registered before
            // Init_DataContext binds one to the other. Otherwise that loop would read null
            // entries.
            Create_Context();
            Init_Controls();
            Init_DataContext();
        }

        //データコンテキストの設定
        private void Init_DataContext() {
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++) m_combo[i].DataContext = m_data[i];
        }

        //言語の変更
        private void Init_Language() {
            m_main.Text_Change_Language(m_textblock, TARGET);
        }

        //登録データの生成
        private void Create_Context() {
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++) m_data[i] = new ObservableCollection<COMBO_DATA>();
        }

        //コントロールの初期化
        private void Init_Controls() {
            m_combo[(int)ENUM_COMBO.SEL] = ComboBox_Sel;
            m_textblock[(int)ENUM_TEXTBLOCK.RES_PROG_SEL] = TextBlock_P;
        }
        #endregion
    }
}
