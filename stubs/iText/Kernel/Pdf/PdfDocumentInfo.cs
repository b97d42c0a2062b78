// Stand-in for iText 7's iText.Kernel.Pdf.PdfDocumentInfo (not served on NuGet): custom entries
// of the document's Info dictionary, read and written through PDFsharp 6.2.4.
using System.Collections.Generic;
using PdfSharp.Pdf;

namespace iText.Kernel.Pdf
{
    public class PdfDocumentInfo
    {
        private readonly PdfDocumentInformation info;

        internal PdfDocumentInfo(PdfDocumentInformation info)
        {
            this.info = info;
        }

        /// <summary>The entry's text, or null when the Info dictionary has no such key.</summary>
        public string GetMoreInfo(string key)
        {
            string name = "/" + key;
            return info.Elements.ContainsKey(name) ? info.Elements.GetString(name) : null;
        }

        public PdfDocumentInfo SetMoreInfo(IDictionary<string, string> moreInfo)
        {
            foreach (var item in moreInfo)
            {
                if (item.Value == null) info.Elements.Remove("/" + item.Key);
                else info.Elements.SetString("/" + item.Key, item.Value);
            }
            return this;
        }
    }
}
