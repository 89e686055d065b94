// Stand-in helper: the drawing file of the stand-in (see README, "Starts"). One object a line:
//   <Class> <handle> <owner handle> [key=<dictionary key>] <field>=<value> ...
// and one line "Database <field>=<value> ..." for the drawing's own settings. Values: numbers, true/false,
// names of enum members, points "x,y,z", handles (hex) for ids, color indexes, lists "a|b|c", list items of
// several fields "f1;f2", group code and value "code;value"; %XX stands for a space or one of % | ; = # and line breaks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AcadStandIn
{
    public static partial class DrawingFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private const string Escaped = "% |;=#\r\n\t";

        public static void Write(Database db, string fileName) => File.WriteAllLines(fileName, Lines(db));

        /// <summary>The drawing as the file holds it: fields left at their new-object value are not written.</summary>
        public static IEnumerable<string> Lines(Database db)
        {
            yield return "# AcMgd stand-in drawing: <Class> <handle> <owner> [key=...] field=value ...";
            yield return "Database" + string.Concat(Fields.Persistent(typeof(Database)).Select(f => " " + f.Name + "=" + Encode(f.GetValue(db))));
            foreach (DBObject o in db._objects.Values.Where(o => !o.IsErased).OrderBy(o => o._handle))
            {
                var line = new StringBuilder(o.GetType().Name + " " + o.Handle + " " + o.OwnerId.Handle);
                string key = o.OwnerId.Target?.KeyOf(o.ObjectId);
                if (key != null) line.Append(" key=" + Esc(key));
                object fresh = Activator.CreateInstance(o.GetType(), true);
                foreach (FieldInfo f in Fields.Persistent(o.GetType()))
                {
                    string value = Encode(f.GetValue(o));
                    if (value != Encode(f.GetValue(fresh)) || o is SymbolTableRecord && f.Name == "name") line.Append(" " + f.Name + "=" + value);
                }
                yield return line.ToString();
            }
        }

        /// <summary>Reads the file into a database that holds the parts of a new drawing: lines with their handles change them.</summary>
        public static void Read(Database db, string fileName)
        {
            var made = new List<(DBObject obj, long owner, string key)>();
            var all = new List<(object obj, string[] fields)>();
            int number = 0;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                number++;
                string text = raw.Trim();
                if (text.Length == 0 || text.StartsWith("#")) continue;
                string[] t = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (t[0] == "Database") { all.Add((db, t.Skip(1).ToArray())); continue; }
                if (t.Length < 3) throw Bad(fileName, number, "a line needs a class, a handle and an owner");
                long handle = Hex(t[1]), owner = Hex(t[2]);
                string key = t.Skip(3).Where(x => x.StartsWith("key=")).Select(x => Unesc(x.Substring(4))).FirstOrDefault();
                if (!db._objects.TryGetValue(handle, out DBObject obj))
                {
                    Type type = typeof(DBObject).Assembly.GetType("Autodesk.AutoCAD.DatabaseServices." + t[0]);
                    if (type == null || !typeof(DBObject).IsAssignableFrom(type) || type.IsAbstract) throw Bad(fileName, number, "no class " + t[0]);
                    obj = (DBObject)Activator.CreateInstance(type, true);
                    db.Adopt(obj, handle);
                    made.Add((obj, owner, key));
                }
                all.Add((obj, t.Skip(3).Where(x => !x.StartsWith("key=")).ToArray()));
            }
            foreach (var (obj, owner, key) in made)
            {
                if (owner == 0) continue;
                DBObject parent = db._objects.TryGetValue(owner, out DBObject p) ? p : throw Bad(fileName, 0, "no owner " + owner.ToString("X"));
                obj._owner = parent.ObjectId;
                parent.AddChild(obj, key);
            }
            foreach (var (obj, fields) in all)
                foreach (string pair in fields)
                {
                    int eq = pair.IndexOf('=');
                    FieldInfo f = Fields.Persistent(obj.GetType()).FirstOrDefault(x => eq > 0 && x.Name == pair.Substring(0, eq))
                        ?? throw Bad(fileName, 0, obj.GetType().Name + " has no field " + pair);
                    f.SetValue(obj, Decode(pair.Substring(eq + 1), f.FieldType, db));
                }
        }

        private static System.Exception Bad(string file, int line, string what) =>
            new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.BadDxfFile, file + (line > 0 ? ":" + line : "") + ": " + what);

        private static long Hex(string s) => long.Parse(s, NumberStyles.HexNumber);
        private static string D(double d) => d.ToString("R", Inv);
        private static string Esc(string s) => string.Concat(s.Select(c => Escaped.IndexOf(c) >= 0 ? "%" + ((int)c).ToString("X2") : c.ToString()));
        private static string Unesc(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
                if (s[i] == '%' && i + 2 < s.Length) { sb.Append((char)Convert.ToInt32(s.Substring(i + 1, 2), 16)); i += 2; }
                else sb.Append(s[i]);
            return sb.ToString();
        }

        private static string Encode(object v)
        {
            switch (v)
            {
                case null: return "";
                case string s: return Esc(s);
                case bool b: return b ? "true" : "false";
                case double d: return D(d);
                case Point3d p: return D(p.X) + "," + D(p.Y) + "," + D(p.Z);
                case Vector3d p: return D(p.X) + "," + D(p.Y) + "," + D(p.Z);
                case Scale3d p: return D(p.X) + "," + D(p.Y) + "," + D(p.Z);
                case Point2d p: return D(p.X) + "," + D(p.Y);
                case ObjectId id: return id.IsValid ? id.Handle.ToString() : "0";
                case Color c: return c.ColorIndex.ToString(Inv);
                case TypedValue tv: return tv.TypeCode + ";" + Encode(tv.Value);
                case IList list: return string.Join("|", list.Cast<object>().Select(Item));
                case IConvertible c: return c.ToString(Inv);
                default: throw new InvalidOperationException("cannot save " + v.GetType());
            }
        }

        private static string Item(object v) =>
            v is string || v.GetType().IsValueType ? Encode(v) : string.Join(";", Fields.Persistent(v.GetType()).Select(f => Encode(f.GetValue(v))));

        private static object Decode(string s, Type t, Database db)
        {
            if (t == typeof(string)) return Unesc(s);
            if (t == typeof(bool)) return s == "true" || s == "1";
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t == typeof(Point3d) || t == typeof(Vector3d) || t == typeof(Scale3d) || t == typeof(Point2d))
                return Activator.CreateInstance(t, s.Split(',').Select(x => (object)double.Parse(x, Inv)).ToArray());
            if (t == typeof(ObjectId)) return db.GetObjectId(false, Handle.Parse(s), 0);
            if (t == typeof(Color)) return Color.FromColorIndex(ColorMethod.ByAci, short.Parse(s, Inv));
            if (t == typeof(TypedValue)) { int semi = s.IndexOf(';'); int code = int.Parse(s.Substring(0, semi), Inv); return new TypedValue(code, Decode(s.Substring(semi + 1), ValueType(code), db)); }
            if (typeof(IList).IsAssignableFrom(t))
            {
                var list = (IList)Activator.CreateInstance(t);
                Type item = t.GetGenericArguments()[0];
                if (s.Length > 0) foreach (string x in s.Split('|')) list.Add(item.IsValueType || item == typeof(string) ? Decode(x, item, db) : DecodeItem(x, item, db));
                return list;
            }
            return Convert.ChangeType(s, t, Inv);
        }

        private static object DecodeItem(string s, Type t, Database db)
        {
            object item = Activator.CreateInstance(t, true);
            string[] parts = s.Split(';');
            FieldInfo[] fields = Fields.Persistent(t).ToArray();
            for (int i = 0; i < parts.Length && i < fields.Length; i++) fields[i].SetValue(item, Decode(parts[i], fields[i].FieldType, db));
            return item;
        }

        /// <summary>The type of a group code's value, by the ranges of drawing files.</summary>
        internal static Type ValueType(int code)
        {
            if (code >= 10 && code < 40 || code >= 1010 && code < 1040) return typeof(Point3d);
            if (code >= 40 && code < 60 || code >= 110 && code < 150 || code >= 210 && code < 240 || code >= 1040 && code < 1060) return typeof(double);
            if (code >= 60 && code < 80 || code >= 170 && code < 180 || code >= 270 && code < 290 || code >= 400 && code < 410 || code == 1070) return typeof(short);
            if (code >= 90 && code < 100 || code >= 420 && code < 430 || code >= 440 && code < 460 || code == 1071) return typeof(int);
            if (code >= 290 && code < 300) return typeof(bool);
            if (code >= 320 && code < 370 || code >= 390 && code < 400) return typeof(ObjectId);
            return typeof(string);
        }
    }
}
