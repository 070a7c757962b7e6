using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// A caption, a text box and up/down step buttons. Keys and pastes go through TEXTBOX_PREVIEW
    /// with m_mode. ClickUp_* and ClickDown_* belong to the up and down buttons: _D when pressed,
    /// _U when released.
    /// </summary>
    public partial class U_TextBlockTextBoxB : UserControl
    {
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxB));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }
        public static readonly RoutedEvent ClickUp_DEvent = EventManager.RegisterRoutedEvent("ClickUp_D", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxB));
        public event RoutedEventHandler ClickUp_D
        {
            add { AddHandler(ClickUp_DEvent, value); }
            remove { RemoveHandler(ClickUp_DEvent, value); }
        }
        public static readonly RoutedEvent ClickUp_UEvent = EventManager.RegisterRoutedEvent("ClickUp_U", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxB));
        public event RoutedEventHandler ClickUp_U
        {
            add { AddHandler(ClickUp_UEvent, value); }
            remove { RemoveHandler(ClickUp_UEvent, value); }
        }
        public static readonly RoutedEvent ClickDown_DEvent = EventManager.RegisterRoutedEvent("ClickDown_D", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxB));
        public event RoutedEventHandler ClickDown_D
        {
            add { AddHandler(ClickDown_DEvent, value); }
            remove { RemoveHandler(ClickDown_DEvent, value); }
        }
        public static readonly RoutedEvent ClickDown_UEvent = EventManager.RegisterRoutedEvent("ClickDown_U", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxB));
        public event RoutedEventHandler ClickDown_U
        {
            add { AddHandler(ClickDown_UEvent, value); }
            remove { RemoveHandler(ClickDown_UEvent, value); }
        }
        public int m_mode = 0;
        TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
        DispatcherTimer m_timer = new DispatcherTimer();

        public U_TextBlockTextBoxB()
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
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxB.ChangeEvent));
        }

        private void TextBox_Pre(object sender, TextCompositionEventArgs e)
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
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxB.ChangeEvent));
        }

        /// <summary>
        /// The host steps the value in a loop inside the _D handler until a _U handler runs, so
        /// the button takes the mouse first: the release then comes back here wherever it happens.
        /// </summary>
        private void Button_Up_Down(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).CaptureMouse();
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxB.ClickUp_DEvent));
        }

        private void Button_Up_Up(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxB.ClickUp_UEvent));
        }

        private void Button_Down_Down(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).CaptureMouse();
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxB.ClickDown_DEvent));
        }

        private void Button_Down_Up(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(U_TextBlockTextBoxB.ClickDown_UEvent));
        }
    }
}
