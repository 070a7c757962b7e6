/*
 * A user control that exposes two bindable values, item and tol, and makes itself the data context
 * of its root element, so its markup binds to them directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// U_ImageItemOnoff.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class U_ImageItemOnoff : UserControl
    {
        /// <summary>
        /// Both properties are typed object with a boxed int 0 as default, so an unset value reads
        /// back as 0, not null.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyI = DependencyProperty.Register("item", typeof(object), typeof(U_ImageItemOnoff), new PropertyMetadata(0));
        public static readonly DependencyProperty MethodParameterPropertyT = DependencyProperty.Register("tol", typeof(object), typeof(U_ImageItemOnoff), new PropertyMetadata(0));

        public object item
        {
            get { return GetValue(MethodParameterPropertyI); }
            set { SetValue(MethodParameterPropertyI, value); }
        }

        public object tol
        {
            get { return GetValue(MethodParameterPropertyT); }
            set { SetValue(MethodParameterPropertyT, value); }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public U_ImageItemOnoff()
        {
            // This must run first, because the markup loaded here supplies the Content used on the
            // next line.
            InitializeComponent();
            (this.Content as FrameworkElement).DataContext = this;
        }
    }
}
