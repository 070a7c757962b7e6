/*
 * Exposes two bindable values, item and type, and sets the control itself as the DataContext of
 * its root content. Bindings in its markup therefore read these properties directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// U_ImageResRes.xaml の相互作用ロジック
    /// </summary>
    public partial class U_ImageResRes : UserControl
    {
        public object item
        {
            get { return GetValue(MethodParameterPropertyI); }
            set { SetValue(MethodParameterPropertyI, value); }
        }
        /// <summary>
        /// Typed as object with a default of boxed int 0, so any value can be bound and an unset
        /// property reads as 0 rather than null.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyI = DependencyProperty.Register("item", typeof(object), typeof(U_ImageResRes), new PropertyMetadata(0));

        public object type
        {
            get { return GetValue(MethodParameterPropertyT); }
            set { SetValue(MethodParameterPropertyT, value); }
        }
        public static readonly DependencyProperty MethodParameterPropertyT = DependencyProperty.Register("type", typeof(object), typeof(U_ImageResRes), new PropertyMetadata(0));

        public U_ImageResRes()
        {
            InitializeComponent();
            (this.Content as FrameworkElement).DataContext = this;
        }
    }
}
