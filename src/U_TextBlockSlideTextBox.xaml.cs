using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A captioned slide switch over a text box of at most m_length characters. Click follows the
    /// slide, Change the text.
    /// </summary>
    public partial class U_TextBlockSlideTextBox : UserControl
    {
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockSlideTextBox));
        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockSlideTextBox));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }
        public int m_length = 0;
        TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
        DispatcherTimer m_timer = new DispatcherTimer();

        public U_TextBlockSlideTextBox()
        {
            InitializeComponent();
            DataObject.AddPastingHandler(TextBox, OnPaste);
            m_timer.Tick += new EventHandler(Timer_Event);
            m_timer.Interval = TimeSpan.FromSeconds(0.1);
        }

        /// <summary>
        /// The slide has already switched when this is raised.
        /// </summary>
        private void TextBlockSlide_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockSlideTextBox.ClickEvent));
        }

        /// <summary>
        /// Raises Change on every key release, even for keys that leave the text unchanged.
        /// </summary>
        private void TextBox_KeyUp(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockSlideTextBox.ChangeEvent));
        }

        private void TextBox_Pre(object sender, TextCompositionEventArgs e)
        {
            // Handled drops the typed characters.
            e.Handled = m_preview.Check_Num(TextBox, null, e.Text, (int)TEXT_PRE_MODE.TEXT, m_length);
        }

        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            // The pasted text is not in the box yet, so Change waits 0.1 s.
            if (!m_preview.Check_Code(TextBox, null, e, (int)TEXT_PRE_MODE.TEXT, m_length)) m_timer.Start();
        }

        private void Timer_Event(object sender, EventArgs e)
        {
            m_timer.Stop();
            RaiseEvent(new RoutedEventArgs(U_TextBlockSlideTextBox.ChangeEvent));
        }
    }
}
