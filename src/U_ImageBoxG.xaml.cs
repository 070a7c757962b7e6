/*
 * User control with two dependency properties, judge and view, each typed object and defaulting to
 * a boxed 0. Pointing its content's DataContext at the control lets the XAML bind straight to
 * them.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// U_ImageBoxG.xaml の相互作用ロジック
    /// </summary>
    public partial class U_ImageBoxG : UserControl
    {
        public static readonly DependencyProperty MethodParameterPropertyJ = DependencyProperty.Register(
        "judge", typeof(object), typeof(U_ImageBoxG), new PropertyMetadata(0));
        public static readonly DependencyProperty MethodParameterPropertyV = DependencyProperty.Register(
        "view", typeof(object), typeof(U_ImageBoxG), new PropertyMetadata(0));

        public U_ImageBoxG()
        {
            // Content exists only after InitializeComponent, so the DataContext assignment must
            // follow it; the control's own DataContext stays free for its parent.
            InitializeComponent();
            ((FrameworkElement)this.Content).DataContext = this;
        }

        public object judge
        {
            get { return GetValue(MethodParameterPropertyJ); }
            set { SetValue(MethodParameterPropertyJ, value); }
        }

        public object view
        {
            get { return GetValue(MethodParameterPropertyV); }
            set { SetValue(MethodParameterPropertyV, value); }
        }
    }
}
