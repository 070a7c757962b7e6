/*
 * Answers questions about the current culture: whether it matches a few named cultures, which of
 * three known separators it uses for decimals, and what its short date and long time patterns are.
 */
using System;
using System.Globalization;

namespace LH_WelviNor_Main
{
    internal class Locale
    {
        public string[] DIGIT_CODE = new string[3] { ".", ",", "'" };
        private string[] LOCAL_UNIT = new string[2] { "ja-JP", "ko-KR" };
        private string LOCAL_GOST = "ru-RU";

        public bool Get_Gost()
        {
            return CultureInfo.CurrentCulture.Name == this.LOCAL_GOST;
        }

        /// <summary>
        /// Returns false for ja-JP and ko-KR and true for every other culture name.
        /// </summary>
        public bool Get_Locale_Unit()
        {
            string str = CultureInfo.CurrentCulture.Name;
            for (int index = 0; index < this.LOCAL_UNIT.Length; ++index)
            {
                if (str == this.LOCAL_UNIT[index])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the decimal separator to its slot in DIGIT_CODE, so "," gives 1; a separator
        /// missing from the table falls back to 0.
        /// </summary>
        public int Get_Locale_Dot_Index()
        {
            string str = this.Get_Locale_Dot_Str();
            for (int index = 0; index < this.DIGIT_CODE.Length; ++index)
            {
                if (str == this.DIGIT_CODE[index])
                    return index;
            }
            return 0;
        }

        public string Get_Locale_Dot_Str() => Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).ToString();

        public void Get_Locale_PrintPattern(CSTRING date, CSTRING timee)
        {
            // Passing false ignores the user's own overrides of the culture settings, so the
            // culture's stock patterns are returned.
            DateTimeFormatInfo dateTimeFormat = new CultureInfo(CultureInfo.CurrentCulture.Name, false).DateTimeFormat;
            date.str = dateTimeFormat.ShortDatePattern;
            timee.str = dateTimeFormat.LongTimePattern;
        }
    }
}
