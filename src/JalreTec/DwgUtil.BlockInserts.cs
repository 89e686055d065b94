/*
 * Places blocks from drawing files or the block table into model space, fills their attributes and
 * dynamic properties, and erases lists of entities. GetorAddBlock, InsertBlockModel and
 * InsertBlockMs import a block definition from a DWG file when the current drawing lacks it. The
 * insert methods then append a BlockReference to model space and build its attribute references
 * with ApplyAttributeValues. InsertPtBlockMs and AddBlockTrapeze also write tag-matched attribute
 * text and dynamic property values. AddBlockTrapeze sizes and turns a support block from two
 * points, using InsertBlockModel inside its own transaction. Most failures are reported with a
 * MessageBox or swallowed per item rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using AcadApp = Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using db = Autodesk.AutoCAD.DatabaseServices;
using System.IO;
using System.Windows.Forms;

namespace JalreTec
{
    public partial class DwgUtil
    {
        /// <summary>
        /// Erases every entity in objIDs inside one transaction while holding the document lock,
        /// which lets callers outside the command context change the drawing.
        /// </summary>
        public static void DeleteObjects(AcadApp.Document doc, ObjectIdCollection objIDs)
        {
            Database db = doc.Database;
            AcadApp.DocumentLock docLock = doc.LockDocument();
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId selObjId in objIDs)
                {
                    // An id that cannot be opened as an Entity or erased is skipped silently, so
                    // one bad id does not stop the others from being erased and committed.
                    try
                    {
                        Entity ent = (Entity)t.GetObject(selObjId, OpenMode.ForWrite);
                        ent.Erase();
                    }
                    catch
                    {
                    }
                }
                t.Commit();
            }
            // The lock is released by hand, not by a using block, so an exception escaping the
            // transaction would leave the document locked.
            docLock.Dispose();
        }
        /// <summary>
        /// Inserts the whole drawing dwgPath + dwgName as a block into model space at ptInsert and
        /// returns the ids of what was placed: the single reference, or whatever
        /// ExplodeEntityIntoBlockCopy returns when explodeBlk is true.
        /// </summary>
        public static db.ObjectIdCollection InsertBlockMs(AcadApp.Document doc, string dwgName, string dwgPath, Point3d ptInsert, bool explodeBlk)
        {
            // The block name is dwgName minus its last four characters, so "Pump.dwg" becomes
            // "Pump"; a name shorter than four characters throws before any transaction starts.
            string blkName = dwgName.Remove(dwgName.Length - 4, 4);
            db.Database database = doc.Database;
            db.ObjectIdCollection ids = new db.ObjectIdCollection();
            using (db.Transaction t = database.TransactionManager.StartTransaction())
            {
                db.BlockTable bt = (db.BlockTable)t.GetObject(database.BlockTableId, db.OpenMode.ForRead, false);
                db.BlockTableRecord btrMs = (db.BlockTableRecord)t.GetObject(bt[db.BlockTableRecord.ModelSpace], db.OpenMode.ForWrite, false);
                using (db.Database blkDb = new db.Database(false, false))
                {
                    try
                    {
                        blkDb.ReadDwgFile(dwgPath + dwgName, FileShare.Read, true, "");
                        // The definition goes into HostApplicationServices.WorkingDatabase, not
                        // necessarily doc.Database, while the reference is appended to doc's model
                        // space; both must be the same drawing for the reference to resolve.
                        db.ObjectId id = db.HostApplicationServices.WorkingDatabase.Insert(blkName, blkDb, true);
                        db.BlockReference br = new db.BlockReference(ptInsert, id);
                        db.ObjectId brId = btrMs.AppendEntity(br);
                        // In the non-exploded branch only the reference id is returned, and each
                        // attribute definition of the block gets a matching reference built from
                        // the block transform.
                        if (!explodeBlk)
                        {
                            int index = ids.Add(brId);
                            t.AddNewlyCreatedDBObject(br, true);
                            db.BlockTableRecordEnumerator enumerator =
                                ((db.BlockTableRecord)t.GetObject(id, db.OpenMode.ForRead)).GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                db.ObjectId entId = enumerator.Current;
                                db.Entity ent = (db.Entity)t.GetObject(entId, db.OpenMode.ForRead);
                                if (ent is db.AttributeDefinition)
                                {
                                    db.AttributeDefinition attDef = (db.AttributeDefinition)ent;
                                    db.AttributeReference attRef = new db.AttributeReference();
                                    // SetAttributeFromBlock copies the definition's properties,
                                    // and the lines after it set position, tag, text, height and
                                    // rotation explicitly from the definition again.
                                    attRef.SetAttributeFromBlock(attDef, br.BlockTransform);
                                    db.AttributeReference attRef2 = attRef;
                                    Point3d position = attDef.Position;
                                    // The definition position is in block coordinates;
                                    // transforming it by BlockTransform places the attribute
                                    // relative to ptInsert in world coordinates.
                                    attRef2.Position = position.TransformBy(br.BlockTransform);
                                    attRef.Tag = attDef.Tag;
                                    attRef.TextString = attDef.TextString;
                                    attRef.Height = attDef.Height;
                                    attRef.Rotation = attDef.Rotation;
                                    db.ObjectId attRefId = br.AttributeCollection.AppendAttribute(attRef);
                                    t.AddNewlyCreatedDBObject(attRef, true);
                                }
                            }
                        }
                        else
                        {
                            // The exploded branch replaces ids entirely with the collection
                            // ExplodeEntityIntoBlockCopy builds from the new reference.
                            ids = ExplodeEntityIntoBlockCopy(doc, t, brId, btrMs);
                        }
                        t.Commit();
                        blkDb.Dispose();
                    }
                    catch
                    {
                        t.Abort();
                        blkDb.Dispose();
                        DialogResult r = MessageBox.Show("Could load block '" + dwgName + "'\nfrom " + dwgPath + " !");
                        return ids;
                    }
                }
            }
            return ids;
        }
        /// <summary>
        /// Inserts blockName into model space at insPt with the given rotation in degrees, scale
        /// and layer, importing the definition from the full path dwgName if it is not yet defined;
        /// it returns the new reference, or null when the block cannot be defined.
        /// </summary>
        public static db.BlockReference InsertBlockModel(AcadApp.Document doc, Autodesk.AutoCAD.Geometry.Point3d insPt,
                                                         string blockName, string dwgName, bool expl, double rotation, double scale, string layer)
        {
            db.BlockReference br = null;
            // A single shift moves one negative turn into range before conversion to radians: -90
            // becomes 270, then 270 * π / 180 = 3π/2; a value below -360 stays negative.
            if (rotation < 0) rotation = rotation + 360;
            rotation = rotation * Math.PI / 180;
            using (db.Transaction transaction = doc.Database.TransactionManager.StartTransaction())
            {
                db.BlockTable blockTable = (db.BlockTable)transaction.GetObject(doc.Database.BlockTableId, db.OpenMode.ForRead, false);
                if (!blockTable.Has(blockName))
                {
                    // The file is checked only when the block is undefined, so an existing
                    // definition is reused even if dwgName is missing.
                    if (!System.IO.File.Exists(dwgName))
                    {
                        DialogResult r = MessageBox.Show(dwgName + " could not be found!");
                        transaction.Commit();
                        return br;
                    }
                    // The definition is imported in a nested transaction that commits into the
                    // outer one, so the Has check below sees the new record.
                    using (db.Transaction t = doc.Database.TransactionManager.StartTransaction())
                    {
                        db.Database thisDb = doc.Database;
                        db.Database blockDb = new db.Database(false, false);
                        try
                        {
                            string symbolName = System.IO.Path.ChangeExtension(dwgName, "");
                            symbolName = gtp.u.RemoveSpecialChar(symbolName, false);
                            blockDb.ReadDwgFile(dwgName, System.IO.FileShare.Read, true, "");
                            db.ObjectId btrId = thisDb.Insert(blockName, blockDb, false);
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception ex)
                        {
                            // Only AutoCAD runtime errors are caught here; they are shown and the
                            // method goes on, and the second Has check then decides whether
                            // anything is inserted.
                            DialogResult result = MessageBox.Show(ex.ToString());
                        }
                        finally
                        {
                            blockDb.Dispose();
                        }
                        t.Commit();
                    }
                }

                // Checked again because the import above may have failed; when the block is still
                // undefined no reference is made and null is returned after the commit.
                if (blockTable.Has(blockName))
                {
                    if (gtp.u.IsValidLayerName(layer))
                    {
                        db.ObjectId lId = AddLayer(doc, layer, 6);  //create the layer if it doesn't exist
                    }
                    db.BlockTableRecord btr = (db.BlockTableRecord)transaction.GetObject(
                        blockTable[db.BlockTableRecord.ModelSpace], db.OpenMode.ForWrite, false);
                    db.BlockReference blkRef = new db.BlockReference(insPt, blockTable[blockName]);
                    blkRef.Rotation = rotation;

                    // MetricCheck is applied to the same scale on all three axes, so the insert is
                    // always uniform.
                    blkRef.ScaleFactors = new Scale3d(MetricCheck(scale), MetricCheck(scale), MetricCheck(scale));
                    if (gtp.u.IsValidLayerName(layer))
                    {
                        blkRef.Layer = layer;  //set the layer name for the block
                    }
                    db.ObjectId btrId = btr.AppendEntity(blkRef);
                    transaction.AddNewlyCreatedDBObject(blkRef, true);

                    // When exploding, the block's entities are copied into model space and the
                    // reference itself is hidden and erased, so the returned reference is an
                    // erased object and gets no attribute references.
                    if (expl)
                    {
                        blkRef.ExplodeToOwnerSpace();
                        blkRef.Visible = false;
                        blkRef.Erase();
                        // DowngradeOpen returns the erased reference to read mode before the
                        // transaction commits.
                        blkRef.DowngradeOpen();
                    }

                    db.BlockTableRecord btre = (db.BlockTableRecord)transaction.GetObject(blockTable[blockName], db.OpenMode.ForRead, false);
                    // Attribute references are built only for a reference that stays in the
                    // drawing.
                    if (!expl) ApplyAttributeValues(blkRef, btre, doc.Database.TransactionManager);
                    br = blkRef;
                }
                transaction.Commit();
                // The explicit Dispose repeats what the using block already does when it exits.
                transaction.Dispose();
            }
            return br;
        }

        /// <summary>
        /// Inserts a point block from dataPath + blockName + ".dwg", fills its point attributes by
        /// tag and picks the LOOKUPPTTYPE dynamic value matching ptType, and returns OK, the
        /// AutoCAD error status of a failure, or a fixed status when the block cannot be found or
        /// loaded.
        /// </summary>
        public static ErrorStatus InsertPtBlockMs(AcadApp.Document doc, string dataPath, string blockName,
            ref Point3d ptPos, ref Scale3d scale, string layer, string PointString, string ptType, string PointDesc, double TextHeight,
            string layerAtt, string ptRole, string ptObj)
        {
            // AmbiguousInput stays the result only when a non-AutoCAD exception is caught below.
            ErrorStatus result = ErrorStatus.AmbiguousInput;
            using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)trans.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                BlockTableRecord btrMs = (BlockTableRecord)trans.GetObject(blockTable[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite, false);
                BlockTableRecord btr = null;
                // GetorAddBlock shows its own message and returns null when the file is missing or
                // the import fails, which leads to the else branch.
                btr = GetorAddBlock(doc, blockName, dataPath + blockName + ".dwg", blockTable, trans);

                if (btr != null)
                {
                    try
                    {
                        if (gtp.u.IsValidLayerName(layer))
                        {
                            db.ObjectId lId = AddLayer(doc, layer, 6);  //create the layer if it doesn't exist
                        }
                        db.BlockReference blkrf = new db.BlockReference(ptPos, btr.ObjectId);
                        blkrf.ScaleFactors = scale;
                        if (gtp.u.IsValidLayerName(layer))
                        {
                            blkrf.Layer = layer;  //set the layer name for the block
                        }
                        ObjectId btrId = btrMs.AppendEntity(blkrf);
                        trans.AddNewlyCreatedDBObject(blkrf, true);

                        // Builds an attribute reference for every non-constant definition before
                        // the tag loop below fills their text.
                        ApplyAttributeValues(blkrf, btr, doc.Database.TransactionManager);

                        foreach (ObjectId attRefId in blkrf.AttributeCollection)
                        {
                            AttributeReference attr = (AttributeReference)trans.GetObject(attRefId, OpenMode.ForRead, false);
                            if (TextHeight > 0)
                                attr.Height = TextHeight;
                            if (!attr.Constant)  //constant attributes cannot be changed
                            {
                                // The attribute is opened for write only around the text
                                // assignments and returned to read afterwards; constant attributes
                                // are never upgraded.
                                attr.UpgradeOpen();
                                if (attr.Tag.ToUpper() == "POINTSTRING")
                                {
                                    // Each assignment has its own empty catch, so a failure on one
                                    // tag leaves the rest of the attributes to be filled.
                                    try
                                    {
                                        attr.TextString = PointString;
                                    }
                                    catch { }
                                }
                                else if (attr.Tag.ToUpper() == "DESCRIPTION" || attr.Tag.ToUpper() == "DESC")
                                {
                                    try
                                    {
                                        attr.TextString = PointDesc;
                                    }
                                    catch { }
                                }
                                else if (attr.Tag.ToUpper() == "TYPE")
                                {
                                    try
                                    {
                                        attr.TextString = ptType;
                                    }
                                    catch { }
                                }
                                else if (attr.Tag.ToUpper() == "ROLE")
                                {
                                    try
                                    {
                                        attr.TextString = ptRole;
                                    }
                                    catch { }
                                }
                                else if (attr.Tag.ToUpper() == "OBJECT")
                                {
                                    try
                                    {
                                        attr.TextString = ptObj;
                                    }
                                    catch { }
                                }
                                else if (attr.Tag.ToUpper() == "LAYER")
                                {
                                    try
                                    {
                                        attr.TextString = layerAtt;
                                    }
                                    catch { }
                                }
                                attr.DowngradeOpen();
                            }
                        }
                        DynamicBlockReferencePropertyCollection pc = blkrf.DynamicBlockReferencePropertyCollection;
                        foreach (DynamicBlockReferenceProperty prop in pc)
                        {
                            if (!prop.ReadOnly)
                            {
                                // Only the LOOKUPPTTYPE lookup is set; the first allowed value
                                // equal to ptType ignoring case is chosen, and the loop stops
                                // after that one attempt whether it succeeds or not.
                                if (prop.PropertyName.ToUpper() == "LOOKUPPTTYPE")
                                {
                                    foreach (object obj in prop.GetAllowedValues())
                                    {
                                        if (obj.ToString().ToUpper() == ptType.ToUpper())
                                        {
                                            try
                                            {
                                                prop.Value = obj;
                                                break;
                                            }
                                            catch { break; }
                                        }
                                    }
                                }
                            }
                        }
                        result = ErrorStatus.OK;
                    }
                    catch (System.Exception ex)
                    {
                        // GetBaseException unwraps nested exceptions so that an AutoCAD error
                        // raised inside a wrapper still reports its own ErrorStatus.
                        if (ex.GetBaseException() is Autodesk.AutoCAD.Runtime.Exception)
                            result = ((Autodesk.AutoCAD.Runtime.Exception)ex.GetBaseException()).ErrorStatus;
                    }
                }
                else
                {
                    // This fixed status is returned only when no block record could be obtained.
                    result = (ErrorStatus)390;
                }
                trans.Commit();
            }
            return result;
        }
        /// <summary>
        /// Returns blockName's record from bt opened for write in the caller's transaction, first
        /// importing it from dwgName when the table lacks it; null means the file was missing or
        /// the import raised an AutoCAD error.
        /// </summary>
        public static BlockTableRecord GetorAddBlock(AcadApp.Document doc, string blockName, string dwgName, db.BlockTable bt,
            db.Transaction trans)
        {
            if (!bt.Has(blockName))
            {
                if (!File.Exists(dwgName))
                {
                    DialogResult r = MessageBox.Show(dwgName + " could not be found!");
                    return null;
                }
                // The import uses its own transaction, nested in the caller's, and commits it
                // before the record is fetched through trans.
                using (db.Transaction t = doc.Database.TransactionManager.StartTransaction())
                {
                    db.Database thisDb = doc.Database;
                    db.Database blockDb = new db.Database(false, false);
                    try
                    {
                        string symbolName = System.IO.Path.ChangeExtension(dwgName, "");
                        symbolName = gtp.u.RemoveSpecialChar(symbolName, false);
                        blockDb.ReadDwgFile(dwgName, System.IO.FileShare.Read, true, "");
                        db.ObjectId btrId = thisDb.Insert(blockName, blockDb, false);
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception ex)
                    {
                        DialogResult result = MessageBox.Show(ex.ToString());
                        // Returning inside the catch still runs the finally, so the side database
                        // is disposed on this path too; the nested transaction is disposed without
                        // a commit.
                        return null;
                    }
                    finally
                    {
                        blockDb.Dispose();
                    }
                    t.Commit();
                }
            }
            // bt[blockName] is read after the import, so a freshly imported block is found by the
            // same table object.
            return (BlockTableRecord)trans.GetObject(bt[blockName],
                OpenMode.ForWrite, false);
        }
        /// <summary>
        /// Appends a plain reference of an already defined block at insPt with no attributes, scale
        /// or layer set, and returns it, or null when the block is not in the table.
        /// </summary>
        public static BlockReference InsertBlocknameInModel(AcadApp.Document doc,
            Autodesk.AutoCAD.Geometry.Point3d insPt, string blockName)
        {
            BlockReference br = null;
            using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)trans.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                // The early return leaves the using block without a commit, so the transaction is
                // disposed and nothing is changed.
                if (bt.Has(blockName) == false) return null;
                BlockTableRecord btrMs = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite, false);

                BlockReference blkrf = new BlockReference(insPt, bt[blockName]);
                ObjectId btrId = btrMs.AppendEntity(blkrf);
                trans.AddNewlyCreatedDBObject(blkrf, true);
                br = blkrf;
                trans.Commit();
                trans.Dispose();
            }
            return br;
        }
        /// <summary>
        /// Adds an attribute reference to br for each non-constant attribute definition in btr,
        /// working through the top transaction of tm, which the caller must have open with br
        /// already in the database.
        /// </summary>
        private static void ApplyAttributeValues(db.BlockReference br, db.BlockTableRecord btr, db.TransactionManager tm)
        {
            Matrix3d mt = br.BlockTransform;
            foreach (ObjectId id in btr)
            {
                db.DBObject obj = tm.GetObject(id, OpenMode.ForRead, false);
                // The exact type comparison matches AttributeDefinition objects and passes over
                // every other entity in the block.
                if (obj.GetType() == typeof(db.AttributeDefinition))
                {
                    db.AttributeDefinition ad = (db.AttributeDefinition)obj;
                    // Constant definitions are skipped because their value comes from the
                    // definition itself, not from a reference.
                    if (!ad.Constant)
                    {
                        db.AttributeReference ar = new db.AttributeReference();
                        ar.SetAttributeFromBlock(ad, br.BlockTransform);
                        db.AttributeReference ar1 = ar;
                        Point3d point3d = ad.Position;
                        // Position is set again from the definition's point transformed by the
                        // reference's BlockTransform, so the attribute follows the insert point,
                        // rotation and scale.
                        ar1.Position = point3d.TransformBy(mt);
                        ObjectId objId = br.AttributeCollection.AppendAttribute(ar);
                        tm.AddNewlyCreatedDBObject(ar, true);
                    }
                }
            }
        }
        /// <summary>
        /// Places a trapeze support block along the line pt1 to pt2: it computes the overall span
        /// and the insert point, inserts through InsertBlockModel, fills rod and support
        /// attributes, sets dynamic lengths and lookups, then stands the block upright and turns it
        /// toward pt2.
        /// </summary>
        public static void AddBlockTrapeze(bool hasRod, int strutorAIron, Point3d pt1,
            Point3d pt2, double cElev, double strutOffset,
            string blockName, string dwgName, AcadApp.Document Doc,
            string RodSize, string SupportDesc, string Layer, double Lvl2Dist)
        {
            using (Transaction trans = Doc.Database.TransactionManager.StartTransaction())
            {
                // The span adds the larger of strutOffset and MetricCheck(0.812) at both ends:
                // with a 4 unit gap and that larger value 1, dist is 4 + 1 * 2 = 6.
                double dist = Math.Abs(pt1.DistanceTo(pt2)) + Math.Max(strutOffset, MetricCheck(0.812)) * 2;
                double strutLength;
                // The 6.812 threshold is compared without MetricCheck while the values it picks
                // between use it.
                if (dist > 6.812)
                {
                    strutLength = MetricCheck(6) - Math.Max(strutOffset, MetricCheck(0.812));
                }
                else
                {
                    // Continuing the example, dist 6 gives 6 - 1 - 6 = -1, so the strut length is
                    // negative and the insert point falls 1 unit from pt1 on the side away from
                    // pt2.
                    strutLength = dist - Math.Max(strutOffset, MetricCheck(0.812)) - 6;
                }
                //Insert a new block reference
                Point3d midPt = pt1;
                // The insert point lies strutLength along the unit direction from pt1 to pt2; a
                // negative length places it behind pt1.
                Point3d pt = midPt + pt1.GetVectorTo(pt2).GetNormal().MultiplyBy(strutLength);
                // InsertBlockModel runs its own transaction nested in trans, with rotation 0,
                // scale 1 and no explode, so the reference it returns keeps its attribute
                // references.
                BlockReference br = InsertBlockModel(Doc, pt, blockName, dwgName, false, 0,
                    1, Layer);
                if (br != null)
                {
                    //Get attribute ids in blockref - where they belong
                    foreach (ObjectId attRefId in br.AttributeCollection)
                    {
                        // Attributes are opened through the outer transaction, which stays open
                        // after InsertBlockModel commits its nested one.
                        AttributeReference attr = (AttributeReference)trans.GetObject(attRefId, OpenMode.ForRead, false);
                        if (!attr.Constant)  //constant attributes cannot be changed
                        {
                            attr.UpgradeOpen();
                            // SUPPORTDESC and SUPPORT both receive SupportDesc, RODSIZE receives
                            // RodSize, and other tags are left as the definition set them.
                            if (attr.Tag.ToUpper() == "RODSIZE")
                            {
                                try
                                {
                                    attr.TextString = RodSize;
                                }
                                catch { }
                            }
                            else if (attr.Tag.ToUpper() == "SUPPORTDESC")
                            {
                                try
                                {
                                    attr.TextString = SupportDesc;
                                }
                                catch { }
                            }
                            else if (attr.Tag.ToUpper() == "SUPPORT")
                            {
                                try
                                {
                                    attr.TextString = SupportDesc;
                                }
                                catch { }
                            }
                            attr.DowngradeOpen();
                        }
                    }
                    DynamicBlockReferencePropertyCollection pc = br.DynamicBlockReferencePropertyCollection;
                    foreach (DynamicBlockReferenceProperty prop in pc)
                    {
                        if (!prop.ReadOnly)
                        {
                            // DISTANCE always takes the computed span, and continue skips the
                            // remaining name checks for that property.
                            if (prop.PropertyName.ToUpper() == "DISTANCE")
                            {
                                try
                                {
                                    prop.Value = dist;
                                    continue;
                                }
                                catch { continue; }
                            }
                            if (prop.PropertyName.ToUpper() == "LAYER2DISTANCE")
                            {
                                // A negative Lvl2Dist leaves LAYER2DISTANCE at the block's own
                                // value.
                                if (Lvl2Dist >= 0)
                                {
                                    try
                                    {
                                        prop.Value = Lvl2Dist;
                                    }
                                    catch { }
                                }
                            }
                            else if (hasRod)
                            {
                                // The rod lookup picks ROD1 when strutorAIron is 1 and ROD2 when
                                // it is 2; any other number sets no lookup value, and the loop
                                // stops at the first matching attempt.
                                if (prop.PropertyName.ToUpper() == "LOOKUPPTTYPE")
                                {
                                    foreach (object obj in prop.GetAllowedValues())
                                    {
                                        if (obj.ToString().ToUpper() == "ROD1" && strutorAIron == 1)
                                        {
                                            try
                                            {
                                                prop.Value = obj;
                                                break;
                                            }
                                            catch { break; }
                                        }
                                        if (obj.ToString().ToUpper() == "ROD2" && strutorAIron == 2)
                                        {
                                            try
                                            {
                                                prop.Value = obj;
                                                break;
                                            }
                                            catch { break; }
                                        }
                                    }
                                }
                                else
                                {
                                    if (prop.PropertyName.ToUpper() == "STRUTOFFSET" || prop.PropertyName.ToUpper() == "SUPPORTOFFSET")
                                    {
                                        // Offsets up to 0.813 keep the block's default, which
                                        // matches the minimum end allowance used in the span.
                                        if (strutOffset > 0.813)
                                        {
                                            try
                                            {
                                                prop.Value = strutOffset;
                                                continue;
                                            }
                                            catch { continue; }
                                        }
                                    }
                                    if (prop.PropertyName.ToUpper() == "UPPERRODOFFSET"
                                        || prop.PropertyName.ToUpper() == "LOWERRODOFFSET")
                                    {
                                        if (hasRod)
                                        {
                                            // A rod length is written only when the ceiling
                                            // elevation cElev is above pt1, as the height
                                            // difference, for example 12 - 9 = 3.
                                            if (cElev > pt1.Z)
                                            {
                                                double rodlength = cElev - pt1.Z;
                                                try
                                                {
                                                    prop.Value = rodlength;
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The first rotation turns the block a quarter turn about the X axis through
                    // the insert point, standing it from the XY plane into a vertical plane.
                    double theAng = Math.PI / 2;
                    Matrix3d mat3d = Matrix3d.Rotation(theAng,
                                  new Vector3d(1d, 0d, 0d),
                                  pt);
                    br.TransformBy(mat3d);

                    // The base point is shifted 0.0001 in X so the vector back to pt is never
                    // zero; that vector points along negative X, so its angle is π.
                    Point2d pt2d1 = new Point2d(pt.X + 0.0001, pt.Y);
                    Point2d pt2d2 = new Point2d(pt2.X, pt2.Y);
                    Point2d pt2d3 = new Point2d(pt.X, pt.Y);
                    Vector2d v1 = pt2d1.GetVectorTo(pt2d2);
                    Vector2d v2 = pt2d1.GetVectorTo(pt2d3);
                    // The plan turn is the direction from the base to pt2 minus π: with pt2
                    // straight along positive X that is 0 - π = -π.
                    theAng = v1.Angle - v2.Angle;
                    // A negative strut length puts the block on the far side of pt1, so half a
                    // turn is added; in the -π example the total turn becomes 0.
                    if (strutLength < 0)
                    {
                        theAng = theAng + Math.PI;
                    }
                    mat3d = Matrix3d.Rotation(theAng,
                                              new Vector3d(0d, 0d, 1d),
                                              pt);
                    // The second rotation is about the world Z axis through pt, turning the
                    // upright block in plan around its insert point.
                    br.TransformBy(mat3d);
                    br.Dispose();
                }
                trans.Commit();
            }
        }
    }
}
