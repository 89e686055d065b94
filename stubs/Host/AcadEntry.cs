// The AutoCAD entry of the stand-in host program: opens a drawing of the AutoCAD stand-in's format, runs the
// script's calls of the code one by one (the lines after each call answer its prompts and dialogs), prints what
// each call returns and what it changed in the drawing, and saves the drawing. See README, "Starts".
//   Host acad <drawing> [-o <drawing to save>] (<script line> | @<script file>)...
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AcadStandIn;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

[assembly: InternalsVisibleTo("App.Tests")]

namespace Host
{
    internal static partial class Program
    {
        static partial void RunAcad(string[] args, ref int exitCode) => exitCode = AcadHost.Run(args, Console.Out);
    }

    internal static class AcadHost
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly object Void = new object();
        private static readonly Dictionary<string, object> Variables = new Dictionary<string, object>();
        private static Document doc;
        private static LineWriter output;

        internal static int Run(string[] args, TextWriter writer)
        {
            if (args.Length < 1) { writer.WriteLine("usage: Host acad <drawing> [-o <drawing to save>] (<script line> | @<script file>)..."); return 2; }
            output = new LineWriter(writer);
            string saveTo = args[0];
            var lines = new List<string>();
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "-o" && i + 1 < args.Length) saveTo = args[++i];
                else if (args[i].StartsWith("@")) lines.AddRange(File.ReadAllLines(args[i].Substring(1)));
                else lines.Add(args[i]);
            }
            Assembly.Load("App");
            Script.Out = output;
            Script.Load(lines);
            Script.Sent.Clear();
            Variables.Clear();
            doc = File.Exists(args[0]) ? Application.DocumentManager.Open(args[0], false) : Application.DocumentManager.Add("");
            Database db = doc.Database;
            List<string> before = DrawingFile.Lines(db).ToList();
            var dialogs = new Timer { Interval = 50 };
            dialogs.Tick += AnswerDialog;
            dialogs.Start();
            int code = 0;
            try
            {
                for (string line = Script.Next(); line != null; line = Script.Next())
                {
                    if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                    output.WriteLine(output.Fresh + "Command: " + line);
                    if (Script.IsDialog(line)) throw new InvalidOperationException("no dialog is open");
                    Application.CommandInProgress = line.Trim().Split(' ')[0];
                    Execute(Tokens(line));
                    Application.CommandInProgress = "";
                }
                db.SaveAs(saveTo, DwgVersion.Current);
                List<string> after = DrawingFile.Lines(db).ToList();
                output.WriteLine(output.Fresh + "Changed in the drawing:");
                foreach (string l in before.Except(after)) output.WriteLine("- " + l);
                foreach (string l in after.Except(before)) output.WriteLine("+ " + l);
                output.WriteLine("Saved " + saveTo);
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                output.WriteLine(output.Fresh + "error: " + e.GetType().Name + ": " + e.Message);
                code = 1;
            }
            finally
            {
                dialogs.Dispose();
                Application.CommandInProgress = "";
                foreach (Document d in Application.DocumentManager.ToList()) d.CloseAndDiscard();
            }
            return code;
        }

        /// <summary>Words split at spaces; "..." keeps spaces (\" inside).</summary>
        private static List<string> Tokens(string line)
        {
            var list = new List<string>();
            var word = new System.Text.StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '\\' && quoted && i + 1 < line.Length && line[i + 1] == '"') { word.Append('"'); i++; }
                else if (c == '"') { quoted = !quoted; any = true; }
                else if (c == ' ' && !quoted) { if (word.Length > 0 || any) list.Add(word.ToString()); word.Clear(); any = false; }
                else word.Append(c);
            }
            if (word.Length > 0 || any) list.Add(word.ToString());
            return list;
        }

        /// <summary>[$name =] (new Type | Type.Member | $name.Member | doc.Member | db.Member)[.Member...] argument...</summary>
        private static void Execute(List<string> t)
        {
            string name = null;
            if (t.Count > 2 && t[0].StartsWith("$") && t[1] == "=") { name = t[0]; t = t.Skip(2).ToList(); }
            object result = t[0] == "new"
                ? Call(FindType(t[1]) ?? throw new ArgumentException("no type " + t[1]), null, null, t.Skip(2).ToList())
                : Evaluate(t[0], t.Skip(1).ToList());
            if (name != null) Variables[name] = result;
            if (result != Void) output.WriteLine(output.Fresh + "= " + Show(result));
        }

        private static Type FindType(string name) =>
            AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null);

        private static object Evaluate(string path, List<string> args)
        {
            string[] parts = path.Split('.');
            object target = null;
            Type type = null;
            int next = 1;
            if (parts[0].StartsWith("$")) target = Variables.TryGetValue(parts[0], out object v) ? v : throw new ArgumentException("no variable " + parts[0]);
            else if (parts[0] == "doc") target = doc;
            else if (parts[0] == "db") target = doc.Database;
            else
                for (next = parts.Length - 1; next > 0 && type == null; next--)
                    if ((type = FindType(string.Join(".", parts.Take(next)))) != null) break;
            if (target == null && type == null) throw new ArgumentException("no type in " + path);
            for (; next < parts.Length - 1; next++) { target = Call(type ?? target.GetType(), target, parts[next], new List<string>()); type = null; }
            return next == parts.Length ? target : Call(type ?? target.GetType(), target, parts[next], args);
        }

        /// <summary>Calls the member (a constructor when name is null) whose parameters take the arguments, typed ones first.</summary>
        private static object Call(Type type, object target, string name, List<string> args)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            IEnumerable<MethodBase> candidates = name == null ? (IEnumerable<MethodBase>)type.GetConstructors() : type.GetMethods(flags).Where(m => m.Name == name);
            foreach (MethodBase m in candidates.Where(m => m.GetParameters().Length == args.Count).OrderBy(m => m.GetParameters().Sum(p => Loose(p.ParameterType))))
            {
                ParameterInfo[] ps = m.GetParameters();
                var values = new object[ps.Length];
                if (!ps.Select((p, i) => Convert(args[i], p.ParameterType, out values[i])).All(ok => ok)) continue;
                object result = m is ConstructorInfo c ? c.Invoke(values) : m.Invoke(target, values);
                for (int i = 0; i < ps.Length; i++) if (ps[i].ParameterType.IsByRef) output.WriteLine("  " + ps[i].Name + " = " + Show(values[i]));
                return m is MethodInfo mi && mi.ReturnType == typeof(void) ? Void : result;
            }
            MemberInfo member = name == null ? null : type.GetMember(name, flags).FirstOrDefault(x => x is PropertyInfo || x is FieldInfo);
            if (member is PropertyInfo prop && args.Count == 0) return prop.GetValue(target);
            if (member is FieldInfo field && args.Count == 0) return field.GetValue(target);
            Type memberType = (member as PropertyInfo)?.PropertyType ?? (member as FieldInfo)?.FieldType;
            if (memberType != null && args.Count == 1 && Convert(args[0], memberType, out object value))
            {
                if (member is PropertyInfo p) p.SetValue(target, value); else ((FieldInfo)member).SetValue(target, value);
                return Void;
            }
            throw new ArgumentException("no " + (name ?? "constructor") + " of " + type.Name + " takes " + string.Join(" ", args));
        }

        /// <summary>How much any word fits the type: strings take every word, objects and ArrayLists too (as text).</summary>
        private static int Loose(Type t) => t == typeof(string) ? 1 : t == typeof(object) || t == typeof(ArrayList) ? 2 : 0;

        /// <summary>Reads an argument as the type: $name, doc, db, _ (nothing), (Type)value to pick an overload,
        /// numbers, true/false, enum names, handles for ids, "a|b" for lists and arrays, "x,y,z" for points and vectors.</summary>
        private static bool Convert(string s, Type t, out object value)
        {
            value = null;
            if (t.IsByRef) t = t.GetElementType();
            int close = s.StartsWith("(") ? s.IndexOf(')') : -1;
            if (close > 0)
            {
                string hint = s.Substring(1, close - 1);
                s = s.Substring(close + 1);
                if (t == typeof(object) && hint != "Object")
                    return Convert(s, AppDomain.CurrentDomain.GetAssemblies().SelectMany(Exported).FirstOrDefault(x => x.Name == hint) ?? t, out value);
                if (hint != t.Name) return false;
            }
            if (s == "_") { value = t.IsValueType ? Activator.CreateInstance(t) : null; return true; }
            if (s.StartsWith("$") && Variables.TryGetValue(s, out value) && (value == null ? !t.IsValueType : t.IsInstanceOfType(value))) return true;
            if (t == typeof(Document)) { value = doc; return s == "doc"; }
            if (t == typeof(Database)) { value = doc.Database; return s == "db"; }
            if (t == typeof(string)) { value = s; return true; }
            if (t == typeof(object))
            {
                value = int.TryParse(s, NumberStyles.Integer, Inv, out int n) ? n : double.TryParse(s, NumberStyles.Float, Inv, out double d) ? (object)d : s;
                return true;
            }
            try
            {
                if (t.IsEnum) { value = Enum.Parse(t, s, true); return true; }
                if (t.IsPrimitive) { value = System.Convert.ChangeType(s, t, Inv); return true; }
                if (t == typeof(ObjectId)) { value = doc.Database.GetObjectId(false, Handle.Parse(s), 0); return ((ObjectId)value).IsValid; }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException) { return false; }
            string[] items = s.Length == 0 ? new string[0] : s.Split('|');
            if (t.IsArray)
            {
                Array array = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) { if (!Convert(items[i], t.GetElementType(), out object x)) return false; array.SetValue(x, i); }
                value = array;
                return true;
            }
            MethodInfo add = t.GetMethods().FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1);
            if (add != null && t.GetConstructor(Type.EmptyTypes) != null)
            {
                value = Activator.CreateInstance(t);
                foreach (string item in items) { if (!Convert(item, add.GetParameters()[0].ParameterType, out object x)) return false; add.Invoke(value, new[] { x }); }
                return true;
            }
            string[] numbers = s.Split(',');
            ConstructorInfo ctor = t.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == numbers.Length && c.GetParameters().All(p => p.ParameterType == typeof(double)));
            if (ctor == null || !numbers.All(x => double.TryParse(x, NumberStyles.Float, Inv, out _))) return false;
            value = ctor.Invoke(numbers.Select(x => (object)double.Parse(x, Inv)).ToArray());
            return true;
        }

        /// <summary>The public types of an assembly that load (some of App's need WPF, which Mono lacks).</summary>
        private static IEnumerable<Type> Exported(Assembly a)
        {
            try { return a.IsDynamic ? Type.EmptyTypes : a.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null && x.IsPublic); }
        }

        private static string Show(object v)
        {
            switch (v)
            {
                case null: return "null";
                case string s: return "\"" + s + "\"";
                case ObjectId id: return id.IsNull ? "Null" : id.IsValid ? id.ObjectClass.Name + " " + id.Handle : id.ToString();
                case DBObject o: return o.GetRXClass().Name + (o.Database == null ? " (not in the drawing)" : " " + o.Handle);
                case IFormattable f: return f.ToString(null, Inv);
                case DataTable table: return "[" + string.Join("; ", table.Rows.Cast<DataRow>().Select(r => string.Join(", ", r.ItemArray.Select(Show)))) + "]";
                case IDictionary d: return "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => Show(k) + ": " + Show(d[k]))) + "}";
                case IEnumerable e: return "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]";
            }
            if (v.ToString() != v.GetType().ToString()) return v.ToString();
            var props = v.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 && (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string)))
                .Select(p => new { p.Name, Value = p.GetValue(v) }).Where(p => p.Value != null && !Equals(p.Value, "") && !Equals(p.Value, 0) && !Equals(p.Value, 0.0));
            return v.GetType().Name + "{" + string.Join(", ", props.Select(p => p.Name + "=" + Show(p.Value))) + "}";
        }

        /// <summary>Answers the open dialog with the next script line "dialog [control=value]... [button | result]";
        /// a dialog that the script does not answer is cancelled.</summary>
        private static void AnswerDialog(object sender, EventArgs e)
        {
            Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (form == null) return;
            string message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string;
            string title = output.Fresh + "dialog \"" + form.Text + "\"" + (message == null ? "" : " " + message.Replace("\n", " "));
            if (!Script.IsDialog(Script.Peek()))
            {
                output.WriteLine(title + ": (no answer, cancelled)");
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            string line = Script.Next();
            output.WriteLine(title + ": " + line.Substring(6).Trim());
            foreach (string action in Tokens(line).Skip(1))
            {
                int eq = action.IndexOf('=');
                if (eq > 0) Set(form.Controls.Find(action.Substring(0, eq), true).FirstOrDefault() ?? throw new ArgumentException("no control " + action), action.Substring(eq + 1));
                else if (Enum.TryParse(action, true, out DialogResult result)) form.DialogResult = result;
                else (form.Controls.Find(action, true).FirstOrDefault() as Button ?? throw new ArgumentException("no button " + action)).PerformClick();
            }
        }

        private static void Set(Control control, string value)
        {
            string[] values = value.Split('|');
            switch (control)
            {
                case CheckedListBox list:
                    for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, values.Contains(list.Items[i].ToString(), StringComparer.OrdinalIgnoreCase));
                    break;
                case ListBox list:
                    list.SelectedIndex = list.Items.Cast<object>().Select(x => x.ToString()).ToList().FindIndex(x => string.Equals(x, value, StringComparison.OrdinalIgnoreCase));
                    break;
                case CheckBox box:
                    box.Checked = bool.Parse(value);
                    break;
                default:
                    control.Text = value;
                    break;
            }
        }
    }

    /// <summary>Passes text on and knows whether the last line was ended (messages of the code often are not).</summary>
    internal sealed class LineWriter : TextWriter
    {
        private readonly TextWriter inner;
        private char last = '\n';
        internal LineWriter(TextWriter inner) { this.inner = inner; }
        public override System.Text.Encoding Encoding => inner.Encoding;
        public override void Write(char value) { inner.Write(value); last = value; }
        public override void Write(string value) { if (string.IsNullOrEmpty(value)) return; inner.Write(value); last = value[value.Length - 1]; }
        internal string Fresh => last == '\n' ? "" : Environment.NewLine;
    }
}
