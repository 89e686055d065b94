// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime base types: errors, wrappers, runtime classes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Runtime
{
    public enum ErrorStatus
    {
        OK = 0, NotImplementedYet, InvalidInput, AmbiguousInput, KeyNotFound, DuplicateKey, DuplicateRecordName, NullObjectId,
        WasErased, NotOpenForWrite, OnLockedLayer, InvalidExtents, CannotBeErasedByCaller, NotApplicable, AlreadyInDb,
        NoDatabase, FileNotFound, NotInDatabase, InvalidIndex, NoActiveTransactions, BadDxfFile,
    }

    public partial class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : this(status, null) { }
        public Exception(ErrorStatus status, string message) : base(message == null ? "e" + status : "e" + status + ": " + message) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>Wraps a managed object; its "unmanaged" pointer is a GC handle that the native stand-ins hand back.</summary>
    public abstract partial class DisposableWrapper : IDisposable
    {
        private GCHandle handle;
        public IntPtr UnmanagedObject
        {
            get
            {
                AcadStandIn.NativeCommandLine.Hook();
                if (!handle.IsAllocated) handle = GCHandle.Alloc(this);
                return GCHandle.ToIntPtr(handle);
            }
        }
        public bool IsDisposed { get; private set; }
        public static DisposableWrapper Create(Type type, IntPtr unmanagedPointer, bool autoDelete) =>
            unmanagedPointer == IntPtr.Zero ? null : (DisposableWrapper)GCHandle.FromIntPtr(unmanagedPointer).Target;
        public void Dispose()
        {
            if (!DeleteUnmanagedObject()) return;
            if (handle.IsAllocated) handle.Free();
            IsDisposed = true;
        }
        /// <summary>False where the object lives on in a database, which a Dispose does not end.</summary>
        protected virtual bool DeleteUnmanagedObject() => true;
    }

    public partial class RXObject : DisposableWrapper
    {
        public RXClass GetRXClass() => RXClass.GetClass(GetType());
    }

    public sealed partial class RXClass
    {
        // The DXF names that the code selects by, where they are not the class name in capitals.
        private static readonly Dictionary<string, string[]> Names = new Dictionary<string, string[]>
        {
            { "BlockReference", new[] { "AcDbBlockReference", "INSERT" } }, { "Polyline3d", new[] { "AcDb3dPolyline", "POLYLINE" } },
            { "DBText", new[] { "AcDbText", "TEXT" } }, { "AttributeDefinition", new[] { "AcDbAttributeDefinition", "ATTDEF" } },
            { "AttributeReference", new[] { "AcDbAttribute", "ATTRIB" } }, { "DBDictionary", new[] { "AcDbDictionary", "DICTIONARY" } },
        };
        private RXClass(string name, string dxfName) { Name = name; DxfName = dxfName; }
        public string Name { get; }
        public string DxfName { get; }
        public static RXClass GetClass(Type type) =>
            Names.TryGetValue(type.Name, out string[] n) ? new RXClass(n[0], n[1]) : new RXClass("AcDb" + type.Name, type.Name.ToUpperInvariant());
        public override string ToString() => Name;
    }

    public enum DistanceUnitFormat { Current = -1, Scientific = 1, Decimal = 2, Engineering = 3, Architectural = 4, Fractional = 5 }
}
