/*
 * Shows one slide toggle whose state is kept as bit 0 of the main window's m_rep_meas.listt.slide
 * and is copied into m_report_control.sld_list_app. Toggling it rewrites that bit, passes the new
 * state to the report controller, refilters the report and redraws the grid and the report.
 * Init_Slide pushes the stored bit back into both the toggle and the controller.
 */
using System;
using System.Windows;

namespace LH_WelviNor_Main
{
	// 全体レポート用コントロールパネル内のレポート表示切替リスト設定 //
	public partial class LHReportControlTreeList : System.Windows.Controls.UserControl
	{
		// レポートコントロール定義 //
		public REPORT_CONTROL m_report_control;

		// 切り替えリスト //
		private int[] TARGET = new int[] { (int)LANGUAGE_DATA_APP.LANG_REP_SAME_APP };

		// コントロール //
		private C_TextBlockSlide[] m_slide = new C_TextBlockSlide[(int)ENUM_SLIDE.TOTAL];

		// MainWindow //
		private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

		// 初期化 //
		public LHReportControlTreeList()
		{
			// Must run before Init_Pre, because Init_Controls stores the named TextBlockSlide_App.
			InitializeComponent();

			// 初期化前 //
			Init_Pre();
		}

		// スライドイベント //
		private void TextBlockSlide_Click_App(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Slide_Condition((int)ENUM_SLIDE.APP);
		}

		// 上書き //
		public void Init_Update()
		{
			// 言語変更 //
			Init_Language();

			// スライダー描画 //
			Init_Slide();
		}

		// 言語変更イベント //
		public void Change_Language()
		{
			// 言語変更 //
			Init_Language();
		}

		// 言語変更イベント //
		public void Change_Pos()
		{
			// スライダー描画 //
			Init_Slide();
		}

		// スライド条件 //
		private void Slide_Condition(int index)
		{
			// ビットを切り替え //
			int mask = 1 << index;
			// APP is index 0, so mask is 1, and the bit follows the toggle's on state.
			if (m_slide[index].onoff) m_main.m_rep_meas.listt.slide |= mask; else m_main.m_rep_meas.listt.slide &= ~mask;

			// 選択ユーザー切り替え //
			Slide_Control_User(Convert.ToBoolean(m_main.m_rep_meas.listt.slide & mask));

			// レポート表示を更新 //
			m_main.Report_Filter();

			// 出力更新 //
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}

		// スライド初期化 //
		private void Init_Slide()
		{
			// 参照 //
			int slide = m_main.m_rep_meas.listt.slide;

			// 初期化 //
			for (int i = 0; i < (int)ENUM_SLIDE.TOTAL; i++)
			{
				// ボタンを変更 //
				bool onoff = Convert.ToBoolean(slide & (1 << i));
				// Init_Slide also writes sld_list_app, so m_report_control must be assigned before
				// Init_Update or Change_Pos is called.
				m_slide[i].onoff = onoff;

				// 選択ユーザー切り替え //
				Slide_Control_User(onoff);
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
			// テキストボックス設定 //
			m_main.Slide_Change_Language(m_slide, TARGET, (int)DATABASE.APP);
		}

		// コントロールの初期化 //
		private void Init_Controls()
		{
			// スライダー初期化 //
			m_slide[(int)ENUM_SLIDE.APP] = TextBlockSlide_App;
		}

		// 選択ユーザー切り替え //
		private void Slide_Control_User(bool ans)
		{
			// レポートコントローラに伝達 //
			m_report_control.sld_list_app = ans;
		}
	}
}
