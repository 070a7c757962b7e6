using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// U_TextBlockCombo as the report paper panel reaches it: its caption is named TextBlock.
    /// </summary>
    public class U_TextBlockComboS : U_TextBlockCombo
    {
        public TextBlock TextBlock { get { return TextBlock_T; } }
    }
}
