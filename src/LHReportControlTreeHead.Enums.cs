namespace LH_WelviNor_Main
{
	// ヘッダー //
	public partial class LHReportControlTreeHead : System.Windows.Controls.UserControl
	{
		// ボタンコントロール //
		private enum ENUM_TEXTBOX
		{
			/// <summary>
			/// The order matches the array in Get_Text: image first, then foot.
			/// </summary>
			IMAGE,    // ロゴ画像 //
			FOOT,     // フッター //
			TOTAL,    // 総数 //
		};

		// トグルボタンコントロール //
		private enum ENUM_RADIO
		{
			LOGO,     // ロゴ画像 //
			TOTAL,    // 総数 //
		};

		// スライドコントロール //
		private enum ENUM_SLIDE
		{
			/// <summary>
			/// Each value is the bit position in head.slide, so reordering changes the meaning of
			/// saved settings.
			/// </summary>
			TITLE,    // タイトル //
			INSP_NO,  // 検査番号 //
			PAGE,     // ページ //
			FOOT,     // フッター //
			TOTAL,    // 総数 //
		};
	}
}
