// Stand-in for the ComponentOne WPF Document library (print options), written for this project.
// It only keeps the values; the report stand-in prints nothing.
using System.Printing;

namespace C1.WPF.Document
{
    public class C1PrintOptions
    {
        public string PrintJobName { get; set; }

        public PrintQueue PrintQueue { get; set; }

        public PrintTicket PrintTicket { get; set; }

        /// <summary>
        /// Pages to print; null means all pages.
        /// </summary>
        public OutputRange OutputRange { get; set; }
    }

    /// <summary>
    /// A page range, 1-based and inclusive.
    /// </summary>
    public class OutputRange
    {
        public OutputRange(int from, int to)
        {
            From = from;
            To = to;
        }

        internal int From { get; }

        internal int To { get; }
    }

    /// <summary>
    /// Line style of a field border side.
    /// </summary>
    public enum DashStyle
    {
        // No line (the default).
        None,
        Solid
    }
}
