// Stand-in for iText 7's iText.IO.Image.ImageDataFactory (not served on NuGet): wraps the bytes
// of an image file.
namespace iText.IO.Image
{
    public static class ImageDataFactory
    {
        public static ImageData Create(byte[] bytes)
        {
            return new ImageData(bytes);
        }
    }
}
