// Stand-in for the ComponentOne WPF Document export library (PDF filter), written for this
// project. The report stand-in writes a plain text file, not a PDF, to FileName.
namespace C1.WPF.Document.Export
{
    public class PdfFilter
    {
        public string FileName { get; set; }
    }
}
