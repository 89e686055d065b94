// Stand-in for AutoCAD's typed values and result buffers (lists of group code and value).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DxfCode
    {
        Operator = -4, Start = 0, Text = 1, BlockName = 2, LayerName = 8, XCoordinate = 10, Real = 40, Int16 = 70,
        Int32 = 90, Bool = 290, SoftPointerId = 330, HardPointerId = 340, SoftOwnershipId = 350, HardOwnershipId = 360,
        ExtendedDataRegAppName = 1001, ExtendedDataAsciiString = 1000,
    }

    public partial struct TypedValue
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
        public override string ToString() => "(" + TypeCode + "," + Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture) + ")";
    }

    public sealed partial class ResultBuffer : Runtime.DisposableWrapper, IEnumerable<TypedValue>
    {
        private readonly List<TypedValue> values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }
        public void Add(TypedValue value) => values.Add(value);
        public TypedValue[] AsArray() => values.ToArray();
        public IEnumerator<TypedValue> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public override string ToString() => string.Join(" ", values.Select(v => v.ToString()));
    }
}
