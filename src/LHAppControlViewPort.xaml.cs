/*
 * Fills a port combo box with the serial devices that SerialPortInfo lists and ties its selection
 * to the comm port stored in the main window's app settings. Each combo index has a data
 * collection, a ComboBox, a value length and a raw pointer to the settings field it edits, all
 * sized by ENUM_COMBO.TOTAL and set up in the constructor. The public entries and the change
 * handler run their work through Run_Point, so the settings are pinned and the pointers refreshed
 * first. Search_Add_Port rebuilds the list and replaces a stored port that is no longer listed,
 * and Init_Combo_Pos_Lang then places the selection from the stored value.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHAppControlViewPort : UserControl
    {
        /// <summary>
        /// Per-combo value length passed to Combo and Conv along with each pointer; Init_Constant
        /// copies it in.
        /// </summary>
        int[] LEN_COMBO = new int[(int)ENUM_COMBO.TOTAL];
        /// <summary>
        /// Per-combo pointer to the settings field that combo reads and writes; the PORT entry is
        /// set by Init_Point.
        /// </summary>
        unsafe void* [] m_p_combo = new void* [(int)ENUM_COMBO.TOTAL];

        ObservableCollection<COMBO_DATA>[] m_data = new ObservableCollection<COMBO_DATA>[(int)ENUM_COMBO.TOTAL];
        ComboBox[] m_combo = new ComboBox[(int)ENUM_COMBO.TOTAL];
        /// <summary>
        /// Read when the control is constructed; every settings read and write in this class goes
        /// through it.
        /// </summary>
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        private enum ENUM_COMBO
        {
            PORT, TOTAL
        }
        

        public unsafe LHAppControlViewPort()
        {
            InitializeComponent();
            Init_Pre();
        }
        
        /// <summary>
        /// The refill clears the list, so the stored port is selected again after it.
        /// </summary>
        private void ComboBox_Init_Port(object sender, RoutedEventArgs e)
        {
            Search_Add_Port_All();
        }

        private void ComboBox_Change_Port(object sender, RoutedEventArgs e)
        {
            // Writes the chosen item back through the pointer; the bool that Set_Id returns is not
            // used.
            Run_Point(() => Combo_Condition((int)ENUM_COMBO.PORT));
        }


        public void Init_Update()
        {
            // Run_Point calls Init_Point first.
            Run_Point(() =>
            {
                Init_Combo_Add_Lang();
                Init_Combo_Pos_Lang();
            });
        }
        public void Change_Language()
        {
            Run_Point(() =>
            {
                Init_Combo_Add_Lang();
                Init_Combo_Pos_Lang();
            });
        }


        public void Search_Add_Port_All()
        {
            Run_Point(() =>
            {
                Search_Add_Port();
                Init_Combo_Pos_Lang();
            });
        }
        /// <summary>
        /// Returns true when the stored port is missing from the current device list and false when
        /// it is present; it changes neither the combo nor the settings.
        /// </summary>
        public bool Search_Check_Port_All()
        {
            return Search_Port();
        }

        private void Init_Combo_Add_Lang()
        {
            //Port Combo
            Search_Add_Port();
        }
        private unsafe void Init_Combo_Pos_Lang()
        {
            int COMBO;
            Conv m_conv = new Conv();
            Combo m_combo = new Combo();

            // The local m_combo is a Combo helper, so the ComboBox array is reached as
            // this.m_combo; for each combo, the value read through its pointer and length goes to
            // Pos_Id with the collection and the ComboBox.
            for (COMBO = 0; COMBO < (int)ENUM_COMBO.TOTAL; COMBO++)
                m_combo.Pos_Id(m_data[COMBO], this.m_combo[COMBO], m_conv.Change_Ptr_Value(m_p_combo[COMBO], LEN_COMBO[COMBO]));
        }
        private unsafe bool Combo_Condition(int index)
        {
            Combo m_combo = new Combo();
            return m_combo.Set_Id(m_data[index], this.m_combo[index], m_p_combo[index], LEN_COMBO[index]);
        }

        private void Search_Add_Port()
        {
            int COMBO, TOTAL_PORT;
            int PORT = (int)ENUM_COMBO.PORT;
            Conv m_conv = new Conv();
            SerialPortInfo m_spi = new SerialPortInfo();
            
            //Port
            m_data[PORT].Clear();

            TOTAL_PORT = m_spi.ListupVCPDevice();
            for (COMBO = 0; COMBO < TOTAL_PORT; COMBO++)
            {
                VCPDeviceList m_vcpDevice = m_spi.GetVCPDeviceList(COMBO);
                m_data[PORT].Add(new COMBO_DATA { i_id = m_vcpDevice.ID, r_list = m_vcpDevice.PortName });
            }
            // With no devices the stored port is left unchanged and the list stays empty.
            if (!Convert.ToBoolean(TOTAL_PORT))
                return;
            // If the stored ID is among the listed devices it is kept as it is.
            for (COMBO = 0; COMBO < TOTAL_PORT; COMBO++)
            {
                VCPDeviceList m_vcpDevice = m_spi.GetVCPDeviceList(COMBO);
                if (m_vcpDevice.ID == m_main.m_config_app.app.comm.port)
                    return;
            }
            {
                // Otherwise the first device becomes the stored port: with devices 3 and 5 listed
                // and port 7 stored, the port becomes 3.
                VCPDeviceList m_vcpDevice = m_spi.GetVCPDeviceList(0);
                m_main.m_config_app.app.comm.port = m_vcpDevice.ID;
            }
        }
        private bool Search_Port()
        {
            int COMBO, TOTAL_PORT;

            SerialPortInfo m_spi = new SerialPortInfo();

            TOTAL_PORT = m_spi.ListupVCPDevice();
            for (COMBO = 0; COMBO < TOTAL_PORT; COMBO++)
            {
                VCPDeviceList m_vcpDevice = m_spi.GetVCPDeviceList(COMBO);
                if (m_vcpDevice.ID == m_main.m_config_app.app.comm.port)
                {
                    return false;
                }
            }
            // Also reached when no device is listed, so an empty list counts as missing.
            return true;
        }

        /// <summary>
        /// m_p_combo points into m_main.m_config_app, a field of a managed object the GC may move.
        /// So it is pointed again and used only inside this: it pins the settings for as long as
        /// job runs.
        /// </summary>
        private unsafe void Run_Point(Action job)
        {
            fixed (STRUCT_APP.CONFIG_APP_APP* app = &m_main.m_config_app.app)
            {
                Init_Point(app);
                job();
            }
        }
        private unsafe void Init_Point(STRUCT_APP.CONFIG_APP_APP* app)
        {
            // Takes the address of comm.port inside the struct that the caller holds pinned.
            m_p_combo[(int)ENUM_COMBO.PORT] = &app->comm.port;
        }

        private void Init_Pre()
        {
            // The collections must exist and the ComboBox be fetched before Init_DataContext binds
            // one to the other.
            Create_Context();
            Init_Controls();
            Init_Constant();
            Init_DataContext();
        }
        private void Init_DataContext()
        {
            for (int COMBO = 0; COMBO < (int)ENUM_COMBO.TOTAL; COMBO++)
                m_combo[COMBO].DataContext = m_data[COMBO];
        }
        private void Create_Context()
        {
            for (int COMBO = 0; COMBO < (int)ENUM_COMBO.TOTAL; COMBO++)
                m_data[COMBO] = new ObservableCollection<COMBO_DATA>();
        }
        private void Init_Controls()
        {
            m_combo[(int)ENUM_COMBO.PORT] = ComboBox_Port.ComboBox;
        }
        private void Init_Constant()
        {
            // One entry per ENUM_COMBO value before TOTAL; a new combo also needs entries in
            // Init_Point and Init_Controls.
            int[] LEN_COMBO_BKP = new int[(int)ENUM_COMBO.TOTAL] {
                (int)ENUM_ARITH.INT};
            
            for (int i = 0; i < (int)ENUM_COMBO.TOTAL; i++) LEN_COMBO[i] = LEN_COMBO_BKP[i];
        }
    }
}
