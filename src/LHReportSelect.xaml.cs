/*
 * Modal dialog for choosing report rows and adjusting grid columns. The caller fills the public
 * fields and calls Set_Data before ShowDialog. On Loaded, Init_After sets the captions, restores
 * the window size, builds the visible columns from the filter bits, syncs the select-all box,
 * processes pending events, then restores position, scroll and saved grid settings. OK sets m_ok
 * before closing, and Closed saves the window bounds into m_window, so the caller can read m_ok,
 * m_window, m_pos, m_scroll and, through Setting_Update, m_grid_info.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
	// 検査条件選択 //
	public partial class LHReportSelect : Window
	{
		// データテーブル //
		public System.Data.DataTable[] m_dt;

		// ウィンドウモード //
		public bool m_ok = false;

		// 表示言語 //
		public string m_lang = "";

		// 初期ウィンドウデータ //
		public STRUCT_APP.CONFIG_APP_APP_WINDOW_CORE m_window = new STRUCT_APP.CONFIG_APP_APP_WINDOW_CORE();

		// 品名のリストのポジション //
		public int m_pos = 0;

		// 初期スクロール位置 //
		public Point m_scroll = new Point();

		// グリッド設定データ //
		public STRUCT_APP.CONFIG_APP_APP_GRID m_grid_info = new STRUCT_APP.CONFIG_APP_APP_GRID();

		// ボタンコントロール //
		private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

		// グリッドコントロール //
		private DataGridTemplateColumn[] m_grid_p = new DataGridTemplateColumn[(int)ENUM_GRID_P.TOTAL];
		private DataGridTextColumn[] m_grid_t = new DataGridTextColumn[(int)ENUM_GRID_T.TOTAL];

		// グリッド設定ダイアログ用設定 //
		private GRID_DLG m_config = new GRID_DLG();

		// 初期化 //
		public LHReportSelect()
		{
			// Must run before Init_Pre, because Init_Controls reads the columns of LHGridSub.
			InitializeComponent();

			// 初期化前 //
			Init_Pre();

			// ロードイベント //
			Loaded += (s, e) => Init_After();

			// クロースイベント //
			Closing += (s, e) => Close(e);

			// クロースイベント //
			Closed += (s, e) => Finish();
		}

		// 最小/最大描画イベント //
		protected override void OnSourceInitialized(System.EventArgs e)
		{
			Window_Style window_style = new Window_Style();
			// The base handler runs first, so the window source exists when Window_Style is
			// applied.
			base.OnSourceInitialized(e);
			window_style.SourceInitialized(this, SYSTEM.WS_MINIMIZEBOX);
		}

		// Decideボタン //
		private void Button_Click_Ok(object sender, RoutedEventArgs e)
		{
			// 変更を適用 //
			m_ok = true;

			// 閉じる //
			Close();
		}

		// Cancelボタン //
		private void Button_Click_Cancel(object sender, RoutedEventArgs e)
		{
			// 閉じる //
			Close();
		}

		// チェックボックスイベント //
		private void CheckBox_Click_All(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Check_Condition();
		}

		// グリッドイベント //
		private void Grid_Click(object sender, RoutedEventArgs e)
		{
			// 全チェック処理 //
			Init_Check_All();
		}

		// グリッドポジションイベント //
		private void Grid_Change(object sender, RoutedEventArgs e)
		{
			// 設定ポジション更新 //
			m_pos = LHGridSub.Get_Grid_Pos();
		}

		// リストスクロールイベント //
		private void Grid_Scroll(object sender, RoutedEventArgs e)
		{
			// スクロールポジションを設定 //
			m_scroll = LHGridSub.Get_Scroll_Pos();
		}

		// クローズ //
		private void Close(CancelEventArgs e)
		{
			// キャンセル設定 //
			e.Cancel = !this.IsEnabled;
		}

		// ウィンドウ終了処理 //
		private void Finish()
		{
			// ウィンドウ設定適応 //
			Init_Window(true);
		}

		// 初期メッシュデータ設定 //
		public void Set_Data(ObservableCollection<RESULT_GRID> grid, int col)
		{
			// Stores the caller's collection by reference, so check edits reach the caller's rows
			// directly.
			m_config.grid = grid;
			// col is the filter bit set that Init_Grid maps through ID.
			m_config.col = col;
		}

		// 設定更新 //
		public bool Setting_Update()
		{
			// 比較結果 //
			bool ans = Setting_Check();

			// メモリ保存 //
			Setting_Save();

			// 終了 //
			return(ans);
		}

		// 条件処理 //
		private void Check_Condition()
		{
			// 全選択/非選択 //
			All_Select();

			// チェック表示更新 //
			Init_Check_Data();
		}

		// 全選択/非選択 //
		private void All_Select()
		{
			// 選択 //
			bool ans = CheckBox_All.onoff;

			// 全変更 //
			for (int i = 0; i < m_config.grid.Count; i++)
			{
				// 閲覧有効ならば更新 //
				if (m_config.grid[i].v_grid_0) m_config.grid[i].p_report_0 = ans;
				// Only visible cells are changed, so hidden report flags keep their values.
				if (m_config.grid[i].v_grid_1) m_config.grid[i].p_report_1 = ans;
				if (m_config.grid[i].v_grid_2) m_config.grid[i].p_report_2 = ans;
			}
		}

		// チェック初期化 //
		private void Init_Check()
		{
			// チェック表示初期化 //
			Init_Check_Data();

			// 全チェック初期化 //
			Init_Check_All();
		}

		// チェック表示初期化 //
		private void Init_Check_Data()
		{
			// リスト表示初期化 //
			LHGridSub.Refresh();
		}

		// 全チェック初期化 //
		private void Init_Check_All()
		{
			// チェックが外れていないか確認 //
			int i;
			// Stops at the first visible cell whose flag is off; reaching the end means every
			// visible cell is checked, and an empty grid also checks the box.
			for (i = 0; i < m_config.grid.Count; i++)
			{
				// 閲覧 0 //
				if (m_config.grid[i].v_grid_0 & !m_config.grid[i].p_report_0) break;
				// 閲覧 1 //
				if (m_config.grid[i].v_grid_1 & !m_config.grid[i].p_report_1) break;
				// 閲覧 2 //
				if (m_config.grid[i].v_grid_2 & !m_config.grid[i].p_report_2) break;
			}

			// チェック設定 //
			CheckBox_All.onoff = (i == m_config.grid.Count);
		}

		// グリッドリスト表示/非表示設定 //
		private void Init_Grid()
		{
			int i;

			// ビットに変換 //
			int set = 0;
			// ID.Length counts both columns, so halving it gives the 15 rows; for example, col
			// with bit 11 set (2048) adds 1 << 11 and 1 << 12 to set.
			for (i = 0; i < ID.Length / 2; i++) set |= (System.Convert.ToBoolean(m_config.col & (1 << ID[i, 1])) ? (1 << ID[i, 0]) : 0);

			// 表示リストを設定 //
			LHGridSub.Set_Grid(m_config.grid, set, true);
		}

		// ウェイト //
		private void Wait()
		{
			// 描画待機 //
			DO_EVENTS do_events = new DO_EVENTS();
			do_events.DoEvents();
			// Enabling the window also allows it to close, since the Closing handler cancels while
			// IsEnabled is false.
			IsEnabled = true;
		}

		// スクロール位置・ポジションを更新 //
		private void Update_Grid()
		{
			// スクロール位置・ポジションを更新 //
			LHGridSub.Set_Grid_Pos(m_pos);
			// Position and scroll are set before Init_Scroll, and the grid and select-all box
			// become visible only after that.
			LHGridSub.Set_Scroll_Pos(m_scroll);
			LHGridSub.Init_Scroll();

			// メッシュ表示 //
			LHGridSub.Visibility = Visibility.Visible;
			CheckBox_All.Visibility = Visibility.Visible;

			// 保存値ロード //
			Setting_Load();
		}

		// 初期化 //
		private void Init_Pre()
		{
			// 初期化 //
			Init_Controls();
		}

		// 初期化 //
		private void Init_After()
		{
			// 言語設定 //
			Init_Language();

			// ウィンドウ設定 //
			Init_Window(false);

			// グリッドを設定 //
			Init_Grid();

			// チェックを更新 //
			Init_Check();

			// ウェイト //
			Wait();

			// ページ更新 //
			Update_Grid();
		}

		// 言語設定 //
		private void Init_Language()
		{
			// 名称設定(ボタン) //
			for (int i = 0; i < (int)ENUM_BUTTON.TOTAL; i++) m_button[i].Content = m_dt[(int)DATABASE.APP].Rows[TARGET_B[i]][m_lang].ToString();

			// 名称設定(グリッド) //
			for (int i = 0; i < (int)ENUM_GRID_P.TOTAL; i++) m_grid_p[i].Header = m_dt[(int)DATABASE.APP].Rows[TARGET_G_P[i]][m_lang].ToString();
			for (int i = 0; i < (int)ENUM_GRID_T.TOTAL; i++) m_grid_t[i].Header = m_dt[(int)DATABASE.APP].Rows[TARGET_G_T[i]][m_lang].ToString();

			// 名称設定(テキストボックス) //
			CheckBox_All.text = m_dt[(int)DATABASE.APP].Rows[TARGET_T[(int)ENUM_TEXTBLOCK.ALL_SELECT]][m_lang].ToString();

			// 名称設定(Window) //
			Title = m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_REPORT][m_lang].ToString() + " " + m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_REPORT_SET][m_lang].ToString();
		}

		// ウィンドウ設定 //
		private void Init_Window(bool mode)
		{
			// 読込 /保存 //
			if (mode)
			{
				// サイズが異常値なら保存しない //
				if (!System.Convert.ToBoolean(Width) && !System.Convert.ToBoolean(Height)) return;

				// サイズ取得 //
				m_window.left = Left;
				// Reached unless both Width and Height convert to zero.
				m_window.top = Top;
				m_window.width = Width;
				m_window.height = Height;
			}
			else
			{
				// サイズセットが0でない場合 //
				if (System.Convert.ToBoolean(m_window.width) || System.Convert.ToBoolean(m_window.height))
				{
					// サイズ設定 //
					Left = m_window.left;
					// When either stored dimension is nonzero, all four bounds are restored;
					// otherwise the window sizes its width to its content.
					Top = m_window.top;
					Width = m_window.width;
					Height = m_window.height;
				}
				else
				{
					// 自動補正 //
					SizeToContent = SizeToContent.Width;
				}
			}
		}

		// グリッド設定保存 //
		private unsafe void Setting_Save()
		{
			// fixed pins m_grid_info, a field of this window, so LHGridSub gets a stable pointer
			// while it writes the layout into it.
			fixed (STRUCT_APP.CONFIG_APP_APP_GRID* grid_info = &m_grid_info)
			{
				LHGridSub.Setting_Save(grid_info);
			}
		}

		// グリッド設定読込 //
		private unsafe void Setting_Load()
		{
			// Uses the same pinning, here reading the stored layout into the grid.
			fixed (STRUCT_APP.CONFIG_APP_APP_GRID* grid_info = &m_grid_info)
			{
				LHGridSub.Setting_Load(grid_info);
			}
		}

		// グリッド設定比較 //
		private unsafe bool Setting_Check()
		{
			// Setting_Update calls this before Setting_Save overwrites m_grid_info, so the
			// comparison sees the old values.
			fixed (STRUCT_APP.CONFIG_APP_APP_GRID* grid_info = &m_grid_info)
			{
				return(LHGridSub.Setting_Check(grid_info));
			}
		}

		// コントロールの初期化 //
		private void Init_Controls()
		{
			// ボタン初期化 //
			m_button[(int)ENUM_BUTTON.OK] = Button_Ok;
			m_button[(int)ENUM_BUTTON.CANCEL] = Button_Cancel;

			// グリッド初期化 [PRINT] //
			m_grid_p[(int)ENUM_GRID_P.RES_COL_PRINT] = LHGridSub.Grid_Print;
			// Columns are stored in ENUM_GRID_P and ENUM_GRID_T order, so Init_Language can pair
			// each one with its TARGET entry.
			m_grid_p[(int)ENUM_GRID_P.RES_COL_TYPE] = LHGridSub.Grid_Type;
			m_grid_p[(int)ENUM_GRID_P.RES_COL_JUDGE] = LHGridSub.Grid_Judge;

			// グリッド初期化 [TEXT] //
			m_grid_t[(int)ENUM_GRID_T.RES_COL_NO] = LHGridSub.Grid_No;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_DATE] = LHGridSub.Grid_Date;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_LABEL] = LHGridSub.Grid_Label;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_ABS] = LHGridSub.Grid_Abs;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_ITEM] = LHGridSub.Grid_Item;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_VALUE] = LHGridSub.Grid_Value;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_UNIT] = LHGridSub.Grid_Unit;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_DESIGN] = LHGridSub.Grid_Design;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_TOL_UP] = LHGridSub.Grid_Tol_Up;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_TOL_DOWN] = LHGridSub.Grid_Tol_Down;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_TOL_DIFF] = LHGridSub.Grid_Diff;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_LIMIT_UP] = LHGridSub.Grid_Limit_Up;
			m_grid_t[(int)ENUM_GRID_T.RES_COL_LIMIT_DOWN] = LHGridSub.Grid_Limit_Down;
		}
	}
}
