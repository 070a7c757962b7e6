// Stand-in for the ComponentOne WPF FlexReport library (layout, sections, fields, data
// sources), written for this project. Lengths are in twips (1/1440 inch).
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;

namespace C1.WPF.FlexReport
{
    public class ReportLayout
    {
        private const double MM = 1440 / 25.4;

        public PageMediaSizeName PaperSize { get; set; } = PageMediaSizeName.ISOA4;

        public OrientationEnum Orientation { get; set; }

        public double MarginTop { get; set; }

        public double MarginBottom { get; set; }

        public double MarginLeft { get; set; }

        /// <summary>
        /// Page size from PaperSize and Orientation.
        /// </summary>
        public Size PageSize
        {
            get
            {
                Size size;
                switch (PaperSize)
                {
                    case PageMediaSizeName.ISOA3:
                        size = new Size(297 * MM, 420 * MM);
                        break;
                    case PageMediaSizeName.ISOA4:
                        size = new Size(210 * MM, 297 * MM);
                        break;
                    case PageMediaSizeName.NorthAmerica11x17:
                        size = new Size(11 * 1440, 17 * 1440);
                        break;
                    case PageMediaSizeName.NorthAmerica9x11:
                        size = new Size(9 * 1440, 11 * 1440);
                        break;
                    default:
                        size = new Size(CustomWidth, CustomHeight);
                        break;
                }
                return Orientation == OrientationEnum.Landscape ? new Size(size.Height, size.Width) : size;
            }
        }

        // Portrait size used for any other paper (PageWidth/PageHeight in the definition).
        internal double CustomWidth { get; set; } = 210 * MM;

        internal double CustomHeight { get; set; } = 297 * MM;
    }

    public class SubSection
    {
        public double Height { get; set; }

        internal List<FieldBase> Fields { get; } = new List<FieldBase>();
    }

    public class Section
    {
        private readonly List<SubSection> m_subs = new List<SubSection>();

        internal Section()
        {
            m_subs.Add(new SubSection());
        }

        public bool Visible { get; set; } = true;

        /// <summary>
        /// There is always at least one.
        /// </summary>
        public IReadOnlyList<SubSection> SubSections
        {
            get { return m_subs; }
        }

        /// <summary>
        /// Sum of the subsection heights. Setting it resizes the first subsection.
        /// </summary>
        public double Height
        {
            get { return m_subs.Sum(s => s.Height); }
            set
            {
                double rest = m_subs.Skip(1).Sum(s => s.Height);
                m_subs[0].Height = value > rest ? value - rest : 0;
            }
        }

        internal void Set_SubSections(List<SubSection> subs)
        {
            if (subs.Count == 0)
                return;
            m_subs.Clear();
            m_subs.AddRange(subs);
        }
    }

    public class ReportSections
    {
        // Top of every page but the one holding the report header.
        public Section PageHeader { get; } = new Section();

        // Report header, first page only.
        public Section Header { get; } = new Section();

        // Once per data row.
        internal Section Detail { get; } = new Section();

        // Report footer, after the last row.
        public Section Footer { get; } = new Section();

        // Bottom of every page.
        internal Section PageFooter { get; } = new Section();
    }

    public class FieldCollection
    {
        private readonly Dictionary<string, FieldBase> m_fields = new Dictionary<string, FieldBase>();

        /// <summary>
        /// The field of that name, or null.
        /// </summary>
        public FieldBase this[string name]
        {
            get
            {
                FieldBase field;
                return name != null && m_fields.TryGetValue(name, out field) ? field : null;
            }
        }

        internal void Add(FieldBase field)
        {
            m_fields[field.Name] = field;
        }
    }

    public class ReportDataSource
    {
        /// <summary>
        /// The rows: any IEnumerable (or IListSource) of objects whose members the fields bind.
        /// </summary>
        public object Recordset { get; set; }
    }
}
