/*
 * Loads the embedded language XML and checks that its tables, row keys and columns follow the
 * enums the program uses as indexes, that every language column is really translated, and that
 * each cell is a string without a bar.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class LanguageTableTests
    {
        private static DataSet Load()
        {
            DataSet ds = new DataSet();
            // The embedded resource name has to match exactly; if it does not, the stream is null
            // and loading fails.
            using (Stream stream = typeof(STRUCT_APP).Assembly.GetManifestResourceStream("LH_WelviNor.Resources.LH_Language.xml"))
                ds.ReadXml(stream);
            return ds;
        }

        private static string[] Names(Type type)
        {
            // TOTAL is left out because it counts the enum's members and has no table, row or
            // column of its own.
            return Enum.GetNames(type).Where(n => n != "TOTAL").ToArray();
        }

        [Fact]
        public void Tables_follow_the_enums_the_program_indexes_them_by()
        {
            DataSet ds = Load();
            // Tables must appear in DATABASE order, since the program looks them up by
            // (int)DATABASE.
            Assert.Equal(Names(typeof(DATABASE)), ds.Tables.Cast<DataTable>().Select(t => t.TableName));

            DataTable app = ds.Tables[(int)DATABASE.APP];
            Assert.Equal(Names(typeof(LANGUAGE_DATA_APP)), app.Rows.Cast<DataRow>().Select(r => (string)r["KEY"]));
            string[] langs = Names(typeof(ENUM_APP.LANGUAGE_APP));
            foreach (DataTable t in new[] { app, ds.Tables[(int)DATABASE.REP] })
                Assert.Equal(new[] { "KEY" }.Concat(langs), t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

            Assert.Equal((int)LANGUAGE_DATA_REP.TOTAL, ds.Tables[(int)DATABASE.REP].Rows.Count);
            Assert.Equal((int)PATARN_DATA_PRINT.TOTAL, ds.Tables[(int)DATABASE.PRINT].Rows.Count);
            Assert.Equal((int)OTHER_DATA_DEFAULT.TOTAL, ds.Tables[(int)DATABASE.DEFAULT].Rows.Count);
        }

        [Fact]
        public void Every_language_column_holds_its_own_texts()
        {
            // A column that repeats English leaves that language's screens and reports in English.
            DataSet ds = Load();
            foreach (DataTable t in new[] { ds.Tables[(int)DATABASE.APP], ds.Tables[(int)DATABASE.REP] })
                foreach (string lang in Names(typeof(ENUM_APP.LANGUAGE_APP)).Skip(1))
                    Assert.True(t.Rows.Cast<DataRow>().Count(r => (string)r[lang] != (string)r["ENG"]) > t.Rows.Count * 3 / 4, t.TableName + " " + lang);
        }

        [Fact]
        public void Every_cell_is_a_string_without_a_bar()
        {
            // '|' would split the file-dialog filters the texts are put into
            foreach (DataTable t in Load().Tables)
                foreach (DataRow r in t.Rows)
                    foreach (DataColumn c in t.Columns)
                    {
                        Assert.Equal(typeof(string), c.DataType);
                        // Each column must be typed string, so the (string) cast cannot fail.
                        Assert.DoesNotContain("|", (string)r[c]);
                    }
        }
    }
}
