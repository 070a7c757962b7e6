/*
 * Forwards the inner text-and-combo control's change as a bubbling Change routed event of this
 * unit control, letting parents handle it by name.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHConfigControlViewConUnit : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHConfigControlViewConUnit));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public LHConfigControlViewConUnit()
        {
            InitializeComponent();
        }

        private void TextBlockCombo_Change(object sender, RoutedEventArgs e)
        {
            // Raised from this control, so handlers see it as the sender.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(LHConfigControlViewConUnit.ChangeEvent);
            RaiseEvent(newEventArgs);
        }
    }
}
