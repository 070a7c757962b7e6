/*
 * Checks that the embedded report definition for the result report carries every field name the
 * viewer needs, and that no name appears twice. The layout XML is read from a manifest resource of
 * the assembly that defines STRUCT_APP. The Report element at the REP_RESULT position is taken,
 * and the Name attribute of each Field beneath it is gathered. The expected list is built from the
 * four name tables below and compared in one direction only, so extra fields in the layout are
 * allowed.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class ReportLayoutTests
    {
        // Fields LHReportControlView looks up by name; the table columns other than type, label
        // and coordinate come as three fields _0, _1, _2.
        private static readonly string[] FIELDS =
        {
            "Field_Mivorio_Head", "LabelCtl_R_ResNo_Head", "LabelCtl_R_PageNo_Head",
            "Field_Mivorio_Top", "LabelCtl_R_ResNo_Top", "LabelCtl_R_PageNo_Top", "LabelCtl_T_Title_Top",
            "LabelCtl_R_Judge", "LabelCtl_R_ResOkNg", "LabelCtl_R_PageNo_Bottom", "LineCtl_R_DataType",
            "FieldCtl_R_DataType", "LabelCtl_R_DataLabel", "LabelCtl_R_DataAbs", "Field_Chart_VT", "Field_Chart_F",
        };
        private static readonly string[] TOP =
        {
            "ResNo", "ResMake", "ResWork", "ResSerial", "ResMan", "ResMachine", "ResMSerial", "ResVersion", "ResRemark",
        };
        private static readonly string[] TITLE =
        {
            "Serial", "No", "Date", "Type", "Label", "Abs", "Item", "Value", "Unit", "Judge", "Design",
            "TolUp", "TolDown", "Diff", "LimitUp", "LimitDown",
        };
        private static readonly string[] TRIPLE =
        {
            "Serial", "No", "DateDate", "DateTime", "Item", "Value", "Unit", "Judge", "Design",
            "TolUp", "TolDown", "Diff", "LimitUp", "LimitDown",
        };

        [Fact]
        public void Report_definition_holds_every_field_the_viewer_reads()
        {
            XDocument doc;
            string name = "LH_WelviNor.Resources.Result_Layout.flxr";
            // A wrong resource name gives a null stream, and the load then throws instead of
            // reaching the asserts.
            using (Stream stream = typeof(STRUCT_APP).Assembly.GetManifestResourceStream(name))
                doc = XDocument.Load(stream);

            // Reports are picked by position, so the enum value must match the order of the Report
            // elements; too few elements makes ElementAt throw.
            XElement report = doc.Root.Elements("Report").ElementAt((int)LH_WelviNor_Constant.CONST_REPORT.REP_RESULT);
            string[] names = report.Descendants("Field").Select(f => (string)f.Attribute("Name")).ToArray();

            // Expected count: 16 plain names, 9 TOP pairs (18), 16 titles and 14 TRIPLE names each
            // with suffixes _0 to _2 (42), 92 in all.
            string[] expected = FIELDS
                .Concat(TOP.SelectMany(x => new[] { "LabelCtl_T_" + x, "LabelCtl_R_" + x }))
                .Concat(TITLE.Select(x => "LabelCtl_T_Data" + x))
                .Concat(TRIPLE.SelectMany(x => Enumerable.Range(0, 3).Select(k => "LabelCtl_R_Data" + x + "_" + k)))
                .ToArray();
            Assert.Empty(expected.Except(names));
            // A Field without a Name attribute yields null here, and two such fields would also
            // fail this uniqueness check.
            Assert.Equal(names.Length, names.Distinct().Count());
        }
    }
}
