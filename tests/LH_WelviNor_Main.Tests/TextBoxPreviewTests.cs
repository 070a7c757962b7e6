/*
 * Checks TEXTBOX_PREVIEW.Check_Text, which returns false for text the mode admits and true for
 * text it refuses. The third argument acts as a length limit, and 0 sets none in these cases. The
 * thread culture is switched to German so the decimal mark is a comma. It is restored in finally
 * so later tests on the thread keep their own culture.
 */
using System.Globalization;
using System.Threading;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class TextBoxPreviewTests
    {
        [Fact]
        public void Check_Text_rejects_what_each_mode_does_not_admit()
        {
            TEXTBOX_PREVIEW preview = new TEXTBOX_PREVIEW();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                // INT_P, INT
                Assert.False(preview.Check_Text("120", (int)TEXT_PRE_MODE.INT_P, 0));
                // INT_P takes no sign; INT takes a lone minus, as while typing, but not one after
                // digits.
                Assert.True(preview.Check_Text("-1", (int)TEXT_PRE_MODE.INT_P, 0));
                Assert.False(preview.Check_Text("-", (int)TEXT_PRE_MODE.INT, 0));
                Assert.True(preview.Check_Text("1-", (int)TEXT_PRE_MODE.INT, 0));
                // DOUBLE_P, DOUBLE: the culture's mark only, once
                Assert.False(preview.Check_Text("12,5", (int)TEXT_PRE_MODE.DOUBLE_P, 0));
                // The dot is refused because it is not this culture's mark, and a second comma is
                // refused too.
                Assert.True(preview.Check_Text("12.5", (int)TEXT_PRE_MODE.DOUBLE_P, 0));
                Assert.True(preview.Check_Text("1,2,", (int)TEXT_PRE_MODE.DOUBLE_P, 0));
                Assert.True(preview.Check_Text("-1", (int)TEXT_PRE_MODE.DOUBLE_P, 0));
                Assert.False(preview.Check_Text("-,5", (int)TEXT_PRE_MODE.DOUBLE, 0));
                // DMS
                Assert.False(preview.Check_Text("-12°30'15,5\"", (int)TEXT_PRE_MODE.DMS, 0));
                // Degrees must come before minutes.
                Assert.True(preview.Check_Text("12'30°", (int)TEXT_PRE_MODE.DMS, 0));
                // TEXT, CODE, PASS and the length
                Assert.False(preview.Check_Text("a b-c", (int)TEXT_PRE_MODE.TEXT, 0));
                // Four characters against a limit of 3 are refused.
                Assert.True(preview.Check_Text("abcd", (int)TEXT_PRE_MODE.TEXT, 3));
                Assert.False(preview.Check_Text("Ab12", (int)TEXT_PRE_MODE.CODE, 0));
                // CODE takes letters and digits but not a hyphen.
                Assert.True(preview.Check_Text("Ab-1", (int)TEXT_PRE_MODE.CODE, 0));
                Assert.False(preview.Check_Text("p@ss", (int)TEXT_PRE_MODE.PASS, 0));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
