// Stand-in helper: the list behind the API's small collections (Add returns the index, as there).
using System;
using System.Collections;
using System.Collections.Generic;

namespace AcadStandIn
{
    public partial class ItemCollection<T> : IEnumerable<T>, IDisposable
    {
        protected readonly List<T> Items = new List<T>();

        public ItemCollection() { }
        public ItemCollection(IEnumerable<T> items) { if (items != null) Items.AddRange(items); }

        public int Count => Items.Count;
        public T this[int index] { get => Items[index]; set => Items[index] = value; }
        public int Add(T item) { Items.Add(item); return Items.Count - 1; }
        public void Insert(int index, T item) => Items.Insert(index, item);
        public bool Contains(T item) => Items.Contains(item);
        public int IndexOf(T item) => Items.IndexOf(item);
        public void Remove(T item) => Items.Remove(item);
        public void RemoveAt(int index) => Items.RemoveAt(index);
        public void Clear() => Items.Clear();
        public T[] ToArray() => Items.ToArray();
        public bool IsDisposed { get; private set; }
        public void Dispose() => IsDisposed = true;
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public partial class Point3dCollection : AcadStandIn.ItemCollection<Point3d>
    {
        public Point3dCollection() { }
        public Point3dCollection(Point3d[] points) : base(points) { }
    }

    public partial class Point2dCollection : AcadStandIn.ItemCollection<Point2d> { }
    public partial class Curve3dCollection : AcadStandIn.ItemCollection<Curve3d> { }
    public partial class DoubleCollection : AcadStandIn.ItemCollection<double> { }

    public partial class IntegerCollection : AcadStandIn.ItemCollection<int>
    {
        public IntegerCollection() { }
        public IntegerCollection(int capacity) { }
    }
}
