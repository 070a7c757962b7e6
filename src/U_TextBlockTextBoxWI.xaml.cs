/*
 * A labelled text box that filters typed and pasted input with a TEXTBOX_PREVIEW checker and
 * reports edits through a bubbling Change routed event. Key-up raises Change at once. When
 * Check_Code returns false for a paste, a 0.1-second timer starts, and its tick stops the timer
 * and raises Change. WPF raises the pasting event before the pasted text is inserted, so Change
 * comes after the paste has been applied. m_mode selects the checking rule for both checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;

namespace LH_WelviNor_Main
{
    public partial class U_TextBlockTextBoxWI : UserControl
    {
        /// <summary>
        /// Registered under the name "warn", not the field's name, with a boxed int 0 as the
        /// default.
        /// </summary>
        public static readonly DependencyProperty MethodParameterProperty = DependencyProperty.Register("warn", typeof(object), typeof(U_TextBlockTextBoxWI), new PropertyMetadata(0));
        public object warn { get { return GetValue(MethodParameterProperty); } set { SetValue(MethodParameterProperty, value); } }

        //================================
        // CHANGE
        // event name
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(U_TextBlockTextBoxWI));
        public event RoutedEventHandler Change
        {
            add { AddHandler(ChangeEvent, value); }
            remove { RemoveHandler(ChangeEvent, value); }
        }
        /// <summary>
        /// Public so the owner can set the checking mode; read on every keystroke and paste.
        /// </summary>
        public int m_mode = 0;
        TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
        DispatcherTimer m_timer = new DispatcherTimer();

        public U_TextBlockTextBoxWI()
        {
            InitializeComponent();
            (this.Content as FrameworkElement).DataContext = this;   // must be here, not xaml part
            Set_Paste_Event();
            SetupTimer();
        }

        void MyTimerMethod(object sender, EventArgs e)
        {
            Timer_Event();
        }

        private void TextBox_KeyUp(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(U_TextBlockTextBoxWI.ChangeEvent);      // control event name to raise
            RaiseEvent(newEventArgs);
        }

        private void TextBox_Pre(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Setting Handled to true stops the typed text from reaching the box.
            e.Handled = m_preview.Check_Num(TextBox, null, e.Text, m_mode, 0);
        }

        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Only a paste that Check_Code returns false for leads to a later Change.
            if (!m_preview.Check_Code(TextBox, null, e, m_mode, 0)) m_timer.Start();
        }

        private void Set_Paste_Event()
        {
            DataObject.AddPastingHandler(TextBox, OnPaste);
        }

        private void SetupTimer()
        {
            m_timer.Tick += new EventHandler(MyTimerMethod);
            // The timer is only configured here; OnPaste is the only place that starts it.
            m_timer.Interval = TimeSpan.FromSeconds(0.1);
        }

        private void Timer_Event()
        {
            // Stopping first makes each paste raise Change once instead of on every 0.1 s tick.
            m_timer.Stop();
            RoutedEventArgs newEventArgs = new RoutedEventArgs(U_TextBlockTextBoxWI.ChangeEvent);      // control event name to raise
            RaiseEvent(newEventArgs); // for textbox change then event
        }
    }
}
