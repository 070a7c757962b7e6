/*
 * Opens the LHReportSelect dialog from a button so the user can choose which measurement results
 * go into the report. Set_Select converts the current measurement's view rows into RESULT_GRID
 * rows and passes them to the dialog together with the language, window, position, scroll and grid
 * settings. After OK, it copies the window, position, scroll and any changed grid settings back
 * into the main window's config. The p_report flags edited in the dialog are compared with the
 * view rows and written into them, and the report is redrawn only when something changed.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace LH_WelviNor_Main
{
	// 検査条件選択ダイアログ呼び出し設定 //
	public partial class LHReportControlTreeSelect : System.Windows.Controls.UserControl
	{
		// テキストブロック切り替えリスト //
		private int[] TARGET_T = new int[] { (int)LANGUAGE_DATA_APP.LANG_REP_SEL };

		// ボタン切り替えリスト //
		private int[] TARGET_B = new int[] { (int)LANGUAGE_DATA_APP.LANG_REP_SEL };

		// コントロール //
		private System.Windows.Controls.TextBlock[] m_textblock = new System.Windows.Controls.TextBlock[(int)ENUM_TEXTBLOCK.TOTAL];
		private System.Windows.Controls.Button[] m_button = new System.Windows.Controls.Button[(int)ENUM_BUTTON.TOTAL];

		// MainWindow //
		private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

		// 初期化 //
		public LHReportControlTreeSelect()
		{
			InitializeComponent();

			// 初期化前 //
			Init_Pre();
		}

		// ボタンイベント //
		private void Button_Click_Select(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Set_Select();
		}

		// 言語設定 //
		public void Init_Update()
		{
			// 言語変更 //
			Init_Language();
		}

		// 言語設定 //
		public void Change_Language()
		{
			// 言語変更 //
			Init_Language();
		}

		// 選択 //
		private void Set_Select()
		{
			// メッシュ作成 //
			ObservableCollection<RESULT_GRID> grid = new ObservableCollection<RESULT_GRID>();

			// ビューレポート参照 //
			int filter = m_main.m_rep_meas.other.filter;

			// グリッドに反映 //
			LHReportSelect report_select = new LHReportSelect();
			// The dialog opens at the main window's top-left corner.
			report_select.Left = m_main.Left;
			report_select.Top = m_main.Top;

			// ビュー→リザルトグリッドに変換 //
			m_main.Trans_ViewToGrid(m_main.m_data_base_view[m_main.Get_Meas_Index()], grid);

			// ダイアログ用初期化 //
			report_select.m_dt = m_main.m_dt;
			// These fields must be set before ShowDialog, because the dialog reads them in its
			// Loaded handler.
			report_select.m_lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
			report_select.m_window = m_main.m_config_app.app.window.select;
			report_select.m_pos = m_main.Load_Grid_S_Select();
			report_select.m_scroll = m_main.Load_Grid_S_Scroll();
			report_select.m_grid_info = m_main.m_config_app.res.grid;
			// Set_Data keeps a reference to grid, so the dialog edits the same rows that
			// Check_Select and Change_Select read afterwards.
			report_select.Set_Data(grid, filter);

			// ダイアログ //
			report_select.ShowDialog();

			// 更新でなければ抜ける //
			if (!report_select.m_ok) return;

			// ウィンドウ情報取得 //
			m_main.m_config_app.app.window.select = report_select.m_window;

			// 設定を保存 //
			m_main.Save_Grid_S_Select(report_select.m_pos);
			m_main.Save_Grid_S_Scroll(report_select.m_scroll);

			// 設定を更新 //
			bool grid_ans;
			// Setting_Update also saves the dialog's grid layout into its m_grid_info, which is
			// copied into config only when the comparison found a change.
			if (grid_ans = report_select.Setting_Update()) m_main.m_config_app.res.grid = report_select.m_grid_info;

			// 変更チェック //
			bool ans;
			if (ans = Check_Select(grid)) Change_Select(grid);

			// グリッド設定を更新 //
			if (grid_ans) m_main.Setting_Load();

			// 更新があれば画面を表示しなおす //
			if (grid_ans | ans) m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_REPORT);
		}

		// 変更チェック //
		private bool Check_Select(ObservableCollection<RESULT_GRID> grid)
		{
			int index = 0;
			int inspect_index = m_main.Get_Meas_Index();

			// 変更を検出 //
			for (int i = 0; i < grid.Count; i++)
			{
				// グリッド0 //
				if (grid[i].v_grid_0)
				{
					// index moves forward once for each visible cell, walking the view rows in
					// that order; for example, a first row with cells 0 and 2 visible is compared
					// against view rows 0 and 1.
					if (m_main.m_data_base_view[inspect_index][index++].p_report != grid[i].p_report_0) return (true);
				}

				// グリッド1 //
				if (grid[i].v_grid_1)
				{
					if (m_main.m_data_base_view[inspect_index][index++].p_report != grid[i].p_report_1) return (true);
				}

				// グリッド2 //
				if (grid[i].v_grid_2)
				{
					if (m_main.m_data_base_view[inspect_index][index++].p_report != grid[i].p_report_2) return (true);
				}
			}

			// 変更が無かった //
			return(false);
		}

		// 変更 //
		private void Change_Select(ObservableCollection<RESULT_GRID> grid)
		{
			int index = 0;
			int inspect_index = m_main.Get_Meas_Index();

			// 表示変更後値を更新 //
			for (int i = 0; i < grid.Count; i++)
			{
				// 全桁 //
				if (grid[i].v_grid_0)
				{
					// Makes the same walk as Check_Select, writing each visible cell's p_report
					// flag back into its view row.
					m_main.m_data_base_view[inspect_index][index++].p_report = grid[i].p_report_0;
				}

				if (grid[i].v_grid_1)
				{
					m_main.m_data_base_view[inspect_index][index++].p_report = grid[i].p_report_1;
				}

				if (grid[i].v_grid_2)
				{
					m_main.m_data_base_view[inspect_index][index++].p_report = grid[i].p_report_2;
				}
			}
		}

		// 初期化前 //
		private void Init_Pre()
		{
			// コントロールの初期化 //
			Init_Controls();
		}

		// 言語設定 //
		private void Init_Language()
		{
			// 共用コントロール //
			m_main.Text_Change_Language(m_textblock, TARGET_T);
			// Captions come from the row indices in TARGET_T and TARGET_B.
			m_main.Button_Change_Language(m_button, TARGET_B);
		}

		// コントロールの初期化 //
		private void Init_Controls()
		{
			// テキスト初期化 //
			m_textblock[(int)ENUM_TEXTBLOCK.REP_SEL] = TextBlock_Sel;

			// ボタン初期化 //
			m_button[(int)ENUM_BUTTON.REP_SEL] = Button_Sel;
		}
	}
}
