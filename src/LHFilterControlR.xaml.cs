/*
 * Runs the row filter dialog on one working copy of the caller's settings. Set_Data fills that
 * copy, gives it, one RESULT_ROW_CONTROL and one slide array to the five sections, and then calls
 * Init_Update on each. The caller shows the dialog and, if m_ok is true, calls Get_Data, which
 * compares the copy with the caller's values and writes them back only when something differs.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The row filter dialog: the date, list-number, judge, type and item sections on one working
    /// copy of the settings, which Get_Data gives back after OK.
    /// </summary>
    public partial class LHFilterControlR : Window
    {
        /// <summary>
        /// The order here matches the slots of m_button and of TARGET_B.
        /// </summary>
        private enum ENUM_BUTTON { OK, CANCEL, CLEAR, TOTAL };

        /// <summary>
        /// Button texts in ENUM_BUTTON order; Set_Data reads one entry for each of the three
        /// buttons.
        /// </summary>
        private int[] TARGET_B = {
            (int)LANGUAGE_DATA_APP.LANG_OK,
            (int)LANGUAGE_DATA_APP.LANG_CANCEL,
            (int)LANGUAGE_DATA_APP.LANG_RESET,
        };

        /// <summary>
        /// True after OK.
        /// </summary>
        public bool m_ok;

        // filter.row.sel: no section uses it, it is given back as it came.
        private int m_mode;
        /// <summary>
        /// Holds the settings that Get_Data compares and writes back.
        /// </summary>
        private FILTER_ROW_DLG m_config = new FILTER_ROW_DLG();
        private RESULT_ROW_CONTROL m_filter_control = new RESULT_ROW_CONTROL();
        /// <summary>
        /// The same array instance is handed to every section. Its entries are not filled in this
        /// class.
        /// </summary>
        private C_TextBlockSlide[] m_slide = new C_TextBlockSlide[(int)ENUM_SLIDE.TOTAL];
        private Button[] m_button = new Button[(int)ENUM_BUTTON.TOTAL];

        public LHFilterControlR()
        {
            InitializeComponent();
            // m_button must be filled here, because Set_Data sets each button's text through it.
            Init_Controls();
        }

        private void Button_Click_Ok(object sender, RoutedEventArgs e)
        {
            // Cancel and the window's own close button leave m_ok false.
            m_ok = true;
            Close();
        }

        private void Button_Click_Cancel(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Click_Clear(object sender, RoutedEventArgs e)
        {
            // Resets every section but keeps the dialog open, so the user can still press Cancel.
            LHFilterRDate.Clear();
            LHFilterRList.Clear();
            LHFilterRJudge.Clear();
            LHFilterRType.Clear();
            LHFilterRItem.Clear();
        }

        /// <summary>
        /// Copies the settings (date and list too, so Cancel leaves the caller's arrays as they
        /// were) and shows them in every section.
        /// </summary>
        public void Set_Data(string lang, DataTable dt, int mode, int slide, int judge, int type, int item, DateTime[] date, int[] list)
        {
            m_mode = mode;
            m_config.lang = lang;
            m_config.dt = dt;
            m_config.slide = slide;
            m_config.judge = judge;
            m_config.type = type;
            m_config.item = item;
            // Both arrays hold value types, so the clones do not change when the sections edit the
            // copy.
            m_config.datee = (DateTime[])date.Clone();
            m_config.list = (int[])list.Clone();

            Title = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_FILTER][lang].ToString();
            for (int i = 0; i < m_button.Length; i++) m_button[i].Content = dt.Rows[TARGET_B[i]][lang].ToString();

            LHFilterRDate.m_filter_control = m_filter_control;
            LHFilterRDate.m_config = m_config;
            LHFilterRDate.m_slide = m_slide;
            LHFilterRList.m_filter_control = m_filter_control;
            LHFilterRList.m_config = m_config;
            LHFilterRList.m_slide = m_slide;
            LHFilterRJudge.m_filter_control = m_filter_control;
            LHFilterRJudge.m_config = m_config;
            LHFilterRJudge.m_slide = m_slide;
            LHFilterRType.m_filter_control = m_filter_control;
            LHFilterRType.m_config = m_config;
            LHFilterRType.m_slide = m_slide;
            LHFilterRItem.m_filter_control = m_filter_control;
            LHFilterRItem.m_config = m_config;
            LHFilterRItem.m_slide = m_slide;

            // Called only after all five sections have their shared objects.
            LHFilterRDate.Init_Update();
            LHFilterRList.Init_Update();
            LHFilterRJudge.Init_Update();
            LHFilterRType.Init_Update();
            LHFilterRItem.Init_Update();
        }

        /// <summary>
        /// Writes the settings back; returns true, writing nothing, when none changed.
        /// </summary>
        public unsafe bool Get_Data(int* mode, int* slide, int* judge, int* type, int* item, DateTime[] date, int[] list)
        {
            int i;
            // mode is not compared, so it is written back only when another value also differs.
            bool same = *slide == m_config.slide && *judge == m_config.judge && *type == m_config.type && *item == m_config.item;
            // For example, if only list[1] differs from the copy, same ends false and every value
            // is written back. The loops use the caller's array lengths.
            for (i = 0; i < date.Length; i++) same &= date[i] == m_config.datee[i];
            for (i = 0; i < list.Length; i++) same &= list[i] == m_config.list[i];
            if (same) return true;

            *mode = m_mode;
            *slide = m_config.slide;
            *judge = m_config.judge;
            *type = m_config.type;
            *item = m_config.item;
            // Array.Copy fills the caller's existing arrays rather than replacing them, so the
            // caller's references stay valid.
            Array.Copy(m_config.datee, date, date.Length);
            Array.Copy(m_config.list, list, list.Length);
            return false;
        }

        private void Init_Controls()
        {
            m_button[(int)ENUM_BUTTON.OK] = Button_Ok;
            m_button[(int)ENUM_BUTTON.CANCEL] = Button_Cancel;
            m_button[(int)ENUM_BUTTON.CLEAR] = Button_Clear;
        }
    }
}
