/*
 * A combo box control that turns two notifications from its XAML content into bubbling routed
 * events, Init and Change, for parent elements to handle.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Interaction logic for U_ComboBoxE.xaml
    /// </summary>
    public partial class U_ComboBoxE
    {
        public static readonly RoutedEvent InitEvent = EventManager.RegisterRoutedEvent("Init", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_ComboBoxE));

        public event RoutedEventHandler Init
        {
            add => AddHandler(InitEvent, value);
            remove => RemoveHandler(InitEvent, value);
        }

        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_ComboBoxE));

        public event RoutedEventHandler Change
        {
            add => AddHandler(ChangeEvent, value);
            remove => RemoveHandler(ChangeEvent, value);
        }

        /// <summary>
        /// Unlike the other controls here, this one sets no DataContext, so its content inherits
        /// the parent's.
        /// </summary>
        public U_ComboBoxE() => InitializeComponent();

        /// <summary>
        /// It takes plain EventArgs, so it can be attached to a non-routed event; the new Init
        /// event carries this control as its source.
        /// </summary>
        private void ComboBox_Init(object sender, EventArgs e) => RaiseEvent(new RoutedEventArgs(InitEvent));

        private void ComboBox_Changed(object sender, RoutedEventArgs e) => RaiseEvent(new RoutedEventArgs(ChangeEvent));
    }
}
