// Stand-in for the ComponentOne WPF FlexReport engine, written for this project.
// It reads a plain XML report definition, keeps what the code sets, counts pages from the
// data rows, exports a text file holding the rendered texts, and prints nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;
using System.Text;
using System.Windows;
using System.Xml.Linq;
using C1.WPF.Document;
using C1.WPF.Document.Export;

namespace C1.WPF.FlexReport
{
    public class C1FlexReport
    {
        private readonly Dictionary<string, ReportDataSource> m_sources = new Dictionary<string, ReportDataSource>();
        private string m_name;
        // Data source that the detail section repeats over.
        private string m_detail_source = "Main";

        public ReportLayout Layout { get; private set; } = new ReportLayout();

        public ReportSections Sections { get; private set; } = new ReportSections();

        public FieldCollection Fields { get; private set; } = new FieldCollection();

        /// <summary>
        /// Selects which data source DataSource returns.
        /// </summary>
        public string DataSourceName { get; set; } = "Main";

        public ReportDataSource DataSource
        {
            get
            {
                string key = DataSourceName ?? "";
                ReportDataSource source;
                if (!m_sources.TryGetValue(key, out source))
                {
                    source = new ReportDataSource();
                    m_sources[key] = source;
                }
                return source;
            }
        }

        /// <summary>
        /// Always 0: rendering here is immediate.
        /// </summary>
        public int BusyState
        {
            get { return 0; }
        }

        public int PageCount
        {
            get { return Paginate().Count; }
        }

        /// <summary>
        /// Names of the reports in a definition, in file order.
        /// </summary>
        public static string[] GetReportList(Stream stream)
        {
            XDocument doc = XDocument.Load(stream);
            return doc.Root.Elements("Report").Select(r => (string)r.Attribute("Name")).ToArray();
        }

        /// <summary>
        /// Loads the report of that name from a definition.
        /// </summary>
        public void Load(Stream stream, string name)
        {
            XDocument doc = XDocument.Load(stream);
            XElement report = doc.Root.Elements("Report").FirstOrDefault(r => (string)r.Attribute("Name") == name);
            if (report == null)
                throw new ArgumentException("Report '" + name + "' is not in the definition.", "name");

            m_name = name;
            m_detail_source = (string)report.Attribute("DataSourceName") ?? "Main";
            Layout = new ReportLayout();
            Sections = new ReportSections();
            Fields = new FieldCollection();

            XElement layout = report.Element("Layout");
            if (layout != null)
            {
                string paper = (string)layout.Attribute("PaperSize");
                if (paper != null)
                    Layout.PaperSize = (PageMediaSizeName)Enum.Parse(typeof(PageMediaSizeName), paper);
                string orient = (string)layout.Attribute("Orientation");
                if (orient != null)
                    Layout.Orientation = (OrientationEnum)Enum.Parse(typeof(OrientationEnum), orient);
                Layout.MarginTop = Number(layout, "MarginTop", 0);
                Layout.MarginBottom = Number(layout, "MarginBottom", 0);
                Layout.MarginLeft = Number(layout, "MarginLeft", 0);
                Layout.CustomWidth = Number(layout, "PageWidth", Layout.CustomWidth);
                Layout.CustomHeight = Number(layout, "PageHeight", Layout.CustomHeight);
            }

            foreach (XElement sec in report.Elements("Section"))
                Load_Section(sec);
        }

        /// <summary>
        /// Lays the report out; PageCount gives the result.
        /// </summary>
        public void Render()
        {
            Paginate();
        }

        /// <summary>
        /// Prints nothing (stand-in).
        /// </summary>
        public void Print(C1PrintOptions options)
        {
        }

        /// <summary>
        /// Writes the rendered texts as plain text to filter.FileName.
        /// </summary>
        public void RenderToFilter(PdfFilter filter)
        {
            // The stub writes the texts as UTF-8 plain text to FileName, not the PDF that the real
            // PdfFilter export produces.
            Write_Text(filter);
        }

