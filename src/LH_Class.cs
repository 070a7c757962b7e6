using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using C1.WPF.DateTimeEditors;
using C1.WPF.FlexReport;
using Microsoft.Win32;

namespace LH_WelviNor_Main
{
    // User Custom.
    // LHHelpControl
    public partial class LHHelpControl : UserControl
    {
        // Target Num
        private int[] TARGET = { -1, -1, 240 };
        // Header.
        private int[] HEAD = { -1, -1, -1 };
        /// <summary>
        /// Resolved when the control is constructed, so Application.Current.MainWindow must already
        /// be a MainWindow at that time.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHHelpControl()
        {
            InitializeComponent();
        }

        private void Scroll_View_Changed(Object sender, RoutedEventArgs e)
        {
            Set_Scroll();
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        // Scroll Sync.
        private void Set_Scroll()
        {
            // Runs on every ScrollChanged of Scroll_View, including layout-driven changes, so the
            // main window handles each one.
            m_main.Scroll_Help(null, 0);
        }

        private void Init_Language()
        {
            // Change Language.
            m_main.TopText_Change_Language(TextBlock_Help, HEAD, TARGET);
        }
    }

    // User Custom.
    // LHReportControlTreeListSub
    public partial class LHReportControlTreeListSub : UserControl
    {
        private enum ENUM_CHECKBOX_A
        {
            ALL_SELECT = 0,
            TOTAL,
        }

        // Target Num
        // CHECK BOXES
        private int[] TARGET_A = { 4 };

        // CHECK BOXES
        private int[] TARGET_CA = { 4 };
        /// <summary>
        /// Parallel to m_check_c: entry i is the text index for box i, so both arrays must keep
        /// length 14 and the same order.
        /// </summary>
        private int[] TARGET_CC = { 268, 269, 281, 272, 271, 270, 273, 274, 275, 276, 277, 278, 279, 280 };

        public REPORT_CONTROL m_report_control;

        // Controls Binding
        private C_CheckBox[] m_check_a = new C_CheckBox[1];
        /// <summary>
        /// Indexed by filter bit and filled by Init_Controls from the constructor before any
        /// handler can run.
        /// </summary>
        private C_CheckBox[] m_check_c = new C_CheckBox[14];

        /// <summary>
        /// Resolved when the control is constructed, so the main window must already exist and be a
        /// MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHReportControlTreeListSub()
        {
            InitializeComponent();
            Init_Pre();
        }

        private void CheckBox_Click_All(Object sender, RoutedEventArgs e)
        {
            Check_Condition_All();
        }

        private void CheckBox_Click_Serial(Object sender, RoutedEventArgs e)
        {
            Check_Condition(0);
        }

        private void CheckBox_Click_No(Object sender, RoutedEventArgs e)
        {
            Check_Condition(1);
        }

        private void CheckBox_Click_Date(Object sender, RoutedEventArgs e)
        {
            Check_Condition(2);
        }

        private void CheckBox_Click_Type(Object sender, RoutedEventArgs e)
        {
            Check_Condition(3);
        }

        private void CheckBox_Click_Label(Object sender, RoutedEventArgs e)
        {
            Check_Condition(4);
        }

        private void CheckBox_Click_Abs(Object sender, RoutedEventArgs e)
        {
            Check_Condition(5);
        }

        private void CheckBox_Click_Item(Object sender, RoutedEventArgs e)
        {
            Check_Condition(6);
        }

        private void CheckBox_Click_Value(Object sender, RoutedEventArgs e)
        {
            Check_Condition(7);
        }

        private void CheckBox_Click_Unit(Object sender, RoutedEventArgs e)
        {
            Check_Condition(8);
        }

        private void CheckBox_Click_Judge(Object sender, RoutedEventArgs e)
        {
            Check_Condition(9);
        }

        private void CheckBox_Click_Design(Object sender, RoutedEventArgs e)
        {
            Check_Condition(10);
        }

        private void CheckBox_Click_Tol(Object sender, RoutedEventArgs e)
        {
            Check_Condition(11);
        }

