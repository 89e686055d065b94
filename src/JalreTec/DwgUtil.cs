using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using ACAD_App = Autodesk.AutoCAD.ApplicationServices;
using ACAD = Autodesk.AutoCAD.ApplicationServices.Application;
using ACAD_DB = Autodesk.AutoCAD.DatabaseServices;
using ACAD_RT = Autodesk.AutoCAD.Runtime;
using ACAD_GE = Autodesk.AutoCAD.Geometry;
using ACAD_ED = Autodesk.AutoCAD.EditorInput;

namespace JalreTec
{
    public partial class DwgUtil
    {

        /// <summary>
        /// Sends a command to the application
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="doc"></param>
        public static void SendCommandLB(String cmd, Autodesk.AutoCAD.ApplicationServices.Document doc)
        {
            object app = doc.GetAcadDocument();
            object[] parameters = new object[] { cmd };
            object nullval = app.GetType().InvokeMember("SendCommandLB",
                 System.Reflection.BindingFlags.InvokeMethod, null, app,
                 parameters);
        }
        /// <summary>
        /// This will create the DXF file based on the current drawing. It will clean up any unsupported objects (such as filled hatches or shapes) before writing the file
        /// </summary>
        /// <param name="curDoc">The document to create the DXF file from</param>
        /// <param name="offerOpenDxf">If we should open the DXF file after it has been created</param>
        /// <param name="filePath">Directory where the DXF file will be created</param>
        /// <param name="fileName">File name of the DXF file that will be created</param>
        public static void CreateDxf(ACAD_App.Document curDoc, bool offerOpenDxf, String filePath, String fileName)
        {


            UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strCreatingDXF); //Notify the user that we are now beginning the process

            SendCommandLB("OPTIONS" + '\x0003' + "4" + '\x0003' + "99" + '\x0003' + "0" + '\x0003', curDoc); //Change the save time to an outragous number
            SendCommandLB("XCLIPFRAME" + '\x0003' + "0" + '\x0003', curDoc); //Change the option for xclip objects
            Transaction tr = curDoc.Database.TransactionManager.StartTransaction();

            //Now begin by making any unsopperted objects standard...
            //First Remove any filled in hatches
            try
            {
                SendCommandLB("regen" + '\x0003', curDoc);
                UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strHatchCleanup);
                SendCommandLB("-HATCHGENERATEBOUNDARY" + '\x0003' + "N" + '\x0003', curDoc); //The R12 DXF Commands will not support filled hatch patterns, so cleaning them up before copying.
                ACAD_App.DocumentLock docLock = curDoc.LockDocument();
                ScaleBase.ThawUnlockAllLayers(curDoc.Database, true, true);
                docLock.Dispose();

