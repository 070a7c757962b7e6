using System.Data;
using System.Windows;
using System.Windows.Media;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Message window: icon, text, OK and (for a question) Cancel. Set m_lang and m_dt before
    /// Set_Data, then Left/Top and ShowDialog.
    /// </summary>
    public partial class LHMessageBox : Window
    {
        public string m_lang;
        public DataTable[] m_dt;

        // Mark and colour per ICON_TYPE (ERROR, WARNING, QUESTION).
        private string[] ICON_TEXT = { "×", "!", "?" };
        private Brush[] ICON_BRUSH = { Brushes.Red, Brushes.Orange, Brushes.RoyalBlue };

        public LHMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// flag true shows Cancel beside OK; icon is an ICON_TYPE.
        /// </summary>
        public void Set_Data(string text, string caption, bool flag, int icon)
        {
            DataTable dt = m_dt[(int)DATABASE.APP];

            Title = caption;
            TextBlock_Message.Text = text;
            Button_Ok.Content = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_OK][m_lang].ToString();
            Button_Cancel.Content = dt.Rows[(int)LANGUAGE_DATA_APP.LANG_CANCEL][m_lang].ToString();
            Button_Cancel.Visibility = flag ? Visibility.Visible : Visibility.Collapsed;
            TextBlock_Icon.Text = ICON_TEXT[icon];
            Ellipse_Icon.Fill = ICON_BRUSH[icon];
        }

        // Cancel closes through IsCancel.
        private void Button_Click_Ok(object sender, RoutedEventArgs e) => DialogResult = true;
    }
}
