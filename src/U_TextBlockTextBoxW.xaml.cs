using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A caption, a text box and its unit; keys and pastes go through TEXTBOX_PREVIEW with m_mode.
    /// </summary>
    public partial class U_TextBlockTextBoxW : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxW));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }
        public int m_mode = 0;
        TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
        DispatcherTimer m_timer = new DispatcherTimer();

        public U_TextBlockTextBoxW()
        {
            InitializeComponent();
            DataObject.AddPastingHandler(TextBox, OnPaste);
            m_timer.Tick += new EventHandler(Timer_Event);
            m_timer.Interval = TimeSpan.FromSeconds(0.1);
        }

        /// <summary>
        /// Raises Change on every key release, even for keys that leave the text unchanged.
        /// </summary>
        private void TextBox_KeyUp(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxW.ChangeEvent));
        }

        private void TextBox_Pre(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Handled drops the typed characters.
            e.Handled = m_preview.Check_Num(TextBox, null, e.Text, m_mode, 0);
        }

        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            // The pasted text is not in the box yet, so Change waits 0.1 s.
            if (!m_preview.Check_Code(TextBox, null, e, m_mode, 0)) m_timer.Start();
        }

        private void Timer_Event(object sender, EventArgs e)
        {
            m_timer.Stop();
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxW.ChangeEvent));
        }
    }
}
