/*
 * A WPF button control like U_ButtonBoxF, but with ten bindable values: page, onoff, the two
 * images and six v_ values. Its XAML content binds to all of them through a DataContext set to the
 * control itself. Each value is a dependency property typed object with a boxed int 0 as its
 * default, read and written through a plain CLR wrapper. A click on the inner button is re-raised
 * as the control's own bubbling Click event, so a parent can handle clicks from many such buttons
 * in one place.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Interaction logic for U_ButtonBoxT.xaml
    /// </summary>
    public partial class U_ButtonBoxT
    {
        /// <summary>
        /// Each wrapper name and its registered name must stay the same, because WPF looks the
        /// property up by the registered name when it is set from XAML.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyPa =
            DependencyProperty.Register("page", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyOn =
            DependencyProperty.Register("onoff", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyIf =
            DependencyProperty.Register("image_off", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyIo =
            DependencyProperty.Register("image_on", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        /// <summary>
        /// v_sel, v_top, v_con, v_mac, v_meas and v_vtf are six separate values; nothing in this
        /// class reads them, only the XAML content does.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertySe =
            DependencyProperty.Register("v_sel", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyTo =
            DependencyProperty.Register("v_top", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyCo =
            DependencyProperty.Register("v_con", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyMa =
            DependencyProperty.Register("v_mac", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyMe =
            DependencyProperty.Register("v_meas", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyVt =
            DependencyProperty.Register("v_vtf", typeof(object), typeof(U_ButtonBoxT), new FrameworkPropertyMetadata(0));

        /// <summary>
        /// Getters return object, so callers must cast, and a value that was never set comes back
        /// as the boxed int 0.
        /// </summary>
        public object page
        {
            set => SetValue(MethodParameterPropertyPa, value);
            get => GetValue(MethodParameterPropertyPa);
        }

        public object onoff
        {
            set => SetValue(MethodParameterPropertyOn, value);
            get => GetValue(MethodParameterPropertyOn);
        }

        public object image_off
        {
            set => SetValue(MethodParameterPropertyIf, value);
            get => GetValue(MethodParameterPropertyIf);
        }

        public object image_on
        {
            set => SetValue(MethodParameterPropertyIo, value);
            get => GetValue(MethodParameterPropertyIo);
        }

        public object v_sel
        {
            set => SetValue(MethodParameterPropertySe, value);
            get => GetValue(MethodParameterPropertySe);
        }

        public object v_top
        {
            set => SetValue(MethodParameterPropertyTo, value);
            get => GetValue(MethodParameterPropertyTo);
        }

        public object v_con
        {
            set => SetValue(MethodParameterPropertyCo, value);
            get => GetValue(MethodParameterPropertyCo);
        }

        public object v_mac
        {
            set => SetValue(MethodParameterPropertyMa, value);
            get => GetValue(MethodParameterPropertyMa);
        }

        public object v_meas
        {
            set => SetValue(MethodParameterPropertyMe, value);
            get => GetValue(MethodParameterPropertyMe);
        }

        public object v_vtf
        {
            set => SetValue(MethodParameterPropertyVt, value);
            get => GetValue(MethodParameterPropertyVt);
        }

        /// <summary>
        /// This event is separate from the inner Button's Click even though the names match;
        /// handlers attached to this control receive the event raised below.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_ButtonBoxT));

        public event RoutedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }

        public U_ButtonBoxT()
        {
            // InitializeComponent has to come first, because it creates the Content whose
            // DataContext is set next.
            InitializeComponent();
            (Content as FrameworkElement).DataContext = this;
        }

        /// <summary>
        /// The inner click is not marked handled, so it keeps bubbling alongside the new event,
        /// which carries this control as its source.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e) => RaiseEvent(new RoutedEventArgs(ClickEvent));
    }
}
