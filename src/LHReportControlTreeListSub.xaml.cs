/*
 * A panel of check boxes chooses which report columns are shown, keeping them in the bit mask
 * m_main.m_rep_meas.other.filter, where bit i belongs to REPORT_F_COL slot i. A click on one box
 * sets or clears its bit, and a click on All sets the whole mask to REPORT_F_COL_FULL or 0. Either
 * way the boxes and All are brought back in line with the mask, then MainWindow refilters and
 * redraws the APP report's grid and report. Init_Update, Change_Language and Change_Pos let the
 * owner refresh the texts, the box states or both.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    // User Custom.
    // LHReportControlTreeListSub
    public partial class LHReportControlTreeListSub : UserControl
    {
        /// <summary>
        /// Slots of m_check_a; TOTAL, 1 here, sizes that array.
        /// </summary>
        private enum ENUM_CHECKBOX_A
        {
            ALL_SELECT = 0,
            TOTAL,
        }

        // Target Num
        // CHECK BOXES
        private int[] TARGET_A = { 4 };

        // CHECK BOXES
        private int[] TARGET_CA = { (int)LANGUAGE_DATA_APP.LANG_ALL_SELECT };
        /// <summary>
        /// Text rows for the column boxes, 14 entries in the same SERIAL-to-LIMIT order as the
        /// REPORT_F_COL slots of m_check_c.
        /// </summary>
        private int[] TARGET_CC =
        {
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_SERIAL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_NO, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DATE,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_TYPE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_LABEL, (int)LANGUAGE_DATA_APP.LANG_LHCOL_ABS,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_ITEM, (int)LANGUAGE_DATA_APP.LANG_LHCOL_VALUE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_UNIT,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_JUDGE, (int)LANGUAGE_DATA_APP.LANG_LHCOL_DESIGN, (int)LANGUAGE_DATA_APP.LANG_LHCOL_TOL,
            (int)LANGUAGE_DATA_APP.LANG_LHCOL_DIFF, (int)LANGUAGE_DATA_APP.LANG_LHCOL_LIMIT,
        };

        public REPORT_CONTROL m_report_control;

        // Controls Binding
        private C_CheckBox[] m_check_a = new C_CheckBox[(int)ENUM_CHECKBOX_A.TOTAL];
        /// <summary>
        /// Filled by Init_Controls; index i is the box for filter bit i.
        /// </summary>
        private C_CheckBox[] m_check_c = new C_CheckBox[(int)ENUM_APP.REPORT_F_COL.TOTAL];

        /// <summary>
        /// Read when the control is built, so the application's main window must already be a
        /// MainWindow by then.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        /// <summary>
        /// Init_Pre binds the boxes into the arrays here, before any click handler or Init_Update
        /// can index them.
        /// </summary>
        public LHReportControlTreeListSub()
        {
            InitializeComponent();
            Init_Pre();
        }

        private void CheckBox_Click_All(Object sender, RoutedEventArgs e)
        {
            Check_Condition_All();
        }

        /// <summary>
        /// Each column handler passes its box's REPORT_F_COL slot, which is both the m_check_c
        /// index and the mask bit number.
        /// </summary>
        private void CheckBox_Click_Serial(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.SERIAL);
        }

        private void CheckBox_Click_No(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.NO);
        }

        private void CheckBox_Click_Date(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.DATE_TIME);
        }

        private void CheckBox_Click_Type(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.TYPE);
        }

        private void CheckBox_Click_Label(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.LABEL);
        }

        private void CheckBox_Click_Abs(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.ABS);
        }

        private void CheckBox_Click_Item(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.ITEM);
        }

        private void CheckBox_Click_Value(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.VALUE);
        }

        private void CheckBox_Click_Unit(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.UNIT);
        }

        private void CheckBox_Click_Judge(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.JUDGE);
        }

        private void CheckBox_Click_Design(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.DESIGN);
        }

        private void CheckBox_Click_Tol(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.TOL);
        }

        private void CheckBox_Click_Diff(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.DIFF);
        }

        private void CheckBox_Click_Limit(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.REPORT_F_COL.LIMIT);
        }

        /// <summary>
        /// Full refresh: texts, then box states read from the current mask; Change_Language and
        /// Change_Pos below each do one half.
        /// </summary>
        public void Init_Update()
        {
            Init_Language();
            Init_Check();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        public void Change_Pos()
        {
            Init_Check();
        }

        /// <summary>
        /// The box's onoff already holds the clicked state, so the bit follows it; the mask changes
        /// before All is rechecked and before the report is filtered and redrawn, since both read
        /// it.
        /// </summary>
        private void Check_Condition(int index)
        {
            // For example index 3 gives p = 8: box on makes filter |= 8, box off makes filter &=
            // ~8, leaving the other bits as they were.
            int p = (1 << index);

            if (m_check_c[index].onoff) m_main.m_rep_meas.other.filter |= p; else m_main.m_rep_meas.other.filter &= ~p;

            // Update All.
            Init_Check_All();

            // Filter.
            m_main.Report_Filter();

            // Refresh Report.
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }

        /// <summary>
        /// All sets every box at once; All itself needs no recheck here, since the mask was just
        /// made to match it.
        /// </summary>
        private void Check_Condition_All()
        {
            All_Select();

            // Pushes the new mask (full or 0) back onto the 14 column boxes.
            Init_Check_Data();

            // Filter.
            m_main.Report_Filter();

            // Refresh Report.
            m_main.Change_Grid_Report_All((int)MainWindow.ENUM_REPORT.APP, 0, MainWindow.TARGET_GRID | MainWindow.TARGET_REPORT);
        }

        private void All_Select()
        {
            // REPORT_F_COL_FULL has bits 0..13 set, one for each of the 14 boxes in m_check_c.
            m_main.m_rep_meas.other.filter = CheckBox_All.onoff ? ENUM_APP.REPORT_F_COL_FULL : 0;
        }

        private void Init_Check()
        {
            Init_Check_Data();
            Init_Check_All();
        }

        private void Init_Check_Data()
        {
            int i;

            // Convert Data.
            int data = m_main.m_rep_meas.other.filter;

            // Each box mirrors its bit; with filter 5, for example, boxes 0 and 2 are on and all
            // others off. Bits from 14 up are not shown by any box.
            i = 0; while (i < (int)ENUM_APP.REPORT_F_COL.TOTAL) { m_check_c[i].onoff = Convert.ToBoolean((data & (1 << i))); i++; }
        }

        private void Init_Check_All()
        {
            // All is on only when the mask equals exactly REPORT_F_COL_FULL, that is, all 14 bits
            // set and nothing higher.
            CheckBox_All.onoff = (m_main.m_rep_meas.other.filter == ENUM_APP.REPORT_F_COL_FULL);
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        /// <summary>
        /// Both arrays must already be bound; each is passed with its own list of text rows.
        /// </summary>
        private void Init_Language()
        {
            // Change Language.
            m_main.Check_Change_Language(m_check_a, TARGET_CA);
            m_main.Check_Change_Language(m_check_c, TARGET_CC);
        }

        /// <summary>
        /// Each box goes to the slot of its REPORT_F_COL value, so slot order, not XAML order,
        /// decides which bit it drives.
        /// </summary>
        private void Init_Controls()
        {
            // CHECK BOXES
            m_check_a[(int)ENUM_CHECKBOX_A.ALL_SELECT] = CheckBox_All;

            m_check_c[(int)ENUM_APP.REPORT_F_COL.SERIAL] = CheckBox_Serial;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.NO] = CheckBox_No;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.DATE_TIME] = CheckBox_Date;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.TYPE] = CheckBox_Type;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.LABEL] = CheckBox_Label;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.ABS] = CheckBox_Abs;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.ITEM] = CheckBox_Item;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.VALUE] = CheckBox_Value;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.UNIT] = CheckBox_Unit;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.JUDGE] = CheckBox_Judge;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.DESIGN] = CheckBox_Design;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.TOL] = CheckBox_Tol;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.DIFF] = CheckBox_Diff;
            m_check_c[(int)ENUM_APP.REPORT_F_COL.LIMIT] = CheckBox_Limit;

            return;
        }
    }
}
