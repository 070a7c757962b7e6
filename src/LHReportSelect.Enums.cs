using System.Windows.Controls;

namespace LH_WelviNor_Main
{
	// 検査条件選択 //
	public partial class LHReportSelect : System.Windows.Window
	{
		// ボタンコントロール //
		private enum ENUM_BUTTON
		{
			/// <summary>
			/// Values index m_button and TARGET_B, and TOTAL sets the array size.
			/// </summary>
			OK,       // 決定 //
			CANCEL,   // キャンセル //
			TOTAL,    // 総数 //
		};

		// グリッドコントロール [PRINT] //
		private enum ENUM_GRID_P
		{
			/// <summary>
			/// Values index m_grid_p and TARGET_G_P, in that order.
			/// </summary>
			RES_COL_PRINT,            // 印 //
			RES_COL_TYPE,             // 判定 //
			RES_COL_JUDGE,            // 合否 //
			TOTAL,                    // 総数 //
		};

		// グリッドコントロール [TEXT] //
		private enum ENUM_GRID_T
		{
			/// <summary>
			/// Values index m_grid_t and TARGET_G_T. Adding a member requires a matching TARGET_G_T
			/// entry.
			/// </summary>
			RES_COL_NO,               // 番号 //
			RES_COL_DATE,             // 日付 //
			RES_COL_LABEL,            // ラベル //
			RES_COL_ABS,              // 絶対値 //
			RES_COL_ITEM,             // 項目 //
			RES_COL_VALUE,            // 測定値 //
			RES_COL_UNIT,             // 単位 //
			RES_COL_DESIGN,           // 設計値 //
			RES_COL_TOL_UP,           // +公差 //
			RES_COL_TOL_DOWN,         // -公差 //
			RES_COL_TOL_DIFF,         // 偏差 //
			RES_COL_LIMIT_UP,         // +制限値 //
			RES_COL_LIMIT_DOWN,       // -制限値 //
			TOTAL,                    // 項目総数 //
		};

		// テキストコントロール //
		private enum ENUM_TEXTBLOCK
		{
			/// <summary>
			/// Indexes TARGET_T.
			/// </summary>
			ALL_SELECT,
			TOTAL,
		};
	}
}
