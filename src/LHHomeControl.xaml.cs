/*
 * A user control that only loads its XAML layout, with no logic of its own.
 */
namespace LH_WelviNor_Main
{
    using System.Windows.Controls;

    /// <summary>
    /// LHHomeControl クラス
    /// </summary>
    public partial class LHHomeControl : UserControl
    {
        public LHHomeControl()
        {
            this.InitializeComponent();
        }
    }
}
