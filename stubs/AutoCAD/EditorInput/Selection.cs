// Stand-in for AutoCAD's selection sets and filters. A filter is a list of group code and value; codes 0 (type),
// 2 (block name), 8 (layer) and 62 (color) are tested, names by wildcard pattern, and -4 groups them
// ("<AND" "AND>", "<OR" "OR>", "<XOR" "XOR>", "<NOT" "NOT>").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.EditorInput
{
    public partial class SelectionSet
    {
        private readonly ObjectId[] ids;
        internal SelectionSet(IEnumerable<ObjectId> ids) { this.ids = ids.ToArray(); }
        public int Count => ids.Length;
        public ObjectId[] GetObjectIds() => (ObjectId[])ids.Clone();
    }

    public partial class SelectionFilter
    {
        private readonly TypedValue[] values;
        public SelectionFilter(TypedValue[] value) { values = value ?? new TypedValue[0]; }
        public TypedValue[] GetFilter() => (TypedValue[])values.Clone();

        internal bool Matches(Entity e)
        {
            int i = 0;
            bool ok = All(e, ref i, null);
            if (i < values.Length) throw new Runtime.Exception(ErrorStatus.InvalidInput, "unbalanced filter");
            return ok;
        }

        /// <summary>Tests the items up to the closing operator of the group (kind "AND", "OR", "XOR", "NOT" or null for the whole list).</summary>
        private bool All(Entity e, ref int i, string kind)
        {
            var results = new List<bool>();
            while (i < values.Length)
            {
                TypedValue v = values[i++];
                if (v.TypeCode != -4) { results.Add(Test(e, v)); continue; }
                string op = ((string)v.Value).Trim().ToUpperInvariant();
                if (op.StartsWith("<")) { results.Add(All(e, ref i, op.Substring(1))); continue; }
                if (op.TrimEnd('>') != kind) throw new Runtime.Exception(ErrorStatus.InvalidInput, "unbalanced filter at " + op);
                break;
            }
            switch (kind)
            {
                case "OR": return results.Any(r => r);
                case "XOR": return results.Count(r => r) == 1;
                case "NOT": return !results.All(r => r);
                default: return results.All(r => r);
            }
        }

        private static bool Test(Entity e, TypedValue v)
        {
            switch (v.TypeCode)
            {
                case 0: return Like(e.GetRXClass().DxfName, v.Value);
                case 2: return e is BlockReference b && Like(b.Name, v.Value);
                case 8: return Like(e.Layer, v.Value);
                case 62: return e.Color.ColorIndex == Convert.ToInt32(v.Value);
                default: throw new Runtime.Exception(ErrorStatus.NotImplementedYet, "filter code " + v.TypeCode);
            }
        }

        /// <summary>Wildcard match without regard to case: "," between patterns, * any, ? one, # digit, @ letter, ~ not.</summary>
        internal static bool Like(string text, object pattern) =>
            Convert.ToString(pattern).Split(',').Any(p =>
            {
                bool not = p.StartsWith("~");
                string rx = "^" + Regex.Escape(not ? p.Substring(1) : p).Replace("\\*", ".*").Replace("\\?", ".").Replace("\\#", "[0-9]").Replace("@", "[A-Za-z]") + "$";
                return Regex.IsMatch(text ?? "", rx, RegexOptions.IgnoreCase) != not;
            });
    }
}
