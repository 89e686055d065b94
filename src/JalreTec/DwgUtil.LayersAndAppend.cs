/*
 * Static helpers for an AutoCAD drawing: picking entity ids with a crossing window, building
 * viewport and UCS transformation matrices, computing a ten-point diamond outline, erasing a
 * group's members, appending entities to model space (optionally exploding them), creating,
 * switching off and erasing layers, and inserting an external drawing as a block in paper space.
 * Each helper that changes the drawing starts its own transactions on the document's database and
 * commits them before returning, and the shown methods keep no state between calls. Failures in
 * the database helpers become return values such as false, ObjectId.Null or the collection as it
 * stands, sometimes with a modal message box, or are swallowed after aborting. The AddLayer
 * overloads have no try/catch and let exceptions through to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;

namespace JalreTec
{
    public partial class DwgUtil
    {

    /// <summary>
    /// Function to get all entity ids from a picked window
    /// </summary>
    /// <param name="lowerLeft"></param>
    /// <param name="upperRight"></param>
    /// <param name="doc"></param>
    /// <returns></returns>
    public static ObjectIdCollection GetIdsFromWindow(Point3d lowerLeft, Point3d upperRight, Document doc)
    {
      // The collection is returned on every path, so callers get an empty collection rather than
      // null when the selection fails or is cancelled.
      ObjectIdCollection ids = new ObjectIdCollection();
      // The transaction is never committed because nothing is modified; disposing it at the end of
      // the using block ends it without changes.
      using (Transaction Trans1 = doc.Database.TransactionManager.StartTransaction())
      {
        try
        {
          // A crossing window picks entities lying fully inside the rectangle and also any that
          // cross its edges.
          PromptSelectionResult psr = doc.Editor.SelectCrossingWindow(lowerLeft, upperRight);
          // Any status other than OK, such as a cancel or a pick that finds nothing, shows a modal
          // message box and returns the empty collection.
          if (psr.Status != PromptStatus.OK)
          {
            DialogResult rsltCancel = MessageBox.Show("SelectionRectangle is Not assigned returning with out drawing ");
            return ids;
          }
          else
          {
            // Ids are copied one at a time in the order the selection set reports them; the index
            // returned by Add is not used.
            foreach (ObjectId wayBilled_id in psr.Value.GetObjectIds())
            {
              int idAdded = ids.Add(wayBilled_id);
            }
          }
        }
        catch (System.Exception)
        {
          // An exception from the editor call is swallowed: the transaction is aborted, a line is
          // written to the command line, and whatever was collected so far is returned.
          Trans1.Abort();
          doc.Editor.WriteMessage("\nWindow selection failed");
          return ids;
        }
      }
      return ids;
    } // end GetIdsFromWindow

    /// <summary>
    /// Conversion Model-space to Paper-space
    /// </summary>
    /// <param name="vp"></param>
    /// <returns></returns>
    public static Matrix3d Ms2Ps(Autodesk.AutoCAD.DatabaseServices.Viewport vp)
    {
      Vector3d vd = vp.ViewDirection;
      Point2d vpCenter = vp.ViewCenter;
      Point3d vpCenter3D = new Point3d(vpCenter.X, vpCenter.Y, 0);
      Point3d target = vp.ViewTarget;
      double twist = -vp.TwistAngle;
      Point3d vpCenterPs = vp.CenterPoint;
      double height = vp.ViewHeight;
      // vpScale is paper units per model unit of view height; a viewport 5 units tall showing 50
      // model units gives 0.1. ViewHeight must be nonzero or the scale becomes infinite.
      double vpScale = vp.Height / height;
      Vector3d vz = vd.GetNormal();
      Vector3d vy;
      Vector3d vzCross = Vector3d.ZAxis;
      // The view X axis is world Z crossed with the view direction. It is zero length when the
      // view looks straight along Z, as in a plan view, and the two branches below handle that
      // case.
      Vector3d vx = vzCross.CrossProduct(vd);
      if (!vx.IsZeroLength())
      {
        vx = vx.GetNormal();
        vy = vz.CrossProduct(vx);
      }
      else if (vz.Z < 0)
      {
        // Viewing from below (direction toward negative Z): X is flipped and Z reversed while Y is
        // kept, and since (-X) × Y = -Z the frame stays right-handed.
        vzCross = Vector3d.XAxis;
        vx = vzCross.Negate();
        vy = Vector3d.YAxis;
        vzCross = Vector3d.ZAxis;
        vz = vzCross.Negate();
      } // end else if
      else
      {
        // Looking along positive Z, the view frame is simply the world frame.
        vx = Vector3d.XAxis;
        vy = Vector3d.YAxis;
        vz = Vector3d.ZAxis;
      }

      // Paper-side chain: move the viewport centre point to the origin, then scale by vpScale
      // about that centre point.
      Matrix3d matPsToDcs = Matrix3d.Displacement(Point3d.Origin - vpCenterPs);

      matPsToDcs = matPsToDcs * Matrix3d.Scaling(vpScale, vpCenterPs);

      // World-side chain, built by left-multiplying each new step: start with the model view
      // centre as a translation, then align to the view axes, then move to the view target, then
      // rotate by the twist.
      Matrix3d matUcsToWorld = Matrix3d.Displacement(vpCenter3D - Point3d.Origin);

      matUcsToWorld = Matrix3d.AlignCoordinateSystem(
          Matrix3d.Identity.CoordinateSystem3d.Origin,
          Matrix3d.Identity.CoordinateSystem3d.Xaxis,
          Matrix3d.Identity.CoordinateSystem3d.Yaxis,
          Matrix3d.Identity.CoordinateSystem3d.Zaxis,
          Matrix3d.Identity.CoordinateSystem3d.Origin, vx, vy, vz) * matUcsToWorld;

      matUcsToWorld = Matrix3d.Displacement(
         target - Point3d.Origin) * matUcsToWorld;

      // The twist was negated when read, so this rotation about vz through the target turns
      // opposite to the viewport's TwistAngle.
      matUcsToWorld = Matrix3d.Rotation(twist, vz, target) * matUcsToWorld;

      // AutoCAD applies the right-hand factor of a product first, so a point goes back through the
      // inverted world-side chain and then through the inverted paper-side chain.
      return matPsToDcs.Inverse() * matUcsToWorld.Inverse();
    }

        /// <summary>
        /// Translate paper-space entity into model-space
        /// coordinates
        /// </summary>
        /// <param name="vp"
        /// <returns></returns>
    public static Matrix3d Ps2Ms(Autodesk.AutoCAD.DatabaseServices.Viewport vp)
    {
      // Uses the viewport's own screen-to-viewport matrix and returns its inverse, which maps in
      // the opposite direction.
      Matrix3d matWorldToUcs = vp.ScreenToViewportTransform;
      return matWorldToUcs.Inverse();
    } // end Ps2Ms

        /// <summary>
        /// Given a ucs table record, return the world-to-ucs matrix
        /// </summary>
        /// <param name="ucsR"></param>
        /// <returns></returns>
        public static Matrix3d GetUcsMatrix(UcsTableRecord ucsR)
        {
            // AlignCoordinateSystem from the world axes to the UCS axes maps UCS coordinates to
            // world coordinates, and inverting it gives world-to-UCS. Z is rebuilt as X cross Y,
            // so only the record's X and Y axes are read, and the frame is right-handed when they
            // are perpendicular.
            Point3d orgnPt = ucsR.Origin;
            Vector3d xVec = ucsR.XAxis;
            Vector3d yVec = ucsR.YAxis;
            Vector3d zVec = xVec.CrossProduct(yVec);
            Matrix3d mRef =
              Matrix3d.AlignCoordinateSystem(
                                              Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                                              orgnPt, xVec, yVec, zVec);
            return mRef.Inverse();
        } // end GetUcsMatrix

        /// <summary>
        /// Same construction for a CoordinateSystem3d, except that its own Z axis is used as given
        /// rather than recomputed from X and Y.
        /// </summary>
        public static Matrix3d GetUcsMatrix(CoordinateSystem3d ucsR)
        {
            Point3d orgnPt = ucsR.Origin;
            Vector3d xVec = ucsR.Xaxis;
            Vector3d yVec = ucsR.Yaxis;
            Vector3d zVec = ucsR.Zaxis;
            Matrix3d mRef 
                = Matrix3d.AlignCoordinateSystem(
                                                    Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, 
                                                    orgnPt, xVec, yVec, zVec);
            return mRef.Inverse();
        } // end GetUcsMatrix

        /// <summary>
        /// Compute the diamond point set for a given arm diameter and material thickness
        /// </summary>
        /// <returns></
        public static Point2dCollection SetDiamondPoints(double armDiameter, double materialThickness)
        {
            // The result holds ten points: eight computed from rotated direction vectors, followed
            // by the two apexes (0, diamondWidth) and (0, -diamondWidth).
            Point2dCollection DiamondPts = new Point2dCollection();

            double CbirdOffset = 0.375; // this doesn't change with orifice diameter
            double CinnerDiameter = armDiameter - materialThickness * 2.0;
            double CquarterIDiameter = CinnerDiameter * 0.25;

            double CorificeOffset = 0.0;
            // Only arms strictly larger than 10 use an offset of 1.0; an arm of exactly 10 falls
            // into the 0.625 case.
            if (armDiameter > 10.0)
            {
                CorificeOffset = 1.0;
            }
            else
            {
                CorificeOffset = 0.625;
            }

            // Example with armDiameter 12 and thickness 0.25: inner diameter 11.5, quarter 2.875,
            // offset 1.0, so diamondWidth = 5.75 - 1.375 = 4.375 and diamondLength = 2.875 - 1.0 =
            // 1.875.
            double diamondWidth = (CinnerDiameter / 2.0) - (CbirdOffset + CorificeOffset);
            double diamondLength = CquarterIDiameter - CorificeOffset;

            // These need diamondLength no greater than diamondWidth, otherwise Sqrt and Asin
            // return NaN and every rotated point below becomes NaN. With the example values the
            // subtended angle is asin(1.875 / 4.375), about 0.443 radians.
            double diamondLocatorLength = Math.Sqrt(diamondWidth * diamondWidth - diamondLength * diamondLength);
            double diamondAngle = Math.Atan(diamondLength / diamondWidth);
            double diamondSubtendedAngle = Math.Asin(diamondLength / diamondWidth);

            Point2d point01 = new Point2d();
            point01 = point01.Add(new Vector2d(0.0, diamondWidth));
            Point2d point02 = new Point2d();
            point02 = point02.Add(new Vector2d(0.0, -diamondWidth));
            Vector2d vec01 = new Vector2d();
            vec01 = vec01.Add(new Vector2d(0.0, diamondWidth));

            // vec01 has length diamondWidth and points along +Y. Rotating it by -angle and
            // negating gives (-diamondLength, -sqrt(w² - l²)), because w·sin(angle) equals
            // diamondLength. These vectors are not normalized, so MultiplyBy(CorificeOffset) moves
            // by the offset times diamondWidth.
            Vector2d vec02 = -vec01.RotateBy(-diamondSubtendedAngle);

            Point2d point03 = new Point2d();
            point03 = point03.Add(point02.GetAsVector().Add(vec02.MultiplyBy(CorificeOffset)));

            // First point starts from the lower apex and moves along vec02. With the example
            // values, (0, -4.375) + (-1.875, -3.953) ≈ (-1.875, -8.328).
            DiamondPts.Add(point02.Add(vec02.MultiplyBy(CorificeOffset)));

            // This direction mirrors the previous one across the Y axis, giving (diamondLength,
            // -sqrt(w² - l²)). Because it is subtracted, the example's second point is (0, -4.375)
            // - (1.875, -3.953) ≈ (-1.875, -0.422).
            vec02 = -vec01.RotateBy(diamondSubtendedAngle);

            Point2d point04 = new Point2d();
            point04 = point04.Add(point02.GetAsVector() - vec02.MultiplyBy(CorificeOffset));
            int i99 = DiamondPts.Add(point02 - vec02.MultiplyBy(CorificeOffset));

            Point2d point05 = new Point2d();
            point05 = point05.Add(new Point2d().GetAsVector() - vec02.MultiplyBy(CquarterIDiameter));
            // Third point: the origin moved against vec02 by CquarterIDiameter rather than by the
            // orifice offset.
            DiamondPts.Add(new Point2d() - vec02.MultiplyBy(CquarterIDiameter));

            // Without negation the rotated directions have a positive Y component. The next points
            // are measured from the origin and from the upper apex.
            vec02 = vec01.RotateBy(-diamondSubtendedAngle);

            int i06 = DiamondPts.Add(new Point2d() - vec02.MultiplyBy(CquarterIDiameter));
            int i07 = DiamondPts.Add(point01 - vec02.MultiplyBy(CorificeOffset));

            // Opposite rotation for the matching pair around the upper apex.
            vec02 = vec01.RotateBy(diamondSubtendedAngle);

            int i08 = DiamondPts.Add(point01 - vec02.MultiplyBy(CorificeOffset));
            int i09 = DiamondPts.Add(new Point2d() - vec02.MultiplyBy(CquarterIDiameter));

            // The same direction as the first point, reused for the last computed point, which is
            // taken from the origin.
            vec02 = -vec01.RotateBy(-diamondSubtendedAngle);

            int i10 = DiamondPts.Add(new Point2d() - vec02.MultiplyBy(CquarterIDiameter));

            // Both apexes are appended after the eight computed points, so they occupy the last
            // two indices.
            int i77 = DiamondPts.Add(point01);
            int i78 = DiamondPts.Add(point02);

            return DiamondPts;
        } // end SetDiamondPoints

        /// <summary>
        /// Erase all entities belonging to a group
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="groupName"></
        public static void EraseGroup(Document doc, string groupName)
        {
            // All members are erased in one transaction, so a failure on any member rolls back
            // every erase and the method returns without telling the caller.
            using (Transaction t = doc.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    using (DBDictionary groupDict = (DBDictionary)t.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForRead))
                    {
                        // GetAt throws when no group has this name; the catch then aborts and
                        // nothing is erased. Only member entities are erased here; the group entry
                        // itself is not.
                        ObjectId groupId = groupDict.GetAt(groupName);
                        foreach (ObjectId eId in ((Group)t.GetObject(groupId, OpenMode.ForRead)).GetAllEntityIds())
                        {
                            // Each member is opened for write to erase it, and the cast assumes
                            // every member is an Entity. Any exception here aborts all erasures
                            // done so far.
                            Entity ent = (Entity)t.GetObject(eId, OpenMode.ForWrite);
                            ent.Erase();
                        } // end foreach eId
                    } // end using
                    t.Commit();
                } // end try
                catch (System.Exception)
                {
                    t.Abort();
                }
            } // end using
        } // end EraseGroup

        /// <summary>
        /// Append an entity to model space
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ent"></
        public static bool AppendEnt(Document doc, Entity ent)
        {
            Database db = doc.Database;
            // Queuing a graphics flush before the transaction and flushing after adding the entity
            // lets the new entity show on screen as part of this call.
            doc.TransactionManager.QueueForGraphicsFlush();
            using (Transaction trans1 = db.TransactionManager.StartTransaction())
            {
                try
                {
                    BlockTable bt = (BlockTable)trans1.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                    // ent must be a new object not yet in a database. Appending it to the
                    // model-space record gives it an ObjectId, and AddNewlyCreatedDBObject makes
                    // the transaction commit or roll it back along with the record change.
                    ObjectId id1 = ((BlockTableRecord)trans1.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false)).AppendEntity(ent);
                    trans1.AddNewlyCreatedDBObject(ent, true);
                    doc.TransactionManager.FlushGraphics();
                    trans1.Commit();
                } // end try
                catch (System.Exception)
                {
                    trans1.Abort();
                    // On failure a modal message box is shown and false is returned, and the
                    // entity is not added.
                    DialogResult rsltCancel = MessageBox.Show("Entity Append (Model Space) Failed");
                    return false;
                }
            } // end using
            return true;
        }

        /// <summary>
        /// Appending an entity to ModelSpace - overload returns the new ObjectId
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ent"></
        public static ObjectId AppendEntity(Document doc, Entity ent)
        {
            Database db = doc.Database;
            doc.TransactionManager.QueueForGraphicsFlush();
            using (Transaction trans1 = db.TransactionManager.StartTransaction())
            {
                try
                {
                    BlockTable bt = (BlockTable)trans1.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                    ObjectId id1 = ((BlockTableRecord)trans1.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false)).AppendEntity(ent);
                    trans1.AddNewlyCreatedDBObject(ent, true);
                    doc.TransactionManager.FlushGraphics();
                    trans1.Commit();
                    // The new id is returned only after a successful commit. Every failure path
                    // falls through to ObjectId.Null, which callers can test for.
                    return id1;
                } // end try
                catch (System.Exception)
                {
                    trans1.Abort();
                    DialogResult rsltCancel = MessageBox.Show("Entity Append (Model Space) Failed");
                } // end catch
            } // end using
            return ObjectId.Null;
        }

        /// <summary>
        /// Appending a 3DSolid and Exploding it to ModelSpace
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ent"></
        public static bool AppendEntPlusExplode(Document doc, Entity ent)
        {
            // Uses two separate transactions: the first commits the entity to model space, the
            // second explodes it. If the second fails, the original entity stays in the drawing
            // unexploded and the method returns false.
            ObjectId id1 = ObjectId.Null;
            Database db = doc.Database;
            using (Transaction trans1 = db.TransactionManager.StartTransaction())
            {
                try
                {
                    BlockTable bt = (BlockTable)trans1.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                    id1 = ((BlockTableRecord)trans1.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false)).AppendEntity(ent);
                    trans1.AddNewlyCreatedDBObject(ent, true);
                    doc.TransactionManager.FlushGraphics();
                    trans1.Commit();
                } // end try
                catch (System.Exception)
                {
                    trans1.Abort();
                    // Unlike the other append helpers this shows no message box; failure shows
                    // only in the false result.
                    return false;
                } // end catch
            } // end using

            // id1 is set only by a successful append, and any exception returns early, so this
            // check passes whenever the first transaction committed.
            if (id1 != ObjectId.Null)
            {
                using (Transaction trans1 = db.TransactionManager.StartTransaction())
                {
                    try
                    {
                        BlockTable bt = (BlockTable)trans1.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                        BlockTableRecord blktmspc = (BlockTableRecord)trans1.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                        Entity ent1 = (Entity)trans1.GetObject(id1, OpenMode.ForWrite);
                        DBObjectCollection objs = new DBObjectCollection();
                        // Explode fills objs with new entities that are not yet in the database
                        // and leaves ent1 as it is. Each piece is appended to model space and
                        // registered with the transaction before the source is erased.
                        ent1.Explode(objs);
                        System.Collections.IEnumerator Objs = objs.GetEnumerator();
                        while (Objs.MoveNext()) // MoveNext returns a boolean value
                        {
                            // The cast assumes every exploded piece is an Entity; anything else
                            // throws and aborts the second transaction.
                            Entity obj = (Entity)Objs.Current;
                            ObjectId idObj = blktmspc.AppendEntity(obj);
                            trans1.AddNewlyCreatedDBObject(obj, true);
                        } // end while
                        ent1.Erase();
                        objs.Dispose();
                        trans1.Commit();
                    } // end try
                    catch (System.Exception)
                    {
                        trans1.Abort();
                        return false;
                    } // end catch
                } // end using
            } // end if
            return true;
        } // end AppendEntPlusExplode

        /// <summary>
        /// Add a layer if it doesn't exist (Preferred method)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="layerName"></param>
        /// <param name="cIdx"></
        public static ObjectId AddLayer(Document doc, string layerName, short cIdx)
        {
            // When the name already exists, the existing layer's id is returned untouched. cIdx
            // and the plot flag are applied only to layers created here.
            ObjectId layerId = new ObjectId();
            Database db = doc.Database;
            // The name is upper-cased before both the lookup and the creation, so every layer this
            // overload creates has an upper-case name.
            layerName = layerName.ToUpper();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // With no try/catch, an exception from the table or from Add propagates to the
                // caller, and the disposed transaction is not committed.
                LayerTable layerTable = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForWrite);
                if (layerTable.Has(layerName))
                {
                    layerId = layerTable[layerName];
                } // end if
                else
                {
                    using (LayerTableRecord acLyrTblRec = new LayerTableRecord())
                    {
                        // Assign the layer the ACI color and a name
                        acLyrTblRec.Name = layerName;
                        // cIdx is an AutoCAD Color Index value, for example 1 for red.
                        acLyrTblRec.Color = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, cIdx);
                        // Add the new layer to the layer table
                        layerId = layerTable.Add(acLyrTblRec);
                        // Properties set after AddNewlyCreatedDBObject are still saved, because
                        // the record stays open in the transaction until Commit.
                        trans.AddNewlyCreatedDBObject(acLyrTblRec, true);
                        // Set the IsPlottable flag
                        acLyrTblRec.IsPlottable = false;
                    }
                } // end else
                trans.Commit();
            } // end using
            return layerId;
        } // end AddLayer (1)

        /// <summary>
        /// Add a layer if it doesn't exist - overload with 3rd parameter bool
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="layerName"></param>
        /// <param name="NonPlottable"></
        public static ObjectId AddLayer(Document doc, string layerName, bool NonPlottable)
        {
            // Same flow as the colour-index overload, but the name is used as given, the colour is
            // fixed at ACI 6, and the plot flag comes from the parameter. Passing true creates a
            // non-plottable layer; passing false creates a plottable one.
            ObjectId layerId = new ObjectId();
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForWrite);
                if (layerTable.Has(layerName))
                {
                    layerId = layerTable[layerName];
                } // end if
                else
                {
                    using (LayerTableRecord acLyrTblRec = new LayerTableRecord())
                    {
                        // Assign the layer the ACI color 6 and a name
                        acLyrTblRec.Name = layerName;
                        acLyrTblRec.Color = Color.FromColorIndex(ColorMethod.ByAci, 6);
                        // Add the new layer to the layer table
                        layerId = layerTable.Add(acLyrTblRec);
                        trans.AddNewlyCreatedDBObject(acLyrTblRec, true);
                        // Set the IsPlottable flag
                        acLyrTblRec.IsPlottable = false;
                        // Set the IsPlottable flag
                        acLyrTblRec.IsPlottable = !NonPlottable;
                    }
                } // end else
                trans.Commit();
            } // end using
            return layerId;
        } // end AddLayer (2)

        /// <summary>
        /// Layer Creation overload with another, extant layer's properties
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="layerName"></param>
        /// <param name="cloneFromLayer"></
        public static ObjectId AddLayer(Document doc, string layerName, string cloneFromLayer)
        {
            // A string third argument selects this overload. The new layer copies only colour and
            // plot flag from cloneFromLayer; other layer properties keep their defaults.
            ObjectId layerId = new ObjectId();
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForWrite);
                if (layerTable.Has(layerName))
                {
                    layerId = layerTable[layerName];
                } // end if
                else
                {
                    // A missing source layer is not an error. The layer is still created, with ACI
                    // 6 and not plottable.
                    if (layerTable.Has(cloneFromLayer))
                    {
                        LayerTableRecord acLyrTblRecFrom = (LayerTableRecord)trans.GetObject(layerTable[cloneFromLayer], OpenMode.ForRead);
                        using (LayerTableRecord acLyrTblRec = new LayerTableRecord())
                        {
                            // Assign the layer the source layer's color and a name
                            acLyrTblRec.Name = layerName;
                            acLyrTblRec.Color = acLyrTblRecFrom.Color;
                            acLyrTblRec.IsPlottable = acLyrTblRecFrom.IsPlottable;
                            // Add the new layer to the layer table
                            layerId = layerTable.Add(acLyrTblRec);
                            trans.AddNewlyCreatedDBObject(acLyrTblRec, true);
                            // Set the IsPlottable flag
                            acLyrTblRec.IsPlottable = acLyrTblRecFrom.IsPlottable;
                        } // end using
                    } // end if
                    else
                    {
                        using (LayerTableRecord acLyrTblRec = new LayerTableRecord())
                        {
                            // Assign the layer the ACI color 6 and a name
                            acLyrTblRec.Name = layerName;
                            acLyrTblRec.Color = Color.FromColorIndex(ColorMethod.ByAci, 6);
                            // Add the new layer to the layer table
                            layerId = layerTable.Add(acLyrTblRec);
                            trans.AddNewlyCreatedDBObject(acLyrTblRec, true);
                            // Set the IsPlottable flag
                            acLyrTblRec.IsPlottable = false;
                        } // end using
                    }
                } // end else
                trans.Commit();
            } // end using
            return layerId;
        }

        /// <summary>
        /// Turn the layer off
        /// Set the layer off to true in order to turn it off
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="layerName"></param>
        /// <param name="lyrOff"></
        public static void LayerOff(Document doc, string layerName, bool lyrOff)
        {
            // Passing true turns the layer off and false turns it on. A missing layer name leaves
            // the drawing unchanged, and the method returns silently.
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                try
                {
                    LayerTable layerTable = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForRead);
                    if (layerTable.Has(layerName))
                    {
                        using (LayerTableRecord changeLyr = (LayerTableRecord)trans.GetObject(layerTable[layerName], OpenMode.ForWrite))
                        {
                            changeLyr.IsOff = (lyrOff);
                            trans.Commit();
                        }
                    } // end if
                    else
                    {
                        trans.Abort();
                    } // end else
                } // end try
                catch (System.Exception)
                {
                    // Any exception, including one from opening the layer for write, is swallowed
                    // after aborting, so the caller cannot tell whether the change happened.
                    trans.Abort();
                }
            } // end using
        } // end LayerOff

        /// <summary>
        /// Erase a layer
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="layerName"></
        public static void LayerErase(Document doc, string layerName)
        {
            // Erases the layer table record itself, not the entities placed on it. The change is
            // committed only when the name exists.
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                try
                {
                    LayerTable layerTable = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForRead);
                    if (layerTable.Has(layerName))
                    {
                        using (LayerTableRecord changeLyr = (LayerTableRecord)trans.GetObject(layerTable[layerName], OpenMode.ForWrite))
                        {
                            changeLyr.Erase(true);
                            trans.Commit();
                        }
                    } // end if
                    else
                    {
                        trans.Abort();
                    } // end else
                } // end try
                catch (System.Exception)
                {
                    // Exceptions, such as the database refusing to erase the layer, are swallowed,
                    // so callers cannot tell whether the layer was removed.
                    trans.Abort();
                } // end catch
            } // end using
        } // end LayerErase

        /// <summary>
        /// Insert a dwg block into the paper-space layout
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="dwgName"></param>
        /// <param name="dwgPath"></param>
        /// <param name="ptInsert"></param>
        /// <param name="explodeBlk"></
        public static ObjectIdCollection InsertBlockPs(Document doc, string dwgName, string dwgPath, Point3d ptInsert, bool explodeBlk)
        {
            // The block name is the last four characters of dwgName, so drawings whose names end
            // alike map to the same block name. A dwgName shorter than four characters throws
            // here, outside any try, straight to the caller.
            string newBlockName = dwgName.Substring(dwgName.Length - 4, 4);
            ObjectIdCollection idInsert = new ObjectIdCollection();
            Database db = doc.Database;
            using (Transaction trans1 = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)trans1.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                BlockTableRecord btrPs = (BlockTableRecord)trans1.GetObject(bt[BlockTableRecord.PaperSpace], OpenMode.ForWrite, false);
                // This empty side database has no document and is used only to read the source
                // file. It is disposed on both the success and the failure path.
                Database sourceDb = new Database(false, true);
                try
                {
                    // dwgPath and dwgName are joined with no separator added, so dwgPath must end
                    // with one. The file is opened for shared reading with an empty password.
                    sourceDb.ReadDwgFile(dwgPath + dwgName, System.IO.FileShare.Read, true, "");
                    // Insert copies the source drawing into this database as a block definition
                    // named newBlockName and returns that definition's id.
                    ObjectId btrId = db.Insert(newBlockName, sourceDb, false);
                    BlockReference bref = new BlockReference(ptInsert, btrId);
                    // The reference is placed at ptInsert in the record named by
                    // BlockTableRecord.PaperSpace, with default scale and rotation.
                    ObjectId objid = btrPs.AppendEntity(bref);
                    // There are two result shapes. Without explode the collection holds only the
                    // block reference's id; with explode it holds whatever ExplodeEntityIntoBlock
                    // returns for this reference and paper-space record.
                    if (!explodeBlk)
                    {
                        idInsert.Add(objid);
                        trans1.AddNewlyCreatedDBObject(bref, true);
                        // A newly constructed BlockReference has no attribute references, so each
                        // attribute definition in the block definition is copied into one here.
                        using (BlockTableRecordEnumerator Objs = ((BlockTableRecord)trans1.GetObject(btrId, OpenMode.ForRead)).GetEnumerator())
                        {
                            while (Objs.MoveNext()) // MoveNext returns a boolean value
                            {
                                ObjectId idObj = Objs.Current;
                                Entity obj = (Entity)trans1.GetObject(idObj, OpenMode.ForRead);
                                // Attribute definitions are detected by runtime class name; other
                                // entities in the definition are only read and then skipped.
                                if (obj.ObjectId.ObjectClass.Name == "AcDbAttributeDefinition")
                                {
                                    AttributeDefinition acAtt = (AttributeDefinition)obj;

                                    AttributeReference acAttRef = new AttributeReference();

                                    // SetAttributeFromBlock copies the definition's settings under
                                    // the block transform. Position, tag, field length, rotation
                                    // and text are then set explicitly, with the position moved
                                    // from block coordinates into paper space by the same
                                    // transform.
                                    acAttRef.SetAttributeFromBlock(acAtt, bref.BlockTransform);

                                    acAttRef.Position = acAtt.Position.TransformBy(bref.BlockTransform);

                                    acAttRef.Tag = acAtt.Tag;

                                    acAttRef.FieldLength = acAtt.FieldLength;

                                    acAttRef.Rotation = acAtt.Rotation;

                                    acAttRef.TextString = acAtt.TextString;

                                    // The attribute is appended to the reference's collection and
                                    // then registered with the transaction, so it is committed
                                    // together with the reference.
                                    ObjectId idAttAdd = bref.AttributeCollection.AppendAttribute(acAttRef);
                                    trans1.AddNewlyCreatedDBObject(acAttRef, true);
                                } // end if
                            } // end while
                        } // end using
                    } // end if
                    else
                    {
                        idInsert = ExplodeEntityIntoBlock(doc, trans1, objid, btrPs);
                    }
                    trans1.Commit();
                    sourceDb.Dispose();
                } // end try
                catch (System.Exception ex1)
                {
                    sourceDb.Dispose();
                    // The failure message includes the full exception text and the file path. The
                    // transaction is then aborted, which rolls back the reference and any
                    // attributes, and the collection is returned as it stands.
                    DialogResult rsltCancel = MessageBox.Show("Block Insert: " + ex1.ToString() + "  File Path: " + dwgPath + dwgName + " (Maybe Block Already Inserted)");
                    trans1.Abort();
                    return idInsert;
                } // end catch
            } // end using
            return idInsert;
        } // end InsertBlockPs

    } // end class
} // end namespace
