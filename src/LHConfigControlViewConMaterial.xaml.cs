/*
 * A WPF user control that exposes one bindable value, view, and turns a change inside its XAML
 * content into a bubbling Change event that parent elements can handle.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Interaction logic for LHConfigControlViewConMaterial.xaml
    /// </summary>
    public partial class LHConfigControlViewConMaterial : UserControl
    {
        /// <summary>
        /// Registered under the name "view", with a boxed int 0 as its default even though the type
        /// is object.
        /// </summary>
        public static readonly DependencyProperty MethodParameterProperty =
            DependencyProperty.Register("view", typeof(object),
                typeof(LHConfigControlViewConMaterial), new FrameworkPropertyMetadata(0));

        public object view
        {
            set { SetValue(MethodParameterProperty, value); }
            get { return GetValue(MethodParameterProperty); }
        }

        public static readonly RoutedEvent ChangeEvent =
            EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(LHConfigControlViewConMaterial));

        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public LHConfigControlViewConMaterial()
        {
            // InitializeComponent creates the content element, and pointing that element's
            // DataContext at this control lets the XAML bind straight to view.
            this.InitializeComponent();
            (Content as FrameworkElement).DataContext = this;
        }

        /// <summary>
        /// RaiseEvent gives the new event this control as its source; the incoming event is not
        /// marked handled, so it keeps bubbling as well.
        /// </summary>
        private void TextBlockCombo_Change(object sender, RoutedEventArgs e)
        {
            var newEventArgs = new RoutedEventArgs(LHConfigControlViewConMaterial.ChangeEvent);
            RaiseEvent(newEventArgs);
        }
    }
}
