/*
 * Manages six collapsible report-setting sections (accordion boxes) and keeps their open/closed
 * state in a bit mask on the main window's report data. Construction links the child report panels
 * to one shared REPORT_CONTROL, fills the accordion array and binds that object as DataContext.
 * Init_Update or Init_Page then enables each section for the current report pattern and restores
 * its open state from the mask. A button click writes the section's current state back to the
 * mask. Each state change is also copied into the matching flag on the shared REPORT_CONTROL.
 */
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHReportControlTree.xaml の相互作用ロジック
    /// </summary>
    public partial class LHReportControlTree : UserControl
    {
        /// <summary>
        /// Each value is an index into m_acordion and TARGET and a bit position in the stored mask;
        /// TOTAL (6) sizes the array and bounds the loop in Init_Page.
        /// </summary>
        private enum ENUM_ACORDION
        {
            REP_SET,
            REP_PAPER,
            REP_PAGE_HEAD,
            REP_PAGE_TOP,
            REP_LIST_ITEM,
            REP_LIST_SEL,
            TOTAL,
        }

        /// <summary>
        /// Language ids listed in the same order as ENUM_ACORDION, one per section, passed with
        /// m_acordion to the main window's language routine.
        /// </summary>
        private int[] TARGET = new int[]
        {
            (int)LANGUAGE_DATA_APP.LANG_REP_PRINT_SET, (int)LANGUAGE_DATA_APP.LANG_REP_PAPER_SET,
            (int)LANGUAGE_DATA_APP.LANG_REP_PAGE_HEAD, (int)LANGUAGE_DATA_APP.LANG_REP_PAGE_TOP,
            (int)LANGUAGE_DATA_APP.LANG_REP_LIST_ITEM, (int)LANGUAGE_DATA_APP.LANG_REP_LIST_SEL,
        };
        /// <summary>
        /// The same instance is handed to the child panels and used as DataContext, so its rep_*
        /// flags are the shared record of which sections are open.
        /// </summary>
        public REPORT_CONTROL m_report_control = new REPORT_CONTROL();
        private C_AcordionBox[] m_acordion = new C_AcordionBox[(int)ENUM_ACORDION.TOTAL];
        /// <summary>
        /// Read once when the control is constructed, so the main window must already be set at
        /// that time.
        /// </summary>
        private MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;

        public LHReportControlTree()
        {
            InitializeComponent();

            Init_Pre();
        }

        #region Acordion_Function
        private void Button_Click_Set(object sender, System.Windows.RoutedEventArgs e) { Set_Change_Page((int)ENUM_ACORDION.REP_SET); }
        private void Button_Click_Paper(object sender, System.Windows.RoutedEventArgs e) { Set_Change_Page((int)ENUM_ACORDION.REP_PAPER); }
        private void Button_Click_Head(object sender, System.Windows.RoutedEventArgs e) { Set_Change_Page((int)ENUM_ACORDION.REP_PAGE_HEAD); }
        private void Button_Click_Top(object sender, System.Windows.RoutedEventArgs e) { Set_Change_Page((int)ENUM_ACORDION.REP_PAGE_TOP); }
        private void Button_Click_List(object sender, System.Windows.RoutedEventArgs e) { Set_Change_Page((int)ENUM_ACORDION.REP_LIST_ITEM); }
        private void Button_Click_Select(object sender, System.Windows.RoutedEventArgs e) { Set_Change_Page((int)ENUM_ACORDION.REP_LIST_SEL); }
        #endregion

        /// <summary>
        /// SystemManager(Page) start/change language call
        /// </summary>
        public void Init_Update()
        {
            Init_Language();
            Init_Page();
        }

        /// <summary>
        /// SystemManager(Page) change language call
        /// </summary>
        public void Change_Language()
        {
            Init_Language();
        }

        /// <summary>
        /// SystemManager(Page) set report page
        /// </summary>
        public void Change_Pos()
        {
            Init_Page();
        }

        /// <summary>
        /// Comfirm Condition --> report set change
        /// </summary>
        public void Init_Patarn()
        {
            Init_Page();
        }

        /// <summary>
        /// save page-change
        /// </summary>
        /// <param name="index"></param>
        private void Set_Change_Page(int index)
        {
            // Example: REP_PAGE_TOP is 3, giving flag 8; a mask of 5 becomes 13 when that section
            // is open, and stays 5 when it is closed.
            int acordion_flag = 1 << index;
            // The mask follows whatever onoff state the accordion reports when the handler runs.
            bool answer = m_acordion[index].onoff;
            if (answer) m_main.m_rep_meas.other.acordion |= acordion_flag;
            else m_main.m_rep_meas.other.acordion &= ~acordion_flag;
            Acordion_Condition_User(answer, index);
        }

        //*****************************************************************
        #region Init
        private void Init_Pre()
        {
            //all
            Init_UserControl();
            Init_Controls();
            Init_DataContext();
        }
        private void Init_Page()
        {
            // Only the paper and list-item sections depend on this; they are enabled only for the
            // easy report pattern.
            bool onoff_easy = m_main.m_rep_meas.other.patarn == (int)SETTING.REPORT_PATARN.REPORT_EASY;
            bool[] onoff = new bool[] { true,
                                        onoff_easy,
                                        true,
                                        true,
                                        onoff_easy,
                                        true, };
            // Runs only after Init_Controls has filled m_acordion, otherwise the indexing would
            // hit null entries.
            for (int i = 0; i < (int)ENUM_ACORDION.TOTAL; i++)
            {
                m_acordion[i].IsEnabled = onoff[i];
                // A disabled section is shown closed, but its bit in the mask is left unchanged,
                // so it reopens if the pattern later switches back to easy.
                bool answer = (onoff[i]) && System.Convert.ToBoolean(m_main.m_rep_meas.other.acordion & (1 << i));
                m_acordion[i].onoff = answer;
                Acordion_Condition_User(answer, i);
            }
        }
        private void Init_DataContext()
        {
            this.DataContext = m_report_control;
        }
        /// <summary>
        /// Gives every child panel, including the nested list sub-panel, the same REPORT_CONTROL so
        /// they all see the same flags.
        /// </summary>
        private void Init_UserControl()
        {
            LHReportTreePaper.m_report_control = m_report_control;
            LHReportTreeHead.m_report_control = m_report_control;
            LHReportTreeTop.m_report_control = m_report_control;
            LHReportTreeList.m_report_control = m_report_control;
            LHReportTreeList.VHReportTreeListSub.LHReportTreeListSub.m_report_control = m_report_control;
        }
        private void Init_Language()
        {
            m_main.Acordion_Change_Language(m_acordion, TARGET);
        }
        /// <summary>
        /// Maps each enum index to its XAML accordion; Init_Page and Set_Change_Page depend on this
        /// order.
        /// </summary>
        private void Init_Controls()
        {
            m_acordion[(int)ENUM_ACORDION.REP_SET] = Acordion_Set;
            m_acordion[(int)ENUM_ACORDION.REP_PAPER] = Acordion_Paper;
            m_acordion[(int)ENUM_ACORDION.REP_PAGE_HEAD] = Acordion_Head;
            m_acordion[(int)ENUM_ACORDION.REP_PAGE_TOP] = Acordion_Top;
            m_acordion[(int)ENUM_ACORDION.REP_LIST_ITEM] = Acordion_List;
            m_acordion[(int)ENUM_ACORDION.REP_LIST_SEL] = Acordion_Select;
        }
        /// <summary>
        /// Values other than the six sections, such as TOTAL, match no case and change nothing.
        /// </summary>
        private void Acordion_Condition_User(bool ans, int mode)
        {
            //save to report control
            switch ((ENUM_ACORDION)mode)
            {
                case ENUM_ACORDION.REP_SET:
                    m_report_control.rep_set = ans;
                    break;
                case ENUM_ACORDION.REP_PAPER:
                    m_report_control.rep_paper = ans;
                    break;
                case ENUM_ACORDION.REP_PAGE_HEAD:
                    m_report_control.rep_head = ans;
                    break;
                case ENUM_ACORDION.REP_PAGE_TOP:
                    m_report_control.rep_top = ans;
                    break;
                case ENUM_ACORDION.REP_LIST_ITEM:
                    m_report_control.rep_list = ans;
                    break;
                case ENUM_ACORDION.REP_LIST_SEL:
                    m_report_control.rep_select = ans;
                    break;
            }
        }
        #endregion
    }
}
