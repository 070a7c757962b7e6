using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    // Key and paste filter of the text boxes. mode is a TEXT_PRE_MODE, len the maximum length (0: none).
    class TEXTBOX_PREVIEW
    {
        /// <summary>
        /// True rejects the typed text (callers put it into e.Handled).
        /// </summary>
        public bool Check_Num(TextBox box, PasswordBox pass, string text, int mode, int len)
        {
            return Check_Text(Get_Result(box, pass, text), mode, len);
        }

        /// <summary>
        /// False accepts the paste; true cancels it.
        /// </summary>
        public bool Check_Code(TextBox box, PasswordBox pass, DataObjectPastingEventArgs e, int mode, int len)
        {
            string text = e.DataObject.GetData(DataFormats.UnicodeText) as string;
            if (text != null && !Check_Text(Get_Result(box, pass, text), mode, len)) return false;

            e.CancelCommand();
            return true;
        }

        /// <summary>
        /// True when text is not the beginning of what mode admits, or is longer than len. The
        /// decimal mark is the current culture's, as the callers parse with it.
        /// </summary>
        public bool Check_Text(string text, int mode, int len)
        {
            if (len > 0 && text.Length > len) return true;

            string dot = Regex.Escape(new Locale().Get_Locale_Dot_Str());
            // In TEXT_PRE_MODE order; TEXT and PASS admit any text.
            string[] PATTERN =
            {
                "^[0-9]*$",
                "^-?[0-9]*$",
                "^[0-9]*(" + dot + "[0-9]*)?$",
                "^-?[0-9]*(" + dot + "[0-9]*)?$",
                "^-?[0-9]*(°[0-9]*('[0-9]*(" + dot + "[0-9]*)?\"?)?)?$",
                "",
                "^[A-Za-z0-9]*$",
                "",
            };
            return !Regex.IsMatch(text, PATTERN[mode]);
        }

        // The box's text once text replaces the selection at the caret.
        private string Get_Result(TextBox box, PasswordBox pass, string text)
        {
            if (box == null) return pass.Password + text;
            return box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, text);
        }
    }
}
