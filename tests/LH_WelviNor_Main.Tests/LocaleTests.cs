/*
 * Tests that Locale's answers depend on the current thread culture: Get_Gost is true only for
 * exactly ru-RU, Get_Locale_Unit is false for ja-JP and ko-KR, and Get_Locale_Dot_Index follows
 * the culture's decimal mark.
 */
using System;
using System.Globalization;
using System.Threading;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class LocaleTests
    {
        /// <summary>
        /// Runs read under the named culture and restores the old culture in finally, even when
        /// read throws.
        /// </summary>
        private static T With_Culture<T>(string name, Func<T> read)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
                return read();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void Gost_only_for_exactly_ru_RU()
        {
            Assert.True(With_Culture("ru-RU", () => new Locale().Get_Gost()));
            // The neutral culture "ru" is refused, so the full name must match and not just the
            // language.
            Assert.False(With_Culture("ru", () => new Locale().Get_Gost()));
            Assert.False(With_Culture("en-US", () => new Locale().Get_Gost()));
        }

        [Fact]
        public void Unit_choice_is_hidden_only_for_ja_JP_and_ko_KR()
        {
            Assert.False(With_Culture("ja-JP", () => new Locale().Get_Locale_Unit()));
            Assert.False(With_Culture("ko-KR", () => new Locale().Get_Locale_Unit()));
            Assert.True(With_Culture("en-US", () => new Locale().Get_Locale_Unit()));
        }

        [Fact]
        public void Dot_index_follows_the_culture_decimal_mark()
        {
            Assert.Equal(0, With_Culture("en-US", () => new Locale().Get_Locale_Dot_Index()));
            // de-DE uses a decimal comma and gives 1, the same index that makes Change_DotToCal
            // write a comma.
            Assert.Equal(1, With_Culture("de-DE", () => new Locale().Get_Locale_Dot_Index()));
        }
    }
}
