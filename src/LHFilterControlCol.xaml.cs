using System.Data;
using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The column filter dialog: one box per result column (ENUM_APP.RESULT_F_COL bits), which
    /// Get_Data gives back after OK.
    /// </summary>
    public partial class LHFilterControlCol : Window
    {
        /// <summary>
        /// Texts of LHCol's boxes, in RESULT_F_COL order.
        /// </summary>
        private int[] TARGET_C = {
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_NO, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DATE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_TYPE,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_LABEL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_ABS, (int)LANGUAGE_DATA_APP.LANG_LHCOL_ITEM,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_VALUE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_UNIT, (int)LANGUAGE_DATA_APP.LANG_LHCOL_JUDGE,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_DESIGN, (int)LANGUAGE_DATA_APP.LANG_LHCOL_TOL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DIFF,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_LIMIT,
        };

        public string m_lang;
        public DataTable[] m_dt;
        /// <summary>
        /// True after OK.
        /// </summary>
        public bool m_ok;

        public LHFilterControlCol()
        {
            InitializeComponent();
        }

        private void Button_Click_Ok(object sender, RoutedEventArgs e)
        {
            m_ok = true;
            Close();
        }

        private void Button_Click_Cancel(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the columns of col; m_lang and m_dt must be set first.
        /// </summary>
        public void Set_Data(int col)
        {
            C_CheckBox[] check = {
                LHCol.CheckBox_List, LHCol.CheckBox_Date, LHCol.CheckBox_Type, LHCol.CheckBox_Label, LHCol.CheckBox_Abs,
                LHCol.CheckBox_Item, LHCol.CheckBox_Value, LHCol.CheckBox_Unit, LHCol.CheckBox_Judge, LHCol.CheckBox_Design,
                LHCol.CheckBox_Tol, LHCol.CheckBox_Diff, LHCol.CheckBox_Limit,
            };
            DataTable dt = m_dt[(int)DATABASE.APP];

            Title = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_VIEW_ITEM][m_lang].ToString();
            Button_Ok.Content = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_OK][m_lang].ToString();
            Button_Cancel.Content = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_CANCEL][m_lang].ToString();
            LHCol.CheckBox_All.text = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_ALL_SELECT][m_lang].ToString();
            for (int i = 0; i < check.Length; i++) check[i].text = dt.Rows[TARGET_C[i]][m_lang].ToString();

            LHCol.m_col = col;
            LHCol.Init_Update();
        }

        /// <summary>
        /// Writes the chosen columns to item; returns true, writing nothing, when they did not change.
        /// </summary>
        public unsafe bool Get_Data(int* item)
        {
            if (*item == LHCol.m_col) return true;
            *item = LHCol.m_col;
            return false;
        }
    }
}
