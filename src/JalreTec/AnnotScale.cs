/*
 * Copies, purges, creates and attaches AutoCAD annotation scales, all through each database's
 * "ACDB_ANNOTATIONSCALES_" context collection. ExportAll and DeleteAll are static and work on
 * whole documents. An instance holds one scale's name and paper and drawing units, which AddScale
 * and GetScale use to find or create that scale by name. The AttachScale overloads gather object
 * ids from a single id, a collection, a group or a set of layers and pass them to AttachObjs.
 * AttachObjs marks the supported entity types as annotative. Each method runs in its own
 * transaction, and AttachScale for layers nests AttachObjs transactions inside an outer one.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;
using System.Windows.Forms;

namespace JalreTec
{
    /// <summary>
    /// Describes one annotation scale by name, paper units and drawing units, so it can be added to
    /// a drawing and looked up there again.
    /// </summary>
    public class AnnotScale
    {
        private double drawUnit;

        /// <summary>
        /// The default is a 1:1 scale with an empty name.
        /// </summary>
        public AnnotScale()
        {
            this.PaperUnit = 1;
            this.drawUnit = 1;
            this.Name = "";
        }

        /// <summary>
        /// Writes the drawUnit field directly, so the rounding in the DrawUnit setter is not
        /// applied here.
        /// </summary>
        public AnnotScale(double paperUnit, double drawUnit, string name)
        {
            this.PaperUnit = paperUnit;
            this.drawUnit = drawUnit;
            this.Name = name;
        }

        #region Properties
        private double PaperUnit { get; set; }

        private double DrawUnit
        {
            get { return drawUnit; }
            // Rounds to an even whole number: 3.7 becomes 4.7 and then 4; 3.2 truncates to 3,
            // which is odd, so it becomes 4; 5.0 becomes 6.
            set
            {
                if (value - (int)value > 0.5)
                    value++;

                if ((int)value % 2 == 0)
                    value = (int)value;
                else
                    value = (int)value + 1;

                this.drawUnit = value;
            }
        }

        private string Name { get; set; }
        #endregion


        #region Methods
        /// <summary>
        /// Adds to destDoc every annotation scale in srcDoc whose name is not already present
        /// there. Existing scales keep their units. It returns false if either collection is
        /// unavailable or any copy throws.
        /// </summary>
        public static bool ExportAll(Document srcDoc, Document destDoc)
        {
            ObjectContextManager srcManager = srcDoc.Database.ObjectContextManager;
            ObjectContextManager destManager = destDoc.Database.ObjectContextManager;

            if (srcManager == null || destManager == null)
                return false;

            ObjectContextCollection srcACamColl = srcManager.GetContextCollection("ACDB_ANNOTATIONSCALES_");
            ObjectContextCollection destACamColl = destManager.GetContextCollection("ACDB_ANNOTATIONSCALES_");

            if (destACamColl == null || srcACamColl == null)
                return false;

            // The transaction is on the destination database because only that one is modified.
            Transaction tr = destDoc.Database.TransactionManager.StartTransaction();

            try
            {
                try
                {
                    foreach (ObjectContext oc in srcACamColl)
                    {
                        if (oc is AnnotationScale)
                        {
                            AnnotationScale acadObj = (AnnotationScale)oc;

                            // The lookup is by name only, so a destination scale with the same
                            // name but other units is left as it is.
                            AnnotationScale myAcam = (AnnotationScale)destACamColl.GetContext(acadObj.Name);

                            if (myAcam == null)
                            {
                                myAcam = new AnnotationScale();
                                myAcam.Name = acadObj.Name;
                                myAcam.DrawingUnits = acadObj.DrawingUnits;
                                myAcam.PaperUnits = acadObj.PaperUnits;

                                destACamColl.AddContext(myAcam);
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    // On the first failure the user sees the message, the transaction is aborted
                    // and nothing from this call is kept.
                    DialogResult dr = MessageBox.Show(exc.Message);
                    tr.Abort();

                    return false;
                }

                tr.Commit();
            }
            finally
            {
                if (tr != null)
                {
                    tr.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Erases every annotation scale that Purge still allows to be removed, then reports how
        /// many were erased on the command line.
        /// </summary>
        public static void DeleteAll(Document doc)
        {
            Database db = doc.Database;
            Editor ed = doc.Editor;
            ObjectContextManager srcManager = doc.Database.ObjectContextManager;

            if (srcManager != null)
            {
                ObjectContextCollection acamColl = srcManager.GetContextCollection("ACDB_ANNOTATIONSCALES_");

                if (acamColl != null)
                {
                    ObjectIdCollection deleteColl = new ObjectIdCollection();

                    foreach (ObjectContext oc in acamColl)
                    {
                        if (oc is AnnotationScale)
                        {
                            int i = deleteColl.Add(new ObjectId(oc.UniqueIdentifier));
                        }
                    }

                    // Database.Purge removes from deleteColl the ids that are still referenced, so
                    // only scales not in use remain to be erased.
                    db.Purge(deleteColl);

                    Transaction tr = db.TransactionManager.StartTransaction();

                    try
                    {
                        int entsCount = deleteColl.Count;

                        foreach (ObjectId objId in deleteColl)
                        {
                            try
                            {
                                DBObject obj = (DBObject)tr.GetObject(objId, OpenMode.ForWrite);

                                obj.Erase();
                            }
                            catch
                            {
                                // An object that cannot be opened or erased is not counted, so the
                                // reported number matches the actual erasures.
                                entsCount--;
                            }
                        }

                        tr.Commit();

                        // The suffix is empty only for exactly one, e.g. "Erased 1 annotation
                        // scale" and "Erased 0 annotation scales".
                        ed.WriteMessage("\nErased {0} annotation scale{1}", entsCount, entsCount == 1 ? "" : "s");
                    }
                    finally
                    {
                        tr.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Adds this instance's scale to the document unless GetScale already finds one with the
        /// same Name. It returns true in both cases and false if the collection is missing or
        /// adding throws.
        /// </summary>
        public bool AddScale(Document doc)
        {
            Database db = doc.Database;
            Editor ed = doc.Editor;
            Transaction tr = doc.TransactionManager.StartTransaction();
            try
            {
                ObjectContextManager ocm = db.ObjectContextManager;
                if (ocm == null)
                {
                    return false;
                }

                // Get the scale collection
                ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES_");
                if (occ == null)
                    return false;

                // Try to get the scale from the collection by name. If null, create and add
                AnnotationScale myScale = GetScale(doc);
                if (myScale == null)
                {
                    myScale = new AnnotationScale();
                    myScale.Name = Name;
                    myScale.PaperUnits = (double)PaperUnit;
                    myScale.DrawingUnits = (double)DrawUnit;
                }
                else
                {
                    // If the scale already exists in the DWG, don't add it again
                    return true;
                }
                // Only new scales get here, because the existing-scale branch has already
                // returned.
                occ.AddContext(myScale);

                tr.Commit();
            }
            catch (System.Exception exc)
            {
                ed.WriteMessage(exc.Message);
                tr.Abort();
                return false;
            }
            finally
            {
                if (tr != null)
                {
                    tr.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Looks up a scale by this instance's Name in its own transaction. It returns null if the
        /// manager or collection is missing, if the lookup throws, or if the lookup gives no scale.
        /// </summary>
        private AnnotationScale GetScale(Document doc)
        {
            AnnotationScale annoScale = null;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            Transaction tr = doc.TransactionManager.StartTransaction();

            try
            {
                ObjectContextManager ocm = db.ObjectContextManager;
                if (ocm == null)
                {
                    return null;
                }

                // Get the scale collection
                ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES_");
                if (occ == null)
                    return null;

                // The cast requires that any context found under this name is an AnnotationScale;
                // otherwise the cast throws and the catch returns null.
                annoScale = (AnnotationScale)occ.GetContext(Name);

                tr.Commit();
            }
            catch (System.Exception)
            {
                tr.Abort();
                ed.WriteMessage(String.Concat("Couldn't retrieve the scale ", Name.ToString(), " from the collection."));
                return null;
            }
            finally
            {
                if (tr != null)
                {
                    tr.Dispose();
                }
            }

            return annoScale;
        }

        /// <summary>
        /// Wraps the single id in a temporary collection and disposes that collection on both
        /// paths.
        /// </summary>
        public bool AttachScale(Document doc, ObjectId idObj)
        {
            ObjectIdCollection objIds = new ObjectIdCollection();
            objIds.Add(idObj);

            if (!AttachObjs(doc, objIds))
            {
                doc.Editor.WriteMessage(String.Concat("Error attatching the scale ", Name, " to the entity."));
                objIds.Dispose();
                return false;
            }
            objIds.Dispose();
            return true;
        }


        public bool AttachScale(Document doc, ObjectIdCollection objIds)
        {

            if (!AttachObjs(doc, objIds))
            {
                doc.Editor.WriteMessage("Error attatching the scale.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the group's entity ids into a collection, because AttachObjs takes an
        /// ObjectIdCollection.
        /// </summary>
        public bool AttachScale(Document doc, Group grp)
        {
            ObjectId[] objIds = grp.GetAllEntityIds();
            ObjectIdCollection grpIds = new ObjectIdCollection();

            for (int i = 0; i < objIds.Length; i++)
            {
                grpIds.Add(objIds[i]);
            }


            if (!AttachObjs(doc, grpIds))
            {
                doc.Editor.WriteMessage("Error attatching the scale to the group.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects all entities on each named layer and passes them to AttachObjs inside one outer
        /// transaction. Each element of layers is enumerated as a String.
        /// </summary>
        public bool AttachScale(Document doc, ArrayList layers)
        {
            Database db = doc.Database;
            Editor ed = doc.Editor;
            Transaction tr = doc.TransactionManager.StartTransaction();
            try
            {
                BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);

                doc.TransactionManager.QueueForGraphicsFlush();

                foreach (String layer in layers)
                {
                    // Group code 8 filters on layer name, so SelectAll returns only entities on
                    // that layer.
                    TypedValue[] tvs = new TypedValue[1] { new TypedValue(8, layer) };
                    SelectionFilter sf = new SelectionFilter(tvs);
                    PromptSelectionResult psr = doc.Editor.SelectAll(sf);

                    // Returns false at the first layer whose selection is not OK, for example when
                    // the layer has no entities. The outer transaction is then disposed without
                    // Commit.
                    if (psr.Status != PromptStatus.OK)
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("No entites found on layer " + layer);
                        return false;
                    }

                    ObjectIdCollection objIds = new ObjectIdCollection();
                    foreach (ObjectId objId in psr.Value.GetObjectIds())
                    {

                        int i = objIds.Add(objId);
                    }
                    if (!AttachObjs(doc, objIds))
                    {
                        return false;
                    }
                }

                doc.TransactionManager.FlushGraphics();

                tr.Commit();
            }
            catch (System.Exception)
            {
                tr.Abort();
                ed.WriteMessage("The command stack has been flushed.");
                return false;
            }
            finally
            {
                if (tr != null)
                {
                    tr.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Sets Annotative to true on each object whose runtime class name is in the list below and
        /// leaves other types unchanged. An exception, including the Entity cast failing for a
        /// non-entity id, aborts the whole batch and returns false.
        /// </summary>
        private bool AttachObjs(Document doc, ObjectIdCollection objIds)
        {
            Transaction tr = doc.TransactionManager.StartTransaction();

            try
            {
                foreach (ObjectId objId in objIds)
                {
                    DBObject obj = tr.GetObject(objId, OpenMode.ForRead);
                    // The type is compared by its short class name as a string, so only exact name
                    // matches are upgraded.
                    string type = ((Entity)obj).GetType().Name;

                    if (type == "BlockRef" || type == "AttributeReference" || type == "AlignedDimension"
                        || type == "ArcDimension" || type == "DiametricDimension" || type == "LineAngularDimension2"
                        || type == "PointAngularDimension" || type == "Point3AngularDimension" || type == "OrdinateDimension"
                        || type == "RadialDimension" || type == "RadialDimensionLarge" || type == "RotatedDimension" || type == "MText"
                        || type == "DBText")
                    {
                        obj.UpgradeOpen();
                        obj.Annotative = AnnotativeStates.True;
                    }
                    // Every object is downgraded back to read at the end of the loop, whether or
                    // not it was upgraded.
                    obj.DowngradeOpen();
                }

                tr.Commit();
            }
            catch (System.Exception)
            {
                tr.Abort();
                return false;
            }
            finally
            {
                if (tr != null)
                {
                    tr.Dispose();
                }
            }
            return true;
        }
        #endregion
    }
}
