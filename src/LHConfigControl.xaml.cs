// 필요한 네임스페이스를 가져옵니다.
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization.Formatters.Binary;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHConfigControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHConfigControl : UserControl
    {
        /// <summary>
        /// This panel has no logic; the idle settings section comes from the XAML.
        /// </summary>
        public LHConfigControl()
        {
            this.InitializeComponent();
        }
    }
}
