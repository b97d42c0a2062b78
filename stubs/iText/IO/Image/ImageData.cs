// Stand-in for iText 7's iText.IO.Image.ImageData (not served on NuGet): the bytes of an image
// file (BMP, PNG, JPEG ...) that a signature appearance shows.
namespace iText.IO.Image
{
    public class ImageData
    {
        private readonly byte[] data;

        internal ImageData(byte[] data)
        {
            this.data = data;
        }

        public byte[] GetData()
        {
            return data;
        }
    }
}
