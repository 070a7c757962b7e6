using System;
using System.Data;
using System.IO;
using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow.xaml: the program's frame (start, exit and the fields every screen reaches)
    /// </summary>
    public partial class MainWindow : Window
    {
        #region // ▼ Fields
        /// <summary>
        /// Settings kept across runs (Archive.Save_Manage / Load_Manage).
        /// </summary>
        public STRUCT_APP.CONFIG_APP m_config_app;

        /// <summary>
        /// Language and pattern tables in DATABASE order: APP, REP, PRINT, DEFAULT.
        /// </summary>
        public DataTable[] m_dt = new DataTable[(int)DATABASE.TOTAL];

        /// <summary>
        /// Column names of the APP and REP tables, in LANGUAGE_APP order (column k+1 is language k).
        /// </summary>
        public string[] DB_LANG_COL = Init_Lang_Col();

        /// <summary>
        /// Column names of the PRINT table, one per print pattern.
        /// </summary>
        public string[] DB_PATARN_COL = { "PATARN_1", "PATARN_2", "PATARN_3" };

        private const string FILE_LANGUAGE = "LH_WelviNor.Resources.LH_Language.xml";
        private const string FILE_CONFIG = "LH_WelviNor_App.dat";
        private const string FOLDER_CONFIG = "LH_WelviNor";
        #endregion

        public MainWindow()
        {
            // Settings and tables first: the hosted controls read them while they are built.
            Init_Config();
            Init_Table();
            InitializeComponent();
            Init_Update();
            // Any way out (window closed, Finish) ends the application: save the settings then.
            Application.Current.Exit += (sender, e) => Save_Config();
        }

        #region // ▼ Start and exit
        private static string[] Init_Lang_Col()
        {
            string[] col = new string[(int)ENUM_APP.LANGUAGE_APP.TOTAL];
            for (int i = 0; i < col.Length; i++)
            {
                col[i] = ((ENUM_APP.LANGUAGE_APP)i).ToString();
            }
            return col;
        }

        private string Get_Config_Path()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), FOLDER_CONFIG);
            return Path.Combine(dir, FILE_CONFIG);
        }

        /// <summary>
        /// Loads the settings; a missing or wrong-sized file gives the defaults.
        /// </summary>
        private void Init_Config()
        {
            STRUCT_APP.CONFIG_APP config = new STRUCT_APP.CONFIG_APP();
            config.app.lang.rep = (int)ENUM_APP.LANGUAGE_REP.APP;
            // Results: every column shown, no list-number bound set.
            config.filter.col.res = ENUM_APP.RESULT_F_COL_FULL;
            config.filter.row.listt.start = config.filter.row.listt.endd = (int)ENUM_LIST.NULL;
            // Date range as the date filter's Clear sets it (DateTime's default would show year 1).
            config.filter.row.datee.start = config.filter.row.datee.endd = DateTime.Now;
            m_config_app = (STRUCT_APP.CONFIG_APP)new Archive().Load_Manage(Get_Config_Path(), config, typeof(STRUCT_APP.CONFIG_APP));
        }

        private void Save_Config()
        {
            Archive archive = new Archive();
            string path = Get_Config_Path();
            archive.Folder(Path.GetDirectoryName(path));
            archive.Save_Manage(path, m_config_app);
        }

        /// <summary>
        /// Reads the shipped language and pattern tables into m_dt.
        /// </summary>
        private void Init_Table()
        {
            DataSet ds = new DataSet();
            using (Stream stream = typeof(MainWindow).Assembly.GetManifestResourceStream(FILE_LANGUAGE))
            {
                ds.ReadXml(stream);
            }
            for (int i = 0; i < m_dt.Length; i++)
            {
                m_dt[i] = ds.Tables[((DATABASE)i).ToString()];
            }
        }

        /// <summary>
        /// Gives every hosted screen its first update and opens the home screen.
        /// </summary>
        private void Init_Update()
        {
            MenuIdle.Init_Update();
            ConfigOff.Init_Update();
            LHHome.LHHomeIdle.Init_Update();
            LHHome.LHHomeIdle.LHHomeIdleConnect.Init_Update();
            LHConfig.LHConfigIdle.Init_Update();
            Init_Result();
            Init_Update_Report();
            LHApp.Init_Update();
            LHApp.LHAppTree.Init_Update();
            LHApp.LHAppView.Init_Update();
            LHApp.LHAppView.LHAppViewPort.Init_Update();
            LHHelp.Init_Update();
            LHHelp.LHHelpTree.Init_Update();
            LHHelp.LHHelpView.Init_Update();
            // The scroll tables pair the labels and tree items of the screens above.
            Init_Scroll();
            Visibility_Top((int)ENUM_TOP_MENU.HOME_PRE_HOME);
        }
        #endregion
    }
}
