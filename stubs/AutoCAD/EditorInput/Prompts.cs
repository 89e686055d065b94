// Stand-in for AutoCAD's prompt options and results (what the Editor asks, and what the answer was).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

    public partial class Keyword
    {
        internal Keyword(string global, string local, string display) { GlobalName = global; LocalName = local; DisplayName = display; }
        public string GlobalName { get; }
        public string LocalName { get; }
        public string DisplayName { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public partial class KeywordCollection : IEnumerable<Keyword>
    {
        private readonly List<Keyword> items = new List<Keyword>();
        public string Default { get; set; }
        public int Count => items.Count;
        public Keyword this[int index] => items[index];
        public void Add(string globalAndLocalName) => Add(globalAndLocalName, globalAndLocalName, globalAndLocalName);
        public void Add(string globalName, string localName) => Add(globalName, localName, localName);
        public void Add(string globalName, string localName, string displayName) => items.Add(new Keyword(globalName, localName, displayName));
        public void Clear() => items.Clear();

        /// <summary>The keyword typed: its whole name, or the start of only one of them.</summary>
        internal Keyword Match(string typed)
        {
            Func<Keyword, bool> whole = k => string.Equals(k.LocalName, typed, StringComparison.OrdinalIgnoreCase) || string.Equals(k.GlobalName, typed, StringComparison.OrdinalIgnoreCase);
            var start = items.Where(k => k.Enabled && k.LocalName.StartsWith(typed, StringComparison.OrdinalIgnoreCase)).ToList();
            return items.FirstOrDefault(k => k.Enabled && whole(k)) ?? (typed.Length > 0 && start.Count == 1 ? start[0] : null);
        }
        public IEnumerator<Keyword> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public override string ToString() => items.Count == 0 ? "" : " [" + string.Join("/", items.Where(k => k.Visible).Select(k => k.DisplayName)) + "]";
    }

    public abstract partial class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;
        internal virtual bool NoneAllowed => false;
        internal virtual bool ArbitraryAllowed => false;
    }

    public partial class PromptEntityOptions : PromptOptions
    {
        public PromptEntityOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        internal override bool NoneAllowed => AllowNone;
    }

    public partial class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
        internal override bool NoneAllowed => AllowNone;
    }

    public partial class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
        internal override bool NoneAllowed => AllowNone;
        internal override bool ArbitraryAllowed => AllowArbitraryInput;
    }

    public partial class PromptDoubleOptions : PromptOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool AllowZero { get; set; } = true;
        public bool AllowNegative { get; set; } = true;
        public bool UseDefaultValue { get; set; }
        public double DefaultValue { get; set; }
        internal override bool NoneAllowed => AllowNone || UseDefaultValue;
    }

    public partial class PromptDistanceOptions : PromptDoubleOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
    }

    public partial class PromptResult
    {
        public PromptStatus Status { get; internal set; }
        public string StringResult { get; internal set; } = "";
        public override string ToString() => Status + (StringResult.Length > 0 ? " " + StringResult : "");
    }

    public partial class PromptEntityResult : PromptResult
    {
        public ObjectId ObjectId { get; internal set; }
        public Point3d PickedPoint { get; internal set; }
    }

    public partial class PromptPointResult : PromptResult
    {
        public Point3d Value { get; internal set; }
    }

    public partial class PromptDoubleResult : PromptResult
    {
        public double Value { get; internal set; }
    }

    public partial class PromptDistanceResult : PromptDoubleResult { }

    public partial class PromptSelectionResult
    {
        public PromptStatus Status { get; internal set; }
        public SelectionSet Value { get; internal set; }
    }
}
