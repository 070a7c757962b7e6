/*
 * Holds the language row indices for the dialog's check box caption, buttons and column headers,
 * each array in the order of its matching enum. It also holds the ID table that maps
 * column-setting bits to display bits.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
	// 検査条件選択 //
	public partial class LHReportSelect : Window
	{
		// ボタンコントロール ロード先リスト //
		private int[] TARGET_T = new int[] { (int)LANGUAGE_DATA_APP.LANG_ALL_SELECT };
		private int[] TARGET_B = new int[] { (int)LANGUAGE_DATA_APP.LANG_OK, (int)LANGUAGE_DATA_APP.LANG_CANCEL };
		private int[] TARGET_G_P = new int[]
		{
			(int)LANGUAGE_DATA_APP.LANG_RES_COL_PRINT, (int)LANGUAGE_DATA_APP.LANG_RES_COL_TYPE, (int)LANGUAGE_DATA_APP.LANG_RES_COL_JUDGE,
		};
		private int[] TARGET_G_T = new int[]
		{
			(int)LANGUAGE_DATA_APP.LANG_RES_COL_NO, (int)LANGUAGE_DATA_APP.LANG_RES_COL_DATE, (int)LANGUAGE_DATA_APP.LANG_RES_COL_LABEL,
			(int)LANGUAGE_DATA_APP.LANG_RES_COL_ABS, (int)LANGUAGE_DATA_APP.LANG_RES_COL_ITEM, (int)LANGUAGE_DATA_APP.LANG_RES_COL_VALUE,
			(int)LANGUAGE_DATA_APP.LANG_RES_COL_UNIT, (int)LANGUAGE_DATA_APP.LANG_RES_COL_DESIGN, (int)LANGUAGE_DATA_APP.LANG_RES_COL_TOL_UP,
			(int)LANGUAGE_DATA_APP.LANG_RES_COL_TOL_DOWN, (int)LANGUAGE_DATA_APP.LANG_RES_COL_TOL_DIFF, (int)LANGUAGE_DATA_APP.LANG_RES_COL_LIMIT_UP,
			(int)LANGUAGE_DATA_APP.LANG_RES_COL_LIMIT_DOWN,
		};
		/// <summary>
		/// Each row pairs a display bit (first) with a setting bit (second), and Init_Grid turns
		/// the display bit on when the setting bit is on; for example, setting bit 11 turns on
		/// display bits 11 and 12, and setting bit 13 turns on 14 and 15.
		/// </summary>
		private int[,] ID = new int[,] {
	// 表示順 id 設定 id //
	{ 1, 1 },
	{ 2, 2 },
	{ 3, 3 },
	{ 4, 4 },
	{ 5, 5 },
	{ 6, 6 },
	{ 7, 7 },
	{ 8, 8 },
	{ 9, 9 },
	{ 10, 10 },
	{ 11, 11 },
	{ 12, 11 },
	{ 13, 12 },
	{ 14, 13 },
	{ 15, 13 },
			};
	}
}
