/*
 * A WPF control for report settings and navigation. It shows a zoom combo, a printer combo, a page
 * number box, and return, print and PDF buttons. Nearly every action is passed on to the main
 * window: zoom, printer and PDF path are read from and written back to `m_main.m_rep_meas`, and
 * page moves call its `Report_` methods. The constructor builds the control arrays and
 * collections. The combo contents stay empty until `Init_Update` or `Change_Language` has filled
 * them and reselected the stored values. A page number typed or pasted into the page box is parsed
 * and sent to the main window; a paste is read one timer tick later.
 */
namespace LH_WelviNor_Main
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using C1.WPF.FlexReport;
    using C1.WPF.FlexViewer;

    /// <summary>
    /// LHReportControl クラス
    /// </summary>
    public partial class LHReportControl : UserControl
    {
        // 定数
        private enum ENUM_TEXTBLOCK_A
        {
            // 基本
            REP_SET,           // レポートセットアップ
            /// <summary>
            /// TOTAL is not a control slot but the count that sizes the matching array, so any new
            /// entry must go before it; the same holds for the other enums here.
            /// </summary>
            TOTAL,             // 総合数
        };

        // 定数
        private enum ENUM_BUTTON
        {
            // 基本
            RETURN,            // 戻る
            PRINT,             // 印刷
            REP_PDF,           // PDF出力
            TOTAL,             // 総合数
        };

        // 定数
        private enum ENUM_COMBO
        {
            PAGE,              // ページ
            PRINTER,           // プリンター
            TOTAL,             // 総合数
        };

        // 定数
        private enum ENUM_TEXTBLOCK_B
        {
            // 基本
            PAGE,              // ページ
            TOTAL,             // 総合数
        };

        // 定数
        private enum ENUM_TEXTBOX
        {
            // 基本
            PAGE,              // ページ
            TOTAL,             // 総合数
        };

        // 定数
        private int[] COMBO_CONT_A =
        {
            (int)LANGUAGE_DATA_APP.LANG_PAGEWIDTH, (int)LANGUAGE_DATA_APP.LANG_WHOLEPAGE
        };

        /// <summary>
        /// These ten fixed texts follow the two language-dependent entries in the zoom combo, so
        /// the zoom list has 2 + 10 = 12 texts.
        /// </summary>
        private string[] COMBO_CONT_B =
        {
             "25%", "50%", "75%", "100%",
             "125%", "150%", "200%",
             "400%", "800%", "---%"
        };

        // 変数
        private int[][] COMBO_CONT_STR_2 = new int[2][];
        /// <summary>
        /// Both arrays are indexed by ENUM_COMBO and are handed in pairs to Combo.Add_Str, so id k
        /// in COMBO_CONT_STR_2[i] goes with text k in COMBO_CONT_STR_3[i].
        /// </summary>
        private string[][] COMBO_CONT_STR_3 = new string[2][];

        private int[] TARGET_A =
        {
             (int)LANGUAGE_DATA_APP.LANG_REP_SET
        };

        private int[] TARGET_B =
        {
            (int)LANGUAGE_DATA_APP.LANG_RETURN, (int)LANGUAGE_DATA_APP.LANG_PRINT, (int)LANGUAGE_DATA_APP.LANG_REP_PDF
        };

        private int[] TARGET_O =
        {
             (int)LANGUAGE_DATA_APP.LANG_RES_READ_LH, (int)LANGUAGE_DATA_APP.LANG_RES_READ_FILE, (int)LANGUAGE_DATA_APP.LANG_REPORT
        };

        /// <summary>
        /// Passed together with TARGET_O to TopText_Change_Language, so both arrays hold three
        /// entries that match by position.
        /// </summary>
        private int[] HEAD =
        {
             (int)LANGUAGE_DATA_APP.LANG_RES_READ,
             (int)LANGUAGE_DATA_APP.LANG_RES_READ,
            -1
        };

        // 変数
        private ObservableCollection<COMBO_DATA>[] m_data =
            new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO.TOTAL];

        /// <summary>
        /// Shares the ENUM_COMBO index with m_data; Init_DataContext binds each combo to the
        /// collection in the same slot.
        /// </summary>
        private ComboBox[] m_combo =
            new ComboBox[(int)ENUM_COMBO.TOTAL];

        private TextBlock[] m_textblock_a =
            new TextBlock[(int)ENUM_TEXTBLOCK_A.TOTAL];

        private TextBlock[] m_textblock_b =
            new TextBlock[(int)ENUM_TEXTBLOCK_B.TOTAL];

        private TextBox[] m_textbox =
            new TextBox[(int)ENUM_TEXTBOX.TOTAL];

        private U_ButtonBoxT[] m_button =
            new U_ButtonBoxT[(int)ENUM_BUTTON.TOTAL];

        private TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
        /// <summary>
        /// Used as a one-shot delay: TextBox_Paste starts it and Timer_Event stops it on the first
        /// tick.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer m_timer = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// The cast runs when the control is created, so the application's main window must be a
        /// MainWindow by then.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHReportControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Init_Controls reads the named XAML elements
            // that it creates.
            Init_Pre();
        }

        private void MyTimerMethod(object sender, EventArgs e)
        {
            // タイマーが約 0.1 秒ごとに発生するイベント
            Timer_Event();
        }

        // 印刷ボタン
        private void Button_Click_Print(object sender, RoutedEventArgs e)
        {
            Set_Print();
        }

        // PDFボタン
        private void Button_Click_Pdf(object sender, RoutedEventArgs e)
        {
            Set_Pdf();
        }

        // 先頭ボタン
        private void Button_Click_First(object sender, RoutedEventArgs e)
        {
            Set_First();
        }

        // 前ボタン
        private void Button_Click_Previous(object sender, RoutedEventArgs e)
        {
            Set_Previous();
        }

        // 次ボタン
        private void Button_Click_Next(object sender, RoutedEventArgs e)
        {
            Set_Next();
        }

        // 最終ボタン
        private void Button_Click_Last(object sender, RoutedEventArgs e)
        {
            Set_Last();
        }

        // 入力ボックスの変化
        private void Changed_Combo_Page(object sender, RoutedEventArgs e)
        {
            Combo_Page();
        }

        // 入力ボックスの変化
        private void Changed_Combo_Printer(object sender, RoutedEventArgs e)
        {
            Combo_Printer();
        }

        // 入力ボックスの変化
        private void KeyUp_Page(object sender, RoutedEventArgs e)
        {
            // Every key release re-reads the whole box, so each typed digit can move the report to
            // a new page.
            Report_Text();
        }

        // プレビュー
        private void KeyPre_Page(object sender, TextCompositionEventArgs e)
        {
            TextBox_PreviewNum((int)ENUM_TEXTBOX.PAGE, e);
        }

        // 戻るボタン
        private void Button_Click_Return(object sender, RoutedEventArgs e)
        {
            Return();
        }

        // ペースト
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            TextBox_Paste((int)ENUM_TEXTBOX.PAGE, e);
        }

        // レポートアップデート
        public void Init_Update()
        {
            // Texts are loaded before positions are set, because the Pos_ calls look up the stored
            // zoom and printer among the entries Add_Str has just put into m_data.
            Init_Language();         // 言語切替
            Init_Combo_Add_Lang();         // コンボのコンテンツ設定
            Init_Combo_Pos_Lang();         // 位置設定
            Init_Combo_Pos();              // 拡大率位置設定
        }

        // 言語更新
        public void Change_Language()
        {
            Init_Language();         // 言語切替
            Init_Combo_Add_Lang();         // コンボのコンテンツ設定
            Init_Combo_Pos_Lang();         // 位置設定
            // The printer list was refilled too, so its stored selection is shown again.
            Init_Combo_Pos();
        }

        // ポジション更新
        public void Change_Pos()
        {
            // Reselects the stored zoom and printer without refilling the lists.
            Init_Combo_Pos_Lang();
            Init_Combo_Pos();
        }

        // ページ
        public void Set_Report_Page(int page)
        {
            // Shows the total after the current page box, e.g. a page of 12 gives "/ 12".
            m_textblock_b[(int)ENUM_TEXTBLOCK_B.PAGE].Text = "/ " + page;
        }

        // 表示ページ
        public void Set_Report_Current(int page)
        {
            m_textbox[(int)ENUM_TEXTBOX.PAGE].Text = page.ToString();
        }

        // 拡大率
        public void Set_Report_Ratio()
        {
            // Only the zoom combo is reselected from the stored zoom value; the printer combo is
            // left alone.
            Init_Combo_Pos_Lang();
        }

        /// <summary>
        /// レポート印刷
        /// </summary>
        private void Set_Print()
        {
            m_main.Report_Print();
        }

        /// <summary>
        /// レポートPDF出力
        /// </summary>
        private void Set_Pdf()
        {
            // The configured app language picks the column of the language table from which every
            // text below is read.
            string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            string pdf = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_FILE][lang].ToString();
            string all = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_FILE_ALL][lang].ToString();
            // Builds a two-entry save filter: PDF files first, then all files, each with a
            // localized label.
            string filter_pdf = "PDF " + pdf + " |*.pdf|" + all + " |*.*";

            CSTRING path = new CSTRING();
            path.str = m_main.m_rep_meas.file.pdf;

            // The stored path seeds the dialog. When Save_FileDialog returns true, nothing is
            // stored and no PDF is written.
            if (m_main.Save_FileDialog(path, filter_pdf))
                return;

            // The chosen path is kept before export, so the next dialog opens with it.
            m_main.m_rep_meas.file.pdf = path.str;
            m_main.Report_Pdf(m_main.m_rep_meas.file.pdf);
        }

        /// <summary>
        /// 先頭ページ
        /// </summary>
        private void Set_First()
        {
            m_main.Report_First();
        }

        /// <summary>
        /// 前ページ
        /// </summary>
        private void Set_Previous()
        {
            m_main.Report_Previous();
        }

        /// <summary>
        /// 次ページ
        /// </summary>
        private void Set_Next()
        {
            m_main.Report_Next();
        }

        /// <summary>
        /// 最終ページ
        /// </summary>
        private void Set_Last()
        {
            m_main.Report_Last();
        }

        /// <summary>
        /// コンボボックスの設定
        /// ページ
        /// </summary>
        private void Combo_Page()
        {
            // Set_Id writes the selected id straight into the zoom field through a pointer; fixed
            // pins the object holding that field, so the address stays valid for the call.
            Combo combo = new Combo();

            unsafe
            {
                // アドレスアクセスを行うブロック内で固定化
                fixed (int* p = &m_main.m_rep_meas.other.zoom)
                {
                    // 固定化したポインタpを渡す
                    if (combo.Set_Id(
                        m_data[(int)ENUM_COMBO.PAGE],
                        m_combo[(int)ENUM_COMBO.PAGE],
                        p,
                        sizeof(int)))
                        return;
                }
                // Reached only when Set_Id returned false, so the report zoom is reapplied only
                // after a new value has been written.
                m_main.VHReport.LHReport.LHReportView.Report_Zoom_All();
            }
        }

        /// <summary>
        /// コンボボックスの設定
        /// プリンター
        /// </summary>
        private void Combo_Printer()
        {
            Combo combo = new Combo();
            // Refilling the list clears the selection first; that keeps the stored printer.
            if (m_combo[(int)ENUM_COMBO.PRINTER].SelectedIndex < 0)
                return;
            // The printer setting is the return value of Set_List for the current selection.
            m_main.m_rep_meas.other.printer =
                combo.Set_List(m_data[(int)ENUM_COMBO.PRINTER], m_combo[(int)ENUM_COMBO.PRINTER]);
        }

        // 戻る
        private void Return()
        {
            m_main.Visibility_Rep((int)ENUM_APP.MODE_REP.RES);
        }

        // 読込み
        private void Report_Text()
        {
            // Text that does not parse as an int, including an empty box, clears the box, and the
            // report page is left as it is.
            if (!int.TryParse(m_textbox[(int)ENUM_TEXTBOX.PAGE].Text, out int page))
            {
                m_textbox[(int)ENUM_TEXTBOX.PAGE].Text = "";
                return;
            }

            m_main.Report_Text(page);
        }

        /// <summary>
        /// コンボボックスの設定
        /// 追加
        /// </summary>
        private void Init_Combo_Add_Lang()
        {
            Combo combo = new Combo();

            // 表示
            Combo_Add_View();

            // プリント
            Combo_Add_Print();

            // This needs both combo slots filled by the two calls above.
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
            {
                // Fills each combo's collection from its paired id and text arrays, in ENUM_COMBO
                // order.
                combo.Add_Str(
                    m_data[i],                   // データ 
                    COMBO_CONT_STR_2[i],               // 行 
                    COMBO_CONT_STR_3[i]                // 文字		
                    );
            }
        }

        /// <summary>
        /// コンボボックスの設定
        /// 位置
        /// </summary>
        private void Init_Combo_Pos_Lang()
        {
            Combo combo = new Combo();
            // Selects the entry whose id equals the stored zoom value.
            combo.Pos_Id(
                m_data[(int)ENUM_COMBO.PAGE],
                m_combo[(int)ENUM_COMBO.PAGE],
                m_main.m_rep_meas.other.zoom
            );
        }

        /// <summary>
        /// コンボボックスの設定
        /// プリンター
        /// </summary>
        private void Init_Combo_Pos()
        {
            Combo combo = new Combo();
            // Selects the entry matching the stored printer value.
            combo.Pos_List(
                m_data[(int)ENUM_COMBO.PRINTER],
                m_combo[(int)ENUM_COMBO.PRINTER],
                m_main.m_rep_meas.other.printer);
        }

        // 初期化
        private void Init_Pre()
        {
            // Order matters: the collections and control arrays must exist before Init_DataContext
            // binds one to the other.
            Create_Context();    // コンテキストの作成
            Init_Controls();     // 初期化（コントロール）
            Init_Constant();     // 初期化（定数）
            Init_DataContext();  // データコンテキストの設定
            Set_Paste_Event();   // ペーストイベント設定
            SetupTimer();        // タイマー設定
        }

        // データコンテキストの設定
        private void Init_DataContext()
        {
            // Each combo binds to the collection in its own slot, so items added later by Add_Str
            // appear without rebinding.
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                m_combo[i].DataContext = m_data[i];
        }

        private void Init_Language()
        {
            // Button, label and header texts are all taken from the language table through TARGET_
            // index lists.
            m_main.Text_Change_Language(m_textblock_a, TARGET_A);
            m_main.Button_Change_Language(m_button, TARGET_B);
            m_main.TopText_Change_Language(TopBoxB_Top, HEAD, TARGET_O);
        }

        /// <summary>
        /// コンボボックスの設定
        /// 表示
        /// </summary>
        private void Combo_Add_View()
        {
            int index = 0;
            DataTable dt = m_main.m_dt[(int)DATABASE.APP];
            string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];

            // The size 12 is COMBO_CONT_A.Length (2) plus COMBO_CONT_B.Length (10); if either list
            // grows, the index runs past the end.
            COMBO_CONT_STR_3[(int)ENUM_COMBO.PAGE] = new string[12];

            // 設定1
            for (int i = 0; i < COMBO_CONT_A.Length; i++)
                COMBO_CONT_STR_3[(int)ENUM_COMBO.PAGE][index++] = dt.Rows[COMBO_CONT_A[i]][lang].ToString();

            // 設定2
            for (int i = 0; i < COMBO_CONT_B.Length; i++)
                COMBO_CONT_STR_3[(int)ENUM_COMBO.PAGE][index++] = COMBO_CONT_B[i];
        }

        /// <summary>
        /// コンボボックスの設定
        /// プリント
        /// </summary>
        private void Combo_Add_Print()
        {
            string[] tmp = m_main.Get_Printer_Name();
            // One slot more than the printer count leaves an empty text at the end; e.g. two
            // printers give ids 0, 1, 2 and texts name0, name1, "".
            int max = tmp.Length + 1;
            COMBO_CONT_STR_2[(int)ENUM_COMBO.PRINTER] = new int[max];
            COMBO_CONT_STR_3[(int)ENUM_COMBO.PRINTER] = new string[max];

            // 設定2
            for (int i = 0; i < max; i++)
            {
                COMBO_CONT_STR_2[(int)ENUM_COMBO.PRINTER][i] = i;
                COMBO_CONT_STR_3[(int)ENUM_COMBO.PRINTER][i] = i < tmp.Length ? tmp[i] : "";
            }
        }

        // プレビュー・数値
        private void TextBox_PreviewNum(int index, TextCompositionEventArgs e)
        {
            // Setting Handled to true makes WPF discard the typed text, so whatever Check_Num
            // returns decides whether the character reaches the box.
            e.Handled = m_preview.Check_Num(m_textbox[index], null, e.Text, 0, 0);
        }

        // ペースト
        private void TextBox_Paste(int index, DataObjectPastingEventArgs e)
        {
            bool code = m_preview.Check_Code(m_textbox[index], null, e, 0, 0);
            if (code == false)
            {
                // The pasting event fires before the pasted text is inserted, so the box is read
                // on the next timer tick rather than here.
                m_timer.Start();
            }
        }

        // コンテキストの作成
        private void Create_Context()
        {
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
                m_data[i] = new ObservableCollection<COMBO_DATA>();
        }

        // ペーストイベント設定
        private void Set_Paste_Event()
        {
            DataObject.AddPastingHandler(TextBox_Page, OnPaste);
        }

        // タイマー設定
        private void SetupTimer()
        {
            m_timer.Tick += new EventHandler(MyTimerMethod);
            // The 0.1 s interval only sets how long after a paste the box is read.
            m_timer.Interval = TimeSpan.FromSeconds(0.1);
        }

        // タイマーが約 0.1 秒ごとに発生するイベント
        private void Timer_Event()
        {
            // Stopping first makes each paste cause a single read.
            m_timer.Stop();
            Report_Text();
        }

        // コントロールの初期化
        private void Init_Controls()
        {
            // Maps each enum slot to its XAML element; a slot left unset stays null, and the loops
            // over these arrays would then fail.
            m_combo[(int)ENUM_COMBO.PAGE] = this.ComboBox_Page;
            m_combo[(int)ENUM_COMBO.PRINTER] = this.ComboBox_Printer;
            m_textblock_a[(int)ENUM_TEXTBLOCK_A.REP_SET] = this.TextBlock_Report;
            m_textblock_b[(int)ENUM_TEXTBLOCK_B.PAGE] = this.TextBlock_Page;
            m_textbox[(int)ENUM_TEXTBOX.PAGE] = this.TextBox_Page;
            m_button[(int)ENUM_BUTTON.RETURN] = this.Button_Return;
            m_button[(int)ENUM_BUTTON.PRINT] = this.Button_Print;
            m_button[(int)ENUM_BUTTON.REP_PDF] = this.Button_Pdf;
        }

        // 初期化（定数）
        private void Init_Constant()
        {
            // コンボボックスのコンテンツ
            int[][] tmp_1 = { m_main.INT_PAPER_VIEW, null };
            // All text slots start as null; Combo_Add_View and Combo_Add_Print fill them later.
            string[][] tmp_2 = new string[(int)ENUM_COMBO.TOTAL][];

            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++)
            {
                // The zoom ids come from the main window's INT_PAPER_VIEW, while the printer ids
                // stay null until Combo_Add_Print builds them.
                COMBO_CONT_STR_2[i] = tmp_1[i];
                COMBO_CONT_STR_3[i] = tmp_2[i];
            }
        }
    }
}
