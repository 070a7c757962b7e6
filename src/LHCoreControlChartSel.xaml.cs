/*
 * Two buttons pick the VT or F chart mode and hand it to the main window.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHCoreControlChartSel : UserControl
    {
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHCoreControlChartSel()
        {
            InitializeComponent();
        }
        
        private void Button_Click_Vt(object sender, RoutedEventArgs e)
        {
            Set_Chart(CONST_APP.VT);
        }

        private void Button_Click_F(object sender, RoutedEventArgs e)
        {
            Set_Chart(CONST_APP.F);
        }

        /// <summary>
        /// Sets the visibility for the mode on the main window, then calls its Set_Chart; both act
        /// on the window, not on this control.
        /// </summary>
        private void Set_Chart(int mode)
        {
            m_main.Visibility_Vtf(mode);
            m_main.Set_Chart();
        }
        
    }
}