        private void CheckBox_Click_Diff(Object sender, RoutedEventArgs e)
        {
            Check_Condition(12);
        }

        private void CheckBox_Click_Limit(Object sender, RoutedEventArgs e)
        {
            Check_Condition(13);
        }

        public void Init_Update()
        {
            Init_Language();
            Init_Check();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        /// <summary>
        /// The mask may have been changed elsewhere on the main window, so the boxes are re-read
        /// from it instead of being kept locally.
        /// </summary>
        public void Change_Pos()
        {
            Init_Check();
        }

        private void Check_Condition(int index)
        {
            int p = (1 << index);

            // The filter mask lives on the main window, not in this control. Other views read the
            // same value, so it must be updated there.
            if (m_check_c[index].onoff) m_main.m_rep_meas.other.filter |= p; else m_main.m_rep_meas.other.filter &= ~p;

            // Update All.
            Init_Check_All();

            // Filter.
            m_main.Report_Filter();

            // Refresh Report.
            m_main.Change_Grid_Report_All(4, 0, 3);
        }

        private void Check_Condition_All()
        {
            All_Select();

            Init_Check_Data();

            // Filter.
            m_main.Report_Filter();

            // Refresh Report.
            m_main.Change_Grid_Report_All(4, 0, 3);
        }

        private void All_Select()
        {
            // 16383 is (1 << 14) - 1, bits 0..13, one for each of the 14 boxes in m_check_c.
            m_main.m_rep_meas.other.filter = CheckBox_All.onoff ? 16383 : 0;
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

            // Reads the shared mask once and sets each box from its own bit. Bit i maps to
            // m_check_c[i].
            i = 0; while (i < 14) { m_check_c[i].onoff = Convert.ToBoolean((data & (1 << i))); i++; }
        }

        private void Init_Check_All()
        {
            // All is on only when the mask equals exactly 16383, that is, all 14 bits set and
            // nothing higher.
            CheckBox_All.onoff = ((m_main.m_rep_meas.other.filter == 16383) ? true : false);
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            // Change Language.
            m_main.Check_Change_Language(m_check_a, TARGET_CA);
            // Applies the language to each box through the matching TARGET_CC entry, so a
            // reordering must be done in both arrays.
            m_main.Check_Change_Language(m_check_c, TARGET_CC);
        }

        private void Init_Controls()
        {
            // CHECK BOXES
            m_check_a[0] = CheckBox_All;

            // Slot order fixes the bit layout of the filter mask: bit 0 is CheckBox_Serial, up to
            // bit 13 for CheckBox_Limit.
            m_check_c[0] = CheckBox_Serial;
            m_check_c[1] = CheckBox_No;
            m_check_c[2] = CheckBox_Date;
            m_check_c[3] = CheckBox_Type;
            m_check_c[4] = CheckBox_Label;
            m_check_c[5] = CheckBox_Abs;
            m_check_c[6] = CheckBox_Item;
            m_check_c[7] = CheckBox_Value;
            m_check_c[8] = CheckBox_Unit;
            m_check_c[9] = CheckBox_Judge;
            m_check_c[10] = CheckBox_Design;
            m_check_c[11] = CheckBox_Tol;
            m_check_c[12] = CheckBox_Diff;
            m_check_c[13] = CheckBox_Limit;

            return;
        }
    }

    // VTF Data Class.
    // Point XY Class.
    public class POINT_XY
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    // Data Item Class.
    public class DATA_ITEM
    {
        public double x_pos { get; set; }
        public double center { get; set; }
        public double value { get; set; }
        public double up { get; set; }
        public double down { get; set; }
    }

    // FILTER ROWS Class.
    public class FILTER_ROW_DLG
    {
        public string lang { get; set; }
        public System.Data.DataTable dt { get; set; }
        public int slide { get; set; }
        public int judge { get; set; }
        public int type { get; set; }
        public int item { get; set; }
        public DateTime[] datee { get; set; }
        public int[] list { get; set; }
    }

