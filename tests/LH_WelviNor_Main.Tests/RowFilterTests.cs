/*
 * Checks Row_Filter.Keep against one fixed row: number 7, judge GO, type INC, item CA. Filter
 * switches on only the section whose bit is set in m_slide. It sets a date range that ends exactly
 * at the row's time and leaves both list bounds NULL, so each test varies one section at a time.
 */
using System;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class RowFilterTests
    {
        private static readonly RESULT_BASE ROW = new RESULT_BASE
        {
            r_no = 7, r_date_time = new DateTime(2024, 5, 2, 9, 0, 0),
            r_judge = (int)ENUM_APP.MEASURE_JUDGE.GO, r_type = (int)ENUM_APP.MEASURE_TYPE_RES.INC, r_item = (int)ENUM_APP.MEASURE_ITEM_OUT.CA,
        };

        private static Row_Filter Filter(ENUM_SLIDE on)
        {
            return new Row_Filter
            {
                m_slide = 1 << (int)on,
                m_date = new DateTime[] { new DateTime(2024, 5, 1), new DateTime(2024, 5, 2, 9, 0, 0) },
                m_list = new int[] { (int)ENUM_LIST.NULL, (int)ENUM_LIST.NULL },
            };
        }

        [Fact]
        public void Sections_that_are_off_keep_every_row()
        {
            Row_Filter f = Filter(ENUM_SLIDE.DATE);
            // With no section bit set, the row is kept even when the date range ends before it
            // starts.
            f.m_slide = 0;
            f.m_date[1] = new DateTime(2000, 1, 1);
            Assert.True(f.Keep(ROW));
        }

        [Fact]
        public void Date_range_includes_both_ends()
        {
            Row_Filter f = Filter(ENUM_SLIDE.DATE);
            Assert.True(f.Keep(ROW));
            // One second before the row's time; because the end bound is inclusive, only this
            // change drops the row.
            f.m_date[1] = new DateTime(2024, 5, 2, 8, 59, 59);
            Assert.False(f.Keep(ROW));
        }

        [Theory]
        [InlineData((int)ENUM_LIST.NULL, (int)ENUM_LIST.NULL, true)]
        [InlineData(7, (int)ENUM_LIST.NULL, true)]
        [InlineData(8, (int)ENUM_LIST.NULL, false)]
        [InlineData((int)ENUM_LIST.NULL, 6, false)]
        [InlineData(1, 7, true)]
        public void List_range_leaves_a_null_bound_open(int start, int end, bool keep)
        {
            Row_Filter f = Filter(ENUM_SLIDE.LIST);
            // Bounds are compared with r_no 7: a start of 8 or an end of 6 drops the row, 7 as
            // either bound keeps it, and NULL leaves that side open.
            f.m_list = new int[] { start, end };
            Assert.Equal(keep, f.Keep(ROW));
        }

        [Fact]
        public void Judge_type_and_item_keep_rows_whose_bit_is_set()
        {
            Row_Filter f = Filter(ENUM_SLIDE.JUDGE);
            // The row's judge is set from ENUM_APP.MEASURE_JUDGE while the mask uses ENUM_JUDGE,
            // so the filter is expected to map GO to the same bit.
            f.m_judge = 1 << (int)ENUM_JUDGE.GO;
            Assert.True(f.Keep(ROW));
            f.m_judge = (int)COND_FILTER_JUDGE_ON.ALL & ~(1 << (int)ENUM_JUDGE.GO);
            Assert.False(f.Keep(ROW));

            f = Filter(ENUM_SLIDE.TYPE);
            f.m_type = 1 << (int)ENUM_TYPE.INC;
            Assert.True(f.Keep(ROW));
            f.m_type = 1 << (int)ENUM_TYPE.ABS;
            Assert.False(f.Keep(ROW));

            f = Filter(ENUM_SLIDE.ITEM);
            f.m_item = 1 << (int)ENUM_APP.MEASURE_ITEM_OUT.CA;
            Assert.True(f.Keep(ROW));
            // An empty item mask drops every row once the item section is on.
            f.m_item = 0;
            Assert.False(f.Keep(ROW));
        }
    }
}
