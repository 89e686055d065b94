// Stand-in for AutoCAD's DwgFiler: what an object writes of itself. Objects here write their handle and the ids
// they own or point to; the rest of the members are there for filers that read, and do nothing.
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum FilerType { FileFiler = 0, CopyFiler, UndoFiler, BagFiler, IdXlateFiler, PageFiler, DeepCloneFiler, IdFiler, PurgeFiler, WblockCloneFiler }

    public abstract partial class DwgFiler : RXObject
    {
        public virtual ErrorStatus FilerStatus { get; set; }
        public virtual FilerType FilerType => FilerType.FileFiler;
        public virtual long Position => 0;
        public virtual void ResetFilerStatus() { }
        public virtual void Seek(long offset, int method) { }
        public virtual IntPtr ReadAddress() => IntPtr.Zero;
        public virtual byte[] ReadBinaryChunk() => new byte[0];
        public virtual bool ReadBoolean() => false;
        public virtual byte ReadByte() => 0;
        public virtual void ReadBytes(byte[] value) { }
        public virtual double ReadDouble() => 0;
        public virtual Handle ReadHandle() => new Handle(0);
        public virtual ObjectId ReadHardOwnershipId() => ObjectId.Null;
        public virtual ObjectId ReadHardPointerId() => ObjectId.Null;
        public virtual short ReadInt16() => 0;
        public virtual int ReadInt32() => 0;
        public virtual long ReadInt64() => 0;
        public virtual Point2d ReadPoint2d() => Point2d.Origin;
        public virtual Point3d ReadPoint3d() => Point3d.Origin;
        public virtual Scale3d ReadScale3d() => new Scale3d(1);
        public virtual ObjectId ReadSoftOwnershipId() => ObjectId.Null;
        public virtual ObjectId ReadSoftPointerId() => ObjectId.Null;
        public virtual string ReadString() => "";
        public virtual ushort ReadUInt16() => 0;
        public virtual uint ReadUInt32() => 0;
        public virtual ulong ReadUInt64() => 0;
        public virtual Vector2d ReadVector2d() => new Vector2d();
        public virtual Vector3d ReadVector3d() => new Vector3d();
        public virtual void WriteAddress(IntPtr value) { }
        public virtual void WriteBinaryChunk(byte[] chunk) { }
        public virtual void WriteBoolean(bool value) { }
        public virtual void WriteByte(byte value) { }
        public virtual void WriteBytes(byte[] value) { }
        public virtual void WriteDouble(double value) { }
        public virtual void WriteHandle(Handle handle) { }
        public virtual void WriteHardOwnershipId(ObjectId value) { }
        public virtual void WriteHardPointerId(ObjectId value) { }
        public virtual void WriteInt16(short value) { }
        public virtual void WriteInt32(int value) { }
        public virtual void WriteInt64(long value) { }
        public virtual void WritePoint2d(Point2d value) { }
        public virtual void WritePoint3d(Point3d value) { }
        public virtual void WriteScale3d(Scale3d value) { }
        public virtual void WriteSoftOwnershipId(ObjectId value) { }
        public virtual void WriteSoftPointerId(ObjectId value) { }
        public virtual void WriteString(string value) { }
        public virtual void WriteUInt16(ushort value) { }
        public virtual void WriteUInt32(uint value) { }
        public virtual void WriteUInt64(ulong value) { }
        public virtual void WriteVector2d(Vector2d value) { }
        public virtual void WriteVector3d(Vector3d value) { }
    }
}

namespace AcadStandIn
{
    /// <summary>Gathers the hard pointers that objects write, for Purge.</summary>
    internal sealed class ReferenceCollector : Autodesk.AutoCAD.DatabaseServices.DwgFiler
    {
        internal readonly System.Collections.Generic.HashSet<Autodesk.AutoCAD.DatabaseServices.ObjectId> HardPointers =
            new System.Collections.Generic.HashSet<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
        public override void WriteHardPointerId(Autodesk.AutoCAD.DatabaseServices.ObjectId value) => HardPointers.Add(value);
    }
}
