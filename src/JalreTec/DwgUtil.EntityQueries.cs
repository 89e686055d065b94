/*
 * Provides static AutoCAD helpers that draw into model space, prompt for or collect entity
 * selections, read block and attribute names, explode entities and gather an entity's grip and
 * object snap points. Each drawing method opens its own transaction on the document's database,
 * opens the block table for read and the model space record for write, appends the new entity and
 * commits. Selection methods build DXF-name filters and return an empty ObjectIdCollection, never
 * null, when the prompt does not succeed. The explode helpers and the entity overload of
 * GetEntityPts work inside a transaction and block table record that the caller has already
 * opened.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Acad = Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace JalreTec
{
    /// <summary>
    /// Auto CAD Utility methods
    /// </summary>
    public partial class DwgUtil
    {
        #region Drawing Methos

        /// <summary>
        /// Convehr 3d mesh (law type face) to 2d lines
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="objIds"></param>
        public static void ConvertFacesToLines(Acad.Document doc, ObjectIdCollection objIds)
        {
            // The transaction is created outside the try, so a failure to start it is not caught
            // by the message box handler below.
            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            try
            {
                // The using block disposes the transaction, which rolls back every line added and
                // face erased so far if an exception fires before Commit.
                using (Transaction actr = tr)
                {
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                    BlockTableRecord btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);

                    foreach (ObjectId id in objIds)
                    {
                        // Every id is opened for write, including those that are not 3D faces;
                        // those are left unchanged.
                        Entity en = (Entity)tr.GetObject(id, OpenMode.ForWrite);
                        if (en is Face)
                        {
                            // The type pattern gives a typed Face for reading vertices and edge
                            // visibility, while en keeps the entity's Color and Layer for the new
                            // lines.
                            switch (en)
                            {
                                case Face face:
                                    // Edge n of a face runs from vertex n to vertex n+1, and the
                                    // next vertex after 3 is vertex 0; a line is drawn only for
                                    // edges flagged visible, so hidden mesh edges produce no
                                    // geometry.
                                    if (face.IsEdgeVisible(0))
                                    {
                                        // The line is appended to model space and registered with
                                        // the transaction before the using block ends, so the
                                        // disposal that follows acts on an object the database
                                        // already holds.
                                        using (Line line1 = new Line(face.GetVertexAt(0), face.GetVertexAt(1)))
                                        {
                                            line1.Color = en.Color;
                                            line1.Layer = en.Layer;
                                            ObjectId idL1 = btr.AppendEntity(line1);
                                            tr.AddNewlyCreatedDBObject(line1, true);
                                        }
                                    }
                                    if (face.IsEdgeVisible(1))
                                    {
                                        using (Line line2 = new Line(face.GetVertexAt(1), face.GetVertexAt(2)))
                                        {
                                            line2.Color = en.Color;
                                            line2.Layer = en.Layer;
                                            ObjectId idL2 = btr.AppendEntity(line2);
                                            tr.AddNewlyCreatedDBObject(line2, true);
                                        }
                                    }
                                    Point3d pt4 = face.GetVertexAt(3);
                                    // A face whose third and fourth vertices coincide is treated
                                    // as a triangle. For vertices (0,0,0), (1,0,0), (0,1,0),
                                    // (0,1,0) this branch closes the shape with one edge from
                                    // vertex 2 back to vertex 0, taking that edge's visibility
                                    // from edge 2.
                                    if (face.GetVertexAt(2).IsEqualTo(pt4))
                                    {
                                        if (face.IsEdgeVisible(2))
                                        {
                                            using (Line line4 = new Line(face.GetVertexAt(2), face.GetVertexAt(0)))
                                            {
                                                line4.Color = en.Color;
                                                line4.Layer = en.Layer;
                                                ObjectId idL4 = btr.AppendEntity(line4);
                                                tr.AddNewlyCreatedDBObject(line4, true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (face.IsEdgeVisible(2))
                                        {
                                            using (Line line3 = new Line(face.GetVertexAt(2), face.GetVertexAt(3)))
                                            {
                                                line3.Color = en.Color;
                                                line3.Layer = en.Layer;
                                                ObjectId idL3 = btr.AppendEntity(line3);
                                                tr.AddNewlyCreatedDBObject(line3, true);
                                            }
                                        }
                                        if (face.IsEdgeVisible(3))
                                        {
                                            using (Line line4 = new Line(face.GetVertexAt(3), face.GetVertexAt(0)))
                                            {
                                                line4.Color = en.Color;
                                                line4.Layer = en.Layer;
                                                ObjectId idL4 = btr.AppendEntity(line4);
                                                tr.AddNewlyCreatedDBObject(line4, true);
                                            }
                                        }
                                    }
                                    // The source face is erased only after all of its visible
                                    // edges have been added, and the erase takes effect only if
                                    // Commit is reached.
                                    en.Erase();
                                    break;
                            }
                        }
                    }
                    tr.Commit();
                }
            }
            catch (System.Exception)
            {
                // Errors are reported in a message box and then swallowed, so callers get no sign
                // that the conversion failed.
                DialogResult msg = MessageBox.Show("DwgUtil.ConvertFacesToLines() has caused an error!");
            }
        }

        /// <summary>
        /// Draw an arc
        /// </summary>
        /// <param name="doc">Ac DB the arc is INFO</param>
        /// <param name="geArc">Geometry Arc3d the arc to draw</param>
        /// <param name="lineType">String value of the Linetype</param>
        /// <param name="layerName">Stirng the layer to create the arc</param>
        public static void AddArc(Acad.Document doc, CircularArc3d geArc, string lineType, string layerName)
        {
            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            Point3d center = geArc.Center;
            Vector3d normal = geArc.Normal;
            Vector3d refVector = geArc.ReferenceVector;
            // The plane through the arc's center with the arc's normal is used to measure where
            // the reference vector points.
            Plane plane = new Plane(center, normal);
            // CircularArc3d measures its start and end angles from its reference vector, so this
            // offset re-bases them onto the plane's own axis. For example, a reference vector at
            // π/2 with start 0 and end π/2 gives an Arc from π/2 to π.
            double offsetAngle = refVector.AngleOnPlane(plane);

            try
            {
                using (Transaction actr = tr) 
                {
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                    BlockTableRecord btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);

                    using (Arc arc = new Arc(center, normal, geArc.Radius, geArc.StartAngle + offsetAngle, geArc.EndAngle + offsetAngle))
                    {
                        // The linetype is assigned by name.
                        arc.Linetype = lineType;
                        // The color comes from StdFunctions.bylayerColor for the target layer, and
                        // the layer itself is set on the next line.
                        arc.Color = StdFunctions.bylayerColor(doc, layerName, 6);
                        arc.Layer = layerName;
                        ObjectId arcId = btr.AppendEntity(arc);
                        tr.AddNewlyCreatedDBObject(arc, true);
                    }

                    tr.Commit();
                }
            }
            catch (System.Exception)
            {
                // Failures are shown in a message box and not rethrown; the using block has
                // already rolled back the uncommitted transaction.
                DialogResult E1 = MessageBox.Show("DwgUtil.AddArc() has caused and error!");
            }
        }

        /// <summary>
        /// To add a polyline 3D
        /// </summary>
        /// <param name="doc">Ac DooA file the </param>
        /// <param name="points">Point3Drotation collection</param>
        /// <param name="closed">Bool</param>
        /// <param name="layerName">String Laer name</param>
        public static void AddPolygon(Acad.Document doc, Point3dCollection points, bool closed, string layerName)
        {
            // There is no catch here, so any exception reaches the caller, and disposing the
            // uncommitted transaction discards the polyline.
            Transaction tr = doc.Database.TransactionManager.StartTransaction();

            using (tr)
            {
                BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                BlockTableRecord btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);

                // SimplePoly joins the points with straight 3D segments in the order they appear
                // in the collection; the closed flag decides whether a segment runs from the last
                // point back to the first.
                using (Polyline3d pl3d = new Polyline3d(Poly3dType.SimplePoly, points, closed))
                {
                    pl3d.Closed = closed;
                    pl3d.Layer = layerName;
                    btr.AppendEntity(pl3d);
                    tr.AddNewlyCreatedDBObject(pl3d, true);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// To add a multi line text
        /// </summary>
        /// <param name="doc">Ac DoaA file</param>
        /// <param name="ptStart">Point3d location to attach the text</param>
        /// <param name="layerName">String layer</param>
        /// <param name="contents">String the text content</param>
        /// <param name="textHt">Double text height</param>
        /// <param name="rotationAngle">Double rotation angle</param>
        /// <param name="attachPt">Attached To point Top Left etc.</param>
        public static void AddText(Acad.Document doc, Point3d ptStart, String layerName, String contents, double textHt, double rotationAngle, AttachmentPoint attachPt)
        {
            // Builds a multiline text entity in model space and shows a message box instead of
            // throwing when anything fails.
            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            try
            {
                using (tr)
                {
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                    BlockTableRecord btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);

                    using (MText newText = new MText())
                    {
                        // Attachment decides which point of the text box sits on Location, for
                        // example its top left or middle center corner.
                        newText.Attachment = attachPt;
                        newText.Location = ptStart;
                        // Text height is in drawing units, and the rotation on the following lines
                        // is in radians, as AutoCAD angles are.
                        newText.TextHeight = textHt;
                        newText.Contents = contents;
                        newText.FlowDirection = Autodesk.AutoCAD.DatabaseServices.FlowDirection.LeftToRight;
                        newText.Rotation = rotationAngle;
                        // The color is taken from StdFunctions.bylayerColor for the same layer
                        // that is assigned next.
                        newText.Color = StdFunctions.bylayerColor(doc, layerName, 6);
                        newText.Layer = layerName;
                        ObjectId idMt = btr.AppendEntity(newText);
                        tr.AddNewlyCreatedDBObject(newText, true);
                    }
                    tr.Commit();
                }
            }
            catch (System.Exception)
            {
                DialogResult msg = MessageBox.Show("DwgUtil.AddText() has caused and error!");
            }
        }

        /// <summary>
        /// Convert a size in inches to the units of the active DWG
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static double MetricCheck(double size)
        {
            // The units are read from the active document, not from a document passed in, so the
            // result follows whichever drawing is current.
            UnitsValue mu = Acad.Application.DocumentManager.MdiActiveDocument.Database.Insunits;
            // The factor converts from inches to the drawing's INSUNITS. For a drawing in
            // millimeters, a size of 2 becomes 2 × 25.4 = 50.8; for a drawing in inches the factor
            // is 1 and the size is unchanged.
            double msize = size * UnitsConverter.GetConversionFactor(UnitsValue.Inches, mu);
            return msize;
        }

        #endregion

        #region Geometry Selection Methods

        /// <summary>
        /// Get Dwg Entities
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>ObjectIdCollection of the Entities selected</returns>
        public static ObjectIdCollection GetEntities(Acad.Document doc)
        {
            // Prompts the user to select objects, and the filter lets only lines, arcs and
            // heavyweight polylines through.
            Editor ed = doc.Editor;
            // The OR operator pair makes an entity pass if its DXF name matches any of the three
            // entries. The name POLYLINE does not match lightweight polylines, whose DXF name is
            // LWPOLYLINE.
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                            new TypedValue((int)DxfCode.Operator, "<OR"),
                            new TypedValue((int)DxfCode.Start, "LINE"),
                            new TypedValue((int)DxfCode.Start, "ARC"),
                            new TypedValue((int)DxfCode.Start, "POLYLINE"),
                            new TypedValue((int)DxfCode.Operator, "OR>"),
            }
            );
            PromptSelectionResult pr = ed.GetSelection(filter);
            // A cancelled or empty selection gives an empty collection, so callers can iterate
            // without checking for null.
            if (pr.Status == PromptStatus.OK)
            {
                return new ObjectIdCollection(pr.Value.GetObjectIds());
            }
            else
                return new ObjectIdCollection();
        }

        /// <summary>
        /// Get a List (Of String) of Block Table Record Names
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>List Of strings</returns>
        public static List<string> GetBlockList(Acad.Document doc)
        {
            // Lists the names of ordinary block definitions found in the block table.
            List<string> BlockNames = new List<string>();
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                // The block table is walked with its enumerator inside a read-only transaction
                // that is never committed; nothing is modified, so disposing it changes nothing.
                using (SymbolTableEnumerator syEnum = ((BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false)).GetEnumerator())
                {
                    while (syEnum.MoveNext())
                    {
                        ObjectId id = syEnum.Current;
                        BlockTableRecord btRec = (BlockTableRecord)tr.GetObject(id, OpenMode.ForRead);
                        // Layout blocks such as model space and the paper space layouts are
                        // skipped, as are anonymous blocks such as those AutoCAD generates
                        // internally.
                        if (!btRec.IsLayout && !btRec.IsAnonymous)
                        {
                            BlockNames.Add(btRec.Name.ToString());
                        }
                        btRec.Dispose();
                    }
                }
            }
            return BlockNames;
        }

        /// <summary>
        /// Get a list of Attributes currently in the Database
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <param name="bNames">Block Names</param>
        /// <returns>List Of Atribute Names</returns>
        public static List<string> GetBlockAttribList(Acad.Document doc, List<string> bNames)
        {
            // "<None>" is always the first entry, so the result is never empty even when no
            // attributes are found.
            List<string> attributes = new List<string>
            {
                "<None>"
            };
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead, false);
                // curSpaceId is not read again in this method.
                ObjectId curSpaceId = bt[BlockTableRecord.ModelSpace];
                for (int i = 0; i < bNames.Count; i++)
                {
                    // Names that do not exist in the block table are skipped silently.
                    if (bt.Has(bNames[i]))
                    {
                        BlockTableRecord bd = (BlockTableRecord)tr.GetObject(bt[bNames[i]], OpenMode.ForRead);
                        // With directOnly set to false, nested references are counted as well, and
                        // forceValidity asks AutoCAD to refresh the reference data before
                        // returning it.
                        ObjectIdCollection blockRefIds = bd.GetBlockReferenceIds(false, true);
                        // Only the first reference of each block is inspected, so attribute tags
                        // that exist only on other references of that block are not collected.
                        if (blockRefIds.Count > 0)
                        {
                            BlockReference br = (BlockReference)tr.GetObject(blockRefIds[0], OpenMode.ForRead);
                            foreach (ObjectId attId in br.AttributeCollection)
                            {
                                AttributeReference attRef = (AttributeReference)tr.GetObject(attId, OpenMode.ForRead);
                                // Tags are de-duplicated with List.Contains, an ordinal
                                // comparison, so tags differing only in letter case are both
                                // listed.
                                if (!attributes.Contains(attRef.Tag.ToString()))
                                {
                                    attributes.Add(attRef.Tag.ToString());
                                }
                            }
                        }
                    }
                }
            }
            return attributes;
        }

        /// <summary>
        /// Get holes only from boundaries
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>ObjectIdCollection of the Holes selected</returns>
        public static ObjectIdCollection GetHoles(Acad.Document doc)
        {
            // Prompts the user interactively, and the filter keeps only entities whose DXF name is
            // HOLE.
            Editor ed = doc.Editor;
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                            new TypedValue((int)DxfCode.Start, "HOLE"),
            });
            PromptSelectionResult pr = ed.GetSelection(filter);
            if (pr.Status == PromptStatus.OK)
            {
                return new ObjectIdCollection(pr.Value.GetObjectIds());
            }
            else
                return new ObjectIdCollection();
        }

        /// <summary>
        /// Get all Hatches in the DWgel
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>ObjectIdCollection of the Hatches selected</returns>
        public static ObjectIdCollection GetHatches(Acad.Document doc)
        {
            // SelectAll collects matching entities from the whole drawing without prompting; a
            // drawing with no hatches returns a non-OK status and so an empty collection.
            Editor ed = doc.Editor;
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Start, "HATCH"),
            }
            );
            PromptSelectionResult pr = ed.SelectAll(filter);
            if (pr.Status == PromptStatus.OK)
            {
                return new ObjectIdCollection(pr.Value.GetObjectIds());
            }
            else
                return new ObjectIdCollection();
        }

        /// <summary>
        /// Get Al Face Geometyr in dwg
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>ObjectIdCollection of the Faces selected</returns>
        public static ObjectIdCollection GetFaces(Acad.Document doc)
        {
            // Gathers every 3D face in the drawing without prompting; the result is a natural
            // input for ConvertFacesToLines.
            Editor ed = doc.Editor;
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Start, "3DFACE"),
            }
            );
            PromptSelectionResult pr = ed.SelectAll(filter);
            if (pr.Status == PromptStatus.OK)
            {
                return new ObjectIdCollection(pr.Value.GetObjectIds());
            }
            else
                return new ObjectIdCollection();
        }

        /// <summary>
        /// Select all Dims in the dwg
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>ObjectIdCollection of the Dimensions selected</returns>
        public static ObjectIdCollection GetDimensions(Acad.Document doc)
        {
            // Every dimension type shares the DXF name DIMENSION, so linear, aligned, angular and
            // other dimensions are all returned.
            Editor ed = doc.Editor;
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Start, "DIMENSION"),
            }
            );
            PromptSelectionResult pr = ed.SelectAll(filter);
            if (pr.Status == PromptStatus.OK)
            {
                return new ObjectIdCollection(pr.Value.GetObjectIds());
            }
            else
                return new ObjectIdCollection();
        }

        /// <summary>
        /// Get Blocks from the dwg
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <returns>ObjectIdCollection of the Blocks selected</returns>
        public static ObjectIdCollection GetBlocks(Acad.Document doc)
        {
            // Block references carry the DXF name INSERT, so this returns every block reference in
            // the drawing without prompting.
            Editor ed = doc.Editor;
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Start, "INSERT"),
            }
            );
            PromptSelectionResult pr = ed.SelectAll(filter);
            if (pr.Status == PromptStatus.OK)
            {
                return new ObjectIdCollection(pr.Value.GetObjectIds());
            }
            else
                return new ObjectIdCollection();
        }

        /// <summary>
        /// Explode an entity into the given block table record and erase it
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tr"></param>
        /// <param name="entId"></param>
        /// <param name="btr"></param>
        /// <returns>ObjectIdCollection of the exploded parts</returns>
        private static ObjectIdCollection ExplodeEntityIntoBlock(Acad.Document doc, Transaction tr, ObjectId entId, BlockTableRecord btr)
        {
            // The caller must pass a transaction and a block table record that is already open for
            // write; doc is not used.
            ObjectIdCollection ids = new ObjectIdCollection();
            try
            {
                Entity en = (Entity)tr.GetObject(entId, OpenMode.ForWrite);
                DBObjectCollection exploded = new DBObjectCollection();
                // Explode fills the collection with new entities that are not yet in the database,
                // and the source entity is left in place.
                en.Explode(exploded);
                foreach (Entity e in exploded)
                {
                    // Each exploded piece is appended to btr and registered with the transaction,
                    // so its id is valid once the caller commits.
                    _ = ids.Add(btr.AppendEntity(e));
                    tr.AddNewlyCreatedDBObject(e, true);
                }
                // The original entity is erased only after all of its pieces have been added.
                // Disposing the collection afterwards leaves the appended pieces in the database.
                en.Erase();
                exploded.Dispose();
            }
            catch (System.Exception)
            {
                // The rethrow keeps the original stack trace and passes the failure to the
                // caller's transaction handling.
                throw;
            }

            return ids;
        }

        /// <summary>
        /// Explode an entity into the given block table record and erase it
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tr"></param>
        /// <param name="entId"></param>
        /// <param name="btr"></param>
        /// <returns>ObjectIdCollection of the exploded parts</returns>
        private static ObjectIdCollection ExplodeEntityIntoBlockCopy(Acad.Document doc, Transaction tr, ObjectId entId, BlockTableRecord btr)
        {
            // Carries out the same steps as ExplodeEntityIntoBlock: it appends the exploded pieces
            // to btr, registers them with tr, erases the source and returns the new ids.
            ObjectIdCollection ids = new ObjectIdCollection();
            try
            {
                Entity en = (Entity)tr.GetObject(entId, OpenMode.ForWrite);
                DBObjectCollection exploded = new DBObjectCollection();
                en.Explode(exploded);
                foreach (Entity e in exploded)
                {
                    _ = ids.Add(btr.AppendEntity(e));
                    tr.AddNewlyCreatedDBObject(e, true);
                }
                en.Erase();
                exploded.Dispose();
            }
            catch (System.Exception)
            {
                throw;
            }

            return ids;
        }

        /// <summary>
        /// Collect the grip and object snap points of an entity
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <param name="idObj">ObjectId the Obj being snapped</param>
        /// <param name="entPoints">Point3dCollection receiving the points</param>
        /// <param name="snapMode">ObjSnapModes used</param>
        /// <param name="noGrips">If No Grips are used for snap</param>
        /// <returns>Error state if so</returns>
        public static ErrorStatus GetEntityPts(Acad.Document doc, ObjectId idObj, Point3dCollection entPoints, int snapMode, bool noGrips)
        {
            // Gathers the entity's grip points and object snap points into entPoints. New points
            // are appended and the collection is not cleared first.
            ErrorStatus status = ErrorStatus.OK;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                try
                {
                    Point3dCollection pointsSnapped = new Point3dCollection();
                    Point3dCollection grips = new Point3dCollection();
                    // Each count collection is given one zero entry before it is passed to
                    // GetGripPoints and GetOsnapPoints.
                    IntegerCollection gripCounts = new IntegerCollection(1);
                    IntegerCollection curveGripCounts = new IntegerCollection(1);
                    _ = gripCounts.Add(0);
                    _ = curveGripCounts.Add(0);
                    Entity ent = (Entity)tr.GetObject(idObj, OpenMode.ForRead);

                    // When noGrips is true, or when GetGripPoints throws (its exception is
                    // swallowed), grips stays empty and the fallback branch below runs.
                    if (!noGrips)
                    {
                        try
                        {
                            ent.GetGripPoints(grips, gripCounts, curveGripCounts);
                        }
                        catch
                        {
                        }
                    }

                    if (grips.Count > 0)
                    {
                        // The first grip serves as both the pick point and the last point for the
                        // snap query. snapMode is cast straight to ObjectSnapModes, so callers can
                        // combine flags such as end point and midpoint.
                        ent.GetOsnapPoints((ObjectSnapModes)snapMode, 0, grips[0], grips[0], Matrix3d.Identity, pointsSnapped, curveGripCounts);
                    }
                    else
                    {
                        // Without grips, the origin acts as a placeholder pick point so
                        // GetOsnapPoints has an input, and it is cleared straight afterwards so it
                        // never appears in the output.
                        grips.Add(new Point3d(0, 0, 0));
                        ent.GetOsnapPoints((ObjectSnapModes)snapMode, 0, grips[0], grips[0], Matrix3d.Identity, pointsSnapped, curveGripCounts);
                        grips.Clear();
                    }

                    // Grip points come first in entPoints, followed by the snap points in the
                    // order GetOsnapPoints produced them.
                    for (int i = 0; i < grips.Count; i++)
                    {
                        _ = entPoints.Add(grips[i]);
                    }
                    for (int index = 0; index < pointsSnapped.Count; index++)
                    {
                        _ = entPoints.Add(pointsSnapped[index]);
                    }

                }
                catch (System.Exception ex)
                {
                    // AutoCAD runtime exceptions return their own ErrorStatus. Any other exception
                    // is only written to the command line and the method returns OK.
                    if (ex is Autodesk.AutoCAD.Runtime.Exception)
                    {
                        // The transaction is committed on every path; it was only used to read the
                        // entity.
                        tr.Commit();
                        Autodesk.AutoCAD.Runtime.Exception eCs = (Autodesk.AutoCAD.Runtime.Exception)ex;
                        doc.Editor.WriteMessage("\nDwgUtil.GetEntityPts() error: " + eCs.Message);
                        return eCs.ErrorStatus;
                    }
                    tr.Commit();
                    doc.Editor.WriteMessage("\nDwgUtil.GetEntityPts() error: " + ex.Message);
                    return status;
                }
                tr.Commit();
            }
            return status;
        }

        /// <summary>
        /// Collect the grip and object snap points of an entity
        /// </summary>
        /// <param name="doc">ActiveDoc</param>
        /// <param name="en">Entity being snapped</param>
        /// <param name="entPoints">Point3Dcollection receiving the points</param>
        /// <param name="snapMode">ObjSnap modes used</param>
        /// <param name="noGrips">If No Grips are used for snap</param>
        /// <returns>Error state if so</returns>
        public static ErrorStatus GetEntityPts(Acad.Document doc, Entity en, Point3dCollection entPoints, int snapMode, bool noGrips)
        {
            // Does the same work as the ObjectId overload but uses an entity the caller has
            // already opened, so no transaction is started here.
            ErrorStatus status = ErrorStatus.OK;
            try
            {
                Point3dCollection pointsSnapped = new Point3dCollection();
                Point3dCollection grips = new Point3dCollection();
                IntegerCollection gripCounts = new IntegerCollection(1);
                IntegerCollection curveGripCounts = new IntegerCollection(1);
                _ = gripCounts.Add(0);
                _ = curveGripCounts.Add(0);
                // A failed grip query is ignored, and the origin fallback below still lets object
                // snap points be collected.
                if (!noGrips)
                {
                    try
                    {
                        en.GetGripPoints(grips, gripCounts, curveGripCounts);
                    }
                    catch
                    {
                    }
                }
                // The first grip, or the temporary origin when there are no grips, is passed as
                // both pick point and last point to GetOsnapPoints.
                if (grips.Count > 0)
                {
                    en.GetOsnapPoints((ObjectSnapModes)snapMode, 0, grips[0], grips[0], Matrix3d.Identity, pointsSnapped, curveGripCounts);
                }
                else
                {
                    grips.Add(new Point3d(0, 0, 0));
                    en.GetOsnapPoints((ObjectSnapModes)snapMode, 0, grips[0], grips[0], Matrix3d.Identity, pointsSnapped, curveGripCounts);
                    grips.Clear();
                }
                // Points are appended in this order: grips first, then snap points, without
                // removing anything the caller had already put in entPoints.
                for (int i = 0; i < grips.Count; i++)
                {
                    _ = entPoints.Add(grips[i]);
                }
                for (int index = 0; index < pointsSnapped.Count; index++)
                {
                    _ = entPoints.Add(pointsSnapped[index]);
                }
            }
            catch (System.Exception ex)
            {
                // AutoCAD runtime errors return their ErrorStatus. Other exceptions are only
                // printed, and OK is returned.
                if (ex is Autodesk.AutoCAD.Runtime.Exception)
                {
                    Autodesk.AutoCAD.Runtime.Exception eCs = (Autodesk.AutoCAD.Runtime.Exception)ex;
                    doc.Editor.WriteMessage("\nDwgUtil.GetEntityPts() error: " + eCs.Message);
                    return eCs.ErrorStatus;
                }
                doc.Editor.WriteMessage("\nDwgUtil.GetEntityPts() error: " + ex.Message);
                return status;
            }
            return status;
        }

        #endregion

    }
}