        /// <summary>
        /// Same as RenderToFilter.
        /// </summary>
        public void Export(PdfFilter filter)
        {
            Write_Text(filter);
        }

        ///////////////

        /// <summary>
        /// One thing drawn on a page. Box is in twips from the page's top-left corner.
        /// </summary>
        internal sealed class PageItem
        {
            public FieldBase Field;
            public string Text;
            public Rect Box;
        }

        /// <summary>
        /// Lays out all sections and rows and returns the pages (at least one).
        /// </summary>
        internal List<List<PageItem>> Paginate()
        {
            List<List<PageItem>> pages = new List<List<PageItem>>();
            List<object> rows = Rows(m_detail_source);
            Size size = Layout.PageSize;
            List<PageItem> page = null;
            double y = 0;
            double bottom = 0;
            // True once the page holds anything besides its page header.
            bool body = false;

            Action new_page = () =>
            {
                page = new List<PageItem>();
                pages.Add(page);
                y = Layout.MarginTop;
                bottom = size.Height - Layout.MarginBottom;
                body = false;
                if (pages.Count > 1 || !Sections.Header.Visible)
                    y = Place(page, Sections.PageHeader, null, y);
                if (Sections.PageFooter.Visible)
                {
                    bottom -= Sections.PageFooter.Height;
                    Place(page, Sections.PageFooter, null, bottom);
                }
            };
            // Starts a new page when the section does not fit below what is already there.
            Action<Section, object> put = (sec, row) =>
            {
                if (!sec.Visible)
                    return;
                if (body && y + sec.Height > bottom)
                    new_page();
                y = Place(page, sec, row, y);
                body = true;
            };

            new_page();
            put(Sections.Header, null);
            foreach (object row in rows)
                put(Sections.Detail, row);
            put(Sections.Footer, null);

            // Page numbers are known only now.
            for (int i = 0; i < pages.Count; i++)
            {
                foreach (PageItem item in pages[i])
                {
                    if (item.Text != null && item.Field is TextField)
                        item.Text = item.Text.Replace("[Page]", (i + 1).ToString()).Replace("[Pages]", pages.Count.ToString());
                }
            }
            return pages;
        }

        private double Place(List<PageItem> page, Section sec, object row, double y)
        {
            if (!sec.Visible)
                return y;
            foreach (SubSection sub in sec.SubSections)
            {
                foreach (FieldBase f in sub.Fields)
                {
                    if (!f.Visible || f.Width <= 0)
                        continue;
                    page.Add(new PageItem
                    {
                        Field = f,
                        Text = Field_Text(f, row),
                        Box = new Rect(Layout.MarginLeft + f.Left, y + f.Top, f.Width, Math.Max(f.Height, 0))
                    });
                }
                y += sub.Height;
            }
            return y;
        }

        private string Field_Text(FieldBase f, object row)
        {
            object value = (row != null && f.Binding != null) ? RowValues.Read(row, f.Binding) : null;

            TextField tf = f as TextField;
            if (tf != null)
                return value != null ? Convert.ToString(value, CultureInfo.CurrentCulture) : tf.Text;

            ImageField im = f as ImageField;
            if (im != null)
                return (value ?? im.Picture) != null ? "(image)" : null;

            FlexChartField ch = f as FlexChartField;
            if (ch != null)
            {
                int count = Rows(ch.DataSourceName).Count;
                return "(chart: " + count + " points; X: " + (ch.AxisX.Title ?? "").Trim() + "; Y: " + (ch.AxisY.Title ?? "").Trim() + ")";
            }
            return null;
        }

