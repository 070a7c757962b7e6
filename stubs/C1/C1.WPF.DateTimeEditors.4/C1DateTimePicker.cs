// Stand-in for the ComponentOne WPF C1DateTimePicker control, written for this project.
// It keeps the value it is given, shows it in a plain text box and raises DateTimeChanged
// when the value changes.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace C1.WPF.DateTimeEditors
{
    public class C1DateTimePicker : Control
    {
        public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register(
            "DateTime", typeof(System.DateTime?), typeof(C1DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDateTimeChanged));

        private static readonly ControlTemplate s_template = BuildTemplate();

        private string m_date_format;
        private string m_time_format;
        private TextBox m_box;

        public C1DateTimePicker()
        {
            Template = s_template;
        }

        /// <summary>
        /// Raised after DateTime has changed.
        /// </summary>
        public event EventHandler DateTimeChanged;

        public System.DateTime? DateTime
        {
            get { return (System.DateTime?)GetValue(DateTimeProperty); }
            set { SetValue(DateTimeProperty, value); }
        }

        /// <summary>
        /// A .NET date pattern such as "yyyy/MM/dd".
        /// </summary>
        public string CustomDateFormat
        {
            get { return m_date_format; }
            set
            {
                m_date_format = value;
                Show_Text();
            }
        }

        /// <summary>
        /// A .NET time pattern such as "H:mm:ss".
        /// </summary>
        public string CustomTimeFormat
        {
            get { return m_time_format; }
            set
            {
                m_time_format = value;
                Show_Text();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (m_box != null)
            {
                m_box.LostKeyboardFocus -= Box_LostFocus;
                m_box.KeyDown -= Box_KeyDown;
            }
            m_box = GetTemplateChild("PART_Text") as TextBox;
            if (m_box != null)
            {
                m_box.LostKeyboardFocus += Box_LostFocus;
                m_box.KeyDown += Box_KeyDown;
            }
            Show_Text();
        }

        /// <summary>
        /// This stub's template is a single text box, unlike ComponentOne's picker, which offers a
        /// drop-down calendar and a separate time editor.
        /// </summary>
        private static ControlTemplate BuildTemplate()
        {
            // Plain look: one text box holding the date and time text.
            FrameworkElementFactory box = new FrameworkElementFactory(typeof(TextBox), "PART_Text");
            box.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            ControlTemplate template = new ControlTemplate(typeof(C1DateTimePicker));
            template.VisualTree = box;
            template.Seal();
            return template;
        }

        private static void OnDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C1DateTimePicker picker = (C1DateTimePicker)d;
            picker.Show_Text();
            picker.DateTimeChanged?.Invoke(picker, EventArgs.Empty);
        }

        private string Pattern()
        {
            string date = string.IsNullOrEmpty(m_date_format) ? "d" : m_date_format;
            string time = string.IsNullOrEmpty(m_time_format) ? "T" : m_time_format;
            // Single-letter standard formats cannot be joined, so they are expanded first.
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            if (date == "d")
                date = info.ShortDatePattern;
            if (time == "T")
                time = info.LongTimePattern;
            return date + " " + time;
        }

        private void Show_Text()
        {
            if (m_box == null)
                return;

            System.DateTime? value = DateTime;
            if (value == null)
            {
                m_box.Text = "";
                return;
            }
            try
            {
                m_box.Text = value.Value.ToString(Pattern(), CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                m_box.Text = value.Value.ToString("G", CultureInfo.CurrentCulture);
            }
        }

        private void Commit_Text()
        {
            string text = m_box.Text.Trim();
            System.DateTime value;
            bool ok = System.DateTime.TryParseExact(text, Pattern(), CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                || System.DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);

            // A text that cannot be read puts the old value back.
            if (ok && value != DateTime)
                DateTime = value;
            else
                Show_Text();
        }

        private void Box_LostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Commit_Text();
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                Commit_Text();
        }
    }
}
