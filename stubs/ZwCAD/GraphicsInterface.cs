// Stand-in for ZwCAD's ZwSoft.ZwCAD.GraphicsInterface: font descriptors of text styles and the drawing
// context handed to jigs (what a jig draws is kept, not rendered).
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZwSoft.ZwCAD.GraphicsInterface
{
    public struct FontDescriptor
    {
        public FontDescriptor(string typeFace, bool bold, bool italic, int characterSet, int pitchAndFamily)
        { TypeFace = typeFace ?? ""; Bold = bold; Italic = italic; CharacterSet = characterSet; PitchAndFamily = pitchAndFamily; }
        public string TypeFace { get; }
        public bool Bold { get; }
        public bool Italic { get; }
        public int CharacterSet { get; }
        public int PitchAndFamily { get; }
    }

    public class WorldGeometry
    {
        internal readonly List<Entity> Drawn = new List<Entity>();
        public bool Draw(Drawable value) { if (value is Entity e) Drawn.Add(e); return true; }
    }

    public class WorldDraw
    {
        public WorldGeometry Geometry { get; } = new WorldGeometry();
        public bool RegenAbort => false;
    }

    public abstract class Drawable : Runtime.RXObject { }
}