        private List<object> Rows(string source_name)
        {
            List<object> rows = new List<object>();
            ReportDataSource source;
            if (source_name == null || !m_sources.TryGetValue(source_name, out source) || source.Recordset == null)
                return rows;

            object set = source.Recordset;
            IListSource list_source = set as IListSource;
            if (list_source != null)
                set = list_source.GetList();
            IEnumerable items = set as IEnumerable;
            if (items != null && !(set is string))
            {
                foreach (object item in items)
                    rows.Add(item);
            }
            return rows;
        }

        private void Write_Text(PdfFilter filter)
        {
            if (filter == null || string.IsNullOrEmpty(filter.FileName))
                throw new ArgumentException("The filter has no FileName.", "filter");

            List<List<PageItem>> pages = Paginate();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + m_name);
            for (int i = 0; i < pages.Count; i++)
            {
                sb.AppendLine("--- Page " + (i + 1) + " / " + pages.Count + " ---");
                // Top to bottom, then left to right.
                foreach (PageItem item in pages[i].OrderBy(it => it.Box.Y).ThenBy(it => it.Box.X))
                {
                    if (!string.IsNullOrEmpty(item.Text))
                        sb.AppendLine(item.Field.Name + ": " + item.Text);
                }
            }
            File.WriteAllText(filter.FileName, sb.ToString(), new UTF8Encoding(false));
        }

        ///////////////

        private void Load_Section(XElement xs)
        {
            string name = (string)xs.Attribute("Name");
            Section sec;
            switch (name)
            {
                case "PageHeader": sec = Sections.PageHeader; break;
                case "Header": sec = Sections.Header; break;
                case "Detail": sec = Sections.Detail; break;
                case "Footer": sec = Sections.Footer; break;
                case "PageFooter": sec = Sections.PageFooter; break;
                default: throw new FormatException("Unknown section '" + name + "' in report '" + m_name + "'.");
            }
            sec.Visible = Flag(xs, "Visible", true);

            // Fields straight under the section form its only subsection.
            List<SubSection> subs = new List<SubSection>();
            List<XElement> xsubs = xs.Elements("SubSection").ToList();
            if (xsubs.Count == 0)
                xsubs.Add(xs);
            foreach (XElement xsub in xsubs)
            {
                SubSection sub = new SubSection { Height = Number(xsub, "Height", 0) };
                foreach (XElement xf in xsub.Elements("Field"))
                    sub.Fields.Add(Load_Field(xf));
                subs.Add(sub);
            }
            sec.Set_SubSections(subs);
        }

        private FieldBase Load_Field(XElement xf)
        {
            string name = (string)xf.Attribute("Name");
            string type = (string)xf.Attribute("Type") ?? "Text";
            FieldBase f;
            switch (type)
            {
                case "Text":
                    f = new TextField { Text = (string)xf.Attribute("Text") };
                    break;
                case "Image":
                    f = new ImageField();
                    break;
                case "Shape":
                    f = new ShapeField();
                    break;
                case "FlexChart":
                    f = new FlexChartField { DataSourceName = (string)xf.Attribute("DataSource") };
                    break;
                default:
                    throw new FormatException("Unknown field type '" + type + "' of field '" + name + "'.");
            }
            if (string.IsNullOrEmpty(name))
                throw new FormatException("A field in report '" + m_name + "' has no Name.");

            f.Name = name;
            f.Binding = (string)xf.Attribute("Binding");
            f.Left = Number(xf, "Left", 0);
            f.Top = Number(xf, "Top", 0);
            f.Width = Number(xf, "Width", 0);
            f.Height = Number(xf, "Height", 0);
            f.Visible = Flag(xf, "Visible", true);
            Fields.Add(f);
            return f;
        }

        private static double Number(XElement e, string attr, double fallback)
        {
            XAttribute a = e.Attribute(attr);
            return a == null ? fallback : double.Parse(a.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool Flag(XElement e, string attr, bool fallback)
        {
            XAttribute a = e.Attribute(attr);
            return a == null ? fallback : bool.Parse(a.Value);
        }
    }
}
