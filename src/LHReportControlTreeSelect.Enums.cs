namespace LH_WelviNor_Main
{
	// 検査条件選択ダイアログ呼び出し設定 //
	public partial class LHReportControlTreeSelect : System.Windows.Controls.UserControl
	{
		// ボタンコントロール //
		private enum ENUM_BUTTON
		{
			/// <summary>
			/// This indexes m_button and TARGET_B.
			/// </summary>
			REP_SEL,   // 印刷条件選択 //
			TOTAL,     // 総数 //
		};

		// テキストコントロール //
		private enum ENUM_TEXTBLOCK
		{
			REP_SEL,   // 印刷条件選択 //
			TOTAL,     // 総数 //
		};
	}
}