                SendCommandLB("regen" + '\x0003', curDoc);
                SendCommandLB("explode" + '\x0003' + "all" + '\x0003' + '\x0003', curDoc);
                SendCommandLB("flattenwidth" + '\x0003' + "all" + '\x0003' + '\x0003', curDoc);
                SendCommandLB("pedit" + '\x0003' + "all" + '\x0003' + "J" + '\x0003' + "all" + '\x0003' + '\x0003', curDoc);
                SendCommandLB("pedit" + '\x0003' + "all" + '\x0003' + "J" + '\x0003' + "all" + '\x0003' + '\x0003', curDoc); //Just to make sure
                ObjectIdCollection removeIds = GetHatches(curDoc);
                DeleteObjects(curDoc, removeIds);//Remove filled hatches 
                bool removeShapes = UtilMisc.MyMessageBoxOkCancel(LORLENEX_Utilities.Resources.strRemoveShapes);
                if (removeShapes)
                {
                    removeShapes = MessageBox.Show(LORLENEX_Utilities.Resources.strConfirmRemoveShapes, LORLENEX_Utilities.Resources.strRemoveShapesTitle, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                if (removeShapes)
                {
                    PromptSelectionResult selResult = curDoc.Editor.SelectAll(new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.Start, LORLENEX_Utilities.Resources.strShapeFilter) }));
                    int shapeEraseTry = 0;
                    while (selResult != null && selResult.Value != null && selResult.Value.Count > 0 && shapeEraseTry < 5)
                    {
                        curDoc.Editor.Erase(selResult.Value.GetObjectIds());
                        SendCommandLB("Regen" + '\x0003', curDoc);
                        selResult = curDoc.Editor.SelectAll(new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.Start, LORLENEX_Utilities.Resources.strShapeFilter) }));
                        shapeEraseTry++;
                    }

                }
                SendCommandLB("Zoom" + '\x0003' + "E" + '\x0003', curDoc);
                SendCommandLB(LORLENEX_Utilities.Resources.strCleanupCommand, curDoc);
                removeIds = GetHatches(curDoc);
                DeleteObjects(curDoc, removeIds);
                SendCommandLB("Zoom" + '\x0003' + "E" + '\x0003', curDoc);
                SendCommandLB(LORLENEX_Utilities.Resources.strCleanupCommand, curDoc);
                removeIds = GetHatches(curDoc);
                DeleteObjects(curDoc, removeIds);
                SendCommandLB("Zoom" + '\x0003' + "E" + '\x0003', curDoc);
                SendCommandLB(LORLENEX_Utilities.Resources.strCleanupCommand, curDoc);
                removeIds = GetHatches(curDoc);
                DeleteObjects(curDoc, removeIds);
                UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strPurgGrpDict);
                DocumentLock purgeLock = curDoc.LockDocument();
                ObjectIdCollection purgids = dwgUtils.GetIdForPurge(curDoc);
                dwgUtils.PurgeObjects(curDoc, purgids);
                purgeLock.Dispose();
                SendCommandLB("Zoom" + '\x0003' + "E" + '\x0003', curDoc);
                SendCommandLB("pedit" + '\x0003' + "all" + '\x0003' + "J" + '\x0003' + "all" + '\x0003' + '\x0003', curDoc);
                SendCommandLB("pedit" + '\x0003' + "all" + '\x0003' + "J" + '\x0003' + "all" + '\x0003' + '\x0003', curDoc);
                if (MessageBox.Show(LORLENEX_Utilities.Resources.strNotSurePurge, LORLENEX_Utilities.Resources.strPurgeAgain, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //AutoCAD doesn't always purge the first time. Running it a second time removes any blocks that linger
                    SendCommandLB("Purge" + '\x0003' + "ALL" + '\x0003' + '\x0003', curDoc);
                }
                UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strSaveFileAct);
                SendCommandLB("Qsave" + '\x0003', curDoc);
                SendCommandLB("Zoom" + '\x0003' + "E" + '\x0003', curDoc);
                PromptSelectionResult proRes = null;
                proRes = curDoc.Editor.SelectAll();
                DocumentLock shpLock = curDoc.LockDocument();
                int nChgs = ScaleBase.ProcessSelSetScaleChange(proRes.Value, curDoc.Database, 0.083333333333333330, new ACAD_GE.Point3d(0, 0, 0), false, true);//Change any overbroken shapes into their correct orthogonal orientation
                curDoc.Editor.WriteMessage(nChgs.ToString());
                SendCommandLB("XCLIPFRAME" + '\x0003' + "0" + '\x0003', curDoc);
                shpLock.Dispose();


                tr.Commit();
            }
            finally
            {
                if (tr != null) { tr.Dispose(); }
            }
            curDoc.Editor.Regen();

            try
            {
                curDoc.Database.DxfOut(filePath + fileName + LORLENEX_Utilities.Resources.strDxf, 16, ACAD_DB.DwgVersion.AC1009);

                ACAD_App.DocumentCollection acDocMgr = ACAD.DocumentManager;
                if (File.Exists(filePath + fileName + LORLENEX_Utilities.Resources.strDxf))
                {
                    if (offerOpenDxf && MessageBox.Show(LORLENEX_Utilities.Resources.strDXFwasCreated, LORLENEX_Utilities.Resources.strOpenTheDXF, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dwgUtils.SaveAndCloseActiveDoc(curDoc);
                        try
                        {
                            ACAD_App.Document newDoc = acDocMgr.Open(filePath + fileName + LORLENEX_Utilities.Resources.strDxf, false);
                        }
                        catch (System.Exception) { }
                    }
                    else
                    {
                        UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strDXFwasCreatedsuccess);
                    }
                }
                else
                {
                    UtilMisc.MyMessageBoxOk(string.Format(LORLENEX_Utilities.Resources.strDXFCouldnotbeCreatedLine1, filePath, fileName, LORLENEX_Utilities.Resources.strdxf));
                }
            }
            catch (System.Exception ex)
            {
                DialogResult asdf = UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strDXFCouldnotbeCreated + ex.Message);

            }
        }
        /// <summary>
        /// Returns the drawing units of the active document
        /// </summary>
        /// <returns>The insertion units as a number</returns>
        public static int GetDrawingUnits()
        {
            return (int)ACAD.DocumentManager.MdiActiveDocument.Database.Insunits;
        }

        
       
        /// <summary>
        /// This will prompt the user for an elevation using the preferred picking type. This also handles dynamic picking
        /// </summary>
        /// <param name="defVal">The default value when prompting the user</param>
        /// <param name="elev">[Out] This will return the elevation that the user picks</param>
        /// <param name="elevPickType">This tells which mode to start the elevation pick in. 0 - Entity, 1 - Point, 2 - Keyword</param>
        /// <param name="outElevPickType">[Out] This will return the picking method that the user selected. 0 - Entity, 1 - Point, 2 - Keyword</param>
        /// <param name="doc">Current Document</param>
        /// <param name="objName">Name of the object to display to the user</param>
        /// <param name="action">Name of the action to display to the user</param>
        /// <returns>True if success, False for Cancel</returns>
        public static bool PromptForElevation(double defVal, out double elev, byte elevPickType, out byte outElevPickType, Autodesk.AutoCAD.ApplicationServices.Document doc, string objName, string action)
        {
            elev = Double.NaN;
            outElevPickType = elevPickType;
            do
            {
                //Ask for an elevation. Or a keyword on how to get the elevation
                if (outElevPickType == 0)
                {
                    //Prompt the user to select an object
                    PromptEntityOptions ent = new PromptEntityOptions(string.Concat(LORLENEX_Utilities.Resources.strPlsPickAdj, objName, LORLENEX_Utilities.Resources.strForumla, action, LORLENEX_Utilities.Resources.strPickEntCurrent));
                    (ent).Keywords.Add(LORLENEX_Utilities.Resources.strPickPoint);
                    (ent).Keywords.Add(LORLENEX_Utilities.Resources.strTypeElevation);
                    PromptEntityResult res;
                    ent.AllowNone = true;
                    do
                    {
                        res = doc.Editor.GetEntity((PromptEntityOptions)ent);
                        if (res.Status == PromptStatus.None || res.Status == PromptStatus.Cancel)
                        {
                            return false;
                        }
                        //Parse any Keywords
                        else
                            if (res.Status == PromptStatus.Keyword)
                        {

                            string gotkwd = res.StringResult;
                            if (gotkwd.Equals(LORLENEX_Utilities.Resources.strPickPoint))
                            {
                                outElevPickType = 1;
                            }
                            else
                                if (gotkwd.Equals(LORLENEX_Utilities.Resources.strTypeElevation))
                                {
                                    outElevPickType = 2;
                                }

                        }
                        else
                        {
                            //Add some info so the user knows what is happening
                            (ent).Message = string.Concat(LORLENEX_Utilities.Resources.strPlsEntForobjPointKeyForAction, objName, LORLENEX_Utilities.Resources.strForumla, action, LORLENEX_Utilities.Resources.strPickEntCurrent);
                        }
                    } while (res.Status != PromptStatus.OK && outElevPickType == 0);  //Continue to loop until the user picks a dynamic option or an object
                    if (outElevPickType == 0)
                    {
                        //We need to get the point from the entity they picked
                        using (Transaction tr = doc.TransactionManager.StartTransaction())
                        {
                            //This will be the entity that they picked
                            Entity picked = (Entity)tr.GetObject(res.ObjectId, OpenMode.ForRead);
                            Extents3d ext;
                            //This is what we return
                            Point3d point;
                            try
                            {
                                //try looking for extents
                                ext = picked.GeometricExtents;
                                point = ext.MinPoint;
                                elev = point.Z;
                            }
                            catch (System.Exception) { 
                                doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strExceptionWriteMsg);
                                //If we're working with a block
                                BlockReference br = picked as BlockReference;
                                if (br != null)
                                {
                                    //Use the insertion point of the block
                                    point = br.Position;
                                    elev = point.Z;
                                }
                            }
                            tr.Commit();
                        }
                    }
                }
                else
                    if (outElevPickType == 1)
                {
                    //This will require them to pick an elevation from the screen
                    PromptPointOptions ppo = new PromptPointOptions(LORLENEX_Utilities.Resources.strPlsPickAdj + objName + LORLENEX_Utilities.Resources.strForumla);
                    (ppo).Keywords.Add(LORLENEX_Utilities.Resources.strPickEntCurrent);
                    (ppo).Keywords.Add(LORLENEX_Utilities.Resources.strTypeElevation);
                    PromptPointResult res;
                    ppo.AllowNone = true;
                    do
                    {
                        res = doc.Editor.GetPoint(ppo);
                        if (res.Status == PromptStatus.None || res.Status == PromptStatus.Cancel)
                        {
                            return false;
                        }
                        else
                            if (res.Status == PromptStatus.Keyword)
                        {
                            String kw = res.StringResult;
                            if (kw.Equals(LORLENEX_Utilities.Resources.strPickEntCurrent))
                            {
                                outElevPickType = 0;
                            }
                            else
                                if (kw.Equals(LORLENEX_Utilities.Resources.strTypeElevation))
                                {
                                    outElevPickType = 2;
                                }
                        }
                        else
                        {
                            (ppo).Message = string.Concat(LORLENEX_Utilities.Resources.strPlsPickEntForObjPointKeyForAction, objName, LORLENEX_Utilities.Resources.strForumla, action, LORLENEX_Utilities.Resources.strPickEntCurrent);
                        }
                    } while (res.Status != PromptStatus.OK && outElevPickType == 1);
                    if (outElevPickType == 1)
                    {
                        elev = res.Value.Z;
                    }
                }
                else
                    if (outElevPickType == 2)
                {
                    //This option will give them 3 options for the elevation
                    String asd = defVal.ToString();
                    PromptKeywordOptions epo = new PromptKeywordOptions(string.Concat(LORLENEX_Utilities.Resources.strCurElevForobj, objName, LORLENEX_Utilities.Resources.strForumla, action, LORLENEX_Utilities.Resources.strUserChoice));
                    (epo).Keywords.Add(asd);
                    (epo).Keywords.Default = asd;
                    (epo).Keywords.Add(LORLENEX_Utilities.Resources.strPickEntCurrent);
                    (epo).Keywords.Add(LORLENEX_Utilities.Resources.strPickPoint);
                    epo.AllowNone = true;
                    epo.AllowArbitraryInput = true;
                    do
                    {
                        PromptResult res = doc.Editor.GetKeywords(epo);
                        if (res.Status == PromptStatus.None || res.Status == PromptStatus.Cancel)
                        {
                            return false;
                        }
                        else
                            if (res.Status == PromptStatus.Keyword || res.Status == PromptStatus.OK)
                        {
                            //This status occurs when hitting space/enter
                            //Change modes
                            if (res.StringResult.Equals(LORLENEX_Utilities.Resources.strPickEntCurrent))
                            {
                                outElevPickType = 0;
                            }
                            else
                            {
                                //Change modes
                                if (res.StringResult.Equals(LORLENEX_Utilities.Resources.strPickPoint))
                                {
                                    outElevPickType = 1;
                                }
                                else
                                {
                                    //Parse any Arbitrary input
                                    Double ele;
                                    if (TryStringToDistance(res.StringResult, out ele))
                                    {
                                        elev = ele;
                                    }
                                    else
                                    { //Get them ready to retry
                                        (epo).Message = string.Concat(LORLENEX_Utilities.Resources.strInvalidelevDefine, objName, LORLENEX_Utilities.Resources.strForumla, action, LORLENEX_Utilities.Resources.strUserChoice);
                                    }
                                }
                            }
                        }

                    } while (Double.IsNaN(elev) && outElevPickType == 2);//Keep asking until we have an elevation or the mode changes
                }
            } while (Double.IsNaN(elev));//Loop until we actually have an elevation
            return true;
        }

        /// <summary>
        /// This will try to turn a given string of numbers into a distance
        /// </summary>
        /// <param name="src">String to Convert to distance</param>
        /// <param name="num">Number value of string</param>
        /// <returns>False if we have a problem converting</returns>
        /// 
        public static bool TryStringToDistance(String src, out double num)
        {
            num = 0.0;//We need to have this incase we error mid function
            try
            {
                num = Converter.StringToDistance(src);
            }
            catch
            {
                //Return False on error
                return false;
            }
            return true;
        }
        /// <summary>
        /// This will try to turn a given string of numbers into a distance. This will use format to better convert the distance
        /// </summary>
        /// <param name="src">String to Convert to distance</param>
        /// <param name="num">Number value of string</param>
        /// <param name="format">If this is Metric Autocad does not convert from mm to m </param>
        /// <returns>False if we have a problem converting</returns>
        /// 
        public static bool TryStringToDistance(String src, out double num, Autodesk.AutoCAD.Runtime.DistanceUnitFormat format)
        {
            num = 0.0;//We need to have this incase we error mid function
            try
            {

                num = Converter.StringToDistance(src, format);
            }
            catch
            {
                //Return False on error
                return false;
            }
            return true;
        }
        /// <summary>
        /// Add a list of layers to the given filter list for the selection set filter. If no layers are given, the list is returned unchanged
        /// </summary>
        /// <param name="entType">The string used to filter</param>
        /// <param name="curLay">a referenced list of layers to add to the selection set filter</param>
        /// <param name="nodlg">If true, the layer sel dialog will not appear</param>
        /// <returns>An array of Typed Values with DXF Filters ready to be used for selection sets</returns>
        public static TypedValue[] AddLayersToFilter(TypedValue[] entType, ref string[] curLay, bool nodlg)
        {

            String[] prntLay;
            if (!nodlg)
            {

                LayerSelect layersel = new LayerSelect(ACAD.DocumentManager.MdiActiveDocument);
                if (curLay.Length > 0)
                {
                    layersel.LayerSel.SetLayers(curLay);
                }
                layersel.ShowDialog();
                prntLay = layersel.LayerSel.GetSelections();
            }
            else { prntLay = curLay; }

            if (prntLay.Length > 0)
            {

                TypedValue[] tvs = new TypedValue[prntLay.Length + entType.Length + 4];

                int tvcnt = 0;
                tvs[tvcnt++] = new TypedValue((int)DxfCode.Operator, LORLENEX_Utilities.Resources.strOr);//We need the entity group to step into
                Array.Copy(entType, 0, tvs, tvcnt, entType.Length);//Copy the given entity filters into the new filter list
                tvcnt = tvcnt + entType.Length; //Increment the counter so that we don't ovewrite the given entity filters
                entType = tvs;

                tvs[tvcnt++] = new TypedValue((int)DxfCode.Operator, LORLENEX_Utilities.Resources.strOr); //Start our layer over area

                foreach (string s2 in prntLay)
                {
                    tvs[tvcnt++] = new TypedValue((int)DxfCode.LayerName, s2);
                }
                tvs[tvcnt++] = new TypedValue((int)DxfCode.Operator, LORLENEX_Utilities.Resources.strOrend);
                tvs[tvcnt++] = new TypedValue((int)DxfCode.Operator, LORLENEX_Utilities.Resources.strEnd);
            }
            return entType;
        }
        /// <summary>
        /// Gets all ids in an group dictionary object based on the Group name
        /// </summary>
        /// <param name="doc">The current AutoCAD document project</param>
        /// <param name="groupName">Name of the group to copy from</param>
        /// <returns></returns>
        public static ObjectIdCollection GetIdsFromGroup(Autodesk.AutoCAD.ApplicationServices.Document doc, string groupName)
        {
            ObjectIdCollection outcol = new ObjectIdCollection();
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    //Take the selection from the group and put it into a ObjectIdCollection
                    DBDictionary groupDict = (DBDictionary)tr.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForRead);
                    //Get the ids from the group
                    ObjectId[] ids = ((Group)tr.GetObject(groupDict.GetAt(groupName), OpenMode.ForRead)).GetAllEntityIds();
                    for (int iele = 0; iele < ids.Length; iele++)
                    {
                        outcol.Add(ids[iele]);
                    }
                    tr.Commit();
                }
                catch (System.Exception)
                {
                    doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strCouldnotFindGroupDictName + groupName);
                    tr.Abort();
                    return outcol;
                }
            }

            return outcol;
        }
        /// <summary>
        /// Adds the given group to the group dictionary under the given name 
        /// </summary>
        /// <param name="doc">The current AutoCAD document project</param>
        /// <param name="newGroup">The group to add to the dictionary</param>
        /// <param name="name">What we want to call our group</param>
        /// <returns>ObjectId of the group that we may have just created</returns>
        public static ObjectId AddGroupToDictionary(Autodesk.AutoCAD.ApplicationServices.Document doc, Group newGroup, string name)
        {
            //Grab Transaction and dictionary
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    //Open the group dictionary for write and add the group
                    DBDictionary groupDict = (DBDictionary)tr.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForWrite);
                    ObjectId nId = groupDict.SetAt(name, newGroup);
                    tr.Commit();
                    return nId;
                }
                catch (System.Exception)
                {
                    doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strExceptionWriteMsg + name);
                    tr.Abort();
                    return ObjectId.Null;
                }
 
            }
        }
        /// <summary>
        /// Returns the group based on the GroupId
        /// </summary>
        /// <param name="doc">The current AutoCAD document project</param>
        /// <param name="idGroup">Id of the group</param>
        /// <returns>The Group if we can find it, else returns Null</returns>
        public static Group GetGroup(Autodesk.AutoCAD.ApplicationServices.Document doc, ObjectId idGroup)
        {
            
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {

                try
                {
                    //Get the dictionary that contains the group
                    DBDictionary groupDict = (DBDictionary)tr.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForRead);
                    Group outGroup = (Group)tr.GetObject(idGroup, OpenMode.ForRead);
                    tr.Commit();
                    return outGroup;
                }
                catch (System.Exception)
                {
                    doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strExceptionWriteMsg);
                    tr.Abort();
                    return null;
                }
            }
        }
        /// <summary>
        /// This will add entities to a group dictionary based on the entities on a layer.
        /// </summary>
        /// <param name="doc">The current document working in autocad</param>
        /// <param name="layers">ArrayList of layer names to add to the dictionary</param>
        /// <param name="grp">The Group that we want to add our list of entities to</param>
        /// <returns>True on Success</returns>
        public static bool AddEntsToGroup(Autodesk.AutoCAD.ApplicationServices.Document doc, ArrayList layers, Group grp)
        {
            foreach (String ss in layers)
            {
                if (!AddEntsToGroup(doc, ss, grp))
                {
                    return false;//If we fail once, return false right off the bat
                }
            }
            return true; //Return true if all succeed
        }
        /// <summary>
        /// This will add entities to a group dictionary based on the entities on a layer.
        /// </summary>
        /// <param name="doc">The document to manipulate the dictionary from</param>
        /// <param name="layerName">The layer where we will be adding the entities to</param>
        /// <param name="grp">The group where we will be adding the Entities to. It needs to be already added to the dictionary</param>
        /// <returns>True on success</returns>
        public static bool AddEntsToGroup(Autodesk.AutoCAD.ApplicationServices.Document doc, string layerName, Group grp)
        {
            //Grab Transaction
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    //Get the model space to select on
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                    UtilGeometry.SetCurSpace(doc.TransactionManager);

                    SelectionFilter fil = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.LayerName, layerName) }); //Create a filter of the given layer
                    //Start Selecting!
                    PromptSelectionResult ss = doc.Editor.SelectAll(fil);
                    //Make sure that we selected something
                    if (ss.Status != PromptStatus.OK)
                    {
                        doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strExceptionWriteMsg + layerName + LORLENEX_Utilities.Resources.strNolayersfoundFilt);
                        return false;
                    }

                    grp = (Group)tr.GetObject(grp.ObjectId, OpenMode.ForWrite); //the group closed with the transaction it was got in
                    foreach (ObjectId es in ss.Value.GetObjectIds())
                    {
                        grp.Append(es);//Add them one at a time
                    }
                    doc.TransactionManager.QueueForGraphicsFlush();
                    //Commit changes 
                    tr.Commit();
                }
                catch (System.Exception)
                {
                    doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strNolayersaddedGroup1 + grp.Name + LORLENEX_Utilities.Resources.strForumla);
                    tr.Abort(); //Abort if there are any issues

                    return false;
                }
            }
            return true;//We end up here on Success
        }

        /// <summary>
        /// This will move all entities in a given source layer to another layer
        /// </summary>
        /// <param name="doc">The current document to work in</param>
        /// <param name="srcLayer">The source layers name</param>
        /// <param name="newLayer">The new layers name</param>
        /// <returns>True on success</returns>
        public static bool MoveEntsToLayer(Autodesk.AutoCAD.ApplicationServices.Document doc, string srcLayer, string newLayer)
        {
            //Grab Transaction 
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                try
                {
                    //Get the model space (Don't know if we use this, but it is here)
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                    UtilGeometry.SetCurSpace(doc.TransactionManager); //Set CurSpace

                    SelectionFilter fil = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.LayerName, srcLayer) }); //Filter on the source layer
                    //Start Selecting!
                    PromptSelectionResult ss = doc.Editor.SelectAll(fil);
                    if (ss.Status != PromptStatus.OK)
                    {
                        doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strExceptionWriteMsg + srcLayer + LORLENEX_Utilities.Resources.strNolayersfoundFilt);
                        return false;
                    }
                    foreach (ObjectId es in ss.Value.GetObjectIds())
                    {

                        //Get the entity, open write => modify it (this is why we want a write transaction)
                        Entity ent = (Entity)tr.GetObject(es, OpenMode.ForWrite);
                        ent.LayerId = AddLayer(doc, newLayer, 6); //Set the layer of the entity to the given layer

                    }

                    doc.TransactionManager.QueueForGraphicsFlush();
                    //Commit
                    tr.Commit();
                }
                catch (System.Exception)
                {
                    doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strNolayersmovedtoanotherlayer);
                    tr.Abort();
                    return false;
                }
            }
            return true;//We end up here on success
        }
        /// <summary>
        /// Move entities based on layer filter, an distance, and a direction
        /// </summary>
        /// <param name="doc">The current document being worked in</param>
        /// <param name="layers">Array list of layers</param>
        /// <param name="offset">Distance measurement</param>
        /// <param name="direction">3d direction vector</param>
        /// <returns></returns>
        public static bool MoveEnts(Autodesk.AutoCAD.ApplicationServices.Document doc, ArrayList layers, double offset, Vector3d direction)
        {
            //This builds our translating matrix
            Point3d moveX = new Point3d(0 + direction.X * offset, 0 + direction.Y * offset, 0 + direction.Z * offset);
            Matrix3d mTrans = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, moveX, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);
         
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                try
                {
                    //Get some ids
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                    UtilGeometry.SetCurSpace(doc.TransactionManager);
                    //Grab each layer
                    foreach (String ss in layers)
                    {

                        SelectionFilter fil = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.LayerName, ss) });
                        //Start Selecting!
                        PromptSelectionResult psr = doc.Editor.SelectAll(fil);
                        if (psr.Status != PromptStatus.OK)
                        {
                            doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strExceptionWriteMsg + ss + LORLENEX_Utilities.Resources.strNolayersfoundFilt);
                            return false;
                        }
                        foreach (ObjectId es in psr.Value.GetObjectIds())
                        {
                            //Grab the objects
                            Entity ent = (Entity)tr.GetObject(es, OpenMode.ForWrite);
                            //Apply the translation
                            ent.TransformBy(mTrans);
                        }
                    }
                    doc.TransactionManager.QueueForGraphicsFlush();
                    tr.Commit();
                }
                catch (System.Exception)
                {
                    DialogResult dr2 = UtilMisc.MyMessageBoxOk(LORLENEX_Utilities.Resources.strNolayersmoved);
                    tr.Abort();
                    return false;
                }
            }
            return true;//All success values end up here
        }
        /// <summary>
        /// Move entities (we don't check to see if they are valid entities...will an objectID return something that's NOT an entity???), an distance, and a direction
        /// </summary>
        /// <param name="doc">The current document being worked in</param>
        /// <param name="objectIds">The Object Ids that we want to move</param>
        /// <param name="offset">Distance measurement</param>
        /// <param name="direction">3d direction vector</param>
        /// <returns></returns>
        public static bool MoveEnts(Autodesk.AutoCAD.ApplicationServices.Document doc, ObjectIdCollection objectIds, double offset, Vector3d direction)
        {
            //This builds our translating matrix
            Point3d moveX = new Point3d(0 + direction.X * offset, 0 + direction.Y * offset, 0 + direction.Z * offset);
            Matrix3d mTrans = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, moveX, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis); 

            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                try
                {
                    //Get some Ids
                    BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                    UtilGeometry.SetCurSpace(doc.TransactionManager);
                    //Grab each object and move it
                    foreach (ObjectId ss in objectIds)
                    {

                            //Grab the objects
                            Entity ent = (Entity)tr.GetObject(ss, OpenMode.ForWrite);
                            //Apply the translation
                            ent.TransformBy(mTrans);
                        
                    }
                    doc.TransactionManager.QueueForGraphicsFlush();
                    tr.Commit();
                }
                catch (System.Exception)
                {
                    doc.Editor.WriteMessage(LORLENEX_Utilities.Resources.strEntitynotMovedExc);
                    tr.Abort();
                    return false;
                }
            }
            return true;//All success values end up here
        }
    }
}
