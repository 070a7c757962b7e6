/*
 * Wraps three numeric text boxes (Down, Design, Up) and turns edits in each into its own bubbling
 * routed event, plus a Click event from the slide text block. Typed characters and pastes are
 * screened through one shared TEXTBOX_PREVIEW using m_mode. When Check_Code returns false for a
 * paste, the paste handler records the source box in m_paste and starts a 0.1 s timer. The tick
 * stops the timer and raises that box's event, so listeners run after the pasted text has landed
 * rather than during the Pasting event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Input;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHConfigControlTol.xaml の相互作用ロジック
    /// </summary>
    public partial class LHConfigControlTol : UserControl
    {
        /// <summary>
        /// Raised by Update_Do; it bubbles, so the host can handle it on this control or on any
        /// ancestor.
        /// </summary>
        public static readonly RoutedEvent KeyUpEvent_Down = EventManager.RegisterRoutedEvent("Key_Down", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHConfigControlTol));
        public event RoutedEventHandler Key_Down
        {
            add { this.AddHandler(KeyUpEvent_Down, value); }
            remove { this.RemoveHandler(KeyUpEvent_Down, value); }
        }
        public static readonly RoutedEvent KeyUpEvent_Design = EventManager.RegisterRoutedEvent("Key_Design", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHConfigControlTol));
        public event RoutedEventHandler Key_Design
        {
            add { this.AddHandler(KeyUpEvent_Design, value); }
            remove { this.RemoveHandler(KeyUpEvent_Design, value); }
        }
        public static readonly RoutedEvent KeyUpEvent_Up = EventManager.RegisterRoutedEvent("Key_Up", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHConfigControlTol));
        public event RoutedEventHandler Key_Up
        {
            add { this.AddHandler(KeyUpEvent_Up, value); }
            remove { this.RemoveHandler(KeyUpEvent_Up, value); }
        }
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LHConfigControlTol));
        public event RoutedEventHandler Click
        {
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }
        /// <summary>
        /// Passed to every Check_Num and Check_Code call and read at each check, so a change takes
        /// effect on the next keystroke or paste.
        /// </summary>
        public int m_mode = 0;
        TEXTBOX_PREVIEW m_preview = new TEXTBOX_PREVIEW();
        DispatcherTimer m_timer = new DispatcherTimer();
        /// <summary>
        /// Index of the box whose paste is pending: 0 Down, 1 Design, 2 Up, matching the cases in
        /// Timer_Event. Only one value is kept, so if a second paste arrives before the tick, only
        /// the later box's event is raised.
        /// </summary>
        int m_paste = 0;

        public LHConfigControlTol()
        {
            InitializeComponent();
            // The pasting handlers and the timer's Tick are hooked once here, after
            // InitializeComponent has created the text boxes they reference.
            Set_Paste_Event();
            SetupTimer();
        }

        /* event */
        private void MyTimerMethod(object sender, EventArgs e)
        {
            Timer_Event();
        }

        private void TextBox_Down_KeyUp(object sender, RoutedEventArgs e)
        {
            Update_Do();
        }

        private void TextBox_Design_KeyUp(object sender, RoutedEventArgs e)
        {
            Update_De();
        }

        private void TextBox_Up_KeyUp(object sender, RoutedEventArgs e)
        {
            Update_Up();
        }

        private void TextBox_Down_Pre(object sender, TextCompositionEventArgs e)
        {
            TextBox_PreviewNum(TextBox_Down, e);
        }

        private void TextBox_Design_Pre(object sender, TextCompositionEventArgs e)
        {
            TextBox_PreviewNum(TextBox_Design, e);
        }

        private void TextBox_Up_Pre(object sender, TextCompositionEventArgs e)
        {
            TextBox_PreviewNum(TextBox_Up, e);
        }

        private void TextBlockSlide_Click_Onoff(object sender, RoutedEventArgs e)
        {
            // Re-raises the text block click as this control's own Click event, so hosts subscribe
            // to the control rather than to its inner element.
            RoutedEventArgs UniEvent = new RoutedEventArgs(LHConfigControlTol.ClickEvent);
            this.RaiseEvent(UniEvent);
        }

        private void OnPasteDo(object sender, DataObjectPastingEventArgs e)
        {
            // Pasting fires before WPF inserts the text, so on a false result the update goes
            // through the timer; raising Key_Down here would let listeners read the box before the
            // pasted text is in it.
            if (!m_preview.Check_Code(TextBox_Down, null, e, m_mode, 0))
            {
                m_paste = 0;
                m_timer.Start();
            }
        }

        private void OnPasteDe(object sender, DataObjectPastingEventArgs e)
        {
            if (!m_preview.Check_Code(TextBox_Design, null, e, m_mode, 0))
            {
                m_paste = 1;
                m_timer.Start();
            }
        }

        private void OnPasteUp(object sender, DataObjectPastingEventArgs e)
        {
            if (!m_preview.Check_Code(TextBox_Up, null, e, m_mode, 0))
            {
                m_paste = 2;
                m_timer.Start();
            }
        }

        private void TextBox_PreviewNum(TextBox text, TextCompositionEventArgs e)
        {
            // Setting Handled to true stops WPF from inserting e.Text, so a true result from
            // Check_Num rejects the typed characters.
            e.Handled = m_preview.Check_Num(text, null, e.Text, m_mode, 0);
        }

        /* function */
        private void Set_Paste_Event()
        {
            DataObject.AddPastingHandler(TextBox_Down, OnPasteDo);
            DataObject.AddPastingHandler(TextBox_Design, OnPasteDe);
            DataObject.AddPastingHandler(TextBox_Up, OnPasteUp);
        }

        private void SetupTimer()
        {
            m_timer.Tick += new EventHandler(MyTimerMethod);
            // The 0.1 s interval is only a delay for the paste to be applied. Timer_Event stops
            // the timer on its first tick, so it fires once per paste.
            m_timer.Interval = TimeSpan.FromSeconds(0.1);
        }

        private void Timer_Event()
        {
            // Stopping first makes the timer one-shot; an m_paste value outside 0 to 2 raises
            // nothing.
            m_timer.Stop();
            switch (m_paste)
            {
                case 0:
                    Update_Do();
                    break;
                case 1:
                    Update_De();
                    break;
                case 2:
                    Update_Up();
                    break;
            }
        }

        private void Update_Do()
        {
            RoutedEventArgs UniEvent = new RoutedEventArgs(LHConfigControlTol.KeyUpEvent_Down);
            this.RaiseEvent(UniEvent);
        }

        private void Update_De()
        {
            RoutedEventArgs UniEvent = new RoutedEventArgs(LHConfigControlTol.KeyUpEvent_Design);
            this.RaiseEvent(UniEvent);
        }

        private void Update_Up()
        {
            RoutedEventArgs UniEvent = new RoutedEventArgs(LHConfigControlTol.KeyUpEvent_Up);
            this.RaiseEvent(UniEvent);
        }
    }
}
