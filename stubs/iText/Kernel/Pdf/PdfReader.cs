// Stand-in for iText 7's iText.Kernel.Pdf.PdfReader (not served on NuGet): names the file a
// PdfDocument reads. The reading itself is done by PDFsharp in PdfDocument.
namespace iText.Kernel.Pdf
{
    public class PdfReader
    {
        internal readonly string path;

        public PdfReader(string filename)
        {
            path = filename;
        }
    }
}
