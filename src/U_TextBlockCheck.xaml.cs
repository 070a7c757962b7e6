/*
 * Turns each click on the inner check box into this control's own Change routed event, which
 * bubbles so an ancestor can handle it too.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A caption and an on/off check box; Change follows each click, after CheckBox.onoff flipped.
    /// </summary>
    public partial class U_TextBlockCheck : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockCheck));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public U_TextBlockCheck()
        {
            InitializeComponent();
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // RaiseEvent sets this control, not the check box, as the event's source.
            RaiseEvent(new RoutedEventArgs(U_TextBlockCheck.ChangeEvent));
        }
    }
}
