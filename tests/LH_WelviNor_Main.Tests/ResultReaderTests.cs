/*
 * Feeds tab-separated result text to Result_Reader and checks what it stores or refuses. The
 * reader returns false when the text is accepted and true when it is refused, as these asserts
 * expect. A header with version and kind comes first. INFO starts a block, and the ROW and curve
 * records after it land in that block's m_data entry, while LABEL and COMMENT fill single fields.
 */
using System.IO;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class ResultReaderTests
    {
        /// <summary>
        /// Two blocks: the first holds two rows and one VT curve, and the second, after a blank
        /// line, holds only its INFO.
        /// </summary>
        private const string FILE =
            "LHRES\t1\tPRO\n" +
            "LABEL\tPART-7\n" +
            "COMMENT\tfirst shift\n" +
            "INFO\t2024-05-02 09:14\n" +
            "ROW\t1\t2024-05-02 09:14:03\tABS\tH1\tHEIGHT_UP\tZ\t25.004\t3\tMM\tGO\t25\t0.01\t-0.01\t0.004\t0.008\t-0.008\n" +
            "ROW\t2\t2024-05-02 09:15:10\tINC1\tP1\tPERPEND\tVT\t0.012\t3\tMM\tNG_P\t0\t0.01\t0\t0.012\t0.008\t0\n" +
            "VT\t2\t0.01\t0\t0.012\t0\t0.001\t10\t0.012\n" +
            "\n" +
            "INFO\t2024-05-03 11:00\n";

        private static bool Read(string text, Result_Reader reader)
        {
            // Wrapping the text in a StringReader exercises the TextReader path without touching
            // disk.
            return reader.Read(new StringReader(text));
        }

        [Fact]
        public void A_result_block_fills_kind_label_info_rows_and_curves()
        {
            Result_Reader r = new Result_Reader();
            Assert.False(Read(FILE, r));

            Assert.Equal((int)ENUM_APP.FILE_MEAS.PRO, r.m_kind);
            Assert.Equal("PART-7", r.m_label);
            Assert.Equal("first shift", r.m_comment);
            Assert.Equal(2, r.m_info.Count);
            Assert.Equal(2, r.m_info[1].r_no);
            // The second block has no ROW records, so its row list stays empty.
            Assert.Empty(r.m_data[1].rows);

            RESULT_BASE row = r.m_data[0].rows[1];
            Assert.Equal(2, row.r_no);
            Assert.Equal((int)ENUM_APP.MEASURE_COORDNATE.INC1, row.r_abs);
            Assert.Equal((int)ENUM_APP.MEASURE_TYPE_RES.PERPEND, row.r_type);
            Assert.Equal((int)ENUM_APP.MEASURE_ITEM_OUT.VT, row.r_item);
            Assert.Equal((int)ENUM_APP.MEASURE_JUDGE.NG_P, row.r_judge);
            Assert.Equal(0.012, row.r_value);
            Assert.Equal(new System.DateTime(2024, 5, 2, 9, 15, 10), row.r_date_time);

            // The VT record's first value, 2, becomes the index. The asserts fit three further
            // values followed by the x,y pairs (0, 0.001) and (10, 0.012), which gives two points
            // with the second x at 10. No F record is given, so that curve stays empty.
            VTF_DATA vtf = r.m_data[0].vtf[0];
            Assert.Equal(2, vtf.index);
            Assert.Equal(2, vtf.data[CONST_APP.VT].data.Count);
            Assert.Equal(10, vtf.data[CONST_APP.VT].data[1].x);
            Assert.Empty(vtf.data[CONST_APP.F].data);
        }

        [Theory]
        [InlineData("")]                                               // no header
        [InlineData("LHRES\t2\tS_A\n")]                                // other version
        [InlineData("LHRES\t1\tS_A\nROW\t1\n")]                        // row before any INFO
        [InlineData("LHRES\t1\tS_A\nINFO\tx\nROW\t1\t2024-05-02 09:14:03\tABS\tH1\tHEIGHT_UP\tQ\t1\t3\tMM\tGO\t0\t0\t0\t0\t0\t0\n")] // no such item
        [InlineData("LHRES\t1\tS_A\nINFO\tx\nVT\t1\t0\t0\t0\t5\n")]    // x without y
        [InlineData("LHRES\t1\tS_A\nNOTE\tx\n")]                       // unknown record
        public void A_malformed_block_is_refused(string text)
        {
            // The fifth case fits the pair reading above: after index 1 and three values, 5 is
            // left without a y.
            Assert.True(Read(text, new Result_Reader()));
        }

        [Fact]
        public void A_missing_file_is_refused()
        {
            // The test assumes no file of this name exists in the temp folder; such a file would
            // change the outcome.
            Assert.True(new Result_Reader().Read_File(Path.Combine(Path.GetTempPath(), "lh_no_such_result.txt")));
        }
    }
}
