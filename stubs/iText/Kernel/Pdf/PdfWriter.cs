// Stand-in for iText 7's iText.Kernel.Pdf.PdfWriter (not served on NuGet): names the file a
// PdfDocument writes when it is closed. The writing itself is done by PDFsharp in PdfDocument.
namespace iText.Kernel.Pdf
{
    public class PdfWriter
    {
        internal readonly string path;

        public PdfWriter(string filename)
        {
            path = filename;
        }
    }
}
