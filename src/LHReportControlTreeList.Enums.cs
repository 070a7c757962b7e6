/*
 * Defines the slide index for the report list control; APP is its only entry.
 */
namespace LH_WelviNor_Main
{
	// レポート設定 //
	public partial class LHReportControlTreeList : System.Windows.Controls.UserControl
	{
		// スライドコントロール //
		private enum ENUM_SLIDE
		{
			APP,      // アプリ //
			TOTAL,    // 総数 //
		};
	}
}
