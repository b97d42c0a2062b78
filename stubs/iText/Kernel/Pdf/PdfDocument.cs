// Stand-in for iText 7's iText.Kernel.Pdf.PdfDocument (not served on NuGet): the members the
// DesignMan forms call, handed on to PDFsharp 6.2.4. Opened with a reader only, the file is read;
// with a writer too, the document is written to the writer's file when it is closed.
using System;
using PdfSharp.Pdf.IO;

namespace iText.Kernel.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly PdfSharp.Pdf.PdfDocument document;
        private readonly PdfWriter writer;
        private bool closed;

        public PdfDocument(PdfReader reader)
        {
            document = PdfSharp.Pdf.IO.PdfReader.Open(reader.path, PdfDocumentOpenMode.Import);
        }

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            document = PdfSharp.Pdf.IO.PdfReader.Open(reader.path, PdfDocumentOpenMode.Modify);
            this.writer = writer;
        }

        public PdfDocumentInfo GetDocumentInfo()
        {
            return new PdfDocumentInfo(document.Info);
        }

        /// <summary>The page by its 1-based number, as in iText.</summary>
        public PdfPage GetPage(int pageNum)
        {
            return new PdfPage(document.Pages[pageNum - 1]);
        }

        public void Close()
        {
            if (closed) return;
            closed = true;
            if (writer != null) document.Save(writer.path);
            document.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
