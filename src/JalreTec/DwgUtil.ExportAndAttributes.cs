/*
 * Exports the active drawing to DXF, zooms the current view to a window or a centre point,
 * registers an application name, finds snap, grip or topmost points of an entity, asks the user
 * for drawing units, pulls values out of newline-separated key data, and writes a value into a
 * named attribute of matching block references. Most methods stand alone, and most of those that
 * read the database start their own transaction on it. The point helpers treat two points as the
 * same when they fall within a small tolerance. The attribute update walks model space, paper
 * space and nested block definitions recursively, carrying one set of visited definitions and one
 * running attribute value through the whole walk.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using AcadBaseAppl = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Collections.Generic;
using LorlenexExUtilities.GetObjectClasses;
using Windows = System.Windows;     // PresentationCore
using Autodesk.AutoCAD.Windows;
using System.Windows;
using System.Windows.Forms;
using LorlenexExUtilities.LorlenexDialogs;
using Autodesk.AutoCAD.Internal;
using System.Text.RegularExpressions;

namespace JalreTec
{
    public partial class DwgUtil
    {
        /// <summary>
        /// Returns true only if the .dxf file exists after the export. It returns false if the user
        /// declines to overwrite an existing file or if that file cannot be deleted.
        /// </summary>
        public static bool DxfOut(Document curDoc, string outDir, string outName)
        {
            Database acCurDb = curDoc.Database;
            // The extension is added here, so callers pass the bare name; "plan" in "C:\out\"
            // becomes "C:\out\plan.dxf".
            outName += ".dxf";
            if (System.IO.File.Exists(outDir + outName)) {
                if (DialogResult.Yes == LorlenexExUtilities.RevisionTrackUtil.dwMsgWrapper(string.Concat(outDir, outName, "\nAlready exists\nOverwrite existing files?"), 
                                                                                 "Overwrite",
                                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    try {
                        // The old file is deleted before the export, so a file locked by another
                        // program stops the method here, before the database is touched.
                        System.IO.File.Delete(outDir + outName);
                    } catch (System.IO.IOException Ex) {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show(string.Concat("The file is currently locked by ", Ex.Message, 
                                          "\nPlease close the file in AutoCAD and try again\n\nCannot overwrite the file:\n", outDir, "\\", outName));
                        return false;
                    }
                    
                } else {
                    return false;
                }

            }
            //clean up the db
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction()) {
                // The document is locked for the write, and the lock is released just before the
                // transaction ends.
                DocumentLock ThisDoc = curDoc.LockDocument();
                try {
                    // Writes with a precision of 10 decimal places. Any exception is ignored, so
                    // success is decided only by the file check that follows.
                    acCurDb.DxfOut(outDir + outName, 10, true);
                } catch { }
                acTrans.Commit();
                ThisDoc.Dispose();
            }
            //return File Exists
            if (System.IO.File.Exists(outDir + "\\" + outName)) {
                return true;
            }
            return false;

        }

        #region ZOOM

        /// <summary>
        /// Passing the origin for both pMin and pMax means "zoom to extents". A non-origin pCenter
        /// overrides the window with one the size of the current view. A dFactor of zero keeps the
        /// view size and only moves the centre.
        /// </summary>
        public static void Zoom(Document acDoc, Point3d pMin, Point3d pMax, Point3d pCenter, double dFactor)
        {
            // Get the current document and database
            Database acCurDb = acDoc.Database;
            // CVPORT is 1 when paper space itself is active in a layout, so paper-space extents
            // are used then. Model space inside a layout viewport, and the Model tab, use
            // model-space extents.
            int iMsPs = Convert.ToInt32(Application.GetSystemVariable("CVPORT"));
            if (acCurDb.TileMode == true) {
                if (pMin.Equals(new Point3d()) == true && pMax.Equals(new Point3d()) == true) {
                    pMin = acCurDb.Extmin;
                    pMax = acCurDb.Extmax;
                }
            } else {
                if (iMsPs == 1) {
                    if (pMin.Equals(new Point3d()) == true && pMax.Equals(new Point3d()) == true) {
                        pMin = acCurDb.Pextmin;
                        pMax = acCurDb.Pextmax;
                    }
                } else {
                    if (pMin.Equals(new Point3d()) == true && pMax.Equals(new Point3d()) == true) {
                        //change to extmin and max
                        pMin = acCurDb.Extmin;
                        pMax = acCurDb.Extmax;
                    }
                }
            }

            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction()) {
                using (ViewTableRecord acView = acDoc.Editor.GetCurrentView()) {
                    Point2d sPoint = new Point2d();
                    Extents3d exs;
                    double dxfWidth, dxfHeight;

                    Matrix3d matWCS2DCS;
                    // Builds the DCS-to-WCS matrix from the view direction, target and twist. It
                    // is inverted further down, so the window can be measured in the view's own 2D
                    // coordinates.
                    matWCS2DCS = Matrix3d.PlaneToWorld(acView.ViewDirection);
                    matWCS2DCS = Matrix3d.Displacement(acView.Target - Point3d.Origin) * matWCS2DCS;
                    matWCS2DCS = Matrix3d.Rotation(-acView.ViewTwist, acView.ViewDirection, acView.Target) * matWCS2DCS;
                    if (pCenter.DistanceTo(new Point3d()) != 0) {
                        // Centres a window of the current view's size on pCenter. With a 200 x 100
                        // view and a centre at (50,50), the window runs from (-50,0) to (150,100).
                        pMin = new Point3d(pCenter.X - acView.Width / 2, pCenter.Y - acView.Height / 2, 0);
                        pMax = new Point3d((acView.Width / 2 + pCenter.X), (acView.Height / 2 + pCenter.Y), 0);
                    }
                    // The Line's bounds put the two corners in min/max order, whichever way round
                    // the caller passed them.
                    using (Line acLine = new Line(pMin, pMax)) {
                        var Ext = acLine.Bounds.Value;
                        Point3d ptMin = Ext.MinPoint;
                        Ext = acLine.Bounds.Value;
                        exs = new Extents3d(ptMin, Ext.MaxPoint);
                    };
                    // Aspect ratio of the current view (width over height), used below to keep the
                    // new view in the same proportions.
                    double tmpWidth = acView.Width / acView.Height;

                    matWCS2DCS = matWCS2DCS.Inverse();
                    exs.TransformBy(matWCS2DCS);

                    if (pCenter.DistanceTo(new Point3d()) != 0) {
                        dxfWidth = acView.Width;
                        dxfHeight = acView.Height;
                        // Only when dFactor is zero is the centre converted to DCS; otherwise it
                        // is used as given.
                        if (dFactor == 0)
                            pCenter = pCenter.TransformBy(matWCS2DCS);
                        sPoint = new Point2d(pCenter.X, pCenter.Y);
                    } else {
                        // With no centre given, the size and centre of the new view come from the
                        // window once it has been transformed into DCS.
                        Point3d acPt3d;
                        acPt3d = exs.MaxPoint;
                        Double MaxWidth = acPt3d.X;
                        acPt3d = exs.MinPoint;
                        dxfWidth = MaxWidth - acPt3d.X;

                        acPt3d = exs.MaxPoint;
                        Double MaxHeight = acPt3d.Y;
                        acPt3d = exs.MinPoint;
                        dxfHeight = MaxHeight - acPt3d.Y;

                        acPt3d = exs.MaxPoint;
                        Double maxX = acPt3d.X;
                        acPt3d = exs.MinPoint;
                        Double centerPtX = (maxX + acPt3d.X) / 2;

                        acPt3d = exs.MaxPoint;
                        Double maxY = acPt3d.Y;
                        acPt3d = exs.MinPoint;
                        Double centerPtY = (maxY + acPt3d.Y) / 2;

                        sPoint = new Point2d(centerPtX, centerPtY);
                    }

                    // Widens the height to match the view's aspect ratio. With a ratio of 2 and a
                    // 300 x 100 window, 300 > 200, so the height becomes 150.
                    if (dxfWidth > dxfHeight * tmpWidth) 
                            dxfHeight = dxfWidth / tmpWidth;
                    
                    // A dFactor of 1 fits the window exactly, and larger values leave a margin;
                    // for example, 1.1 makes a 300 x 150 window into a 330 x 165 view.
                    if (dFactor != 0.0) {
                        acView.Height = dxfHeight * dFactor;
                        acView.Width = dxfWidth * dFactor;
                    }

                    // Zoom the window to a specified size
                    acView.CenterPoint = sPoint;
                    acDoc.Editor.SetCurrentView(acView);
                }
                acTrans.Commit();
            }
        }
        #endregion

        #region Registration of Third-Party Application Names
        /// <summary>
        /// Gets a pointer to the RegAppTable for read, and checks to see if the table 
        /// contains the application ID. If not, it then gets the table for write and 
        /// creates a new application ID. Adds the new RegAppTableRecord to the table 
        /// and the transaction.
        /// </summary>

        public static void AddRegAppTableRecord()
        {
            // Get the current document and database, and start a transaction
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Editor acEd = acDoc.Editor;
            Database acCurDb = acDoc.Database;
            // If the name is already registered, nothing is added but the transaction is still
            // committed.
            Transaction acTrans = acDoc.TransactionManager.StartTransaction();

            using (acTrans) {
                // Check to see if the record exists and add it, if not
                RegAppTable acRegAppTbl;
                acRegAppTbl = (RegAppTable)acTrans.GetObject(acCurDb.RegAppTableId,
                                                             OpenMode.ForRead, false);
                string sRegAppName = "ACAD_MAPINFO";
                if (acRegAppTbl.Has(sRegAppName) == false) {
                    acRegAppTbl.UpgradeOpen();
                    RegAppTableRecord acRegAppTblRec = new RegAppTableRecord();
                    acRegAppTblRec.Name = sRegAppName;
                    ObjectId acSSetId = acRegAppTbl.Add(acRegAppTblRec);
                    acTrans.AddNewlyCreatedDBObject(acRegAppTblRec, true);
                }
                // Commit the changes
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Returns the position in regApps of the first application name that has XData on the
        /// entity, or -1 when none does or the list is empty.
        /// </summary>
        public static int GetEntityHasRegApp(Autodesk.AutoCAD.DatabaseServices.Entity ent, List<string> regApps)
        {
            int index = -1;
            foreach (string regApp in regApps) {
                // The index is advanced before the test, so the first name gives 0.
                index++;
                object regAppData = ent.GetXDataForApplication(regApp);
                if (regAppData != null)
                {
                    return index;
                }
            }
            return -1;
        }

        #endregion

        /// <summary>
        /// Opens the entity read-only in its own transaction and returns a new list filled by the
        /// overload below.
        /// </summary>
        public static List<Point3d> GetSnaporGripPoints(Document doc, string mode, ObjectId idObj)
         {
            List<Point3d> retList = new List<Point3d>();
            Editor ed = doc.Editor;
            Transaction tr = doc.TransactionManager.StartTransaction();
            using (tr) {
                Entity ent = (Entity)(tr.GetObject(idObj, OpenMode.ForRead));
                GetSnaporGripPoints(doc, mode, ent, ref retList);
                tr.Commit();
            }
            return retList;
         }

         /// <summary>
         /// Appends points to retList for one mode string. "END" gives the entity's grip points;
         /// the other known codes map to object snap modes. "GEND", "CEN" and any unknown code all
         /// fall back to centre snap. Any exception ends the work quietly, leaving whatever was
         /// already added.
         /// </summary>
         public static void GetSnaporGripPoints(Document doc, string mode, Entity en, ref List<Point3d>retList)
         {
            try{
                ObjectSnapModes oMode = ObjectSnapModes.ModeCenter;
                if (mode == "GEND") {
                    oMode = ObjectSnapModes.ModeCenter;
                } else if (mode == "CEN") {
                    oMode = ObjectSnapModes.ModeCenter;
                } else if (mode == "END") {
                    oMode = ObjectSnapModes.ModeEnd;
                } else if (mode == "GEN") {
                    oMode = ObjectSnapModes.ModeIns;
                } else if (mode == "INT") {
                    oMode = ObjectSnapModes.ModeIntersection;
                } else if (mode == "LOC") {
                    oMode = ObjectSnapModes.ModeNear;
                } else if (mode == "MID") {
                    oMode = ObjectSnapModes.ModeMid;
                } else if (mode == "NOD") {
                    oMode = ObjectSnapModes.ModeNode;
                } else if (mode == "QUA") {
                    oMode = ObjectSnapModes.ModeQuad;
                }
                Point3dCollection ptList = new Point3dCollection();
                Point3dCollection ptTemp = new Point3dCollection(); 
                IntegerCollection iT = new IntegerCollection(1);
                IntegerCollection iT2 = new IntegerCollection(1);
                int gripType = iT[0];
                int fitType = iT2[0];
                //get grips
                int iSize;
                try {
                    // If the entity cannot report grips, ptTemp stays empty and the snap branch
                    // falls back to the origin as its pick point.
                    en.GetGripPoints(ptTemp, iT, iT2);
                } catch { }
                //Get Snaps
                if (mode == "END")
                {
                    // Removes duplicates: each later point is checked against every earlier one
                    // and is dropped if it lies within 0.01 of one of them. [A, B, A'] with A'
                    // near A becomes [A, B], so the earliest copy is kept.
                    iSize = ptTemp.Count - 1;
                    for (int iRow = iSize; iRow > 0; iRow--) {
                        for (int iCol = iRow-1; iCol > -1; iCol--) {
                            Point3d test = ptTemp[iRow];
                            if(test.IsEqualTo(ptTemp[iCol],new Tolerance(0.01, 0.01))) {
                                ptTemp.RemoveAt(iRow);
                                break;
                            }
                        }
                    }
                    for (int k = 0; k < ptTemp.Count; k++) {
                        retList.Add(ptTemp[k]);
                    }
                } else {
                    if (ptTemp.Count > 0) {
                        // The first grip point serves as both the pick point and the last point
                        // for the snap query.
                        en.GetObjectSnapPoints(oMode, IntPtr.Zero, ptTemp[0], ptTemp[0],
                                    Matrix3d.Identity,
                                    ptList, iT2);
                    }
                    else
                    {
                        //if there are no control points - try this 
                        int zInd = ptTemp.Add(new Point3d(0, 0, 0));
                        en.GetObjectSnapPoints(oMode, IntPtr.Zero, ptTemp[0], ptTemp[0],
                                    Matrix3d.Identity,
                                    ptList, iT2);
                        ptTemp.Clear();
                    }
                    // Same duplicate removal as the END branch, applied to the snap points.
                    iSize = ptList.Count - 1;
                    for (int iRow = iSize; iRow > 0; iRow--) {
                        for (int iCol = iRow - 1; iCol > -1; iCol--) {
                            Point3d test = ptList[iRow];
                            if (test.IsEqualTo(ptList[iCol], new Tolerance(0.01, 0.01))) {
                                ptList.RemoveAt(iRow);
                                break;
                            }
                        }
                    }
                    for (int k = 0; k < ptList.Count; k++) {
                        retList.Add(ptList[k]);
                    }
                }
            } catch { }

         }

        /// <summary>
        /// Linear search with a tolerance of 0.001, so (1,1,0) matches (1.0004,1,0) but not
        /// (1.002,1,0).
        /// </summary>
        public static bool Point3DListContains(Point3d p, List<Point3d> L)
        {
            for(int i = 0; i < L.Count; i++) {
                if(p.IsEqualTo(L[i], new Tolerance(0.001, 0.001))) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Offers five unit names in a list dialog and maps the first name chosen back to its
        /// UnitsValue. It returns Undefined when nothing is selected or when any step throws.
        /// </summary>
        public static UnitsValue RequestDrawingUnits()
        {
            UnitsValue ret = UnitsValue.Undefined;
            try {
                List<UnitsValue> enumVals = new List<UnitsValue>();
                enumVals.Add(UnitsValue.Inches);
                enumVals.Add(UnitsValue.Feet);
                enumVals.Add(UnitsValue.Millimeters);
                enumVals.Add(UnitsValue.Centimeters);
                enumVals.Add(UnitsValue.Meters);
                List<UnitsValue>  acadunits = enumVals;
                List<string> dispUnits = new List<string>();
                foreach(UnitsValue uvar in acadunits) {
                    // The display strings are the enum member names, so IndexOf below can map the
                    // chosen string straight back to the same position in acadunits.
                    dispUnits.Add(Enum.GetName(typeof(UnitsValue), uvar));
                }

                LayerSelect dlg = new LayerSelect();
                dlg.Title =  "What are the drawing units?";
                dlg.Mode = 20;
                dlg.FullList.Initialize(dispUnits);
                System.Windows.Forms.DialogResult res = dlg.ShowDialog();
                if(dlg.LayerSel.Count == 0) {
                    return UnitsValue.Undefined;
                }else
                {
                    // A string that is not in the list gives -1, which makes the indexer throw;
                    // the catch then leaves the result as Undefined.
                    int indx = dispUnits.IndexOf(dlg.LayerSel[0]);
                    //Take dialog selected string get index in list
                    //find inedx in acades units list
                    ret = acadunits[indx];
                }
            } catch { }
            return ret;
        }

        /// <summary>
        /// Appends to pList every point of the exploded entity whose Z lies within 0.05 of the
        /// highest Z found. With points at Z 10, 9.98 and 5, it keeps the first two. The entity
        /// itself is not changed; only the exploded copies are disposed.
        /// </summary>
        public static void GetTopPointsOnObject(Entity en,Document Doc, ref List<Point3d> pList)
        {
            // this finds the vertecies of an object visible
            // to the to the view it is in 
            //- used to snap (via grips) tags and notes to 
            // top of objects in DA

            
            DBObjectCollection explodedObjs = new DBObjectCollection();
            Point3dCollection ptList = new Point3dCollection();

            // Starting value that any real Z will exceed; despite its name, the variable tracks Z,
            // not Y.
            double yMax = -9.9999999999E+10;
            List<string> noExplode = new List<string>();
            noExplode.Add("MExCopyWithBase");
            noExplode.Add("MExExtentLine");
            noExplode.Add("Cls-Dim-HOR");
            List<string> doNotExp = noExplode;
            try {
                en.Explode(explodedObjs);
                DBObjectCollection g = new DBObjectCollection();
                // A single piece left after exploding, such as a wrapper block, is exploded once
                // more to reach its contents. If that piece is not an Entity, g stays empty.
                if(explodedObjs.Count == 1) {
                    Entity e = explodedObjs[0] as Entity;
                    if(null!= e) {
                        e.Explode(g);
                    }
                }else
                {
                    // Here g and explodedObjs are the same collection; the IsDisposed check
                    // further down stops it being disposed twice.
                    g = explodedObjs;
                }


                //gather all control vertecies for all triangles of explodedObjs
                //and search for the valid vertex with highest vertical 
                for(int i = 0; i < g.Count;i++) {
                    Point3dCollection v = new Point3dCollection();
                    try {
                        Entity subEn = g[i] as Entity;
                        string objName = subEn.GetType().Name;
                        if(doNotExp.Contains(objName)) {
                            // Pieces of the listed types are exploded into g itself. The loop
                            // reads g.Count on each pass, so the new pieces are visited later in
                            // the same loop.
                            subEn.Explode(g);
                        } else {
                            // Points that GetEntityPts puts into v are appended in reverse order.
                            // A piece that throws is skipped, and the other pieces are still read.
                            Autodesk.AutoCAD.Runtime.ErrorStatus err = GetEntityPts(Doc, subEn, v, 1, false);
                            for(int k = v.Count - 1; k >= 0; k--) {
                                int indx = ptList.Add(v[k]);
                            }
                        }
                    } catch { }
                }
                //dispose objects
                IEnumerator items = g.GetEnumerator();
                while(items.MoveNext()) {
                    ((DBObject)items.Current).Dispose();
                }
                g.Dispose();
                
            } catch { }
            // Disposes the first-level pieces only if they were not already disposed through g.
            if(null != explodedObjs)
            {
                if(!explodedObjs.IsDisposed) {
                    IEnumerator items = explodedObjs.GetEnumerator();
                    while(items.MoveNext()) {
                        ((DBObject)items.Current).Dispose();
                    }
                    explodedObjs.Dispose();
                }
            }
            // First pass finds the highest Z; the second keeps points within 0.05 of it.
            for(int i = 0; i < ptList.Count; i++) {
                if(ptList[i].Z > yMax) {
                    yMax = ptList[i].Z;
                }
            }
            for(int i = 0; i < ptList.Count;i++) {
                if(Math.Abs(ptList[i].Z - yMax) <= 0.05) {
                    pList.Add(ptList[i]);
               }
            }
        }
        #region parse mapcustomdata objects
        /// <summary>
        /// For each newline-separated key in Fields, finds the first line of CustData that starts
        /// with that key, comparing both after GlobalTrimAndUC. It returns the text after "key:"
        /// from each match, joined by newlines and trimmed. With key "NAME" and line "NAME:Pump",
        /// it returns "Pump". It returns an empty string when Fields is blank or nothing matches.
        /// </summary>
        public static string ParseMapCustomDataToDesc(string CustData, string Fields)
        {
            string descStr = "";
            if(!string.IsNullOrWhiteSpace(Fields)) {
                string[] strMapCustData = Regex.Split(CustData, "\n");
                string[] strKeys = Regex.Split(Fields, "\n");

                for(int i = 0; i < strKeys.Length; i++) {
                    string tester = strKeys[i].GlobalTrimAndUC();
                    string testString = Array.Find(strMapCustData, x => x.GlobalTrimAndUC().StartsWith(tester));
                    if(false == string.IsNullOrWhiteSpace(testString)) {
                        // Skips the key's length plus one character for the colon, taking the
                        // offset in the original, unnormalised line.
                        descStr += string.Concat("\n", testString.Substring(tester.Length + ":".Length));
                        
                    }
                }

            }
            return descStr.Trim();
        }
        #endregion

        /// <summary>
        /// ModelAndOrPaper 1 updates model space, 2 paper space and 3 both; any other value updates
        /// nothing and returns 0. The result is the number of attributes written.
        /// </summary>
        public static int UpdateAttributesInDatabase(Database db, string blockName, string attbName, string attbValue, bool IncrementAttVal, bool OnlyIfBlank, int ModelAndOrPaper)
        {
            //Get modelspace and paperspace
            ObjectId modelId, paperId;
            using (Transaction Ts = db.TransactionManager.StartTransaction()) {
                BlockTable btModels = (BlockTable)Ts.GetObject(db.BlockTableId, OpenMode.ForRead);
                modelId = btModels[BlockTableRecord.ModelSpace];
                paperId = btModels[BlockTableRecord.PaperSpace];
                Ts.Commit();
            }
            int ModelResult = 0;
            int PaperResult = 0;
            // One visited set is used for both spaces, so a block definition nested under both is
            // walked only once.
            HashSet<ObjectId> doneBlocks = new HashSet<ObjectId>();
            if(ModelAndOrPaper == 1 || ModelAndOrPaper ==3) {
                // attbValue is passed by ref, so an incremented value carries on from model space
                // into paper space.
                ModelResult = UpdateBlockAttributes(db, modelId, blockName, attbName, ref attbValue, IncrementAttVal,OnlyIfBlank, doneBlocks);
            }

            if(ModelAndOrPaper == 2 || ModelAndOrPaper == 3) {
                PaperResult = UpdateBlockAttributes(db, paperId, blockName, attbName, ref attbValue, IncrementAttVal,OnlyIfBlank, doneBlocks);
            }
            return (ModelResult + PaperResult);
        }

        /// <summary>
        /// Writes attbValue into every attribute tagged attbName (exact, case-sensitive match) on
        /// references to blockName found in btrId. It then recurses into each referenced definition
        /// that has not been visited, so attributes inside nested definitions are updated too.
        /// </summary>
        private static int UpdateBlockAttributes(Database db, ObjectId btrId, string blockName, string attbName, ref string attbValue, bool IncrementAttVal, bool OnlyIfBlank, HashSet<ObjectId> doneBlocks)
        {
            int res = 0;
            using (Transaction Ts = db.TransactionManager.StartTransaction()) {
                BlockTableRecord btr = (BlockTableRecord)Ts.GetObject(btrId, OpenMode.ForRead);
                foreach(ObjectId id in btr) {
                    Entity ent = Ts.GetObject(id, OpenMode.ForRead) as Entity;

                    //recurse on nested blocks
                    if(null!= ent)
                    if (null != ent as BlockReference) {
                        BlockReference br = ent as BlockReference;
                        if (null != br) {
                            //is this block of interest?
                            if(((BlockTableRecord)Ts.GetObject(br.BlockTableRecord, OpenMode.ForRead)).Name == blockName) {
                                //if yes look  fo references
                                foreach (ObjectId attId in br.AttributeCollection) {
                                    //is the attribute of interes?
                                    AttributeReference ar = Ts.GetObject(attId, OpenMode.ForRead) as AttributeReference;
                                    if (null != ar) {
                                        if(ar.Tag == attbName) {
                                            // With OnlyIfBlank set, attributes that already hold
                                            // non-whitespace text are left alone and are not
                                            // counted.
                                            if(OnlyIfBlank && !string.IsNullOrWhiteSpace(ar.TextString)) {
                                                continue;
                                            }
                                            // Opened read-only while scanning, the attribute is
                                            // upgraded just for the write and then downgraded
                                            // again.
                                            ar.UpgradeOpen();
                                            ar.TextString = attbValue;
                                            ar.DowngradeOpen();
                                            res++;
                                            if(IncrementAttVal)
                                            {
                                                double temp;
                                                // If the value does not parse as a number, temp
                                                // stays 0, so the next value is "1"; "7" becomes
                                                // "8".
                                                double.TryParse(attbValue, out temp);
                                                temp++;
                                                attbValue = temp.ToString();
                                            }
                                        }
                                    }
                                }
                            }

                            //do this for nested blocks, once per block definition
                            if (doneBlocks.Add(br.BlockTableRecord))
                                res += UpdateBlockAttributes(db, br.BlockTableRecord, blockName, attbName, ref attbValue, IncrementAttVal, OnlyIfBlank, doneBlocks);
                        }
                    }
                }
                // The recursive calls start their own transactions while this one is still open,
                // so they run as nested transactions inside it.
                Ts.Commit();
            }
            return res;
        }
    }
}
