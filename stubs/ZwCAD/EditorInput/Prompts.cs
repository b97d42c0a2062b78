// Stand-in for ZwCAD's ZwSoft.ZwCAD.EditorInput prompt options and results (points, corners, numbers,
// keywords, strings, entities, selections) and keyword lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

    public class Keyword
    {
        internal Keyword(string global, string local, string display, bool visible, bool enabled) { GlobalName = global; LocalName = local; DisplayName = display; Visible = visible; Enabled = enabled; }
        public string GlobalName { get; }
        public string LocalName { get; }
        public string DisplayName { get; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
    }

    public class KeywordCollection : IEnumerable<Keyword>
    {
        readonly List<Keyword> list = new List<Keyword>();
        public void Add(string globalName) => Add(globalName, globalName, globalName, true, true);
        public void Add(string globalName, string localName) => Add(globalName, localName, localName, true, true);
        public void Add(string globalName, string localName, string displayName) => Add(globalName, localName, displayName, true, true);
        public void Add(string globalName, string localName, string displayName, bool visible, bool enabled) => list.Add(new Keyword(globalName, localName, displayName, visible, enabled));
        public void Clear() => list.Clear();
        public int Count => list.Count;
        public Keyword this[int index] => list[index];
        public string Default { get; set; }
        public string GetDisplayString(bool showNoDefault)
            => list.Count == 0 ? "" : "[" + string.Join("/", list.Where(k => k.Visible).Select(k => k.DisplayName)) + "]" + (!showNoDefault && !string.IsNullOrEmpty(Default) ? " <" + Default + ">" : "");
        /// <summary>The keyword an answer names: its global or local name, or the start of one (any case).</summary>
        internal Keyword Match(string input)
        {
            if (string.IsNullOrEmpty(input)) return null;
            var exact = list.FirstOrDefault(k => k.Enabled && (string.Equals(k.LocalName, input, StringComparison.OrdinalIgnoreCase) || string.Equals(k.GlobalName, input, StringComparison.OrdinalIgnoreCase)));
            if (exact != null) return exact;
            var starts = list.Where(k => k.Enabled && k.LocalName.StartsWith(input, StringComparison.OrdinalIgnoreCase)).ToList();
            return starts.Count == 1 ? starts[0] : null;
        }
        public IEnumerator<Keyword> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message ?? ""; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;
        public bool IsReadOnly => false;
        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            int i = messageAndKeywords.IndexOf('[');
            Message = i >= 0 ? messageAndKeywords.Substring(0, i) : messageAndKeywords;
            foreach (var k in (globalKeywords ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) Keywords.Add(k);
        }
        internal virtual string Text => Message + (AppendKeywordsToMessage && Keywords.Count > 0 ? " " + Keywords.GetDisplayString(true) : "") + ":";
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public PromptPointOptions(string messageAndKeywords, string globalKeywords) : base("") { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
        public bool UseDashedLine { get; set; }
        public bool LimitsChecked { get; set; }
    }

    public class PromptCornerOptions : PromptPointOptions
    {
        public PromptCornerOptions(string message, Point3d basePoint) : base(message) { BasePoint = basePoint; UseBasePoint = true; }
    }

    public class PromptNumericalOptions : PromptOptions
    {
        protected PromptNumericalOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool AllowNegative { get; set; } = true;
        public bool AllowZero { get; set; } = true;
        public bool AllowArbitraryInput { get; set; }
        public bool UseDefaultValue { get; set; }
    }

    public class PromptIntegerOptions : PromptNumericalOptions
    {
        int def;
        public PromptIntegerOptions(string message) : base(message) { }
        public int DefaultValue { get => def; set { def = value; UseDefaultValue = true; } }
        public int LowerLimit { get; set; } = int.MinValue;
        public int UpperLimit { get; set; } = int.MaxValue;
        internal override string Text => base.Text.TrimEnd(':') + (UseDefaultValue ? " <" + def + ">" : "") + ":";
    }

    public class PromptDoubleOptions : PromptNumericalOptions
    {
        double def;
        public PromptDoubleOptions(string message) : base(message) { }
        public double DefaultValue { get => def; set { def = value; UseDefaultValue = true; } }
        internal override string Text => base.Text.TrimEnd(':') + (UseDefaultValue ? " <" + def + ">" : "") + ":";
    }

    public class PromptDistanceOptions : PromptDoubleOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
    }

    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base("") { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
        internal override string Text => Message + (AppendKeywordsToMessage ? " " + Keywords.GetDisplayString(false) : "") + ":";
    }

    public class PromptStringOptions : PromptOptions
    {
        public PromptStringOptions(string message) : base(message) { }
        public bool AllowSpaces { get; set; }
        public string DefaultValue { get; set; } = "";
        public bool UseDefaultValue { get; set; }
    }

    public class PromptEntityOptions : PromptOptions
    {
        internal readonly List<(Type type, bool exact)> Allowed = new List<(Type, bool)>();
        internal string Reject = "";
        public PromptEntityOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool AllowObjectOnLockedLayer { get; set; }
        public void AddAllowedClass(Type type, bool exactMatch) => Allowed.Add((type, exactMatch));
        public void RemoveAllowedClass(Type type) => Allowed.RemoveAll(a => a.type == type);
        public void SetRejectMessage(string message) => Reject = message ?? "";
    }

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; } = "选择对象";
        /// <summary>
        /// MessageForRemoval is never shown here, since GetSelection has no remove mode, unlike
        /// ZwCAD.
        /// </summary>
        public string MessageForRemoval { get; set; } = "删除对象";
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public bool AllowDuplicates { get; set; }
        public bool RejectObjectsOnLockedLayers { get; set; }
        public bool RejectObjectsFromNonCurrentSpace { get; set; }
        public bool AllowSubSelections { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string s = "") { Status = status; StringResult = s ?? ""; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
        public override string ToString() => "(" + Status + "," + StringResult + ")";
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value, string s = "") : base(status, s) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, double value, string s = "") : base(status, s) { Value = value; }
        public double Value { get; }
    }

    public class PromptIntegerResult : PromptResult
    {
        internal PromptIntegerResult(PromptStatus status, int value, string s = "") : base(status, s) { Value = value; }
        public int Value { get; }
    }

    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id, Point3d picked, string s = "") : base(status, s) { ObjectId = id; PickedPoint = picked; }
        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }
}
