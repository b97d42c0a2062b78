/*
 * Reads and adds PDF signatures. GetSigInfo walks the AcroForm field tree through AddSigFields and
 * names each signer from the signed data at the /ByteRange gap (GetSigner). PDFSig takes the
 * original bytes, either raw or re-saved by PdfSharp, and passes them to AppendSignature. That
 * method writes new objects, a rewritten page and catalog, an xref section and a trailer whose
 * /Prev is the old xref after the file. It then fills in /ByteRange and signs every byte outside
 * /Contents. All PDF text goes through ISO-8859-1, so positions in strings equal byte offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;
using ImageData = iText.IO.Image.ImageData;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace Authen
{
    /// <summary>
    /// PDF 数字签名：读出已有签名，以增量更新追加新的签名域（原有签名保持有效）。
    /// </summary>
    public static partial class Args
    {
        /// <summary>
        /// ISO-8859-1 maps each byte 0–255 to one char and back. Regex positions in the decoded
        /// text therefore match file offsets, and binary stream data survives the string round
        /// trip.
        /// </summary>
        private static readonly Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");

        //签名数据预留字节数
        private const int sigCapacity = 8192;

        /// <summary>
        /// 签名域名称 → 签名人（证书中的名称）
        /// </summary>
        public static Dictionary<string, string> GetSigInfo(string pdf)
        {
            // The raw bytes are kept because GetSigner reads the signature hex directly from them
            // at /ByteRange offsets.
            Dictionary<string, string> sigInfo = new Dictionary<string, string>();
            byte[] bytes = File.ReadAllBytes(pdf);
            using (PdfDocument doc = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import))
            {
                // With no /AcroForm or no /Fields, the result is an empty dictionary.
                PdfArray fields = doc.Internals.Catalog.Elements.GetDictionary("/AcroForm")?.Elements.GetArray("/Fields");
                if (fields != null)
                    foreach (PdfItem item in fields.Elements)
                        AddSigFields(Resolve(item), "", bytes, sigInfo);
            }
            return sigInfo;
        }

        /// <summary>
        /// PDF 是否已有签名
        /// </summary>
        public static bool PDFHasSig(string pdf)
        {
            return GetSigInfo(pdf).Count > 0;
        }

        /// <summary>
        /// 用 PKCS#12 证书给 src 签名，结果写到 dest。append 时在原文件后追加（原有签名保持有效），
        /// 否则先把文档整理重写一遍再签。img 不为空时在 rect（pt）处显示图像。
        /// </summary>
        public static bool PDFSig(string src, string dest, string certFile, string pwd, string fieldName, string reason, string location, bool append, ImageData img, Rectangle rect)
        {
            // Any exception, such as a wrong certificate password, an unreadable PDF or a
            // signature over capacity, makes it return false.
            try
            {
                byte[] original;
                if (append) original = File.ReadAllBytes(src);
                else
                {
                    // PdfSharp re-saves the document into memory, and the new signature is then
                    // appended to those rewritten bytes rather than to the source file.
                    using (PdfDocument doc = PdfReader.Open(src, PdfDocumentOpenMode.Modify))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        doc.Save(ms, false);
                        original = ms.ToArray();
                    }
                }
                // The PKCS#12 file must contain the private key used by the signer; the
                // certificate is disposed once the signed bytes are written.
                using (X509Certificate2 cert = new X509Certificate2(certFile, pwd))
                {
                    File.WriteAllBytes(dest, AppendSignature(original, cert, fieldName, reason, location, img, rect));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static PdfDictionary Resolve(PdfItem item)
        {
            // Follows an indirect reference to its object or takes a direct dictionary. Anything
            // else gives null, which AddSigFields ignores.
            return (item as PdfReference)?.Value as PdfDictionary ?? item as PdfDictionary;
        }

        private static void AddSigFields(PdfDictionary field, string parent, byte[] bytes, Dictionary<string, string> sigInfo)
        {
            if (field == null) return;
            string name = field.Elements.GetString("/T");
            // Builds dotted full names. For example, parent "form" with name "sig1" gives
            // "form.sig1", an empty parent gives "sig1" and a nameless kid gives "form".
            string fullName = parent == "" ? name : name == "" ? parent : parent + "." + name;
            PdfArray kids = field.Elements.GetArray("/Kids");
            if (kids != null)
                foreach (PdfItem kid in kids.Elements) AddSigFields(Resolve(kid), fullName, bytes, sigInfo);
            PdfDictionary sig = field.Elements.GetDictionary("/V");
            // && binds tighter than ||, so the field is skipped when /V is missing, or when it has
            // neither /Type /Sig nor /ByteRange.
            if (sig == null || sig.Elements.GetName("/Type") != "/Sig" && !sig.Elements.ContainsKey("/ByteRange")) return;
            // Kids are recorded before their parent, and for duplicate full names the first one
            // found is kept.
            if (!sigInfo.ContainsKey(fullName)) sigInfo.Add(fullName, GetSigner(sig, bytes));
        }

        //签名人：签名数据中签名证书的名称，读不出时用签名字典的 /Name
        private static string GetSigner(PdfDictionary sig, byte[] bytes)
        {
            try
            {
                PdfArray range = sig.Elements.GetArray("/ByteRange");
                // /ByteRange [a b c d] leaves a gap from b (the '<') up to c (just after '>'). +1
                // and -1 keep only the hex digits. Example: [0 100 16486 500] gives 16384 hex
                // chars, that is 8192 bytes.
                int start = range.Elements.GetInteger(1) + 1;
                int end = range.Elements.GetInteger(2) - 1;
                string hex = latin1.GetString(bytes, start, end - start);
                byte[] contents = new byte[hex.Length / 2];
                for (int i = 0; i < contents.Length; i++) contents[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                //去掉补位的 0：按 DER 头给出的长度截取
                int header = contents[1] < 0x80 ? 2 : 2 + (contents[1] & 0x7F), length = contents[1] < 0x80 ? contents[1] : 0;
                for (int i = 2; i < header; i++) length = (length << 8) | contents[i];
                Array.Resize(ref contents, header + length);
                SignedCms cms = new SignedCms();
                cms.Decode(contents);
                // Uses the first signer's certificate name. Any failure, such as a missing range,
                // bad hex or no certificate, falls back to /Name, which may be null.
                return cms.SignerInfos[0].Certificate.GetNameInfo(X509NameType.SimpleName, false);
            }
            catch
            {
                return sig.Elements.GetString("/Name");
            }
        }

        private static byte[] AppendSignature(byte[] original, X509Certificate2 cert, string fieldName, string reason, string location, ImageData img, Rectangle rect)
        {
            // The whole file as text lets the regexes below find the last startxref, /Size, /Info
            // and /ID.
            string text = latin1.GetString(original);
            using (PdfDocument doc = PdfReader.Open(new MemoryStream(original), PdfDocumentOpenMode.Import))
            {
                // The signature widget is always placed on the first page.
                PdfPage page = doc.Pages[0];
                PdfDictionary catalog = doc.Internals.Catalog;
                // The last startxref points to the newest xref, which the new trailer chains to
                // through /Prev.
                int prevXref = int.Parse(Regex.Matches(text, @"startxref\s+(\d+)").Cast<Match>().Last().Groups[1].Value);
                // New numbers start above both the highest loaded object number and the last
                // trailer /Size. Example: highest 41 and /Size 45 give sig 45 and widget 46, then
                // 47–49 with an image, so /Size is 50.
                int next = Math.Max(doc.Internals.GetAllObjects().Max(o => o.Internals.ObjectNumber) + 1,
                    Regex.Matches(text, @"/Size\s+(\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Last());
                int sigNum = next++, widgetNum = next++;
                // Without an image these numbers stay 0 and are unused. With an image the mask
                // number is reserved even when AddImage writes no mask.
                int apNum = img != null ? next++ : 0, imgNum = img != null ? next++ : 0, maskNum = img != null ? next++ : 0;
                string pageRef = Ref(page), widgetRef = widgetNum + " 0 R";

                //新对象：签名字典、签名域（控件）、外观、图像
                var objects = new SortedDictionary<int, byte[]>();
                // The /ByteRange placeholder ("[0", 34 spaces, "]") and the /Contents placeholder
                // (2 × sigCapacity zeros) are later overwritten byte for byte, so every computed
                // offset stays valid.
                string sigDict = "<< /Type /Sig /Filter /Adobe.PPKLite /SubFilter /adbe.pkcs7.detached"
                    + " /Name " + PdfText(cert.GetNameInfo(X509NameType.SimpleName, false))
                    + " /Reason " + PdfText(reason) + " /Location " + PdfText(location) + " /M " + PdfText(PdfDate(DateTime.Now))
                    + " /ByteRange [0" + new string(' ', 34) + "] /Contents <" + new string('0', sigCapacity * 2) + "> >>";
                objects[sigNum] = Obj(sigNum, 0, sigDict);

                // Without an image, the widget has a zero-size rectangle and no appearance, so the
                // signature is invisible.
                string rectText = "[0 0 0 0]", ap = "";
                if (img != null)
                {
                    float w = rect.GetWidth(), h = rect.GetHeight();
                    // rect is in points; the PDF /Rect needs the lower-left and upper-right
                    // corners, for example x 100, y 50, w 80, h 40 gives [100 50 180 90].
                    rectText = string.Format("[{0} {1} {2} {3}]", Num(rect.GetX()), Num(rect.GetY()), Num(rect.GetX() + w), Num(rect.GetY() + h));
                    ap = " /AP << /N " + apNum + " 0 R >>";
                    // The content stream scales the image's unit square to w × h in the form's
                    // space.
                    byte[] content = latin1.GetBytes(string.Format("q {0} 0 0 {1} 0 0 cm /Im0 Do Q", Num(w), Num(h)));
                    objects[apNum] = StreamObj(apNum, string.Format("/Type /XObject /Subtype /Form /BBox [0 0 {0} {1}] /Resources << /XObject << /Im0 {2} 0 R >> >>", Num(w), Num(h), imgNum), content);
                    AddImage(objects, img.GetData(), imgNum, maskNum);
                }
                // One dictionary serves as both the signature field and its widget annotation: /V
                // links it to the signature dictionary and /P to the page.
                objects[widgetNum] = Obj(widgetNum, 0, "<< /Type /Annot /Subtype /Widget /FT /Sig /T " + PdfText(fieldName) + " /V " + sigNum + " 0 R /F 132 /P " + pageRef
                    + " /Rect " + rectText + ap + " >>");

                //页面：/Annots 中加入签名域
                PdfItem annots = page.Elements["/Annots"];
                // /Annots may be a direct or an indirect array. The page is rewritten under its
                // own number and generation with the old items plus the widget, so its new xref
                // entry supersedes the old one.
                PdfArray oldAnnots = (annots as PdfReference)?.Value as PdfArray ?? annots as PdfArray;
                objects[page.Internals.ObjectNumber] = Obj(page.Internals.ObjectNumber, page.Internals.GenerationNumber,
                    DictText(page, "/Annots") + " /Annots [" + Items(oldAnnots) + widgetRef + "] >>");

                //目录：/AcroForm 的 /Fields 中加入签名域
                PdfDictionary acroForm = catalog.Elements.GetDictionary("/AcroForm");
                // The catalog is rewritten the same way, with /AcroForm inlined as a direct
                // dictionary that holds the old fields plus the widget.
                string acroText = acroForm == null ? "<<" : DictText(acroForm, "/Fields", "/SigFlags");
                acroText += " /Fields [" + Items(acroForm?.Elements.GetArray("/Fields")) + widgetRef + "] /SigFlags 3 >>";
                objects[catalog.Internals.ObjectNumber] = Obj(catalog.Internals.ObjectNumber, catalog.Internals.GenerationNumber, DictText(catalog, "/AcroForm") + " /AcroForm " + acroText + " >>");

                //增量更新：新对象、交叉引用表、文件尾
                MemoryStream update = new MemoryStream();
                // The leading newline puts the first new object on its own line after the original
                // %%EOF.
                Write(update, "\n");
                StringBuilder xref = new StringBuilder("xref\n");
                int sigStart = 0;
                // SortedDictionary yields the objects in ascending number order. Each gets its own
                // one-entry xref subsection with a 10-digit offset, equal to the original length
                // plus the bytes written so far.
                foreach (var o in objects)
                {
                    // Remembers where the signature object starts, so the placeholder searches
                    // below cannot match earlier bytes.
                    if (o.Key == sigNum) sigStart = original.Length + (int)update.Length;
                    int gen = o.Key == page.Internals.ObjectNumber ? page.Internals.GenerationNumber : o.Key == catalog.Internals.ObjectNumber ? catalog.Internals.GenerationNumber : 0;
                    xref.AppendFormat("{0} 1\n{1:D10} {2:D5} n \n", o.Key, original.Length + update.Length, gen);
                    update.Write(o.Value, 0, o.Value.Length);
                }
                long xrefOffset = original.Length + update.Length;
                Match info = Regex.Matches(text, @"/Info\s+(\d+\s+\d+\s+R)").Cast<Match>().LastOrDefault();
                Match id = Regex.Matches(text, @"/ID\s*\[\s*(<[0-9A-Fa-f]*>)\s*<[0-9A-Fa-f]*>\s*\]").Cast<Match>().LastOrDefault();
                // /Size is the next free number. /Info and the first /ID half are copied from the
                // last trailer, and the second /ID half is a fresh GUID.
                xref.AppendFormat("trailer\n<< /Size {0} /Root {1}{2} /Prev {3}{4} >>\nstartxref\n{5}\n%%EOF\n", next, Ref(catalog),
                    info != null ? " /Info " + info.Groups[1].Value : "", prevXref,
                    id != null ? " /ID [" + id.Groups[1].Value + "<" + Guid.NewGuid().ToString("N").ToUpper() + ">]" : "", xrefOffset);
                Write(update, xref.ToString());

                //签名范围：除 /Contents 的十六进制数据外的全部字节
                byte[] whole = original.Concat(update.ToArray()).ToArray();
                // contentsStart is the offset of '<', and contentsEnd is just past '>'. Example:
                // start 20000 gives end 36386, and with 37000 bytes in all the range reads "20000
                // 36386 614".
                int contentsStart = IndexOf(whole, "/Contents <", sigStart) + "/Contents ".Length;
                int contentsEnd = contentsStart + sigCapacity * 2 + 2;
                string range = string.Format("{0} {1} {2}", contentsStart, contentsEnd, whole.Length - contentsEnd).PadRight(33);
                // The write begins after "[0 " and so uses one of the 34 spaces. Padding to 33
                // fills the rest exactly and leaves "]" in place.
                latin1.GetBytes(range, 0, range.Length, whole, IndexOf(whole, "/ByteRange [0", sigStart) + "/ByteRange [0 ".Length);

                MemoryStream signedData = new MemoryStream();
                // The signed data is every byte before '<' and after '>', matching the /ByteRange
                // just written.
                signedData.Write(whole, 0, contentsStart);
                signedData.Write(whole, contentsEnd, whole.Length - contentsEnd);
                signedData.Position = 0;
                // Makes a SHA-256 signature with PdfSharp's default signer for this certificate;
                // .Result waits for it synchronously.
                byte[] signature = new PdfSharpDefaultSigner(cert, PdfMessageDigestType.SHA256, null).GetSignatureAsync(signedData).Result;
                if (signature.Length > sigCapacity) throw new InvalidOperationException("签名数据过长。");
                string hex = string.Concat(signature.Select(b => b.ToString("X2")));
                // The hex goes right after '<'. Any unused zeros stay as padding, which GetSigner
                // later trims using the DER length.
                latin1.GetBytes(hex, 0, hex.Length, whole, contentsStart + 1);
                return whole;
            }
        }

        //图像 XObject（RGB），有透明部分时带软蒙版
        private static void AddImage(SortedDictionary<int, byte[]> objects, byte[] data, int imgNum, int maskNum)
        {
            // Cloning to 32bpp ARGB gives 4 bytes per pixel (B, G, R, A in memory) for any source
            // format.
            using (Bitmap source = new Bitmap(new MemoryStream(data)))
            using (Bitmap bmp = source.Clone(new System.Drawing.Rectangle(0, 0, source.Width, source.Height), PixelFormat.Format32bppArgb))
            {
                int w = bmp.Width, h = bmp.Height;
                BitmapData bits = bmp.LockBits(new System.Drawing.Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                // Each row may carry padding, so pixels are addressed through Stride. For example,
                // stride 40, x 2 and y 1 give source offset 48.
                byte[] argb = new byte[bits.Stride * h];
                System.Runtime.InteropServices.Marshal.Copy(bits.Scan0, argb, 0, argb.Length);
                bmp.UnlockBits(bits);
                byte[] rgb = new byte[w * h * 3], alpha = new byte[w * h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int s = y * bits.Stride + x * 4, p = y * w + x;
                        rgb[p * 3] = argb[s + 2];
                        rgb[p * 3 + 1] = argb[s + 1];
                        rgb[p * 3 + 2] = argb[s];
                        alpha[p] = argb[s + 3];
                    }
                string common = string.Format("/Type /XObject /Subtype /Image /Width {0} /Height {1} /BitsPerComponent 8 /Filter /FlateDecode", w, h);
                // The soft mask object is written only when some pixel is not fully opaque.
                bool transparent = alpha.Any(a => a < 255);
                objects[imgNum] = StreamObj(imgNum, common + " /ColorSpace /DeviceRGB" + (transparent ? " /SMask " + maskNum + " 0 R" : ""), Zlib(rgb));
                if (transparent) objects[maskNum] = StreamObj(maskNum, common + " /ColorSpace /DeviceGray", Zlib(alpha));
            }
        }

        /// <summary>
        /// DeflateStream writes raw deflate, while /FlateDecode expects the zlib format. The method
        /// therefore adds the two header bytes before the data and, after it, the big-endian
        /// Adler-32 checksum of the uncompressed data.
        /// </summary>
        private static byte[] Zlib(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(0x78);
            ms.WriteByte(0x9C);
            // leaveOpen keeps ms usable after deflate is disposed, which flushes the last
            // compressed bytes into it.
            using (DeflateStream deflate = new DeflateStream(ms, CompressionLevel.Optimal, true))
                deflate.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            uint adler = (b << 16) | a;
            ms.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
            return ms.ToArray();
        }

        //字典的文字形式，去掉给定的键和结尾的 >>
        private static string DictText(PdfDictionary dict, params string[] without)
        {
            // The result leaves out the closing ">>", so callers can append replacement entries
            // and close the dictionary themselves. Values are written as PdfSharp's ToString
            // renders them.
            StringBuilder sb = new StringBuilder("<<");
            foreach (string key in dict.Elements.Keys)
                if (!without.Contains(key)) sb.Append(' ').Append(key).Append(' ').Append(dict.Elements[key]);
            return sb.ToString();
        }

        private static string Items(PdfArray array)
        {
            // Each item is followed by a space, so a reference can be appended directly; a null
            // array gives "".
            return array == null ? "" : string.Concat(array.Elements.Select(i => i + " "));
        }

        private static string Ref(PdfObject o)
        {
            return o.Internals.ObjectNumber + " " + o.Internals.GenerationNumber + " R";
        }

        private static byte[] Obj(int num, int gen, string body)
        {
            // Example: Obj(45, 0, body) gives "45 0 obj\n" + body + "\nendobj\n".
            return latin1.GetBytes(num + " " + gen + " obj\n" + body + "\nendobj\n");
        }

        private static byte[] StreamObj(int num, string dict, byte[] data)
        {
            // /Length is the byte count of the possibly compressed data, as the stream body
            // requires.
            byte[] head = latin1.GetBytes(num + " 0 obj\n<< " + dict + " /Length " + data.Length + " >>\nstream\n");
            byte[] tail = latin1.GetBytes("\nendstream\nendobj\n");
            return head.Concat(data).Concat(tail).ToArray();
        }

        private static void Write(Stream s, string text)
        {
            byte[] b = latin1.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        //文本串：ASCII 用字面串，其他用 UTF-16BE 十六进制串
        private static string PdfText(string s)
        {
            s = s ?? "";
            // Printable ASCII becomes a literal string with \, ( and ) escaped, so "A(b)" becomes
            // "(A\(b\))". Any other text becomes UTF-16BE hex with a leading FEFF.
            if (s.All(c => c >= 32 && c < 127))
                return "(" + s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")";
            return "<FEFF" + string.Concat(Encoding.BigEndianUnicode.GetBytes(s).Select(b => b.ToString("X2"))) + ">";
        }

        private static string PdfDate(DateTime t)
        {
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(t);
            // TimeSpan custom formats drop the sign, so it is added separately. For example,
            // offset +08:00 ends the date with "+08'00'".
            return "D:" + t.ToString("yyyyMMddHHmmss") + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh") + "'" + offset.ToString("mm") + "'";
        }

        private static string Num(float f)
        {
            // The invariant culture always uses '.', with at most three decimals: 12.5f gives
            // "12.5" and 100f gives "100".
            return f.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Plain byte-by-byte search from start; returns -1 when nothing matches.
        /// </summary>
        private static int IndexOf(byte[] data, string find, int start)
        {
            byte[] f = latin1.GetBytes(find);
            for (int i = start; i <= data.Length - f.Length; i++)
            {
                int j = 0;
                while (j < f.Length && data[i + j] == f[j]) j++;
                if (j == f.Length) return i;
            }
            return -1;
        }
    }
}
