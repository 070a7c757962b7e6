using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow.xaml: the program's frame (start, exit and the fields every screen reaches)
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
