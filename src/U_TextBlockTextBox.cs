using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// U_TextBlockTextBoxW as the row filter's list boxes use it: its change event is named Changed.
    /// </summary>
    public class U_TextBlockTextBox : U_TextBlockTextBoxW
    {
        public static readonly RoutedEvent ChangedEvent = EventManager.RegisterRoutedEvent("Changed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBox));
        public event RoutedEventHandler Changed
        {
            add { AddHandler(ChangedEvent, value); }
            remove { RemoveHandler(ChangedEvent, value); }
        }

        public U_TextBlockTextBox()
        {
            Change += (sender, e) =>
            {
                e.Handled = true;
                RaiseEvent(new RoutedEventArgs(ChangedEvent));
            };
        }
    }
}