    // GRID Class.
    public class GRID_DLG
    {
        public ObservableCollection<RESULT_GRID> grid { get; set; }
        public int col { get; set; }
    }

    // VTF Data Class.
    // VTF CORE Class.
    public class VTF_CORE
    {
        public List<POINT_XY> data { get; set; }
        public double up { get; set; }
        public double down { get; set; }
        public double max { get; set; }
    }

    // VTF DATA Class.
    public class VTF_DATA
    {
        public int index { get; set; }
        public VTF_CORE[] data { get; set; }
    }

    // MEAS OTHER Class.
    public class MEASURE_OTHER
    {
        public int[] lh_sel_p { get; set; }

        public int[][] lh_info_p { get; set; }
        public Point[][] lh_info_s { get; set; }
        public int[][][] lh_grid_p_v { get; set; }
        public Point[][][] lh_grid_s_v { get; set; }
        public int[][][] lh_grid_p_s { get; set; }
        public Point[][][] lh_grid_s_s { get; set; }

        public string label { get; set; }
        public string comment { get; set; }
        public int go { get; set; }
        public int ng { get; set; }
        public int digit { get; set; }
    }

    // Result Class.
    public class RESULT_BASE
    {
        // Shallow Copy.
        public object Clone()
        {
            // MemberwiseClone copies every field once, so a copy shares the same string instances
            // as the source.
            return this.MemberwiseClone();
        }

        // Shallow Copy.
        public RESULT_BASE ShallowCopy()
        {
            return (RESULT_BASE)this.Clone();
        }

        public int r_no { get; set; }
        public int r_abs { get; set; }
        public string r_label { get; set; }
        public int r_type { get; set; }
        public int r_item { get; set; }
        public double r_value { get; set; }
        public int r_digit { get; set; }
        public int r_unit { get; set; }
        public int r_judge { get; set; }
        public double r_design { get; set; }
        public double r_tol_up { get; set; }
        public double r_tol_down { get; set; }
        public double r_diff { get; set; }
        public double r_limit_up { get; set; }
        public double r_limit_down { get; set; }
        public DateTime r_date_time { get; set; }

        public int d_sepa { get; set; }
    }
	
    // Result View Class.
    public class RESULT_VIEW
    {
        // Shallow Copy.
        public object Clone()
        {
            // Field-by-field copy. Later changes to the copy's properties do not affect the
            // source.
            return this.MemberwiseClone();
        }

        // Shallow Copy.
        public RESULT_VIEW ShallowCopy()
        {
            return (RESULT_VIEW)this.Clone();
        }

        public bool p_report { get; set; }

        public int r_no { get; set; }
        public int r_abs { get; set; }
        public string r_label { get; set; }
        public int r_type { get; set; }
        public int r_item { get; set; }
        public double r_value { get; set; }
        public int r_digit { get; set; }
        public int r_unit { get; set; }
        public int r_judge { get; set; }
        public double r_design { get; set; }
        public double r_tol_up { get; set; }
        public double r_tol_down { get; set; }
        public double r_diff { get; set; }
        public double r_limit_up { get; set; }
        public double r_limit_down { get; set; }
        public DateTime r_date_time { get; set; }

        public int d_sepa { get; set; }
    }

    // Result Grid Class.
    public class RESULT_GRID
    {
        /// <summary>
        /// The suffixes 0, 1 and 2 belong together across p_report, r_judge and v_grid, one set per
        /// index.
        /// </summary>
        public bool p_report_0 { get; set; }
        public bool p_report_1 { get; set; }
        public bool p_report_2 { get; set; }

        public string r_no { get; set; }
        public string r_abs { get; set; }
        public string r_label { get; set; }
        public int r_type { get; set; }
        public string r_item { get; set; }
        public string r_value { get; set; }
        public string r_unit { get; set; }
        public int r_judge_0 { get; set; }
        public int r_judge_1 { get; set; }
        public int r_judge_2 { get; set; }
        public string r_design { get; set; }
        public string r_tol_up { get; set; }
        public string r_tol_down { get; set; }
        public string r_diff { get; set; }
        public string r_limit_up { get; set; }
        public string r_limit_down { get; set; }
        public string r_date_time { get; set; }

