// Stand-in for AutoCAD's Editor: the command line. Messages go to the stand-in's output; each prompt is answered by
// the next line of the script (see README): a point "x,y,z", an entity handle (and the point picked), a
// selection "all" or handles, a number or distance, a keyword, "" for Enter and "^C" for cancel.
using System;
using System.Globalization;
using System.Linq;
using AcadStandIn;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        private ViewTableRecord view = new ViewTableRecord();

        internal Editor(Document document) { Document = document; }
        public Document Document { get; }
        private Database Db => Document.Database;

        public void WriteMessage(string message, params object[] parameter) =>
            Script.Out.Write(parameter == null || parameter.Length == 0 ? message : string.Format(message, parameter));

        /// <summary>Asks until an answer fits: a keyword, a value the parse accepts, Enter where allowed, or cancel.</summary>
        private T Ask<T>(PromptOptions options, PromptStatus keywordStatus, Func<string, T> parse) where T : PromptResult, new()
        {
            while (true)
            {
                string line = Script.Answer((options.Message ?? "").TrimStart('\n') + (options.AppendKeywordsToMessage ? options.Keywords.ToString() : ""));
                if (line == null || line == "^C") return new T { Status = PromptStatus.Cancel };
                if (line.Length == 0)
                {
                    if (options.Keywords.Default != null) return new T { Status = keywordStatus, StringResult = options.Keywords.Default };
                    if (options.NoneAllowed) return new T { Status = PromptStatus.None };
                    continue;
                }
                Keyword keyword = options.Keywords.Match(line);
                if (keyword != null) return new T { Status = keywordStatus, StringResult = keyword.GlobalName };
                T result = parse(line);
                if (result != null) return result;
                if (options.ArbitraryAllowed) return new T { Status = PromptStatus.OK, StringResult = line };
                WriteMessage("\nInvalid input: " + line + "\n");
            }
        }

        internal static Point3d? ParsePoint(string text)
        {
            string[] p = text.Split(',');
            var v = new double[3];
            for (int i = 0; i < p.Length; i++)
                if (p.Length < 2 || p.Length > 3 || !double.TryParse(p[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return null;
            return new Point3d(v[0], v[1], v[2]);
        }

        private Entity Pickable(string handle)
        {
            try
            {
                var e = Db.GetObjectId(false, Handle.Parse(handle), 0).Target as Entity;
                return e != null && !e.IsErased && e._owner.Target is BlockTableRecord b && b.IsLayout ? e : null;
            }
            catch (FormatException) { return null; }
        }

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));
        public PromptEntityResult GetEntity(PromptEntityOptions options) =>
            Ask(options, PromptStatus.Keyword, line =>
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Entity e = Pickable(parts[0]);
                Point3d? at = parts.Length > 1 ? ParsePoint(parts[1]) : null;
                return e == null ? null : new PromptEntityResult { Status = PromptStatus.OK, ObjectId = e.ObjectId, PickedPoint = at ?? e.Grips().First() };
            });

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        public PromptPointResult GetPoint(PromptPointOptions options) =>
            Ask(options, PromptStatus.Keyword, line => ParsePoint(line) is Point3d p ? new PromptPointResult { Status = PromptStatus.OK, Value = p } : null);

        public PromptResult GetKeywords(PromptKeywordOptions options) => Ask<PromptResult>(options, PromptStatus.OK, line => null);

        public PromptDistanceResult GetDistance(PromptDistanceOptions options)
        {
            PromptDistanceResult r = Ask(options, PromptStatus.Keyword, line =>
            {
                try
                {
                    double d = Converter.StringToDistance(line);
                    return (d == 0 && !options.AllowZero) || (d < 0 && !options.AllowNegative) ? null : new PromptDistanceResult { Status = PromptStatus.OK, Value = d };
                }
                catch (Runtime.Exception) { return null; }
            });
            if (r.Status == PromptStatus.None && options.UseDefaultValue) return new PromptDistanceResult { Status = PromptStatus.OK, Value = options.DefaultValue };
            return r;
        }

        private PromptSelectionResult Selected(System.Collections.Generic.IEnumerable<Entity> found, SelectionFilter filter)
        {
            var ids = found.Where(e => filter == null || filter.Matches(e)).Select(e => e.ObjectId).ToList();
            return new PromptSelectionResult { Status = ids.Count > 0 ? PromptStatus.OK : PromptStatus.Error, Value = ids.Count > 0 ? new SelectionSet(ids) : null };
        }

        /// <summary>Entities of every layout (model space and the paper spaces).</summary>
        private System.Collections.Generic.IEnumerable<Entity> InLayouts() =>
            ((BlockTable)Db.BlockTableId.Target).Select(id => (BlockTableRecord)id.Target).Where(b => b.IsLayout).SelectMany(b => b.Entities);

        public PromptSelectionResult SelectAll() => SelectAll(null);
        public PromptSelectionResult SelectAll(SelectionFilter filter) => Selected(InLayouts(), filter);

        public PromptSelectionResult GetSelection() => GetSelection(null);

        /// <summary>Answered by "all" or by entity handles; an empty answer selects nothing.</summary>
        public PromptSelectionResult GetSelection(SelectionFilter filter)
        {
            string line = Script.Answer("Select objects");
            if (line == null || line == "^C") return new PromptSelectionResult { Status = PromptStatus.Cancel };
            if (line.Equals("all", StringComparison.OrdinalIgnoreCase)) return SelectAll(filter);
            return Selected(line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Pickable).Where(e => e != null), filter);
        }

        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2) => SelectCrossingWindow(pt1, pt2, null);

        /// <summary>Entities of the current space whose extents reach into the window, seen from above.</summary>
        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
        {
            double x0 = Math.Min(pt1.X, pt2.X), x1 = Math.Max(pt1.X, pt2.X), y0 = Math.Min(pt1.Y, pt2.Y), y1 = Math.Max(pt1.Y, pt2.Y);
            var space = (BlockTableRecord)Db.CurrentSpaceId.Target;
            return Selected(space.Entities.Where(e => e.Bounds is Extents3d x && x.MinPoint.X <= x1 && x.MaxPoint.X >= x0 && x.MinPoint.Y <= y1 && x.MaxPoint.Y >= y0), filter);
        }

        // There is no screen: a regeneration has nothing to redraw; the current view is only remembered.
        public void Regen() { }
        public ViewTableRecord GetCurrentView() => (ViewTableRecord)view.Clone();
        public void SetCurrentView(ViewTableRecord value) => view = (ViewTableRecord)value.Clone();
    }
}
