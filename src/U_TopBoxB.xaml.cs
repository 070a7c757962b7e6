namespace LH_WelviNor_Main
{
    /// <summary>
    /// Title bar of three slots TextBlock_0..2, filled by MainWindow.TopText_Change_Language.
    /// </summary>
    public partial class U_TopBoxB
    {
        public U_TopBoxB() => InitializeComponent();
    }
}
