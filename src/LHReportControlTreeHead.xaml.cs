/*
 * Edits the report header settings held in the main window's m_rep_meas: four slide toggles stored
 * as bits of head.slide, a logo radio stored in other.image, and text boxes for the image path
 * (file.image) and the footer (other.foot). Each user change is written into that shared
 * structure, and the main window is then asked to redraw the grid and the report through
 * Change_Grid_Report_All. Init_Update, Change_Language and Change_Pos copy the stored values back
 * into the controls. Typed and pasted text is length-checked by TEXTBOX_PREVIEW, and an accepted
 * paste is committed one timer tick later. The constructor fills the control arrays through
 * Init_Pre before any handler can run.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
	// ヘッダー //
	public partial class LHReportControlTreeHead : System.Windows.Controls.UserControl
	{
		// レポートコントロール定義 //
		public REPORT_CONTROL m_report_control;

		// 切り替えリスト //
		private int[,] TARGET_R = new int[,] { { (int)LANGUAGE_DATA_APP.LANG_REP_LOGO, (int)LANGUAGE_DATA_APP.LANG_REP_USER_IMAGE } };
		/// <summary>
		/// Entries follow the ENUM_SLIDE order of m_slide and are passed together with it to
		/// Slide_Change_Language.
		/// </summary>
		private int[] TARGET_S = new int[]
		{
			(int)LANGUAGE_DATA_APP.LANG_REP_HEAD_IMAGE, (int)LANGUAGE_DATA_APP.LANG_REP_NO,
			(int)LANGUAGE_DATA_APP.LANG_REP_PAGE_NO, (int)LANGUAGE_DATA_APP.LANG_REP_FOOT,
		};

		// テキスト処理 //
		private int m_paste = 0;

		// コントロール //
		private TextBox[] m_textbox = new TextBox[(int)ENUM_TEXTBOX.TOTAL];
		/// <summary>
		/// Index i of this array matches bit 1 &lt;&lt; i of head.slide; for example PAGE is 2, so
		/// it uses bit 4.
		/// </summary>
		private C_TextBlockSlide[] m_slide = new C_TextBlockSlide[(int)ENUM_SLIDE.TOTAL];
		/// <summary>
		/// ENUM_RADIO.TOTAL is 1, so this array holds only the LOGO entry.
		/// </summary>
		private C_RadioBoxH[] m_radio = new C_RadioBoxH[(int)ENUM_RADIO.TOTAL];

		// テキストボックス編集処理 //
		private TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
		/// <summary>
		/// Delays the commit of a pasted text; its Tick handler and interval are set in SetupTimer.
		/// </summary>
		private System.Windows.Threading.DispatcherTimer m_timer = new System.Windows.Threading.DispatcherTimer();

		// MainWindow //
		private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

		// 初期化 //
		public LHReportControlTreeHead()
		{
			// Must run before Init_Pre, because Init_Controls reads the named XAML elements into
			// the arrays.
			InitializeComponent();

			// 初期化前 //
			Init_Pre();
		}

		// イベント受信時に呼び出されるメソッド //
		private void MyTimerMethod(object sender, System.EventArgs e)
		{
			// タイマーイベント //
			Timer_Event();
		}

		// クリックイベント //
		private void TextBlockSlide_Click_Head(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Slide_Condition((int)ENUM_SLIDE.TITLE);
		}

		// クリックイベント //
		private void TextBlockSlide_Click_No(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Slide_Condition((int)ENUM_SLIDE.INSP_NO);
		}

		// クリックイベント //
		private void TextBlockSlide_Click_Page(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Slide_Condition((int)ENUM_SLIDE.PAGE);
		}

		// クリックイベント //
		private void TextBlockSlide_Click_Foot(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Slide_Condition((int)ENUM_SLIDE.FOOT);
		}

		// クリックイベント //
		private void RadioBox2_Check_Logo(object sender, RoutedEventArgs e)
		{
			// 条件 //
			Radio_Condition((int)ENUM_RADIO.LOGO);
		}

		// ダブルクリックイベント //
		private void Button_Click_Image(object sender, RoutedEventArgs e)
		{
			// ファイル選択 //
			Set_Image();
		}

		// キーイベント //
		private void KeyUp_Image(object sender, RoutedEventArgs e)
		{
			// 条件処理 //
			Text_Condition((int)ENUM_TEXTBOX.IMAGE);
		}

		// キープレビューイベント //
		private void KeyPre_Image(object sender, TextCompositionEventArgs e)
		{
			// プレビュー処理 //
			TextBox_PreviewString((int)ENUM_TEXTBOX.IMAGE, e, 260);
		}

		// キーイベント //
		private void KeyUp_Foot(object sender, RoutedEventArgs e)
		{
			// 条件処理 //
			Text_Condition((int)ENUM_TEXTBOX.FOOT);
		}

		// キープレビューイベント //
		private void KeyPre_Foot(object sender, TextCompositionEventArgs e)
		{
			// プレビュー処理 //
			TextBox_PreviewString((int)ENUM_TEXTBOX.FOOT, e, 256);
		}

		// ペーストイベント //
		private void OnPasteI(object sender, DataObjectPastingEventArgs e)
		{
			// テキストボックスペースト //
			TextBox_Paste((int)ENUM_TEXTBOX.IMAGE, e, 260);
		}

		// ペーストイベント //
		private void OnPasteF(object sender, DataObjectPastingEventArgs e)
		{
			// テキストボックスペースト //
			TextBox_Paste((int)ENUM_TEXTBOX.FOOT, e, 256);
		}

		// 上書き //
		public void Init_Update()
		{
			// 言語変更 //
			Init_Language();

			// スライダー描画 //
			Init_Slide();

			// ラジオ描画 //
			Init_Radio();

			// テキスト描画 //
			Init_Text();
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

			// ラジオ描画 //
			Init_Radio();

			// テキスト描画 //
			Init_Text();
		}

		// スライド条件 //
		private void Slide_Condition(int index)
		{
			// ビットを切り替え //
			int mask = 1 << index;
			// Sets or clears only this slide's bit to match the toggle's new state; for example,
			// turning PAGE off when slide is 0b1111 gives 0b1011.
			if (m_slide[index].onoff) m_main.m_rep_meas.head.slide |= mask; else m_main.m_rep_meas.head.slide &= ~mask;

			// 出力更新 //
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}

		// ラジオ条件 //
		private void Radio_Condition(int index)
		{
			// ビットを切り替え //
			int check = Convert.ToInt32(m_radio[index].Get_Check());

			// 追加条件 //
			switch (index)
			{
			// A check equal to the stored value returns with no redraw, so clicking the radio that
			// is already chosen does nothing.
			case (int)ENUM_RADIO.LOGO:
				// チェック済みなら更新を打ち切る //
				if (m_main.m_rep_meas.other.image == check) return;

				// イメージを設定 //
				m_main.m_rep_meas.other.image = check;

				// スライダーoff時は更新をエラーを出力したいので抜ける //
				if (!Convert.ToBoolean(m_main.m_rep_meas.head.slide & 1)) return;
				// Reached only when the TITLE bit (1) of head.slide is set, so the logo change is
				// drawn at once; otherwise the value is stored without a redraw.
				break;
			}

			// 出力更新 //
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}

		// テキスト条件 //
		private void Text_Condition(int index)
		{
			// テキスト取得 //
			string str = m_textbox[index].Text;

			// 比較→更新 //
			if (Get_Text(index) == str) return;
			// The value is stored before Check_Update_Text runs, so the text is kept even when the
			// redraw below is skipped.
			Update_Value(index, str);

			// コードの判定 //
			if (Check_Update_Text(index)) return;

			// 出力更新 //
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}

		// イメージ設定処理 //
		private void Set_Image()
		{
			// ダイアログを開くフィルター設定 //
			string lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
			// LANG_FILE_IMAGE and LANG_FILE_ALL hold the filter captions in the current language column.
			string png = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_FILE_IMAGE][lang].ToString();
			string all = m_main.m_dt[(int)DATABASE.APP].Rows[(int)LANGUAGE_DATA_APP.LANG_FILE_ALL][lang].ToString();

			// 設定 //
			string filter = png + " |*.png|" + png + " |*.jpg|" + png + " |*.bmp|" + all + " |*.*";

			// ファイルダイアログを開く //
			CSTRING path = new CSTRING();
			// The current path is passed in path.str, and on a false result the chosen path is
			// read back from the same object.
			path.str = m_main.m_rep_meas.file.image;
			// A true result from Open_FileDialog leaves the stored path unchanged.
			if (m_main.Open_FileDialog(path, filter)) return;

			// 設定 //
			m_main.m_rep_meas.file.image = path.str;

			// テキストボックス表示を更新 //
			m_textbox[(int)ENUM_TEXTBOX.IMAGE].Text = m_main.m_rep_meas.file.image;

			// 出力更新 //
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}

		// スライド初期化 //
		private void Init_Slide()
		{
			// 参照 //
			int slide = m_main.m_rep_meas.head.slide;

			// 初期化 //
			for (int i = 0; i < (int)ENUM_SLIDE.TOTAL; i++) m_slide[i].onoff = Convert.ToBoolean(slide & (1 << i));
		}

		// ラジオ初期化 //
		private void Init_Radio()
		{
			// 初期化 //
			m_radio[(int)ENUM_RADIO.LOGO].Set_Check(Convert.ToBoolean(m_main.m_rep_meas.other.image));
		}

		// テキスト初期化 //
		private void Init_Text()
		{
			// 初期化 //
			for (int i = 0; i < (int)ENUM_TEXTBOX.TOTAL; i++) m_textbox[i].Text = Get_Text(i);
		}

		// テキスト取得 //
		private string Get_Text(int index)
		{
			// 参照 //
			string[] str = { m_main.m_rep_meas.file.image, m_main.m_rep_meas.other.foot };

			// 値を返す //
			return(str[index]);
		}

		// 値更新 //
		private void Update_Value(int index, string str)
		{
			// ケースを分解 //
			switch (index)
			{
			// Uses the same index order as Get_Text: IMAGE maps to file.image and FOOT to
			// other.foot, and any other index changes nothing.
			case (int)ENUM_TEXTBOX.IMAGE:
				m_main.m_rep_meas.file.image = str;
				break;
			case (int)ENUM_TEXTBOX.FOOT:
				m_main.m_rep_meas.other.foot = str;
				break;
			}
		}

		// スライダーの判定→コードの更新 //
		private bool Check_Update_Text(int index)
		{
			// 初期化 //
			bool b0, b1;
			// A true result means no redraw is needed; an index with no case returns false, so the
			// caller redraws.
			bool ret = false;

			// ケースを分解 //
			switch (index)
			{
			// IMAGE needs a redraw only when both the TITLE slide bit and the logo radio are on;
			// for example, slide 1 and image 1 give ret false.
			case (int)ENUM_TEXTBOX.IMAGE:
				b0 = Convert.ToBoolean(m_main.m_rep_meas.head.slide & 1);
				b1 = Convert.ToBoolean(m_main.m_rep_meas.other.image);
				ret = !(b0 & b1);
				break;
			case (int)ENUM_TEXTBOX.FOOT:
				// Mask 8 is the FOOT slide's bit, since ENUM_SLIDE.FOOT is 3 and 1 << 3 = 8.
				b0 = Convert.ToBoolean(m_main.m_rep_meas.head.slide & 8);
				// FOOT needs a redraw only when its own slide bit is on.
				ret = !b0;
				break;
			}

			// 終了 //
			return(ret);
		}

		// 初期化前 //
		private void Init_Pre()
		{
			// コントロールの初期化 //
			Init_Controls();

			// ペーストイベントを設定 //
			Set_Paste_Event();

			// タイマー設定 //
			SetupTimer();
		}

		// 言語設定 //
		private void Init_Language()
		{
			// テキストボックス設定 //
			m_main.Radio_Change_Language(m_radio, TARGET_R);
			// Radio and slide captions come from the APP table, using the row indices in TARGET_R
			// and TARGET_S.
			m_main.Slide_Change_Language(m_slide, TARGET_S, (int)DATABASE.APP);
		}

		// テキストボックスのプレビュー onオンリー //
		private void TextBox_PreviewString(int index, TextCompositionEventArgs e, int len)
		{
			// 入力文字=制限文字は拒否! //
			e.Handled = m_preview.Check_Num(m_textbox[index], null, e.Text, (int)TEXT_PRE_MODE.TEXT, len);
		}

		// テキストボックスのペーストイベント //
		private void TextBox_Paste(int index, DataObjectPastingEventArgs e, int len)
		{
			// A false result lets the paste go ahead, but the Pasting event fires before the text
			// is inserted, so the index is saved and Text_Condition runs on the next timer tick.
			if (!m_preview.Check_Code(m_textbox[index], null, e, (int)TEXT_PRE_MODE.TEXT, len))
			{
				// 特定インデックスを保存 //
				m_paste = index;

				// ペーストチェック開始 //
				m_timer.Start();
			}
		}

		// ペーストイベント設定 //
		private void Set_Paste_Event()
		{
			// The handlers are added in code; OnPasteI and OnPasteF fix the index and the length
			// limit (260 for the image path, 256 for the footer).
			DataObject.AddPastingHandler(TextBox_Image, new DataObjectPastingEventHandler(OnPasteI));
			DataObject.AddPastingHandler(TextBox_Foot, new DataObjectPastingEventHandler(OnPasteF));
		}

		// タイマー設定 //
		private void SetupTimer()
		{
			// 時間設定 //
			m_timer.Tick += new System.EventHandler(MyTimerMethod);
			// About 100 ms after a paste, Timer_Event stops the timer and commits the text of the
			// box whose index is in m_paste.
			m_timer.Interval = System.TimeSpan.FromSeconds(0.1); // 0.1秒間隔 //
		}

		// タイマーイベント //
		private void Timer_Event()
		{
			// タイマー停止 //
			m_timer.Stop();

			// 同じ値でも抜けない //
			Text_Condition(m_paste);
		}

		// コントロールの初期化 //
		private void Init_Controls()
		{
			// テキストボックス初期化 //
			m_textbox[(int)ENUM_TEXTBOX.IMAGE] = TextBox_Image;
			// Only IMAGE and FOOT get text boxes; Get_Text and Update_Value depend on this same
			// two-entry order.
			m_textbox[(int)ENUM_TEXTBOX.FOOT] = TextBox_Foot;

			// ラジオ初期化 //
			m_radio[(int)ENUM_RADIO.LOGO] = RadioBox2_Logo;

			// スライダー初期化 //
			m_slide[(int)ENUM_SLIDE.TITLE] = TextBlockSlide_Head;
			// Each slide is stored at its ENUM_SLIDE index, which is also its bit position in
			// head.slide.
			m_slide[(int)ENUM_SLIDE.INSP_NO] = TextBlockSlide_No;
			m_slide[(int)ENUM_SLIDE.PAGE] = TextBlockSlide_Page;
			m_slide[(int)ENUM_SLIDE.FOOT] = TextBlockSlide_Foot;
		}
	}
}
