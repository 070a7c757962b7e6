using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The gauge settings screen: the settings page (tree and view) or the tolerance page, and the
    /// buttons that write the settings to the gauge, read them from it, or save them to a file.
    /// </summary>
    public partial class LHConfigControlIdle : UserControl
    {
        private int[] HEAD = { -1, -1, -1 };
        /// <summary>
        /// Slot 2 names the page shown: LANG_CON_CONFIG settings, LANG_CON_TOL tolerances.
        /// </summary>
        private int[] TARGET = { -1, (int)LANGUAGE_DATA_APP.LANG_CON_APP_SET, (int)LANGUAGE_DATA_APP.LANG_CON_CONFIG };
        // settings, tolerances, write to LH, read from LH, save to file
        private int[] TARGET_B = {
            (int)LANGUAGE_DATA_APP.LANG_CON_CONFIG, (int)LANGUAGE_DATA_APP.LANG_CON_TOL,
            (int)LANGUAGE_DATA_APP.LANG_CON_WRITE_LH, (int)LANGUAGE_DATA_APP.LANG_CON_READ_LH,
            (int)LANGUAGE_DATA_APP.LANG_CON_WRITE_FILE
        };
        private Button[] m_button;

        /// <summary>
        /// Taken while the fields initialise, so the main window must exist and be a MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHConfigControlIdle()
        {
            InitializeComponent();
            m_button = new Button[] { Button_Con, Button_Tol, Button_Write_Lh, Button_Read_Lh, Button_Write_File };
        }

        #region // ▼ Events
        private void Button_Click_Con(object sender, RoutedEventArgs e)
        {
            Set_Page((int)LANGUAGE_DATA_APP.LANG_CON_CONFIG);
        }

        private void Button_Click_Tol(object sender, RoutedEventArgs e)
        {
            Set_Page((int)LANGUAGE_DATA_APP.LANG_CON_TOL);
        }

        private void Button_Click_Write_Lh(object sender, RoutedEventArgs e)
        {
            m_main.Write_Config_Lh();
        }

        /// <summary>
        /// Reading replaces the settings shown, so changes not yet written are confirmed first.
        /// </summary>
        private void Button_Click_Read_Lh(object sender, RoutedEventArgs e)
        {
            if (Check_Change()) return;
            m_main.Read_Config_Lh();
        }

        private void Button_Click_Write_File(object sender, RoutedEventArgs e)
        {
            Write_File();
        }

        /// <summary>
        /// ScrollChanged also follows layout changes, not only the user's scrolling.
        /// </summary>
        private void Scroll_View_Changed_Con(object sender, RoutedEventArgs e)
        {
            m_main.Scroll_Config_Con(null, (int)SCROLL_MODE.SCROLL_BAR);
        }

        private void Scroll_View_Changed_Tol(object sender, RoutedEventArgs e)
        {
            m_main.Scroll_Config_Tol(null, (int)SCROLL_MODE.SCROLL_BAR);
        }
        #endregion

        #region // ▼ Update
        /// <summary>
        /// This screen and the trees and views it holds.
        /// </summary>
        public void Init_Update()
        {
            Init_Language();
            LHConfigTreeCon.Init_Update();
            LHConfigTreeTol.Init_Update();
            LHConfigViewCon.Init_Update();
            LHConfigViewTol.Init_Update();
        }

        public void Change_Language()
        {
            Init_Language();
            LHConfigTreeCon.Change_Language();
            LHConfigTreeTol.Change_Language();
            LHConfigViewCon.Change_Language();
            LHConfigViewTol.Change_Language();
        }
        #endregion

        #region // ▼ Functions
        private void Init_Language()
        {
            m_main.TopText_Change_Language(TextBlock_Config, HEAD, TARGET);
            m_main.Button_Change_Language(m_button, TARGET_B);
        }

        /// <summary>
        /// Shows the settings page (LANG_CON_CONFIG) or the tolerance page (LANG_CON_TOL).
        /// </summary>
        private void Set_Page(int row)
        {
            Grid_Con.Visibility = row == (int)LANGUAGE_DATA_APP.LANG_CON_CONFIG ? Visibility.Visible : Visibility.Collapsed;
            Grid_Tol.Visibility = row == (int)LANGUAGE_DATA_APP.LANG_CON_TOL ? Visibility.Visible : Visibility.Collapsed;
            TARGET[2] = row;
            m_main.TopText_Change_Language(TextBlock_Config, HEAD, TARGET);
        }

        /// <summary>
        /// True when the settings shown differ from the gauge's (m_config_lh EDIT and BASE) and the
        /// user keeps them (LANG_CHANGE_CONFIRM answered with Cancel).
        /// </summary>
        private bool Check_Change()
        {
            if (m_main.m_config_lh[(int)CONFIG_LH_MODE.EDIT].Check_Same(m_main.m_config_lh[(int)CONFIG_LH_MODE.BASE])) return false;

            LHMessageBox box = new LHMessageBox();
            box.Left = m_main.Left;
            box.Top = m_main.Top;
            box.m_lang = m_main.DB_LANG_COL[m_main.m_config_app.app.lang.app];
            box.m_dt = m_main.m_dt;
            box.Set_Data(m_main.Get_Text((int)LANGUAGE_DATA_APP.LANG_CHANGE_CONFIRM), m_main.Get_Text((int)LANGUAGE_DATA_APP.LANG_CONFIRM),
                true, (int)ICON_TYPE.QUESTION);
            return box.ShowDialog() != true;
        }

        /// <summary>
        /// Saves the settings and tolerances shown (m_config_lh[EDIT]) to a text file the user picks.
        /// </summary>
        private void Write_File()
        {
            string filter = "TXT " + m_main.Get_Text((int)LANGUAGE_DATA_APP.LANG_FILE) + " |*.txt|"
                          + m_main.Get_Text((int)LANGUAGE_DATA_APP.LANG_FILE_ALL) + " |*.*";
            CSTRING path = new CSTRING();
            path.str = "";

            // A true result means the dialog was cancelled.
            if (m_main.Save_FileDialog(path, filter)) return;

            m_main.m_config_lh[(int)CONFIG_LH_MODE.EDIT].Save(path.str);
        }
        #endregion
    }
}
