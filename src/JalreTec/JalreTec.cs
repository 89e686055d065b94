/*
 * Scales drawing geometry and supports a few other drawing tasks. ScaleBase can first thaw or
 * unlock every layer, then scales either all of model space or a selection set about a base point
 * in a single transaction, returning how many entities it transformed. CommandLine packs managed
 * values into a result buffer and sends them to the native acedCmd entry point. ReferenceFiler and
 * ReferencedBy walk a database's ownership tree to find which objects point at or own a given
 * ObjectId. ErrorLog appends timestamped entries to one shared log file, and GeneralTable tallies
 * hanger items by description into a bill-of-materials list.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Media;
using System.Diagnostics;

namespace JalreTec
{
    /// <summary>
    /// Holds shared, mutable drawing-conversion settings as public statics, plus the scaling and
    /// layer helpers that the callers invoke.
    /// </summary>
    public class ScaleBase
    {
        public static string ENGsuffix = "-ENG";
        public static string ARCHsuffix = "-ARCH";
        public static string USE_THIS_SUFFIX = null;

        /// <summary>
        /// toENGscale is about 1/12, the reciprocal of toARCHscale, so scaling by one and then the
        /// other returns geometry very nearly to its original size.
        /// </summary>
        public static double toENGscale = 0.083333333;
        public static double toARCHscale = 12;
        public static double USE_THIS_SCALE = 0.0;

        public static double MIA_basepoint_X = 893462.80570001;
        public static double MIA_basepoint_Y = 531852.31820001;
        public static double MIA_basepoint_Z = 0.0;
        /// <summary>
        /// Each named base point is built once, during static initialization, from its three
        /// coordinate fields as they stand then; assigning new values to the X/Y/Z fields later
        /// does not move the Point3d.
        /// </summary>
        public static Point3d MIA_basepoint = new Point3d(MIA_basepoint_X, MIA_basepoint_Y, MIA_basepoint_Z); // MIA only

        public static double TMB_basepoint_X = 843421.40000001;
        public static double TMB_basepoint_Y = 478027.40000001;
        public static double TMB_basepoint_Z = 0.0;
        public static Point3d TMB_basepoint = new Point3d(TMB_basepoint_X, TMB_basepoint_Y, TMB_basepoint_Z); // TMB only

        public static double OPF_basepoint_X = 894391.82790001;
        public static double OPF_basepoint_Y = 572213.11280001;
        public static double OPF_basepoint_Z = 0.0;
        public static Point3d OPF_basepoint = new Point3d(OPF_basepoint_X, OPF_basepoint_Y, OPF_basepoint_Z); // OPF only


        public static Point3d USE_THIS_BASEPOINT = new Point3d();

        /// <summary>
        /// Returns the number of model space entities scaled, or -1 if layer handling or scaling
        /// throws. The layer pass runs even when both flags are false; it then only reads the layer
        /// table.
        /// </summary>
        public static int ProcessDbScaleChange(Database db, double scale, Point3d basePoint, bool Thaw, bool Unlock)
        {
            int rCount = 0;
            try
            {
                // Runs before scaling because entities on locked layers can't be opened for write,
                // and the scaling loop swallows such failures, so those entities would silently
                // stay unscaled.
                ThawUnlockAllLayers(db, Thaw, Unlock);
                rCount = ProcessDatabaseScaling(db, scale, basePoint);
            }
            catch (System.Exception) { rCount = -1; }
            return (rCount);
        }

        /// <summary>
        /// Reads the model space record id in a short read-only transaction, then scales that block
        /// in a separate transaction. Paper space entities are not transformed.
        /// </summary>
        private static int ProcessDatabaseScaling(Database db, double scale, Point3d basePoint)
        {
            ObjectId btrId;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Open block table and induct blockTableRecords
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                btrId = bt[BlockTableRecord.ModelSpace];
                ObjectId btrId2 = bt[BlockTableRecord.PaperSpace];
                tr.Commit();
            }
            return ProcessBlockScaling(db, btrId, scale, basePoint);
        }

        /// <summary>
        /// Applies one uniform scaling matrix to every non-erased entity in the given block record,
        /// and commits all changes together at the end.
        /// </summary>
        private static int ProcessBlockScaling(Database db, ObjectId btrId, double scale, Point3d basePoint)
        {
            int rCount = 0;

            // The scaling is about basePoint, so each point p maps to basePoint + scale·(p −
            // basePoint). With scale 12 and base (10,0,0), the point (11,0,0) becomes (22,0,0),
            // and the base point itself never moves.
            Matrix3d mat = Matrix3d.Scaling(scale, basePoint);

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                using (BlockTableRecordEnumerator it = ((BlockTableRecord)tr.GetObject(btrId, OpenMode.ForRead)).GetEnumerator())
                {
                    while (it.MoveNext())
                    {
                        ObjectId objId = it.Current;
                        Entity ent = tr.GetObject(objId, OpenMode.ForRead) as Entity;
                        if (ent != null)
                        {
                            if (ent.IsErased == false)
                            {
                                try
                                {
                                    // An entity that can't be upgraded, or whose extents can't be
                                    // computed, throws before TransformBy. The catch below skips
                                    // it, so it is neither scaled nor counted.
                                    ent.UpgradeOpen();
                                    Point3d ptMinBefore = ent.GeometricExtents.MinPoint;
                                    Point3d ptMaxBefore = ent.GeometricExtents.MaxPoint;
                                    ent.TransformBy(mat);
                                    Point3d ptMinAfter = ent.GeometricExtents.MinPoint;
                                    Point3d ptMaxAfter = ent.GeometricExtents.MaxPoint;
                                    // Equal extents before and after mean the transform had no
                                    // visible effect, and the user is told the class. This also
                                    // fires for any entity whose extents the scale leaves the
                                    // same: with scale 1.0 it fires for every entity, as it does
                                    // for a point lying on the base point.
                                    if (ptMinBefore == ptMinAfter && ptMaxBefore == ptMaxAfter)
                                    {
                                        DialogResult dr = MessageBox.Show(
                                            ent.GetRXClass().DxfName + " object, scale errored for class " + ent.GetRXClass().Name + ".");
                                    }
                                    ent.DowngradeOpen();
                                    // Counted even when the message above was shown, so the total
                                    // reflects entities processed without an exception, not
                                    // entities whose extents changed.
                                    ++rCount;
                                }
                                catch (System.Exception) { }
                            }
                        }
                    }
                }
                tr.Commit();
            }
            return rCount;
        }

        

        /// <summary>
        /// Same return rule as ProcessDbScaleChange, but the layer pass is skipped entirely when
        /// both flags are false.
        /// </summary>
        public static int ProcessSelSetScaleChange(Autodesk.AutoCAD.EditorInput.SelectionSet SS, Database db,
            double scale, Point3d basePoint, bool Thaw, bool Unlock)
        {
            int rCount = 0;
            try
            {
                if (Thaw || Unlock)
                {
                    ThawUnlockAllLayers(db, Thaw, Unlock);
                }
                rCount = ProcessSelSetScaling(SS, db, scale, basePoint);
            }
            catch (System.Exception) { rCount = -1; }
            return (rCount);
        }

        /// <summary>
        /// Scales only the selected entities, with the same matrix rule as ProcessBlockScaling but
        /// without the unchanged-extents check.
        /// </summary>
        private static int ProcessSelSetScaling(Autodesk.AutoCAD.EditorInput.SelectionSet SS, Database db, double scale, Point3d basePoint)
        {
            int rCount = 0;

            Matrix3d mat = Matrix3d.Scaling(scale, basePoint);

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                ObjectId[] blkIDs = SS.GetObjectIds();
                foreach (ObjectId eachID in blkIDs)
                {
                    // The false argument refuses erased objects, so ids of entities erased since
                    // the selection was made throw here. No catch covers this line, so the public
                    // caller reports -1.
                    Entity ent = tr.GetObject(eachID, OpenMode.ForRead, false) as Entity;
                    if (ent != null)
                    {
                        if (ent.IsErased == false)
                        {
                            try
                            {
                                ent.UpgradeOpen();
                                // The extents are read before transforming, so an entity without
                                // computable extents throws here and is skipped before it is
                                // changed.
                                Point3d ptMinBefore = ent.GeometricExtents.MinPoint;
                                Point3d ptMaxBefore = ent.GeometricExtents.MaxPoint;
                                ent.TransformBy(mat);
                                ent.DowngradeOpen();
                                ++rCount;
                            }
                            catch (System.Exception) { }
                        }
                    }
                }
                tr.Commit();
            }
            return rCount;
        }

        /// <summary>
        /// Walks every layer record and clears the frozen and locked flags that the two switches
        /// ask for. A record is reopened for write only when its flag actually needs to change, and
        /// all changes are committed at once.
        /// </summary>
        public static void ThawUnlockAllLayers(Database db, bool thaw, bool unlock)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                ObjectId layerId = db.LayerZero;
                LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead);

                using (SymbolTableEnumerator et = lt.GetEnumerator())
                {
                    while (et.MoveNext())
                    {
                        ObjectId objId = et.Current;
                        LayerTableRecord ltr2 = tr.GetObject(objId, OpenMode.ForRead) as LayerTableRecord;
                        if (ltr2 != null)
                        {
                            if (ltr2.IsErased == false)
                            {
                                if (thaw == true)
                                {
                                    if (ltr2.IsFrozen == true)
                                    {
                                        ltr2.UpgradeOpen();
                                        ltr2.IsFrozen = false;
                                        ltr2.DowngradeOpen();
                                    }
                                }
                                if (unlock == true)
                                {
                                    if (ltr2.IsLocked == true)
                                    {
                                        ltr2.UpgradeOpen();
                                        ltr2.IsLocked = false;
                                        ltr2.DowngradeOpen();
                                    }
                                }
                            }
                        }
                    }
                }
                tr.Commit();
            }
        }

    }

    //********************************************************************
    //********************************************************************

    public static class CommandLine
    {
        //Result buffer type codes (RTxxxx).
        private const short RTSTR = 5005;
        /// <summary>
        /// Result-buffer type codes. Only the ones registered in the static constructor can be
        /// produced by TypedValue.
        /// </summary>
        private const short RTNORM = 5100;
        private const short RTNONE = 5000;
        private const short RTREAL = 5001;
        private const short RT3DPOINT = 5009;
        private const short RTLONG = 5010;
        private const short RTSHORT = 5003;
        private const short RTENAME = 5006;
        private const short RTPOINT = 5002;

        //acedCmd: runs a command from the parameter list held in the result buffer.
        [DllImport("acad.exe", CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedCmd")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedCmd(IntPtr rbp);

        //Dictionary used to find the right type for the Command line.
        //Only a subset of the types supported but can be expanded easy enough.
        static Hashtable supportedTypes = new
             Hashtable();

        //Insert the supported types in the Hashtable.  Not many but can be expanded.
        static CommandLine()
        {
            //Add the supported types in the Hashtable.  The types map to the RTxxxx codes.
            supportedTypes.Add(typeof(System.String), RTSTR);
            // The lookup is by exact runtime type. An Int32 argument becomes RTLONG and an Int16
            // becomes RTSHORT, while types with no entry here, such as Int64 or Single, are
            // rejected.
            supportedTypes.Add(typeof(System.Double), RTREAL);
            supportedTypes.Add(typeof(Autodesk.AutoCAD.Geometry.Point3d), RT3DPOINT);
            supportedTypes.Add(typeof(Autodesk.AutoCAD.DatabaseServices.ObjectId), RTENAME);
            supportedTypes.Add(typeof(System.Int32), RTLONG);
            supportedTypes.Add(typeof(System.Int16), RTSHORT);
            supportedTypes.Add(typeof(Autodesk.AutoCAD.Geometry.Point2d), RTPOINT);
        }

        /// <summary>
        /// Converts one managed argument into a TypedValue carrying the matching RT code, and
        /// throws "Unsupported type." for a null argument's type or any type not registered above.
        /// </summary>
        static Autodesk.AutoCAD.DatabaseServices.TypedValue TypedValue(object value)
        {
            Type t = value.GetType();

            if (!supportedTypes.ContainsKey(t))
                throw new System.Exception("Unsupported type.");

            // The table holds boxed shorts, and a boxed value can only be unboxed to its exact
            // type, so it is unboxed to short first and then widened to int.
            return new Autodesk.AutoCAD.DatabaseServices.TypedValue(
                   (int)(short)supportedTypes[t], value);
        }


        /// <summary>
        /// Returns 0 without doing anything unless a command is already in progress; otherwise
        /// returns acedCmd's code, or 0 when no arguments were given. An unsupported argument
        /// throws out of this method after the buffer is disposed.
        /// </summary>
        public static int Command(params object[] args)
        {
            if (string.IsNullOrEmpty(Autodesk.AutoCAD.ApplicationServices.Application.
              CommandInProgress))
                return 0;

            //Define varaibles used -
            //rc -- the return code from the acedCmd call.
            //argsCount -- number of arguments in the parameter list
            int rc = 0; int argsCount = 0;

            //Create a list, the argument list that will be passed to acedCmd.
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer rb = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer();

            try
            {
                //Adds the TypedValue that each argument maps to.  
                //Each AutoCAD Typed Value is of a specific object type.  The TypedValue combines its value and type 
                //to make up the command line parameter list.
                foreach (object o in args)
                {
                    // Arguments are added in order, so the sequence given here is the sequence the
                    // command line receives.
                    rb.Add(TypedValue(o));
                    ++argsCount;
                }

                //If there is no elements in the list, we are done.
                if (argsCount > 0)
                {
                    int lvlVal = 1;
                    object oldLvl = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("CMDECHO");
                    // The cast assumes CMDECHO comes back as a boxed Int16.
                    short CMDECHOnot0 = (short)oldLvl;

                    // When echo is already 0 it is left alone. Otherwise it is set to 1 for the
                    // call, and the original value is restored afterwards.
                    if (CMDECHOnot0 != 0)
                    {
                        Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("CMDECHO", lvlVal);
                    }

                    //Execute the command with the list built from the arguments.
                    rc = acedCmd(rb.UnmanagedObject);

                    if (CMDECHOnot0 != 0)
                    {
                        Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("CMDECHO", oldLvl);
                    }
                }
            }
            finally
            {
                //Must release the unmanaged resources created for the call.
                if (rb != null)
                    rb.Dispose();
            }
            return rc;
        }
    }

    //********************************************************************
    //********************************************************************

    public class ReferenceFiler : DwgFiler
    {
        //
        public ObjectIdCollection MSoftPointerIds = new ObjectIdCollection();
        /// <summary>
        /// The four collections gather the non-null ids an object files out, one per id kind. Every
        /// other read returns a default and every other write is discarded.
        /// </summary>
        public ObjectIdCollection MHardPointerIds = new ObjectIdCollection();
        public ObjectIdCollection MSoftOwnershipIds = new ObjectIdCollection();
        public ObjectIdCollection MHardOwnershipIds = new ObjectIdCollection();
        //
        public ReferenceFiler()
        {
        }
        //
        public override void ResetFilerStatus()
        {
        }

        /// <summary>
        /// Always reports status 0 and ignores assignments, so a DwgOut through this filer never
        /// sees an error status.
        /// </summary>
        public override ErrorStatus FilerStatus
        {
            get { return (0); }
            set { ; }
        }

        /// <summary>
        /// Declaring an id filer tells the object being filed that only its references matter.
        /// </summary>
        public override FilerType FilerType
        {
            get { return (FilerType.IdFiler); }
        }

        public override long Position
        {
            get { return (0); }
        }

        public override void Seek(long offset, int method)
        {
        }

        /// <summary>
        /// The read overrides return fixed defaults; this filer is only ever written to, through
        /// DwgOut.
        /// </summary>
        public override IntPtr ReadAddress()
        {
            return (IntPtr.Zero);
        }

        public override byte[] ReadBinaryChunk()
        {
            return (new byte[0]);
        }

        public override bool ReadBoolean()
        {
            return (false);
        }

        public override byte ReadByte()
        {
            return (0);
        }

        public override void ReadBytes(byte[] value)
        {
        }

        public override double ReadDouble()
        {
            return (0.0);
        }

        public override Handle ReadHandle()
        {
            return (new Handle(0));
        }

        public override short ReadInt16()
        {
            return (0);
        }

        public override int ReadInt32()
        {
            return (0);
        }

        public override UInt64 ReadUInt64()
        {
            return (0);
        }

        public override Int64 ReadInt64()
        {
            return (0);
        }

        public override void WriteInt64(Int64 value)
        {
        }

        public override void WriteUInt64(UInt64 value)
        {
        }

        public override Point2d ReadPoint2d()
        {
            return (Point2d.Origin);
        }

        public override Point3d ReadPoint3d()
        {
            return (Point3d.Origin);
        }

        public override Scale3d ReadScale3d()
        {
            return (new Scale3d());
        }

        public override string ReadString()
        {
            return ("");
        }

        public override UInt16 ReadUInt16()
        {
            return (0);
        }

        public override UInt32 ReadUInt32()
        {
            return (0);
        }

        public override Vector2d ReadVector2d()
        {
            return (new Vector2d());
        }

        public override Vector3d ReadVector3d()
        {
            return (new Vector3d());
        }

        public override ObjectId ReadHardOwnershipId()
        {
            return (ObjectId.Null);
        }

        public override ObjectId ReadHardPointerId()
        {
            return (ObjectId.Null);
        }

        public override ObjectId ReadSoftOwnershipId()
        {
            return (ObjectId.Null);
        }

        public override ObjectId ReadSoftPointerId()
        {
            return (ObjectId.Null);
        }

        public override void WriteAddress(IntPtr value)
        {
        }
        public override void WriteBinaryChunk(byte[] chunk)
        {
        }

        public override void WriteBoolean(bool value)
        {
        }

        public override void WriteByte(byte value)
        {
        }

        public override void WriteBytes(byte[] value)
        {
        }

        public override void WriteDouble(double value)
        {
        }

        public override void WriteHandle(Handle handle)
        {
        }

        public override void WriteInt16(short value)
        {
        }

        public override void WriteInt32(int value)
        {
        }

        public override void WritePoint2d(Point2d value)
        {
        }

        public override void WritePoint3d(Point3d value)
        {
        }

        public override void WriteScale3d(Scale3d value)
        {
        }

        public override void WriteString(string value)
        {
        }

        public override void WriteUInt16(ushort value)
        {
        }

        public override void WriteUInt32(uint value)
        {
        }

        public override void WriteVector2d(Vector2d value)
        {
        }

        public override void WriteVector3d(Vector3d value)
        {
        }

        /// <summary>
        /// Each id write keeps the value only when it is not null, which skips empty reference
        /// slots.
        /// </summary>
        public override void WriteHardOwnershipId(ObjectId value)
        {
            if (!value.IsNull)
                MHardOwnershipIds.Add(value);
        }

        public override void WriteHardPointerId(ObjectId value)
        {
            if (!value.IsNull)
                MHardPointerIds.Add(value);
        }

        public override void WriteSoftOwnershipId(ObjectId value)
        {
            if (!value.IsNull)
                MSoftOwnershipIds.Add(value);
        }

        public override void WriteSoftPointerId(ObjectId value)
        {
            if (!value.IsNull)
                MSoftPointerIds.Add(value);
        }

        /// <summary>
        /// Empties all four collections so one filer can be reused for another object.
        /// </summary>
        public void Reset()
        {
            MSoftPointerIds.Clear();
            MHardPointerIds.Clear();
            MSoftOwnershipIds.Clear();
            MHardOwnershipIds.Clear();
        }
    }


    //********************************************************************
    //********************************************************************

    public class ReferencedBy
    {
        //
        protected ObjectId MVal = new ObjectId();
        /// <summary>
        /// MCount counts objects visited during the walk, and MSkipped counts lookups that returned
        /// no object.
        /// </summary>
        protected int MCount;
        protected int MSkipped;

        /// <summary>
        /// These lists name the objects that refer to MVal, grouped by the kind of id under which
        /// they filed it.
        /// </summary>
        public ObjectIdCollection MHardPointerIds = new ObjectIdCollection();
        public ObjectIdCollection MSoftPointerIds = new ObjectIdCollection();
        public ObjectIdCollection MHardOwnershipIds = new ObjectIdCollection();
        public ObjectIdCollection MSoftOwnershipIds = new ObjectIdCollection();
        //
        public ReferencedBy(ObjectId val, Transaction tr)
        {
            // The whole search runs in the constructor, so the lists are complete once
            // construction returns and use the caller's transaction.
            MVal = val;
            MakeReferenceList(tr);
        }

        /// <summary>
        /// Resets the counters and lists, then walks from each symbol table and the named objects
        /// dictionary of the target's own database.
        /// </summary>
        private void MakeReferenceList(Transaction trans)
        {
            MCount = 0;
            MSkipped = 0;
            //
            MHardPointerIds.Clear();
            MSoftPointerIds.Clear();
            MHardOwnershipIds.Clear();
            MSoftOwnershipIds.Clear();

            //
            Database db = MVal.Database;
            //
            TraverseReferenceGraph(trans, MVal, db.DimStyleTableId);
            TraverseReferenceGraph(trans, MVal, db.BlockTableId);
            TraverseReferenceGraph(trans, MVal, db.TextStyleTableId);
            TraverseReferenceGraph(trans, MVal, db.LayerTableId);
            TraverseReferenceGraph(trans, MVal, db.LinetypeTableId);
            TraverseReferenceGraph(trans, MVal, db.RegAppTableId);
            TraverseReferenceGraph(trans, MVal, db.UcsTableId);
            TraverseReferenceGraph(trans, MVal, db.ViewportTableId);
            TraverseReferenceGraph(trans, MVal, db.ViewTableId);
            TraverseReferenceGraph(trans, MVal, db.NamedObjectsDictionaryId);
        }

        /// <summary>
        /// Files the object out through a fresh ReferenceFiler, records whether it refers to val,
        /// then recurses into every hard and soft ownership id it filed. Pointer ids are checked
        /// but never followed, so the walk descends owner to owned rather than across references.
        /// </summary>
        private void TraverseReferenceGraph(Transaction tr, ObjectId val, ObjectId no)
        {
            DBObject ent = tr.GetObject(no, OpenMode.ForRead);
            if (ent != null)
            {
                MCount++;
                ReferenceFiler rc = new ReferenceFiler();
                // DwgOut makes the object write its data through the filer, which is how its
                // referenced ids reach the four collections.
                ent.DwgOut(rc);

                FindVal(val, ent, rc);

                for (int i = 0; i < rc.MHardOwnershipIds.Count; i++)
                    TraverseReferenceGraph(tr, val, rc.MHardOwnershipIds[i]);
                for (int i = 0; i < rc.MSoftOwnershipIds.Count; i++)
                    TraverseReferenceGraph(tr, val, rc.MSoftOwnershipIds[i]);
            }
            else
                MSkipped++;
        }

        /// <summary>
        /// The four checks are independent, so an object that files val under several id kinds is
        /// added to each matching list.
        /// </summary>
        private void FindVal(ObjectId val, DBObject en, ReferenceFiler rc)
        {
            if (rc.MHardPointerIds.Contains(val))
            {
                int f = MHardPointerIds.Add(en.ObjectId);
            }
            if (rc.MSoftPointerIds.Contains(val))
            {
                int f = MSoftPointerIds.Add(en.ObjectId);
            }
            if (rc.MHardOwnershipIds.Contains(val))
            {
                int f = MHardOwnershipIds.Add(en.ObjectId);
            }
            if (rc.MSoftOwnershipIds.Contains(val))
            {
                int f = MSoftOwnershipIds.Add(en.ObjectId);
            }
        }

    }


    //********************************************************************
    //********************************************************************

    public class ErrorLog
    {
        /// <summary>
        /// Static, so every ErrorLog instance writes to the path set by the most recently
        /// constructed one.
        /// </summary>
        private static string MLogFile;

        /// <summary>
        /// The target needs at least four characters or Substring throws. A name already ending in
        /// ".log" in any letter case is kept, so "Run.LOG" stays as it is while "run" becomes
        /// "run.log".
        /// </summary>
        public ErrorLog(string target)
        {
            int f = target.Length;
            string s = target.Substring(f - 4, 4);
            string t = s.ToLower();
            if (t != ".log")
            {
                target = target + ".log";
            }
            MLogFile = target;
        }

        public void WriteLog(string message)
        {
            try
            {
                // AppendText creates the file if needed and adds to its end. Any I/O failure is
                // swallowed, so logging never interrupts the caller.
                using (StreamWriter sw = File.AppendText(MLogFile))
                {
                    sw.WriteLine("LOG ENTRY FROM " +
                        DateTime.Now.ToLongDateString() + " AT " + DateTime.Now.ToLongTimeString());
                    sw.WriteLine(message);
                }
            }
            catch { }
        }

        public void WriteLogEx(System.Exception ex)
        {
            try
            {
                // Passing true requests file and line information. Without debug symbols, a
                // frame's file name comes back null and its line and column as 0, which the loop
                // writes as they are.
                StackTrace st = new StackTrace(ex, true);
                using (StreamWriter sw = File.AppendText(MLogFile))
                {
                    sw.WriteLine("LOG ENTRY FROM " +
                        DateTime.Now.ToLongDateString() + " AT " + DateTime.Now.ToLongTimeString());
                    sw.WriteLine(ex.Message);
                    for (int i = 0; i < st.FrameCount; i++)
                    {
                        sw.WriteLine(st.GetFrame(i).ToString());
                        sw.WriteLine(st.GetFrame(i).GetFileName());
                        sw.WriteLine("Line Number is " + st.GetFrame(i).GetFileLineNumber().ToString());
                        sw.WriteLine("Column Number is " + st.GetFrame(i).GetFileColumnNumber().ToString());
                    }
                }
            }
            catch { }
        }
    }

    //********************************************************************
    //********************************************************************

    public class GeneralTable : DataTable
    {

        /// <summary>
        /// Column order matters: GetHangerRow, FindHangerRow and GetHangerList all read cells by
        /// position 0, 1 and 2.
        /// </summary>
        public GeneralTable() : base()
        {
            //
            this.Columns.Add("Quantity", typeof(int));
            this.Columns.Add("Description", typeof(string));
            this.Columns.Add("Attribute", typeof(string));
        }

        /// <summary>
        /// The item's Tag is stored in the Attribute column.
        /// </summary>
        public void AddHangerRow(DuctHangerItem item)
        {
            DataRow dr = this.Rows.Add(item.Quantity, item.Description, item.Tag);
        }

        public DuctHangerItem GetHangerRow(int index)
        {
            DuctHangerItem newDhI = new DuctHangerItem();
            object[] obArray = Rows[index].ItemArray;
            newDhI.Quantity = (int)obArray[0];
            newDhI.Description = (string)obArray[1];
            newDhI.Tag = (string)obArray[2];
            return newDhI;
        }

        /// <summary>
        /// Returns the index of the first row whose Description matches exactly, with
        /// case-sensitive ordinal comparison, or -1 when none does. The search is linear over all
        /// rows.
        /// </summary>
        public int FindHangerRow(string description)
        {
            int rIdx = -1;
            DuctHangerItem dhITest = new DuctHangerItem();

            for (int i = 0; i < Rows.Count; i++)
            {
                if ((string)Rows[i].ItemArray[1] == description)
                {
                    return i;
                }
            }
            return rIdx;
        }

        /// <summary>
        /// Adds quantity to the stored count rather than replacing it: 3 plus a call with 2 leaves
        /// 5. ItemArray hands back a copy, so the changed array must be assigned back to the row
        /// for the change to take effect.
        /// </summary>
        public void UpdateQuantity(int index, int quantity)
        {
            object[] obArray = Rows[index].ItemArray;
            int oldQ = (int)obArray[0];
            obArray[0] = oldQ + quantity;
            Rows[index].ItemArray = obArray;
            return;
        }

        public BomList GetHangerList()
        {
            BomList rBomList = new BomList();

            // An empty filter selects every row, and the sort key orders them by Description
            // ascending, so the returned list is alphabetical regardless of insertion order.
            foreach (DataRow dr in this.Select("", "Description"))
            {
                DuctHangerItem dhI = new DuctHangerItem();
                dhI.Quantity = (int)dr[0];
                dhI.Description = (string)dr[1];
                dhI.Tag = (string)dr[2];
                rBomList.AddItem(dhI);
            }

            return rBomList;
        }
    }

}
