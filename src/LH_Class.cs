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
        private int[] TARGET = { -1, -1, (int)LANGUAGE_DATA_APP.LANG_HELP_HELP };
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
            m_main.Scroll_Help(null, (int)SCROLL_MODE.SCROLL_BAR);
        }

        private void Init_Language()
        {
            // Change Language.
            m_main.TopText_Change_Language(TextBlock_Help, HEAD, TARGET);
        }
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

    // GRID Class.
    public class GRID_DLG
    {
        public ObservableCollection<RESULT_GRID> grid { get; set; }
        public int col { get; set; }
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

    // Result Class.
    public class RESULT_SEL
    {
        public int r_index { get; set; }
        public string r_list { get; set; }
        public int r_mode { get; set; }
    }
}
