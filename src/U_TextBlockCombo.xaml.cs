using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A caption and a combo. The host sets the combo's DataContext to its COMBO_DATA list.
    /// </summary>
    public partial class U_TextBlockCombo : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockCombo));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }

        public U_TextBlockCombo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Change fires on every selection change, also those made from code; the hosts' Combo.Set_Id
        /// tells them when nothing changed.
        /// </summary>
        private void ComboBox_Changed(object sender, SelectionChangedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockCombo.ChangeEvent));
        }
    }
}
