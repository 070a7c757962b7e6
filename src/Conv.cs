using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    // Reads back what Combo.Set_Id writes, and puts numbers into the locale's form.
    class Conv
    {
        /// <summary>
        /// Reads p the way Combo.Set_Id writes it: an int when size is 4, otherwise one byte.
        /// </summary>
        public unsafe int Change_Ptr_Value(void* p, int size)
        {
            if (size == (int)ENUM_ARITH.INT) return *(int*)p;
            return *(byte*)p;
        }

        /// <summary>
        /// Shows a pattern such as "0.00" with the locale's decimal mark DIGIT_CODE[dot_index].
        /// </summary>
        public string Change_DotToCal(string str, int dot_index)
        {
            Locale locale = new Locale();
            return str.Replace(".", locale.DIGIT_CODE[dot_index]);
        }

        /// <summary>
        /// Stores the box's integer through p (an int when size is 4, otherwise one byte) when it
        /// parses and lies in [min, max]; otherwise *p is left as it was.
        /// </summary>
        public unsafe void Set_Ptr_Int(TextBox box, void* p, int min, int max, int size)
        {
            if (!int.TryParse(box.Text, out int value) || value < min || value > max) return;
            if (size == (int)ENUM_ARITH.INT) *(int*)p = value;
            else *(byte*)p = (byte)value;
        }
    }
}
