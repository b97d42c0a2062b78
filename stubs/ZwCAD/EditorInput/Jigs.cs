// Stand-in for ZwCAD's ZwSoft.ZwCAD.EditorInput jigs (EntityJig, DrawJig, JigPrompts and their options):
// a jig acquires its point (or distance, angle, string) from the next input line.
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.GraphicsInterface;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum SamplerStatus { OK = 0, NoChange = 1, Cancel = 2 }

    [Flags]
    public enum UserInputControls
    {
        GovernedByOrthoMode = 1, NullResponseAccepted = 2, DontEchoCancelForCtrlC = 4, DontUpdateLastPoint = 8, NoDwgLimitsChecking = 16,
        NoZeroResponseAccepted = 32, NoNegativeResponseAccepted = 64, Accept3dCoordinates = 128, AcceptMouseUpAsPoint = 256,
        AnyBlankTerminatesInput = 512, InitialBlankTerminatesInput = 1024, AcceptOtherInputString = 2048, GovernedByUCSDetect = 4096, NoZDirectionOrtho = 8192, UseBasePointElevation = 16384,
    }

    public enum CursorType { Invisible = -1, NotSet = 0, Crosshair = 1, RectangularCursor = 2, RubberBand = 3, Parallelogram = 4, EntitySelect = 5, PickboxAndCrosshair = 6, EntitySelectNoPersist = 7 }

    public abstract class JigPromptOptions
    {
        protected JigPromptOptions() { }
        protected JigPromptOptions(string message) { Message = message; }
        public string Message { get; set; } = "";
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public UserInputControls UserInputControls { get; set; }
        public CursorType Cursor { get; set; }
        public bool AppendKeywordsToMessage { get; set; } = true;
        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            int i = messageAndKeywords.IndexOf('[');
            Message = i >= 0 ? messageAndKeywords.Substring(0, i) : messageAndKeywords;
            foreach (var k in (globalKeywords ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) Keywords.Add(k);
        }
    }

    public class JigPromptPointOptions : JigPromptOptions
    {
        public JigPromptPointOptions() { }
        public JigPromptPointOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }
    public class JigPromptDistanceOptions : JigPromptPointOptions { public JigPromptDistanceOptions() { } public JigPromptDistanceOptions(string message) : base(message) { } }
    public class JigPromptAngleOptions : JigPromptPointOptions { public JigPromptAngleOptions() { } public JigPromptAngleOptions(string message) : base(message) { } }
    public class JigPromptStringOptions : JigPromptOptions { public JigPromptStringOptions() { } public JigPromptStringOptions(string message) : base(message) { } }

    public class JigPrompts
    {
        readonly Editor ed;
        internal JigPrompts(Editor ed) { this.ed = ed; }
        internal PromptResult Last;

        PromptPointOptions Point(JigPromptPointOptions o)
        {
            // Of the input controls only NullResponseAccepted is honoured here; ZwCAD applies the
            // others as well.
            var p = new PromptPointOptions(o.Message) { UseBasePoint = o.UseBasePoint, BasePoint = o.BasePoint, AllowNone = (o.UserInputControls & UserInputControls.NullResponseAccepted) != 0 };
            foreach (var k in o.Keywords) p.Keywords.Add(k.GlobalName, k.LocalName, k.DisplayName);
            return p;
        }
        public PromptPointResult AcquirePoint(JigPromptPointOptions options) { var r = ed.GetPoint(Point(options)); Last = r; return r; }
        public PromptPointResult AcquirePoint(string message) => AcquirePoint(new JigPromptPointOptions(message));
        public PromptDoubleResult AcquireDistance(JigPromptDistanceOptions options)
        {
            var o = new PromptDoubleOptions(options.Message);
            foreach (var k in options.Keywords) o.Keywords.Add(k.GlobalName, k.LocalName, k.DisplayName);
            var r = ed.GetDouble(o); Last = r; return r;
        }
        public PromptDoubleResult AcquireAngle(JigPromptAngleOptions options)
        {
            var o = new PromptDoubleOptions(options.Message);
            var r = ed.GetDouble(o);
            // AcquireAngle reads the angle in degrees and turns it into radians; the options'
            // keywords, base point and input controls are ignored, unlike ZwCAD.
            r = new PromptDoubleResult(r.Status, r.Value * Math.PI / 180, r.StringResult);
            Last = r; return r;
        }
        public PromptResult AcquireString(JigPromptStringOptions options) { var r = ed.GetString(options.Message); Last = r; return r; }
    }

    public abstract class Jig
    {
        protected abstract SamplerStatus Sampler(JigPrompts prompts);
        internal SamplerStatus Sample(JigPrompts p) => Sampler(p);
        internal abstract void Apply();
    }

    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }
        protected Entity Entity { get; }
        public Entity GetEntity() => Entity;
        protected abstract bool Update();
        internal override void Apply() => Update();
    }

    public abstract class DrawJig : Jig
    {
        protected abstract bool WorldDraw(WorldDraw draw);
        /// <summary>
        /// WorldDraw is handed a fresh WorldDraw once per accepted answer, and nothing it draws is
        /// shown, unlike ZwCAD, which draws on screen at each sample.
        /// </summary>
        internal override void Apply() => WorldDraw(new WorldDraw());
    }
}
