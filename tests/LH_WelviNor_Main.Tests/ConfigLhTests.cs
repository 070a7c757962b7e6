/*
 * Checks CONFIG_LH and CONFIG_LH_TOL: range and order checks on single values, equality between
 * two configurations, and the tab-separated lines that Save and Make_Lines write and Read_Lines
 * reads back. Read_Lines follows a true-means-refused convention and takes either every line it is
 * given or none of them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class ConfigLhTests
    {
        [Fact]
        public void Value_must_lie_within_its_range()
        {
            // -10.0 and 50.0 are both accepted, so the range includes its ends; 50.1, just above
            // the top, is refused, and -0.1 is refused for SENS_PRO_DIS.
            int temp = (int)CONFIG_LH.VALUE.TEMP_COND;
            Assert.True(CONFIG_LH.Check_Value(temp, -10.0));
            Assert.True(CONFIG_LH.Check_Value(temp, 50.0));
            Assert.False(CONFIG_LH.Check_Value(temp, 50.1));
            Assert.False(CONFIG_LH.Check_Value((int)CONFIG_LH.VALUE.SENS_PRO_DIS, -0.1));
        }

        [Fact]
        public void Calibration_dates_out_of_order_give_their_warning_rows()
        {
            // In order, with the first two dates equal, every index gives 0. With date[0] one day
            // after date[1], index 0 gives 295, index 1 gives 296 and index 2 still gives 0; with
            // date[2] one day before date[1], index 2 gives 297.
            DateTime day = new DateTime(2024, 5, 1);
            DateTime[] date = { day, day, day.AddDays(30) };
            Assert.Equal(0, CONFIG_LH.Check_Date(date, 0));
            Assert.Equal(0, CONFIG_LH.Check_Date(date, 2));

            date[0] = day.AddDays(1);
            Assert.Equal(295, CONFIG_LH.Check_Date(date, 0));
            Assert.Equal(296, CONFIG_LH.Check_Date(date, 1));
            Assert.Equal(0, CONFIG_LH.Check_Date(date, 2));

            date[0] = day;
            date[2] = day.AddDays(-1);
            Assert.Equal(297, CONFIG_LH.Check_Date(date, 2));
        }

        [Fact]
        public void Tolerance_values_within_range_and_lower_not_above_upper()
        {
            // -9999.999 lies inside the range and 10000.0 outside it; a lower limit equal to the
            // upper passes, but 0.06 over 0.05 fails.
            Assert.True(CONFIG_LH_TOL.Check_Range(-9999.999));
            Assert.False(CONFIG_LH_TOL.Check_Range(10000.0));
            Assert.True(CONFIG_LH_TOL.Check_Comp(-0.05, -0.05));
            Assert.False(CONFIG_LH_TOL.Check_Comp(0.06, 0.05));
        }

        [Fact]
        public void An_edit_makes_the_settings_differ_from_the_gauge()
        {
            CONFIG_LH gauge = new CONFIG_LH();
            CONFIG_LH edit = new CONFIG_LH();
            Assert.True(edit.Check_Same(gauge));

            // One changed tolerance field is enough to make the two differ; it is set back to 0.0
            // before item_sel is changed on its own.
            edit.tol[3].up = 0.1;
            Assert.False(edit.Check_Same(gauge));
            edit.tol[3].up = 0.0;
            edit.item_sel = 1;
            Assert.False(edit.Check_Same(gauge));
        }

        [Fact]
        public void Save_writes_every_setting_and_tolerance()
        {
            CONFIG_LH lh = new CONFIG_LH();
            lh.combo[(int)CONFIG_LH.COMBO.PRINTER_BAUD] = 9600;
            lh.value[(int)CONFIG_LH.VALUE.TEMP_RATIO] = 16.5;
            lh.text[(int)CONFIG_LH.TEXT.USER] = "QC";
            lh.date[(int)CONFIG_LH.DATE.NEXT] = new DateTime(2025, 1, 31);
            lh.tol[0].onoff = true;
            lh.tol[0].down = -0.05;
            lh.tol[0].design = 12.5;
            lh.tol[0].up = 0.05;

            string path = Path.GetTempFileName();
            try
            {
                lh.Save(path);
                string[] line = File.ReadAllLines(path);
                // One line for each combo, value, text and date entry, one further line, and one
                // line for each tolerance row.
                Assert.Equal((int)CONFIG_LH.COMBO.TOTAL + (int)CONFIG_LH.VALUE.TOTAL + (int)CONFIG_LH.TEXT.TOTAL
                    + (int)CONFIG_LH.DATE.TOTAL + 1 + lh.tol.Length, line.Length);
                Assert.Contains("PRINTER_BAUD\t9600", line);
                Assert.Contains("TEMP_RATIO\t16.5", line);
                Assert.Contains("USER\tQC", line);
                Assert.Contains("NEXT\t2025-01-31", line);
                // A tolerance row is written as TOL, its index, onoff as 1, then down, design and
                // up; dates appear as yyyy-MM-dd.
                Assert.Contains("TOL\t0\t1\t-0.05\t12.5\t0.05", line);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Lines_written_read_back_the_same_and_a_refused_line_takes_nothing()
        {
            // Under de-DE, 16.5 would print as 16,5 if formatting followed the culture; the
            // finally block restores the thread's culture for the other tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // A decimal comma in the user's culture must not reach the lines.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                CONFIG_LH lh = new CONFIG_LH();
                lh.combo[(int)CONFIG_LH.COMBO.WARN_LIMIT] = 80;
                lh.combo[(int)CONFIG_LH.COMBO.CLICK] = 0;
                lh.value[(int)CONFIG_LH.VALUE.TEMP_COND] = -2.5;
                lh.text[(int)CONFIG_LH.TEXT.PASS] = "";
                lh.date[(int)CONFIG_LH.DATE.START] = new DateTime(2024, 2, 29);
                lh.item_sel = 0x8001;
                // Writing to index 32 needs at least 33 tolerance rows.
                lh.tol[32] = new CONFIG_LH_TOL { onoff = true, down = -0.125, design = 45.5, up = 0.5 };

                CONFIG_LH read = new CONFIG_LH();
                // False means the lines were accepted; Check_Same then shows every field came back
                // unchanged.
                Assert.False(read.Read_Lines(lh.Make_Lines()));
                Assert.True(read.Check_Same(lh));

                // A value no combo offers: nothing is taken, not even the good line before it.
                Assert.True(read.Read_Lines(new List<string> { "TEMP_COND\t-3", "WARN_LIMIT\t55" }));
                Assert.True(read.Check_Same(lh));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