        // Grid
        public bool v_grid_0 { get; set; }
        public bool v_grid_1 { get; set; }
        public bool v_grid_2 { get; set; }

        public int d_sepa { get; set; }
    }

    // Result Report Class.
    public class RESULT_REP
    {
        // Left Data Block Serial.
        public string r_serial_0 { get; set; }

        // 0
        // Left Data Block No.
        public string r_no_0 { get; set; }
        // Left Data Block Item.
        public string r_item_0 { get; set; }
        // Left Data Block Value.
        public string r_value_0 { get; set; }
        // Left Data Block Unit.
        public string r_unit_0 { get; set; }
        // Left Data Block Judge.
        public string r_judge_0 { get; set; }
        // Left Data Block Design.
        public string r_design_0 { get; set; }
        // Left Data Block Tol Up.
        public string r_tol_up_0 { get; set; }
        // Left Data Block Tol Down.
        public string r_tol_down_0 { get; set; }
        // Left Data Block Diff.
        public string r_diff_0 { get; set; }
        // Left Data Block Limit Up.
        public string r_limit_up_0 { get; set; }
        // Left Data Block Limit Down.
        public string r_limit_down_0 { get; set; }

        // Left Data Block Date.
        public string r_date_0 { get; set; }
        // Left Data Block Time.
        public string r_time_0 { get; set; }

        // Mid Data Block Serial.
        public string r_serial_1 { get; set; }

        // 1
        // Mid Data Block No.
        public string r_no_1 { get; set; }
        // Mid Data Block Item.
        public string r_item_1 { get; set; }
        // Mid Data Block Value.
        public string r_value_1 { get; set; }
        // Mid Data Block Unit.
        public string r_unit_1 { get; set; }
        // Mid Data Block Judge.
        public string r_judge_1 { get; set; }
        // Mid Data Block Design.
        public string r_design_1 { get; set; }
        // Mid Data Block Tol Up.
        public string r_tol_up_1 { get; set; }
        // Mid Data Block Tol Down.
        public string r_tol_down_1 { get; set; }
        // Mid Data Block Diff.
        public string r_diff_1 { get; set; }
        // Mid Data Block Limit Up.
        public string r_limit_up_1 { get; set; }
        // Mid Data Block Limit Down.
        public string r_limit_down_1 { get; set; }

        // Mid Data Block Date.
        public string r_date_1 { get; set; }
        // Mid Data Block Time.
        public string r_time_1 { get; set; }

        // Right Data Block Serial.
        public string r_serial_2 { get; set; }

        // 2
        // Right Data Block No.
        public string r_no_2 { get; set; }
        // Right Data Block Item.
        public string r_item_2 { get; set; }
        // Right Data Block Value.
        public string r_value_2 { get; set; }
        // Right Data Block Unit.
        public string r_unit_2 { get; set; }
        // Right Data Block Judge.
        public string r_judge_2 { get; set; }
        // Right Data Block Design.
        public string r_design_2 { get; set; }
        // Right Data Block Tol Up.
        public string r_tol_up_2 { get; set; }
        // Right Data Block Tol Down.
        public string r_tol_down_2 { get; set; }
        // Right Data Block Diff.
        public string r_diff_2 { get; set; }
        // Right Data Block Limit Up.
        public string r_limit_up_2 { get; set; }
        // Right Data Block Limit Down.
        public string r_limit_down_2 { get; set; }

        // Right Data Block Date.
        public string r_date_2 { get; set; }
        // Right Data Block Time.
        public string r_time_2 { get; set; }

        // ALL
        public string r_abs { get; set; }
        public string r_label { get; set; }

        // Type
        public byte[] i_type { get; set; }
    }

    // Result Info Class.
    public class RESULT_INFO
    {
        public int r_no { get; set; }
        public string r_list { get; set; }
    }

    // Result Class.
    public class RESULT_SEL
    {
        public int r_index { get; set; }
        public string r_list { get; set; }
        public int r_mode { get; set; }
    }
}
