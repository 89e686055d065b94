// Stand-in helper: copies the data fields of database objects, for Clone, for undo and for the drawing file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;

namespace AcadStandIn
{
    public static partial class Fields
    {
        private static readonly Dictionary<Type, FieldInfo[]> Cache = new Dictionary<Type, FieldInfo[]>();
        private static readonly MethodInfo ShallowCopy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly string[] Identity = { "_db", "_id", "_handle" };

        /// <summary>Every instance field of the type and its bases, the identity of a database object aside.</summary>
        public static FieldInfo[] All(Type type)
        {
            lock (Cache)
            {
                if (Cache.TryGetValue(type, out FieldInfo[] f)) return f;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                    list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => !Identity.Contains(x.Name) && !x.Name.Contains("<") && x.DeclaringType.Assembly == typeof(Fields).Assembly && x.DeclaringType != typeof(Autodesk.AutoCAD.Runtime.DisposableWrapper)));
                return Cache[type] = list.ToArray();
            }
        }

        /// <summary>The persistent data: the fields whose names do not start with an underscore.</summary>
        public static IEnumerable<FieldInfo> Persistent(Type type) => All(type).Where(f => !f.Name.StartsWith("_"));

        /// <summary>A copy whose lists and list items are its own; other database objects are shared, not copied.</summary>
        public static object Copy(object source)
        {
            object copy = ShallowCopy.Invoke(source, null);
            foreach (FieldInfo f in All(source.GetType())) f.SetValue(copy, CopyValue(f.GetValue(source)));
            return copy;
        }

        private static object CopyValue(object v)
        {
            if (!(v is IList list) || v is Array) return v;
            var copy = (IList)Activator.CreateInstance(v.GetType());
            foreach (object item in list)
                copy.Add(item == null || item is string || item.GetType().IsValueType || item is DBObject ? item : Copy(item));
            return copy;
        }

        /// <summary>Puts the copied state back into the live object, so that references to it stay good.</summary>
        public static void Restore(object target, object saved)
        {
            foreach (FieldInfo f in All(target.GetType())) f.SetValue(target, f.GetValue(saved));
        }
    }
}
