// Stand-in for ZwCAD's ZwSoft.ZwCAD.Colors: colour by index (ACI), by layer/block, or true colour.
using System;

namespace ZwSoft.ZwCAD.Colors
{
    public enum ColorMethod : byte { ByLayer = 0xC0, ByBlock = 0xC1, ByColor = 0xC2, ByAci = 0xC3, ByPen = 0xC4, Foreground = 0xC5, LayerOff = 0xC6, LayerFrozen = 0xC7, None = 0xC8 }

    public sealed class Color
    {
        Color(ColorMethod m, short index, byte r, byte g, byte b) { ColorMethod = m; ColorIndex = index; Red = r; Green = g; Blue = b; }
        public ColorMethod ColorMethod { get; }
        /// <summary>0 by block, 256 by layer, 1..255 index; a true colour reports its nearest grey/primary index 7.</summary>
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsByLayer => ColorIndex == 256;
        public bool IsByBlock => ColorIndex == 0;
        public bool IsByAci => ColorMethod == ColorMethod.ByAci;
        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            var m = colorIndex == 256 ? ColorMethod.ByLayer : colorIndex == 0 ? ColorMethod.ByBlock : colorMethod == ColorMethod.None ? ColorMethod.ByAci : colorMethod;
            return new Color(m, colorIndex, 0, 0, 0);
        }
        public static Color FromRgb(byte red, byte green, byte blue) => new Color(ColorMethod.ByColor, 7, red, green, blue);
        public static Color FromColor(System.Drawing.Color c) => FromRgb(c.R, c.G, c.B);
        /// <summary>
        /// An index, layer or block colour gives white here, whereas the library maps an index
        /// colour to its RGB value.
        /// </summary>
        public System.Drawing.Color ColorValue => ColorMethod == ColorMethod.ByColor ? System.Drawing.Color.FromArgb(Red, Green, Blue) : System.Drawing.Color.White;
        public override string ToString() => ColorMethod == ColorMethod.ByColor ? Red + "," + Green + "," + Blue : ColorIndex == 256 ? "BYLAYER" : ColorIndex == 0 ? "BYBLOCK" : ColorIndex.ToString();
        public override bool Equals(object o) => o is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex && c.Red == Red && c.Green == Green && c.Blue == Blue;
        public override int GetHashCode() => ColorIndex ^ (Red << 8) ^ (Green << 16) ^ (Blue << 24);
    }

    public struct EntityColor
    {
        public EntityColor(short colorIndex) { ColorIndex = colorIndex; }
        public short ColorIndex { get; }
    }

    public struct Transparency
    {
        public Transparency(byte alpha) { Alpha = alpha; }
        public byte Alpha { get; }
    }
}
