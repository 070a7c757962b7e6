/*
 * A WPF button control with three bindable values, onoff, image_off and image_on, which its XAML
 * content binds to through a DataContext set to the control itself. A click on the inner button is
 * re-raised as the control's own bubbling Click event.
 */
using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Interaction logic for U_ButtonBoxF.xaml
    /// </summary>
    public partial class U_ButtonBoxF
    {
        /// <summary>
        /// Each property is typed object and defaults to a boxed int 0, so the XAML bindings
        /// receive 0 until a value is set.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyOn =
            DependencyProperty.Register("onoff", typeof(object), typeof(U_ButtonBoxF), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyIf =
            DependencyProperty.Register("image_off", typeof(object), typeof(U_ButtonBoxF), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyIo =
            DependencyProperty.Register("image_on", typeof(object), typeof(U_ButtonBoxF), new FrameworkPropertyMetadata(0));

        /// <summary>
        /// The wrappers only call SetValue and GetValue; WPF may set the registered property
        /// directly from XAML, so logic added here would not always run.
        /// </summary>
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

        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_ButtonBoxF));

        public event RoutedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }

        public U_ButtonBoxF()
        {
            InitializeComponent();
            (Content as FrameworkElement).DataContext = this;
        }

        private void Button_Click(object sender, RoutedEventArgs e) => RaiseEvent(new RoutedEventArgs(ClickEvent));
    }
}
