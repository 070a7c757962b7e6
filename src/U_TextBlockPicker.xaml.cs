using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A caption, a date picker and a warning line the host fills; Change follows every new date.
    /// </summary>
    public partial class U_TextBlockPicker : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockPicker));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public U_TextBlockPicker()
        {
            InitializeComponent();
        }

        private void Picker_Changed(object sender, EventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockPicker.ChangeEvent));
        }
    }
}
