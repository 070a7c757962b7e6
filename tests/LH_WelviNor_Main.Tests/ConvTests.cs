/*
 * Tests Conv: Change_Ptr_Value reads a signed int at size 4 (so -1 stays -1) and one unsigned byte
 * at any other size (200); Change_DotToCal swaps the dot for the mark of locale index 0, 1 or 2.
 */
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class ConvTests
    {
        [Fact]
        public unsafe void Change_Ptr_Value_reads_an_int_for_size_4_and_a_byte_otherwise()
        {
            Conv conv = new Conv();
            int pos = 7, neg = -1;
            byte b = 200;

            Assert.Equal(7, conv.Change_Ptr_Value(&pos, 4));
            Assert.Equal(-1, conv.Change_Ptr_Value(&neg, 4));
            Assert.Equal(200, conv.Change_Ptr_Value(&b, 1));
        }

        [Fact]
        public void Change_DotToCal_puts_in_each_locale_decimal_mark()
        {
            Conv conv = new Conv();

            Assert.Equal("0.000", conv.Change_DotToCal("0.000", 0));
            Assert.Equal("0,000", conv.Change_DotToCal("0.000", 1));
            Assert.Equal("0'0", conv.Change_DotToCal("0.0", 2));
            // A text with no dot comes back unchanged.
            Assert.Equal("0", conv.Change_DotToCal("0", 1));
        }
    }
}
