/*
 * A WPF user control with two bindable values, warn and view, which its XAML content binds to
 * through a DataContext set to the control itself. An edit inside the content is re-raised as a
 * bubbling Change event.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Interaction logic for LHConfigControlViewConValue.xaml
    /// </summary>
    public partial class LHConfigControlViewConValue : UserControl
    {
        /// <summary>
        /// Both properties are typed object and default to a boxed int 0, so a getter returns 0
        /// until a value is set; "warn" and "view" are the names the XAML binds to.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyW =
            DependencyProperty.Register("warn", typeof(object),
                typeof(LHConfigControlViewConValue), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MethodParameterPropertyV =
            DependencyProperty.Register("view", typeof(object),
                typeof(LHConfigControlViewConValue), new FrameworkPropertyMetadata(0));

        public object warn
        {
            set { SetValue(MethodParameterPropertyW, value); }
            get { return GetValue(MethodParameterPropertyW); }
        }
        public object view
        {
            set { SetValue(MethodParameterPropertyV, value); }
            get { return GetValue(MethodParameterPropertyV); }
        }

        public static readonly RoutedEvent ChangeEvent =
            EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(LHConfigControlViewConValue));

        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public LHConfigControlViewConValue()
        {
            // InitializeComponent has to run before Content is read, because it is what creates
            // the content element.
            this.InitializeComponent();
            (Content as FrameworkElement).DataContext = this;
        }

        /// <summary>
        /// The new event carries this control as its source; the incoming event is left unhandled
        /// and keeps bubbling too.
        /// </summary>
        private void TextBlockTextBoxW_Change(object sender, RoutedEventArgs e)
        {
            var newEventArgs = new RoutedEventArgs(LHConfigControlViewConValue.ChangeEvent);
            RaiseEvent(newEventArgs);
        }
    }
}
