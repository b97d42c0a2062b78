// Stand-in for iText 7's iText.Kernel.Pdf.PdfPage (not served on NuGet): a page's rotation and
// media box, read through PDFsharp 6.2.4.
using iText.Kernel.Geom;

namespace iText.Kernel.Pdf
{
    public class PdfPage
    {
        private readonly PdfSharp.Pdf.PdfPage page;

        internal PdfPage(PdfSharp.Pdf.PdfPage page)
        {
            this.page = page;
        }

        public int GetRotation()
        {
            return page.Rotate;
        }

        public Rectangle GetMediaBox()
        {
            var box = page.MediaBox;
            return new Rectangle((float)box.X1, (float)box.Y1, (float)box.Width, (float)box.Height);
        }
    }
}
