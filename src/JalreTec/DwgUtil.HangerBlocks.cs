/*
 * Places and sizes dynamic blocks (rod strap, strut, clevis, strap) in the drawing and provides
 * small geometry and drawing helpers. Each block routine inserts a named block through
 * InsertBlockModel, fills its ROD, P/N or TYPE attributes, and sets dynamic properties from the
 * two points, cElev and the sizes passed in. It then orients the block toward pt2, standing it
 * upright first except for the strut. Every routine runs inside its own transaction started on the
 * document database and disposed in finally, and edits a block only when InsertBlockModel returns
 * a non-null reference. The remaining helpers find or create a text style, prompt for a distance,
 * compute regular-polygon side length and corner points, and append a line to model space.
 */
using System;
using System.Linq;

using System.Windows;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;



namespace JalreTec
{
    public partial class DwgUtil
    {


        /// <summary>
        /// Places the rod-strap block and pushes its insertion point along the pt1→pt2 direction by
        /// adjust. It sets length, radius, offset and rod length, then rotates the block upright
        /// about X and turns it about Z to face pt2.
        /// </summary>
        public static void AddBlockRodStrap(int halfOrWhole, Point3d pt1, Point3d pt2, double cElev, double strutOffset, string blockName, string dwgName, Document Doc, string rodSize, string hangerDesc, double diameter, string layer)
        {

            // All attribute edits below are opened through tr; the finally block disposes it, so
            // anything not reached by Commit is rolled back.
            Transaction tr = Doc.Database.TransactionManager.StartTransaction();
            try
            {
                // Overall length is the pt1–pt2 span plus an end allowance on both sides, the
                // allowance being the larger of strutOffset and MetricCheck(0.812). Example: a
                // span of 10 with an allowance of 1 gives 12.
                double length = new LineSegment3d(pt1, pt2).Length + Math.Max(strutOffset, MetricCheck(0.812)) * 2;
                double adjust;
                // adjust is the signed distance from pt1 to the insertion point. Short lengths (up
                // to 6.812) use length − allowance − 6, which can be negative: span 3 and
                // allowance 1 give length 5 and adjust −2, placing the block 2 units behind pt1.
                // Longer lengths use MetricCheck(6) minus the allowance.
                if (length <= 6.812)
                {
                    adjust = length - Math.Max(strutOffset, MetricCheck(0.812)) - 6;
                }
                else
                {
                    adjust = MetricCheck(6) - Math.Max(strutOffset, MetricCheck(0.812));
                }
                Point3d ptStart = pt1;
                // GetNormal makes adjust a distance in drawing units along pt1→pt2, so a negative
                // adjust steps away from pt2.
                Point3d ptEnd = ptStart + pt1.GetVectorTo(pt2).GetNormal() * adjust;

                // InsertBlockModel receives ptEnd, rotation 0 and scale 1; if it returns null,
                // nothing below is edited and the empty transaction is still committed.
                BlockReference brRodStrap = DwgUtil.InsertBlockModel(Doc, ptEnd, blockName, dwgName, false, 0.0, 1.0, layer);

                if (brRodStrap != null)
                {
                    // Each non-constant attribute is upgraded to write, given rodSize if tagged
                    // ROD or hangerDesc if tagged P/N, and downgraded again. Tags are compared
                    // upper-cased, so their case in the block does not matter.
                    foreach (ObjectId id in brRodStrap.AttributeCollection)
                    {
                        AttributeReference br = (AttributeReference)tr.GetObject(id, OpenMode.ForRead);

                        if (!br.IsConstant)
                        {
                            br.UpgradeOpen();

                            if (br.Tag.ToUpper() == "ROD")
                            {
                                try
                                {
                                    // A failed assignment is swallowed so the remaining attributes
                                    // are still processed.
                                    br.TextString = rodSize;
                                }
                                catch { }
                            }
                            if (br.Tag.ToUpper() == "P/N")
                            {
                                try
                                {
                                    br.TextString = hangerDesc;
                                }
                                catch { }
                            }

                            br.DowngradeOpen();
                        }


                    }

                    // adjust properties
                    foreach (DynamicBlockReferenceProperty dbp in brRodStrap.DynamicBlockReferencePropertyCollection)
                    {
                        // Read-only properties are skipped. Each property is matched by
                        // upper-cased name; a rejected value is caught and ignored, leaving the
                        // block's own value for that property.
                        if (!dbp.ReadOnly)
                        {
                            // block length
                            if (dbp.PropertyName.ToUpper() == "DISTANCE1")
                            {
                                try
                                {
                                    dbp.Value = length;
                                }
                                catch { }
                            }

                            // rod diameter
                            if (dbp.PropertyName.ToUpper() == "JIM-DIAMETER")
                            {
                                try
                                {
                                    // The property receives half the diameter: diameter 4 sets 2.
                                    dbp.Value = (diameter / 2);
                                }
                                catch { }
                            }

                            // strut angle
                            if ((dbp.PropertyName.ToUpper() == "DIST ANGLE") || (dbp.PropertyName.ToUpper() == "ANGLE-LENGTH"))
                            {
                                // Only offsets above 0.813 are written; at or below that the block
                                // keeps its own DIST ANGLE or ANGLE-LENGTH value.
                                if (strutOffset > 0.813)
                                {
                                    try
                                    {
                                        dbp.Value = strutOffset;
                                    }
                                    catch
                                    { }
                                }
                            }


                            if ((dbp.PropertyName.ToUpper() == "JIM-RODLENGTH") || (dbp.PropertyName.ToUpper() == "DISTANCE"))
                            {

                                // The rod length is set only when cElev is above pt1.Z; it is the
                                // rise less half the diameter, e.g. cElev 120, pt1.Z 100 and
                                // diameter 4 give 18.
                                if (cElev > pt1.Z)
                                {
                                    double rodLength = cElev - pt1.Z - diameter / 2;
                                    try
                                    {
                                        dbp.Value = rodLength;
                                    }
                                    catch { }

                                }
                            }

                        }
                    }


                    double angle = Math.PI / 2;
                    // Rotating +90° about the X axis through ptEnd turns the block's local Y axis
                    // into world Z, standing its XY-plane geometry upright before the plan heading
                    // is applied.
                    Matrix3d matBlockPos = Matrix3d.Rotation(angle, new Vector3d(1.0, 0.0, 0.0), ptEnd);

                    brRodStrap.TransformBy(matBlockPos);


                    // pt2Dx sits 0.0001 to the +X side of ptEnd so that v2, pointing back to
                    // ptEnd, is non-zero with an Angle of π. The heading is therefore the plan
                    // angle from that point to pt2 minus π; for example, pt2 due +X of ptEnd gives
                    // 0 − π = −π.
                    Point2d pt2Dx = new Point2d(ptEnd.X + 0.0001, ptEnd.Y);
                    Point2d pt2Dx1 = new Point2d(pt2.X, pt2.Y);
                    Point2d pt2Dx2 = new Point2d(ptEnd.X, ptEnd.Y);
                    Vector2d v1 = pt2Dx.GetVectorTo(pt2Dx1);
                    Vector2d v2 = pt2Dx.GetVectorTo(pt2Dx2);
                    angle = v1.Angle - v2.Angle;

                    // A negative adjust puts ptEnd behind pt1, on the side away from pt2; only in
                    // that case is a half turn added, e.g. a heading of −π becomes 0.
                    if (adjust < 0)
                    {
                        angle = angle + Math.PI;
                    }

                    // The Z rotation is applied after the X rotation and about the same point
                    // ptEnd, so the upright block pivots about its insertion point in plan.
                    matBlockPos = Matrix3d.Rotation(angle, new Vector3d(0.0, 0.0, 1.0), ptEnd);

                    brRodStrap.TransformBy(matBlockPos);


                    // Draw refreshes the reference's display after the property changes and
                    // transforms.
                    brRodStrap.Draw();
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
        }

        /// <summary>
        /// Places the strut block at the same offset point the rod strap uses for long spans and
        /// stretches it to the full span with end allowances. It optionally selects its rod setting
        /// and sizes nested rod blocks up to cElev, then turns it in plan toward pt2, without the
        /// upright X rotation the other inserts get.
        /// </summary>
        public static void AddBlockStrut(bool hasRod, Point3d pt1, Point3d pt2, double cElev, double strutOffset, string blockName, string dwgName, Document doc, string layer)
        {
            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            try
            {
                Point3d ptStartStrut = pt1;
                Vector3d vecStartToEnd = pt1.GetVectorTo(pt2);
                // The start point moves along pt1→pt2 by MetricCheck(6) minus the larger of
                // strutOffset and MetricCheck(0.812), the same expression as adjust in
                // AddBlockRodStrap's long-span branch. It is negative whenever the allowance
                // exceeds MetricCheck(6).
                ptStartStrut = ptStartStrut + vecStartToEnd.GetNormal() * (MetricCheck(6) - Math.Max(strutOffset, MetricCheck(0.812)));
                BlockReference brStrut = DwgUtil.InsertBlockModel(doc, ptStartStrut, blockName, dwgName, false, 0.0, 1.0, layer);

                // adjust properties
                double length = new LineSegment3d(pt1, pt2).Length;
                if (brStrut != null)
                {
                    foreach (DynamicBlockReferenceProperty dbp in brStrut.DynamicBlockReferencePropertyCollection)
                    {
                        if (!dbp.ReadOnly)
                        {
                            // block length
                            if (dbp.PropertyName.ToUpper() == "DISTANCE1")
                            {
                                try
                                {
                                    // DISTANCE1 takes the span plus the allowance at each end,
                                    // e.g. span 10 and allowance 1 give 12.
                                    dbp.Value = length + Math.Max(strutOffset, MetricCheck(0.812)) * 2;
                                }
                                catch { }
                            }

                            // choose a rod if hole selected
                            if (hasRod)
                            {
                                // The rod choice is an exact string match against the property's
                                // allowed values; the first match is assigned and the search stops
                                // whether or not the assignment succeeds.
                                if (dbp.PropertyName.ToUpper() == "JIM_ROD")
                                {
                                    foreach (object sVal in dbp.GetAllowedValues())
                                    {
                                        if (sVal.ToString() == "SETTING1 - HSTRAPW/ RODHAN")
                                        {
                                            try
                                            {
                                                dbp.Value = sVal;
                                                break;
                                            }
                                            catch { break; }

                                        }
                                    }
                                }
                                // As in AddBlockRodStrap, the offset is written only when above
                                // 0.813, and here only when hasRod is set.
                                if ((dbp.PropertyName.ToUpper() == "ANGLE-LENGTH") || (dbp.PropertyName.ToUpper() == "DIST ANGLE")) // RodStrap
                                {
                                    if (strutOffset > 0.813)
                                    {
                                        try
                                        {
                                            dbp.Value = strutOffset;
                                        }
                                        catch { }
                                    }
                                }
                            }



                        }


                    }

                    // tweak the block a little
                    if (hasRod)
                    {
                        // if so adjust the elevation of teh rod anyway
                        if (cElev > pt1.Z)
                        {
                            // The strut's definition is written out through a ReferenceFiler. Each
                            // id it records in MHardOwnershipIds is opened, erased objects
                            // included, and when it is a block reference with dynamic properties
                            // its ROD_LENGTH is set.
                            BlockTableRecord btr = (BlockTableRecord)tr.GetObject(brStrut.BlockTableRecord, OpenMode.ForRead);
                            ReferenceFiler rf = new ReferenceFiler();
                            btr.DwgOut(rf);

                            if (rf.MHardOwnershipIds.Count > 0)
                            {
                                foreach (ObjectId id in rf.MHardOwnershipIds)
                                {
                                    // The as-cast yields null for ids that are not block
                                    // references, which the following test skips.
                                    BlockReference br = tr.GetObject(id, OpenMode.ForRead, true) as BlockReference;

                                    if ((br != null) && (br.DynamicBlockReferencePropertyCollection.Count > 0))
                                    {
                                        br.UpgradeOpen();
                                        foreach (DynamicBlockReferenceProperty dbp in br.DynamicBlockReferencePropertyCollection)
                                        {
                                            if (!dbp.ReadOnly)
                                            {
                                                // block length
                                                if (dbp.PropertyName.ToUpper() == "ROD_LENGTH")
                                                {
                                                    // Nothing is subtracted from the rise here: cElev
                                                    // 120 and pt1.Z 100 give 20.
                                                    double rodLength = cElev - pt1.Z;
                                                    try
                                                    {
                                                        dbp.Value = rodLength;
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                        br.DowngradeOpen();
                                    }

                                }
                            }
                        }
                    }

                    // Same heading computation as in AddBlockRodStrap, measured from ptStartStrut;
                    // neither the half-turn correction nor the X rotation is applied here.
                    Point2d pt2Dx = new Point2d(ptStartStrut.X + 0.0001, ptStartStrut.Y);
                    Point2d pt2Dx1 = new Point2d(pt2.X, pt2.Y);
                    Point2d pt2Dx2 = new Point2d(ptStartStrut.X, ptStartStrut.Y);
                    Vector2d v1 = pt2Dx.GetVectorTo(pt2Dx1);
                    Vector2d v2 = pt2Dx.GetVectorTo(pt2Dx2);
                    double angle = v1.Angle - v2.Angle;

                    Matrix3d matBlockPos = Matrix3d.Rotation(angle, new Vector3d(0.0, 0.0, 1.0), ptStartStrut);

                    brStrut.TransformBy(matBlockPos);


                    brStrut.Draw();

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
        }


        /// <summary>
        /// Places the clevis block at pt1 itself, with no offset, and labels it. It sizes its
        /// positions, length and optional rod from size and cElev, stands it upright and turns it
        /// toward pt2.
        /// </summary>
        public static void AddBlockClevis(bool hasRod, Point3d pt1, Point3d pt2, double cElev, double size, string blockName, string dwgName, Document doc, string rodSize, string hangerDesc, string layer)
        {

            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            try
            {
                BlockReference brClevis = DwgUtil.InsertBlockModel(doc, pt1, blockName, dwgName, false, 0.0, 1.0, layer);

                // adjust properties
                if (brClevis != null)
                {
                    foreach (ObjectId id in brClevis.AttributeCollection)
                    {
                        AttributeReference br = (AttributeReference)tr.GetObject(id, OpenMode.ForRead);

                        if (!br.IsConstant)
                        {
                            br.UpgradeOpen();

                            if (br.Tag.ToUpper() == "ROD")
                            {
                                try
                                {
                                    br.TextString = rodSize;
                                }
                                catch { }
                            }
                            if (br.Tag.ToUpper() == "P/N")
                            {
                                try
                                {
                                    // The P/N text joins size, an inch mark and hangerDesc; size 2
                                    // gives 2" followed by hangerDesc.
                                    br.TextString = size.ToString() + "\"" + hangerDesc;
                                }
                                catch { }
                            }
                            br.DowngradeOpen();
                        }


                    }
                    foreach (DynamicBlockReferenceProperty dbp in brClevis.DynamicBlockReferencePropertyCollection)
                    {
                        if (!dbp.ReadOnly)
                        {

                            if ((dbp.PropertyName.ToUpper() == "Y_POS1") || (dbp.PropertyName.ToUpper() == "Y_POS2"))
                            {

                                try
                                {
                                    // Both Y_POS properties get half of size less 0.5, minus
                                    // 0.483, clamped at zero: size 4 gives 1.75 − 0.483 = 1.267,
                                    // while any size up to 1.466 gives 0.
                                    dbp.Value = Math.Max(0.0, (size - 0.5) / 2 - 0.483);
                                }
                                catch { }

                            }

                            if (dbp.PropertyName.ToUpper() == "LENGTH")
                            {
                                try
                                {
                                    // LENGTH is size less MetricCheck(1.0625), floored at zero.
                                    dbp.Value = Math.Max(0.0, size - MetricCheck(1.0625));
                                }
                                catch { }
                            }

                            if (dbp.PropertyName.ToUpper() == "ROD_LENGTH")
                            {
                                // The rod is sized only when hasRod is set and cElev is above
                                // pt1.Z; its length is the rise less size and MetricCheck(1.0625),
                                // with no zero floor applied, unlike LENGTH.
                                if (hasRod)
                                {
                                    if (cElev > pt1.Z)
                                    {
                                        double rodLength = cElev - pt1.Z - size - MetricCheck(1.0625);
                                        try
                                        {
                                            dbp.Value = rodLength;
                                        }
                                        catch { }
                                    }

                                }
                            }

                        }
                    }

                    // Same upright-then-heading pair of rotations as the rod strap, both pivoting
                    // on pt1 instead of an offset point.
                    Matrix3d matBlockPos = Matrix3d.Rotation(Math.PI / 2, new Vector3d(1.0, 0.0, 0.0), pt1);

                    brClevis.TransformBy(matBlockPos);


                    Point2d pt2Dx = new Point2d(pt1.X + 0.0001, pt1.Y);
                    Point2d pt2Dx1 = new Point2d(pt2.X, pt2.Y);
                    Point2d pt2Dx2 = new Point2d(pt1.X, pt1.Y);
                    Vector2d v1 = pt2Dx.GetVectorTo(pt2Dx1);
                    Vector2d v2 = pt2Dx.GetVectorTo(pt2Dx2);
                    double angle = v1.Angle - v2.Angle;

                    matBlockPos = Matrix3d.Rotation(angle, new Vector3d(0.0, 0.0, 1.0), pt1);

                    brClevis.TransformBy(matBlockPos);


                    brClevis.Draw();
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
        }






        /// <summary>
        /// Places the strap block at pt1 and writes strapStyle into its TYPE attribute. It sizes
        /// the block from width, height and cElev, picks a STYLE setting from the two flags, and
        /// orients it like the clevis.
        /// </summary>
        public static void AddBlockStrap(bool singleStrap, bool noBody, Point3d pt1, Point3d pt2, double cElev, double width, double height, string blockName, string dwgName, Document doc, string strapStyle, string layer)
        {

            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            try
            {
                BlockReference brStrap = DwgUtil.InsertBlockModel(doc, pt1, blockName, dwgName, false, 0.0, 1.0, layer);

                // adjust properties
                if (brStrap != null)
                {
                    foreach (ObjectId id in brStrap.AttributeCollection)
                    {
                        AttributeReference br = (AttributeReference)tr.GetObject(id, OpenMode.ForRead);

                        if (!br.IsConstant)
                        {
                            br.UpgradeOpen();

                            if (br.Tag.ToUpper() == "TYPE")
                            {
                                try
                                {
                                    br.TextString = strapStyle;
                                }
                                catch { }
                            }

                            br.DowngradeOpen();
                        }


                    }
                    foreach (DynamicBlockReferenceProperty dbp in brStrap.DynamicBlockReferencePropertyCollection)
                    {
                        if (!dbp.ReadOnly)
                        {

                            if ((dbp.PropertyName.ToUpper() == "V_POS1") || (dbp.PropertyName.ToUpper() == "V_POS2"))
                            {

                                try
                                {
                                    // Both V_POS properties take half the width less
                                    // MetricCheck(0.125), clamped at zero so narrow widths do not
                                    // go negative.
                                    dbp.Value = Math.Max(0.0, width / 2 - MetricCheck(0.125));
                                }
                                catch { }

                            }

                            // length = height
                            if (dbp.PropertyName.ToUpper() == "LENGTH")
                            {

                                try
                                {
                                    dbp.Value = Math.Max(0.0, height);
                                }
                                catch { }
                            }

                            if (dbp.PropertyName.ToUpper() == "VISIBILITY1")
                            {

                                // VISIBILITY1 receives a number: the rise from pt1 to cElev less
                                // height when cElev is higher, otherwise MetricCheck(60) plus
                                // height. Example: cElev 120, pt1.Z 100 and height 6 give 14.
                                if (cElev > pt1.Z)
                                {
                                    double rodLength = cElev - pt1.Z - height;
                                    try
                                    {
                                        dbp.Value = rodLength;
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // This assignment has no try, so a rejected value propagates
                                    // out and the finally disposes the uncommitted transaction.
                                    dbp.Value = MetricCheck(60) + height;
                                }
                            }

                            if (dbp.PropertyName.ToUpper() == "STYLE")
                            {

                                // The flags map to one allowed value: single with noBody gives
                                // SETTING1, single without gives SETTING2, and double without
                                // gives SETTING3. Double with noBody matches none and leaves STYLE
                                // unchanged.
                                foreach (object sVal in dbp.GetAllowedValues())
                                {
                                    if ((singleStrap) & (noBody))
                                    {
                                        if (sVal.ToString() == "SETTING1")
                                        {
                                            // Only a successful assignment ends the scan; a caught
                                            // failure moves on to the next allowed value.
                                            try
                                            {
                                                dbp.Value = sVal;
                                                break;
                                            }
                                            catch { continue; }

                                        }
                                    }
                                    else if ((singleStrap) & (!noBody))
                                    {
                                        if (sVal.ToString() == "SETTING2")
                                        {
                                            try
                                            {
                                                dbp.Value = sVal;
                                                break;
                                            }
                                            catch { continue; }

                                        }
                                    }
                                    else if (!(singleStrap) & (!noBody))
                                    {
                                        if (sVal.ToString() == "SETTING3")
                                        {
                                            try
                                            {
                                                dbp.Value = sVal;
                                                break;
                                            }
                                            catch { }

                                        }
                                    }

                                }
                            }

                        }
                    }

                    // Same upright-then-heading rotations as the clevis, pivoting on pt1.
                    Matrix3d matBlockPos = Matrix3d.Rotation(Math.PI / 2, new Vector3d(1.0, 0.0, 0.0), pt1);

                    brStrap.TransformBy(matBlockPos);


                    Point2d pt2Dx = new Point2d(pt1.X + 0.0001, pt1.Y);
                    Point2d pt2Dx1 = new Point2d(pt2.X, pt2.Y);
                    Point2d pt2Dx2 = new Point2d(pt1.X, pt1.Y);
                    Vector2d v1 = pt2Dx.GetVectorTo(pt2Dx1);
                    Vector2d v2 = pt2Dx.GetVectorTo(pt2Dx2);
                    double angle = v1.Angle - v2.Angle;

                    matBlockPos = Matrix3d.Rotation(angle, new Vector3d(0.0, 0.0, 1.0), pt1);

                    brStrap.TransformBy(matBlockPos);


                    brStrap.Draw();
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
        }



        /// <summary>
        /// Returns the id of the named text style, creating it with Arial settings in its own
        /// transaction when the table lacks it.
        /// </summary>
        public static ObjectId GetTextStyleId(Document doc, string textStyle)
        {
            ObjectId id = ObjectId.Null;
            Transaction tr = doc.Database.TransactionManager.StartTransaction();

            try
            {
                using (TextStyleTable textStyleTable =
                  (TextStyleTable)tr.GetObject(doc.Database.TextStyleTableId, OpenMode.ForRead))
                {
                    if (textStyleTable.Has(textStyle))
                    {
                        id = textStyleTable[textStyle];
                    }
                    else
                    {
                        // Create a new shining TextStyleTableRecord
                        TextStyleTableRecord textStyleTableRecord = new TextStyleTableRecord();
                        // Name it
                        textStyleTableRecord.Name = textStyle;

                        // The table was opened for read and must be upgraded before Add. The
                        // record is added before its properties are set and is registered with
                        // AddNewlyCreatedDBObject, so Commit persists it.
                        textStyleTable.UpgradeOpen();

                        // Add it to the TextStyleTable and to the transaction
                        id = textStyleTable.Add(textStyleTableRecord);

                        // Set some text style properties
                        textStyleTableRecord.FileName = "Arial.ttf";
                        // A non-zero TextSize fixes the style's height; 0 would leave text height
                        // variable.
                        textStyleTableRecord.TextSize = 0.1;
                        textStyleTableRecord.ObliquingAngle = 0;
                        textStyleTableRecord.XScale = 1.0;
                        textStyleTableRecord.PriorSize = 0.0;
                        textStyleTableRecord.IsVertical = false;
                        textStyleTableRecord.IsShapeFile = false;
                        textStyleTableRecord.Font = new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor("Arial", false, false, 0, 0);

                        tr.AddNewlyCreatedDBObject(textStyleTableRecord, true);

                    }

                    tr.Commit();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception aborts the transaction; the method still returns whatever id was
                // assigned before the failure, or ObjectId.Null.
                tr.Abort();
            }
            finally
            {
                if (tr != null)
                { tr.Dispose(); }
            }
            return id;
        }

        /// <summary>
        /// Prompts on the active document's editor; empty, zero and negative input are refused by
        /// the prompt options.
        /// </summary>
        public static double GetDistance(string prompt)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptDistanceOptions pDistOpts = new PromptDistanceOptions("\n" + prompt);
            pDistOpts.AllowNone = false;
            pDistOpts.AllowZero = false;
            pDistOpts.AllowNegative = false;
            pDistOpts.UseDefaultValue = true; 

            PromptDistanceResult pDistRes = ed.GetDistance(pDistOpts);
            return pDistRes.Value;
        }


        /// <summary>
        /// Side length of a regular polygon whose inscribed circle has the given diameter. Each
        /// side subtends 2π/iSides at the centre, and half a side is the apothem times the tangent
        /// of half that angle. Example: iSides 6 and diameter 2 give 2·tan(30°)·1 ≈ 1.155.
        /// </summary>
        public static double GetPolygonFlatLength(double diameter, int iSides)
        {
            double angleSide = (2 * Math.PI) / iSides;
            double adjacent = diameter / 2;
            double angle = angleSide / 2;
            double flat = Math.Tan(angle) * adjacent;
            return 2 * flat;
        }

        /// <summary>
        /// Returns iSides corner points of a regular polygon centred on ptBase whose inscribed
        /// circle has the given diameter. It starts at the corner just counterclockwise of the top
        /// and proceeds counterclockwise.
        /// </summary>
        public static Point3dCollection SetPolygonPts(int iSides, Point3d ptBase, double diameter)
        {
            Point3dCollection pts = new Point3dCollection();

            double angle = 2 * Math.PI / iSides;
            Point3d pt = new Point3d();
            // The top point of the inscribed circle has Z set to 0 rather than ptBase.Z, and rMain
            // runs from it in the −X direction along the top edge line.
            pt = new Point3d(ptBase.X, ptBase.Y + diameter / 2, 0.0);

            Point3d ptEnd = new Point3d(pt.X - 12.0, pt.Y, pt.Z);
            Ray3d rMain = new Ray3d(pt, ptEnd);

            // Rotating the top point by half a side angle and casting a ray from the centre
            // through it finds where that ray meets the top edge line, which is a corner. Example:
            // iSides 4, diameter 2 and ptBase at the origin give (−1, 1). The rays meet only while
            // the half angle is below 90°, i.e. for iSides of at least 3.
            Matrix3d mat = Matrix3d.Rotation(angle * 0.5, Vector3d.ZAxis, ptBase);
            pt = pt.TransformBy(mat);

            Ray3d rAngle = new Ray3d(ptBase, pt);
            var ipts = rMain.IntersectWith(rAngle);
            ptEnd = ipts[0];

            // Each pass stores the current corner and rotates it by one side angle about ptBase;
            // the square example yields (−1,1), (−1,−1), (1,−1), (1,1).
            for (int x = 0; x < iSides; x++)
            {
                int xx = pts.Add(ptEnd);

                Matrix3d rot = Matrix3d.Rotation(angle, Vector3d.ZAxis, ptBase);

                ptEnd = ptEnd.TransformBy(rot);
            }
            return pts;
        }


        /// <summary>
        /// Appends a line between the two points to model space, with the given linetype name and
        /// the layer id AddLayer returns for layerName, in one committed transaction.
        /// </summary>
        public static void AddLine(Document doc, Point3d ptStart, Point3d ptEnd, string lineType, string layerName)
        {
            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            try
            {
                // txAdd refers to the same transaction as tr, so the using disposes it. An
                // exception before Commit leaves it uncommitted and is reported only by a message
                // box.
                using (Transaction txAdd = tr)
                {
                    // Open the Block table for read
                    BlockTable blkTblMain;
                    blkTblMain = (BlockTable)(tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead));

                    // Open Model space to write
                    BlockTableRecord btrMain = (BlockTableRecord)(tr.GetObject(blkTblMain[BlockTableRecord.ModelSpace], OpenMode.ForWrite));
                    // create a line and assign new properties
                    using (Line ln = new Line(ptStart, ptEnd))
                    {
                        ln.Linetype = lineType;
                        // AddLayer is called while this transaction is open and before the line is
                        // appended.
                        ln.LayerId = AddLayer(doc, layerName, 6);
                        // Add new object to block and transaction
                        ObjectId n = btrMain.AppendEntity(ln);
                        tr.AddNewlyCreatedDBObject(ln, true);
                    }

                    tr.Commit();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult end;
                end = System.Windows.Forms.MessageBox.Show("Error Adding Block");
            }

        }
    }
}
