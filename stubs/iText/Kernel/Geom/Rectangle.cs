// Stand-in for iText 7's iText.Kernel.Geom.Rectangle (not served on NuGet): a rectangle in PDF
// points given by its lower-left corner, width and height.
namespace iText.Kernel.Geom
{
    public class Rectangle
    {
        private readonly float x, y, width, height;

        public Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Rectangle(float width, float height) : this(0, 0, width, height)
        {
        }

        public float GetX() { return x; }

        public float GetY() { return y; }

        public float GetWidth() { return width; }

        public float GetHeight() { return height; }
    }
}
