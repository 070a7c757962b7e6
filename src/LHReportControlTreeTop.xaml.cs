/*
 * Lets the user edit the top section of a report: nine slide-text fields and one radio box, all
 * backed by the shared record m_main.m_rep_meas. The constructor copies the named XAML controls
 * into arrays and sets their length limits. After that, the public Init_Update and Change_*
 * methods copy the shared values into the controls. User events go the other way: they write the
 * new value into the shared record and then call Change_Grid_Report_All to redraw the grid and the
 * report. The integer top.slide acts as a bitmask with one bit per field index, and the slide,
 * text and radio handlers all read or write it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
	/// <summary>
	/// LHReportControlTreeTop.xaml の相互作用ロジック
	/// </summary>
	public partial class LHReportControlTreeTop : UserControl
	{
		/// <summary>
		/// MAKE is the slot of the one radio box in m_radio, and TOTAL sets the array size, so any
		/// new radio entry goes before TOTAL.
		/// </summary>
		private enum ENUM_RADIO
		{
			MAKE,
			TOTAL,
		}

		public REPORT_CONTROL m_report_control;
		/// <summary>
		/// Holds one row of language ids per radio box, used together with m_radio in
		/// Radio_Change_Language, so the row order follows ENUM_RADIO.
		/// </summary>
		private int[,] TARGET_R = {
			{(int)LANGUAGE_DATA_APP.LANG_REP_AUTO, (int)LANGUAGE_DATA_APP.LANG_REP_MANUAL},	//製品名称
		};
		/// <summary>
		/// Holds language ids for each slide field in array-index order, used with m_slide_text in
		/// SlideText_Change_Language.
		/// </summary>
		private int[] TARGET_S = {
			(int)LANGUAGE_DATA_REP.LANG_TOP_NO, (int)LANGUAGE_DATA_REP.LANG_TOP_MAKE, (int)LANGUAGE_DATA_REP.LANG_TOP_WORK,	//ファイル№、製造国名、指摘者
			(int)LANGUAGE_DATA_REP.LANG_TOP_SERIAL, (int)LANGUAGE_DATA_REP.LANG_TOP_MAN, (int)LANGUAGE_DATA_REP.LANG_TOP_MACHINE,	//機種、機種№、機種バーション
			(int)LANGUAGE_DATA_REP.LANG_TOP_MSERIAL, (int)LANGUAGE_DATA_REP.LANG_TOP_VERSION, (int)LANGUAGE_DATA_REP.LANG_TOP_REMARK,	//備考
		};
		/// <summary>
		/// Sets the maximum text length per field, copied into m_length at start-up: 96 for eight
		/// fields and 640 for the last one. It needs at least REPORT_TOP_F.TOTAL entries, or the
		/// copy loop throws IndexOutOfRangeException.
		/// </summary>
		private int[] LEN_LENGTH = {
			96, 96, 96,
			96, 96, 96,
			96, 96, 640,
		};

		/// <summary>
		/// The slots stay null until Init_Controls fills them, so no Init_* method may run before
		/// Init_Pre.
		/// </summary>
		private U_TextBlockSlideTextBox[] m_slide_text = new U_TextBlockSlideTextBox[(int)ENUM_APP.REPORT_TOP_F.TOTAL];
		private C_RadioBoxH[] m_radio = new C_RadioBoxH[(int)ENUM_RADIO.TOTAL];
		private TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();

		/// <summary>
		/// The main window is read when the field is initialised, which happens before the
		/// constructor body runs. The cast throws if the main window is of another type.
		/// </summary>
		private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

		public LHReportControlTreeTop()
		{
			// Init_Pre must come after InitializeComponent, because the named controls it copies
			// exist only once the XAML has loaded.
			this.InitializeComponent();

			Init_Pre();

		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(No)
		private void TextBlockSlideTextBox_Click_No(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//No
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.NO);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Make)
		private void TextBlockSlideTextBox_Click_Make(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Make
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.MAKE);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Work)
		private void TextBlockSlideTextBox_Click_Work(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Work
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.WORK);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Serial)
		private void TextBlockSlideTextBox_Click_Serial(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Serial
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.SERIAL);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Man)
		private void TextBlockSlideTextBox_Click_Man(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Man
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.MAN);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Machine)
		private void TextBlockSlideTextBox_Click_Machine(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Machine
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.MACHINE);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Mserial)
		private void TextBlockSlideTextBox_Click_Mserial(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Mserial
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.MSERIAL);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Version)
		private void TextBlockSlideTextBox_Click_Version(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Version
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.VERSION);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Remark)
		private void TextBlockSlideTextBox_Click_Remark(object sender, RoutedEventArgs e)
		{
			//-------------------------------------
			//Remark
			//-------------------------------------
			Slide_Condition((int)ENUM_APP.REPORT_TOP_F.REMARK);
		}
		//ﾗｼﾞｵﾎﾞｯｸｽｲﾍﾞﾝﾄ(MAKE)
		private void RadioBox_Check_Make(object sender, RoutedEventArgs e)
		{
			// Raised when the radio box is checked, and passes its ENUM_RADIO slot.
			Radio_Condition((int)ENUM_RADIO.MAKE);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(No)
		private void TextBlockSlideTextBox_Change_No(object sender, RoutedEventArgs e)
		{
			// Each Change handler passes its own field index to Text_Condition.
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.NO);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Make)
		private void TextBlockSlideTextBox_Change_Make(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.MAKE);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Work)
		private void TextBlockSlideTextBox_Change_Work(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.WORK);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Serial)
		private void TextBlockSlideTextBox_Change_Serial(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.SERIAL);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Man)
		private void TextBlockSlideTextBox_Change_Man(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.MAN);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Machine)
		private void TextBlockSlideTextBox_Change_Machine(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.MACHINE);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Mserial)
		private void TextBlockSlideTextBox_Change_Mserial(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.MSERIAL);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Version)
		private void TextBlockSlideTextBox_Change_Version(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.VERSION);
		}
		//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄﾎﾞｯｸｽｲﾍﾞﾝﾄ(Remark)
		private void TextBlockSlideTextBox_Change_Remark(object sender, RoutedEventArgs e)
		{
			Text_Condition((int)ENUM_APP.REPORT_TOP_F.REMARK);
		}

		/// <summary>
		/// Refreshes everything: language strings first, then the slide states, the radio and the
		/// texts, all from the shared record.
		/// </summary>
		public void Init_Update()
		{
			//-------------------------------------
			//全初期化
			//-------------------------------------
			Init_Language();
			Init_Slide();
			Init_Radio();
			Init_Text();
		}
		public void Change_Language()
		{
			//-------------------------------------
			//言語変更
			//-------------------------------------
			Init_Language();
		}
		/// <summary>
		/// Does the same as Init_Update but leaves the language strings alone.
		/// </summary>
		public void Change_Pos()
		{
			//-------------------------------------
			//位置変更(復帰)
			//-------------------------------------
			Init_Slide();
			Init_Radio();
			Init_Text();
		}
		/// <summary>
		/// Only the texts are refreshed for an automatic/manual switch, because slide and radio
		/// states are not touched.
		/// </summary>
		public void Change_Automatic_Acquisition()
		{
			//-------------------------------------
			//自動/手動
			//-------------------------------------
			Init_Text();
		}
		/// <summary>
		/// Turns the field index into one bit. For example, index 2 gives l_long = 4, which is set
		/// when the slide is on and cleared when it is off.
		/// </summary>
		private void Slide_Condition(int index)
		{
			//-------------------------------------
			//移動
			//-------------------------------------
			int l_long = 1 << index;
			// The slide state is read from the control after the click, so the bit always follows
			// what the control shows.
			if (m_slide_text[index].TextBlockSlide.onoff)	m_main.m_rep_meas.top.slide |= l_long;
			else													m_main.m_rep_meas.top.slide &= ~l_long;

			// Every change in this control redraws the grid and the report with the same call.
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}
		/// <summary>
		/// Get_Check is converted to 0 or 1 and compared with the stored make value.
		/// </summary>
		private void Radio_Condition(int index)
		{
			//-------------------------------------
			//ﾗｼﾞｵ
			//-------------------------------------
			int l_data = Convert.ToInt32(m_radio[index].Get_Check());

			switch (index)
			{
				case (int)ENUM_RADIO.MAKE:
					// An unchanged value returns early, so no redraw happens.
					if (m_main.m_rep_meas.other.make == l_data)				return;
					m_main.m_rep_meas.other.make = l_data;
					// Mask 2 is bit 1, the field at index 1. When that slide is off, the new make
					// value is stored but no redraw happens.
					if (!Convert.ToBoolean(m_main.m_rep_meas.top.slide & 2))	return;
					break;
			}

			// Any index other than MAKE skips the switch and always redraws.
			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
		}

		private void Text_Condition(int index)
		{
			//-------------------------------------
			//ﾃｷｽﾄﾎﾞｯｸｽで文字列変更
			//-------------------------------------
			string l_str = m_slide_text[index].TextBox.Text;
			// Text equal to the stored value returns early. This also stops the echo when
			// Init_Text writes into the box and raises the change event.
			if (Get_Text(index) == l_str)	return;

			// The new text is stored before the redraw check, so it is kept even when
			// Check_Update_Text stops the redraw.
			Update_Value(index, l_str);
			if (Check_Update_Text(index))	return;

			m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);

		}

		//-------------------------------------
		//初期化
		//-------------------------------------
		private void Init_Slide()
		{
			//-------------------------------------
			//移動反映
			//-------------------------------------
			int l_data = m_main.m_rep_meas.top.slide;
			// Copies bit cnt into field cnt. For example, slide = 5 turns on fields 0 and 2 and
			// turns off the rest.
			for (int cnt = 0; cnt < (int)ENUM_APP.REPORT_TOP_F.TOTAL; cnt++)	m_slide_text[cnt].TextBlockSlide.onoff = Convert.ToBoolean((l_data & (1 << cnt)));
		}
		/// <summary>
		/// Sets the radio box from other.make, where any value other than zero counts as checked.
		/// </summary>
		private void Init_Radio()
		{
			//-------------------------------------
			//ﾗｼﾞｵ反映
			//-------------------------------------
			m_radio[(int)ENUM_RADIO.MAKE].Set_Check(Convert.ToBoolean(m_main.m_rep_meas.other.make));
		}
		/// <summary>
		/// Writes each stored string into its text box. Each write can raise a change event, which
		/// then returns early because the text matches.
		/// </summary>
		private void Init_Text()
		{
			//-------------------------------------
			//Text反映
			//-------------------------------------
			for (int cnt = 0; cnt < (int)ENUM_APP.REPORT_TOP_F.TOTAL; cnt++)	m_slide_text[cnt].TextBox.Text = Get_Text(cnt);
		}
		/// <summary>
		/// Picks the value by its position in the array, while Update_Value picks by enum name. The
		/// two agree only if the REPORT_TOP_F values run 0 to 8 in this order, and an index outside
		/// that range throws.
		/// </summary>
		private string Get_Text(int index)
		{
			//-------------------------------------
			//編集ﾃｷｽﾄﾎﾞｯｸｽより情報を取得
			//-------------------------------------
			string[] l_data = {
				m_main.m_rep_meas.top.no, m_main.m_rep_meas.top.make, m_main.m_rep_meas.top.work, 
				m_main.m_rep_meas.top.serial, m_main.m_rep_meas.top.man, m_main.m_rep_meas.top.machine,
				m_main.m_rep_meas.top.mserial, m_main.m_rep_meas.top.version, m_main.m_rep_meas.top.remark,};

			return l_data[index];
		}
		/// <summary>
		/// An index that matches no case leaves the record unchanged.
		/// </summary>
		private void Update_Value(int index, string str)
		{
			//-------------------------------------
			//より情報を更新
			//-------------------------------------
			switch (index)
			{
				case (int)ENUM_APP.REPORT_TOP_F.NO: m_main.m_rep_meas.top.no = str;		break;
				case (int)ENUM_APP.REPORT_TOP_F.MAKE: m_main.m_rep_meas.top.make = str;		break;
				case (int)ENUM_APP.REPORT_TOP_F.WORK: m_main.m_rep_meas.top.work = str;		break;
				case (int)ENUM_APP.REPORT_TOP_F.SERIAL: m_main.m_rep_meas.top.serial = str;	break;
				case (int)ENUM_APP.REPORT_TOP_F.MAN: m_main.m_rep_meas.top.man = str;		break;
				case (int)ENUM_APP.REPORT_TOP_F.MACHINE: m_main.m_rep_meas.top.machine = str;	break;
				case (int)ENUM_APP.REPORT_TOP_F.MSERIAL: m_main.m_rep_meas.top.mserial = str;	break;
				case (int)ENUM_APP.REPORT_TOP_F.VERSION: m_main.m_rep_meas.top.version = str;	break;
				case (int)ENUM_APP.REPORT_TOP_F.REMARK: m_main.m_rep_meas.top.remark = str;	break;
			}
			return;
		}
		/// <summary>
		/// Returns true when the redraw can be skipped.
		/// </summary>
		private bool Check_Update_Text(int index)
		{
			//-------------------------------------
			//グリッド表示/非表示確認
			//-------------------------------------
			bool l_slide = Convert.ToBoolean(m_main.m_rep_meas.top.slide & (1 << index));

			switch (index)
			{
				// MAKE needs both its slide bit and the make flag to redraw. For example, slide on
				// with make 0 gives !(true & false), which is true, so the redraw is skipped.
				case (int)ENUM_APP.REPORT_TOP_F.MAKE:
					{
						bool l_make = Convert.ToBoolean(m_main.m_rep_meas.other.make);
						//Slide/makeの組合せで表示情報が切り替わる
						return !(l_slide & l_make);
					}
				// Any other field redraws only when its slide bit is set.
				default:
					return !l_slide;
			}

		}
		/// <summary>
		/// Init_Controls must run first, because the limit loop reads the m_slide_text entries it
		/// fills in.
		/// </summary>
		private void Init_Pre()
		{
			Init_Controls();
			Init_SlideTextLimit();
		}
		/// <summary>
		/// Each m_length is set once here and is not changed by a language or position refresh.
		/// </summary>
		private void Init_SlideTextLimit()
		{
			//-------------------------------------
			//スライドテキストの最大文字数を設定
			//-------------------------------------
			for (int cnt = 0; cnt < (int)ENUM_APP.REPORT_TOP_F.TOTAL; cnt++)	m_slide_text[cnt].m_length = LEN_LENGTH[cnt];
		}

		//-------------------------------------
		//文字列初期化、開始時、言語切り替え時
		//-------------------------------------
		private void Init_Language()
		{
			//ﾗｼﾞｵﾎﾞﾀﾝ
			m_main.Radio_Change_Language(m_radio, TARGET_R);
			//ｽﾗｲﾄﾃｷｽﾄﾎﾞｯｸｽ
			m_main.SlideText_Change_Language(m_slide_text, TARGET_S, (int)DATABASE.REP);
		}
		/// <summary>
		/// The array slots are addressed by enum value, so each enum index always refers to the
		/// same control whatever the order of the lines.
		/// </summary>
		private void Init_Controls()
		{
			//------------------------------------------
			//ｺﾝﾄﾛｰﾙを配列に展開
			//------------------------------------------
			m_radio[(int)ENUM_RADIO.MAKE] = this.RadioBox_Make;

			// All nine REPORT_TOP_F entries are assigned here. Any field left out would stay null,
			// and the loops would throw on it.
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.NO] = this.TextBlockSlideTextBox_No;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.MAKE] = this.TextBlockSlideTextBox_Make;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.WORK] = this.TextBlockSlideTextBox_Work;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.SERIAL] = this.TextBlockSlideTextBox_Serial;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.MAN] = this.TextBlockSlideTextBox_Man;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.MACHINE] = this.TextBlockSlideTextBox_Machine;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.MSERIAL] = this.TextBlockSlideTextBox_Mserial;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.VERSION] = this.TextBlockSlideTextBox_Version;
			m_slide_text[(int)ENUM_APP.REPORT_TOP_F.REMARK] = this.TextBlockSlideTextBox_Remark;
		}


	}
}
