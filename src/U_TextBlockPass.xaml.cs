/*
 * Re-raises the inner password box's change as this control's own bubbling Change event, so a host
 * handles one event on the control instead of on the box inside it.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A caption and a password box; Change follows every change of the password.
    /// </summary>
    public partial class U_TextBlockPass : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockPass));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public U_TextBlockPass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The new args carry no data, so a handler has to read the password itself.
        /// </summary>
        private void PasswordBox_Changed(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockPass.ChangeEvent));
        }
    }
}
