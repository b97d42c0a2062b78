// Stand-in for iText 7's iText.Layout.Document (not served on NuGet): the layout root over a
// PdfDocument; closing it closes the PdfDocument, which writes it.
using iText.Kernel.Pdf;

namespace iText.Layout
{
    public class Document
    {
        private readonly PdfDocument pdfDocument;

        public Document(PdfDocument pdfDoc)
        {
            pdfDocument = pdfDoc;
        }

        public void Close()
        {
            pdfDocument.Close();
        }
    }
}
