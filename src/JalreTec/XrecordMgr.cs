/*
 * Stores plug-in settings for an AutoCAD drawing as Xrecords in a settings dictionary reached
 * through the drawing's named objects dictionary, and reads them back. Callers fill the public
 * in-memory collections (Dict for integer counters, LayerDict and DescDict for string lists,
 * LastLayerDict for single strings, BlockDict for reals) and then call the matching Save method,
 * which writes one Xrecord per key. The Get methods read entries back, either into new
 * dictionaries or into the public list fields. Single scalar settings skip the collections and go
 * straight through SetDictionaryValue and GetDictionaryValue. Every read and write first resolves
 * the settings dictionary with GetDictionary(true), which creates it when it is absent, so even a
 * read can add dictionaries to the drawing; exceptions in these database methods are caught and
 * written to the ErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;

namespace JalreTec
{
    #region Xrecord Manager

    /// <summary>
    /// Beyond the Document it holds no drawing state: the public collections are lost unless a Save
    /// method writes them, and nothing is loaded until a Get method is called.
    /// </summary>
    public class XrecordMgr
    {
        #region Constants

        /// <summary>
        /// Name of a settings dictionary that GetDictionary accepts inside the parent, but only
        /// when PntLayDict is absent; it is also the marker looked for under the xref history
        /// dictionary.
        /// </summary>
        private const string DictName = "QDAT";
        private const string XrecName = "LORLENEX";
        /// <summary>
        /// Key of the parent dictionary that is created directly in the named objects dictionary
        /// when no other parent is found.
        /// </summary>
        private const string AdskLayDict = "ADSKPNTLAY";
        /// <summary>
        /// Key of the settings dictionary that is created inside the parent when neither it nor
        /// DictName exists; it is chosen first when both are present.
        /// </summary>
        private const string PntLayDict = "PNTLAY";

        #endregion

        #region Xrec Constants

        // key constants
        public static string KXrecPipeNumb = "PipePntNumber";
        /// <summary>
        /// These key strings are also the Xrecord entry names in the settings dictionary, so
        /// renaming one means values already saved under the old name are no longer found.
        /// </summary>
        public static string KXrecSleeveNumb = "SleevePntNumber";
        public static string KXrecDuctNumb = "DuctPntNumber";
        public static string KXrecChaseNumb = "ChasePntNumber";
        public static string KXrecElecNumb = "ElecPntNumber";
        public static string KXrecElecSleeveNumb = "ElecSleevePntNumber";
        public static string KXrecWallNumb = "WallPntNumber";
        public static string KXrecHangerNumb = "HangerPntNumber";
        public static string KSiteControlNumb = "StCpPntNumber";
        public static string KLastSitePointLayer = "LastCpSiteLayer";
        public static string KBldgControlNumb = "BldgCpPntNumber";
        public static string KLastBldgPointLayer = "LastCpBldgLayer";

        /// <summary>
        /// Keys for LastLayerDict entries; GetLastLayers reads these six plus KLastBldgPointLayer
        /// and KLastSitePointLayer.
        /// </summary>
        public static string KLastDuctLayer = "LastDuctLayer";
        public static string KLastPipeLayer = "LastPipeLayer";
        public static string KLastSleeveLayer = "LastSleeveLayer";
        public static string KLastWallLayer = "LastWallLayer";
        public static string KLastHangerLayer = "LastHangerLayer";
        public static string KLastCableTrayLayer = "LastCableTrayLayer";

        /// <summary>
        /// Keys for LayerDict entries; each stored Xrecord holds the key itself as its first text
        /// item, followed by the layer names.
        /// </summary>
        public static string KDuctLayer = "DuctLayer";
        public static string KPipeLayer = "PipeLayer";
        public static string KSleeveLayer = "SleeveLayer";
        public static string KWallLayer = "WallLayer";
        public static string KHangerLayer = "HangerLayer";
        public static string KCableTrayLayer = "CableTrayLayer";

        /// <summary>
        /// Keys for DescDict entries, stored and read in the same key-first layout as the layer
        /// keys; GetCpDescs reads KBldgPointDesc into BldgPointDescs.
        /// </summary>
        public static string KDuctDesc = "DuctDesc";
        public static string KPipeDesc = "PipeDesc";
        public static string KSleeveDesc = "SleeveDesc";
        public static string KWallDesc = "WallDesc";
        public static string KCableTrayDesc = "CableTrayDesc";
        public static string KBldgPointDesc = "BldgPointDesc";

        public static string KLastDuctDesc = "LastDuctDesc";
        public static string KLastPipeDesc = "LastPipeDesc";
        public static string KLastSleeveDesc = "LastSleeveDesc";
        public static string KLastWallDesc = "LastWallDesc";
        public static string KLastHangerDesc = "LastHangerDesc";
        public static string KLastCableTrayDesc = "LastCableTrayDesc";
        public static string KLastBldgPointDesc = "LastBldgPointDesc";

        /// <summary>
        /// GetBlockOptions reads only these two keys, even though SaveBlockOptionsToDatabase writes
        /// every key in BlockDict.
        /// </summary>
        public static string KXRecScale = "ScaleFactor";
        public static string KXRecTextHt = "TextHeight";
        /// <summary>
        /// Keys for single scalar settings; the wrappers below pass them to SetDictionaryValue,
        /// which stores a one-item Xrecord, and to GetDictionaryValue.
        /// </summary>
        public static string KXrecInsul = "InsulationOffset";
        public static string KXrecFitOffset = "FittingOffset";
        public static string KXpipeFitOffset = "PipeFittingOffset";
        public static string KXrecTrapOffset = "TrapezeOffset";
        public static string KXrecDsOffset = "DuctStrutOffset";
        public static string KXwallOffset = "WallOffset";
        public static string KXhangerLayFilter = "HangerLayerFilter";
        public static string KXcableTraySpacing = "CableTraySpacing";
        public static string KXLastTab = "LastTab";
        public static string KXLastPipeMatlIdx = "LastMatlType";
        public static string KXLastPipeSpecIdx = "LastSpecType";
        public static string KXLastCoordSys = "LastCoordSys";
        public static string KXLastStartElevation = "LastStartElevation";
        public static string KXLastEndElevation = "LastEndElevation";

        #endregion

        #region Fields/Properties

        /// <summary>
        /// The layer loaders fill these lists. SaveLayerDictionary writes LayerDict, not these
        /// lists, so a change made here reaches the drawing only after it is copied into LayerDict
        /// under the matching key.
        /// </summary>
        public List<string> DuctLayers ;
        public List<string> PipeLayers ;
        public List<string> SleeveLayers;
        public List<string> WallLayers ;
        public List<string> HangerLayers ;
        public List<string> CableTrayLayers ;
        public List<string> BldgPointLayers;

        /// <summary>
        /// The description loaders fill these lists from the same key-first Xrecords; saving goes
        /// through DescDict, not these lists.
        /// </summary>
        public List<string> DuctDescs;
        public List<string> PipeDescs;
        public List<string> SleeveDescs ;
        public List<string> WallDescs;
        public List<string> HangerDescs;
        public List<string> CableTrayDescs ;
        public List<string> BldgPointDescs;

        /// <summary>
        /// Maps a key to a list of layer names; SaveLayerDictionary writes one Xrecord per key.
        /// </summary>
        public Dictionary<string, System.Collections.Generic.List<string>> LayerDict ;
        /// <summary>
        /// Maps a key to a single string; SaveLastLayerDictionary writes each value as one text
        /// item.
        /// </summary>
        public Dictionary<string, string> LastLayerDict ;
        /// <summary>
        /// Maps a key to a list of descriptions; SaveDescDictionary writes them in the same layout
        /// as LayerDict.
        /// </summary>
        public Dictionary<string, System.Collections.Generic.List<string>> DescDict ;
        public Dictionary<string, string> LastDescDict ;
        /// <summary>
        /// Point-number counters keyed by the point-number and control-point keys.
        /// SavePointNumberDictionary stores each as a 32-bit integer, and GetLastNumbers returns
        /// them in a new dictionary rather than refilling this one.
        /// </summary>
        public Dictionary<string, System.Int32> Dict ;
        /// <summary>
        /// Real-valued block options such as scale and text height, saved with a DXF real code.
        /// </summary>
        public Dictionary<string, double> BlockDict ;
        private Document _doc;
        /// <summary>
        /// Created in the constructor; every catch block in the database methods writes its
        /// exception here.
        /// </summary>
        private ErrorLog _errlog;

        /// <summary>
        /// This and the other five last-layer properties are plain backing fields; nothing in this
        /// class copies them to or from LastLayerDict or the drawing.
        /// </summary>
        private string _lastDuctLayer;
        public string LastDuctLayer
        {
            get { return this._lastDuctLayer; }
            set { this._lastDuctLayer = value; }
        }

        private string _lastPipeLayer;
        public string LastPipeLayer
        {
            get { return this._lastPipeLayer; }
            set { this._lastPipeLayer = value; }
        }

        private string _lastSleeveLayer;
        public string LastSleeveLayer
        {
            get { return this._lastSleeveLayer; }
            set { this._lastSleeveLayer = value; }
        }

        private string _lastWallLayer;
        public string LastWallLayer
        {
            get { return this._lastWallLayer; }
            set { this._lastWallLayer = value; }
        }

        private string _lastHangerLayer;
        public string LastHangerLayer
        {
            get { return this._lastHangerLayer; }
            set { this._lastHangerLayer = value; }
        }

        private string _lastCableTrayLayer;
        public string LastCableTrayLayer
        {
            get { return this._lastCableTrayLayer; }
            set { this._lastCableTrayLayer = value; }
        }

        /// <summary>
        /// Looks only at the in-memory Dict, not the drawing, so it returns false for a counter
        /// that is saved in the drawing but not yet placed in Dict.
        /// </summary>
        public bool Contains(string key)
        {
            return this.Dict.ContainsKey(key);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new QC XRecord Manager from the given Document 
        /// to manage the reading and writing of values to/from the drawing's
        /// dictionaries.
        /// </summary>
        public XrecordMgr(Document doc)
        {
            // Only allocates empty collections and reads nothing from the drawing, so callers must
            // run the Get methods before relying on the lists.
            _doc = doc;
            this.Dict = new System.Collections.Generic.Dictionary<string, System.Int32>();
            this.LayerDict = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
            this.LastLayerDict = new System.Collections.Generic.Dictionary<string, string>();
            this.DescDict = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
            this.LastDescDict = new System.Collections.Generic.Dictionary<string, string>();
            this.BlockDict = new System.Collections.Generic.Dictionary<string, double>();

            this.DuctLayers = new List<string>();
            this.PipeLayers = new List<string>();
            this.SleeveLayers = new List<string>();
            this.WallLayers = new List<string>();
            this.HangerLayers = new List<string>();
            this.CableTrayLayers = new List<string>();
            this.BldgPointLayers = new List<string>();

            this.DuctDescs = new List<string>();
            this.PipeDescs = new List<string>();
            this.SleeveDescs = new List<string>();
            this.WallDescs = new List<string>();
            this.HangerDescs = new List<string>();
            this.CableTrayDescs = new List<string>();
            this.BldgPointDescs = new List<string>();

            // The ErrorLog must exist before any database method runs, because every catch block
            // writes to it.
            string SetupDir = Settings.GetInstance().getPathSetting(doc);
            this._errlog = new ErrorLog(SetupDir);
        }

        #endregion

        #region Save Dictionaries

        /// <summary>
        /// Saves the current Dictionary to the current database
        /// </summary>
        public void SavePointNumberDictionary()
        {
            // Opened before GetDictionary is called, so any dictionaries GetDictionary creates
            // stand or fall with this transaction's commit.
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                // The using disposes the transaction on every exit. Leaving without Commit, as
                // after an exception, rolls back every Xrecord written in this call, so a failure
                // on one key discards all keys.
                using (tr)
                {
                    // Resolves the settings dictionary, creating it if needed; see GetDictionary
                    // for the lookup order.
                    ObjectId dictId = GetDictionary(true);

                    DBDictionary myDic =
                        tr.GetObject(dictId, OpenMode.ForWrite) as DBDictionary;

                    // Each counter becomes its own Xrecord named by its key; keys that are in the
                    // drawing but no longer in Dict are left in place, not deleted.
                    foreach (KeyValuePair<string, int> Trial in Dict)
                    {
                        bool addXRec = false;
                        Xrecord nxrec ;

                        // An existing entry under the key that is not an Xrecord, such as a nested
                        // dictionary, is erased and replaced, so after a successful save the key
                        // holds an Xrecord.
                        if (myDic.Contains(Trial.Key))
                        {
                            // get existing xrecord, modify it, and then save it
                            DBObject obj =
                                tr.GetObject(myDic.GetAt(Trial.Key), OpenMode.ForWrite);
                            nxrec = obj as Xrecord;
                            if (nxrec == null)
                            {
                                obj.Erase();
                                nxrec = new Xrecord();
                                addXRec = true;
                            }
                        }
                        else // create xrecord from scratch
                        {
                            nxrec = new Xrecord();
                            addXRec = true;
                        }
                        nxrec.XlateReferences = true;

                        // Replaces any earlier data outright: a counter of 42 is stored as a
                        // single Int32 item (group code 90), and GetLastNumbers reads it back as
                        // 42.
                        nxrec.Data = new ResultBuffer(
                            new TypedValue((int)DxfCode.Int32, Trial.Value));

                        // Only a newly built Xrecord is added to the dictionary and registered
                        // with the transaction; an existing one opened through the transaction
                        // just had its Data replaced.
                        if (addXRec)
                        {
                            myDic.SetAt(Trial.Key, nxrec);
                            tr.AddNewlyCreatedDBObject(nxrec, true);
                        }
                        else
                        {
                            nxrec.Dispose();
                        }
                    }
                    // Commits the data together with any dictionaries GetDictionary created.
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets no signal that nothing
                // was saved.
                _errlog.WriteLogEx(ex);
            }
        }

        /// <summary>
        /// Saves the current Layer Dictionary to the current database
        /// </summary>
        public void SaveLayerDictionary()
        {
            // Uses the same replace-or-create pattern as SavePointNumberDictionary, but each
            // Xrecord carries a list of text items.
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                using (tr)
                {
                    ObjectId dictId = GetDictionary(true);

                    DBDictionary myDic =
                        tr.GetObject(dictId, OpenMode.ForWrite) as DBDictionary;

                    foreach (KeyValuePair<string, List<string>> Trial in LayerDict)
                    {
                        bool addXRec = false;
                        Xrecord nxrec ;

                        if (myDic.Contains(Trial.Key))
                        {
                            // get existing xrecord, modify it, and then save it
                            DBObject obj =
                                tr.GetObject(myDic.GetAt(Trial.Key), OpenMode.ForWrite);
                            nxrec = obj as Xrecord;
                            if (nxrec == null)
                            {
                                obj.Erase();
                                nxrec = new Xrecord();
                                addXRec = true;
                            }
                        }
                        else // create xrecord from scratch
                        {
                            nxrec = new Xrecord();
                            addXRec = true;
                        }
                        nxrec.XlateReferences = true;

                        // The key is written as item 0, ahead of the list, and GetDictListString
                        // skips index 0. For example, LayerDict[KPipeLayer] holding A and B is
                        // stored as PipeLayer, A, B and reads back as A, B.
                        ResultBuffer rb = new ResultBuffer(new TypedValue((int)DxfCode.Text, Trial.Key));
                        // An empty list still produces an Xrecord that holds just the key, and it
                        // reads back as an empty list.
                        foreach (string tv in Trial.Value)
                        {
                            rb.Add(new TypedValue((int)DxfCode.Text, tv));
                        }
                        nxrec.Data = rb;

                        if (addXRec)
                        {
                            myDic.SetAt(Trial.Key, nxrec);
                            tr.AddNewlyCreatedDBObject(nxrec, true);
                        }
                        else
                        {
                            nxrec.Dispose();
                        }
                    }
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
            }
        }

        /// <summary>
        /// Saves the current Last Layer Dictionary to the current database
        /// </summary>
        public void SaveLastLayerDictionary()
        {
            // Same pattern, storing each LastLayerDict value as one text item that GetLastLayers
            // reads back from index 0.
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                using (tr)
                {
                    ObjectId dictId = GetDictionary(true);

                    DBDictionary myDic =
                        tr.GetObject(dictId, OpenMode.ForWrite) as DBDictionary;

                    foreach (KeyValuePair<string, string> Trial in LastLayerDict)
                    {
                        bool addXRec = false;
                        Xrecord nxrec ;

                        if (myDic.Contains(Trial.Key))
                        {
                            // get existing xrecord, modify it, and then save it
                            DBObject obj =
                                tr.GetObject(myDic.GetAt(Trial.Key), OpenMode.ForWrite);
                            nxrec = obj as Xrecord;
                            if (nxrec == null)
                            {
                                obj.Erase();
                                nxrec = new Xrecord();
                                addXRec = true;
                            }
                        }
                        else // create xrecord from scratch
                        {
                            nxrec = new Xrecord();
                            addXRec = true;
                        }
                        nxrec.XlateReferences = true;

                        // Unlike the list savers, no key prefix is written here, so the value
                        // itself is item 0.
                        nxrec.Data = new ResultBuffer(new TypedValue((int)DxfCode.Text, Trial.Value));

                        if (addXRec)
                        {
                            myDic.SetAt(Trial.Key, nxrec);
                            tr.AddNewlyCreatedDBObject(nxrec, true);
                        }
                        else
                        {
                            nxrec.Dispose();
                        }
                    }
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
            }
        }

        /// <summary>
        /// Saves the current Description Dictionary to the current database
        /// </summary>
        public void SaveDescDictionary()
        {
            // Mirrors SaveLayerDictionary for DescDict, including the key-first layout that
            // GetDictListString reads back.
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                using (tr)
                {
                    ObjectId dictId = GetDictionary(true);

                    DBDictionary myDic =
                        tr.GetObject(dictId, OpenMode.ForWrite) as DBDictionary;

                    // Writes into the same settings dictionary as LayerDict, so a key present in
                    // both dictionaries maps to one Xrecord, and whichever Save method runs last
                    // decides its contents.
                    foreach (KeyValuePair<string, List<string>> Trial in DescDict)
                    {
                        bool addXRec = false;
                        Xrecord nxrec ;

                        if (myDic.Contains(Trial.Key))
                        {
                            // get existing xrecord, modify it, and then save it
                            DBObject obj =
                                tr.GetObject(myDic.GetAt(Trial.Key), OpenMode.ForWrite);
                            nxrec = obj as Xrecord;
                            if (nxrec == null)
                            {
                                obj.Erase();
                                nxrec = new Xrecord();
                                addXRec = true;
                            }
                        }
                        else // create xrecord from scratch
                        {
                            nxrec = new Xrecord();
                            addXRec = true;
                        }
                        nxrec.XlateReferences = true;

                        ResultBuffer rb = new ResultBuffer(new TypedValue((int)DxfCode.Text, Trial.Key));
                        foreach (string tv in Trial.Value)
                        {
                            rb.Add(new TypedValue((int)DxfCode.Text, tv));
                        }
                        nxrec.Data = rb;

                        if (addXRec)
                        {
                            myDic.SetAt(Trial.Key, nxrec);
                            tr.AddNewlyCreatedDBObject(nxrec, true);
                        }
                        else
                        {
                            nxrec.Dispose();
                        }
                    }
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
            }
        }

        /// <summary>
        /// Saves the current Block Dictionary to the current database
        /// </summary>
        public void SaveBlockOptionsToDatabase()
        {
            // Same pattern for BlockDict, storing each option as a single real item (group code
            // 40).
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                using (tr)
                {
                    ObjectId dictId = GetDictionary(true);

                    DBDictionary myDic =
                        tr.GetObject(dictId, OpenMode.ForWrite) as DBDictionary;

                    foreach (KeyValuePair<string, double> Trial in BlockDict)
                    {
                        bool addXRec = false;
                        Xrecord nxrec ;

                        if (myDic.Contains(Trial.Key))
                        {
                            // get existing xrecord, modify it, and then save it
                            DBObject obj =
                                tr.GetObject(myDic.GetAt(Trial.Key), OpenMode.ForWrite);
                            nxrec = obj as Xrecord;
                            if (nxrec == null)
                            {
                                obj.Erase();
                                nxrec = new Xrecord();
                                addXRec = true;
                            }
                        }
                        else // create xrecord from scratch
                        {
                            nxrec = new Xrecord();
                            addXRec = true;
                        }
                        nxrec.XlateReferences = true;

                        nxrec.Data = new ResultBuffer(
                            new TypedValue((int)DxfCode.Real, Trial.Value));

                        if (addXRec)
                        {
                            myDic.SetAt(Trial.Key, nxrec);
                            tr.AddNewlyCreatedDBObject(nxrec, true);
                        }
                        else
                        {
                            nxrec.Dispose();
                        }
                    }
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
            }
        }

        /// <summary>
        /// Tags the value with its .NET TypeCode rather than a DXF group code; SetDictionaryValue
        /// translates Double into group code 40 before storing it.
        /// </summary>
        public void SaveCableTraySpacingToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXcableTraySpacing, tv);
        }

        /// <summary>
        /// SetDictionaryValue turns the String TypeCode into a single text item (group code 1),
        /// which GetHangerLayFilter reads back.
        /// </summary>
        public void SaveHangerLayerFilterToDatabase(string val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.String, val);
            SetDictionaryValue(KXhangerLayFilter, tv);
        }

        /// <summary>
        /// Pairs with GetUserLastTab; the value is stored under KXLastTab as one text item.
        /// </summary>
        public void SaveUserLastTabToDatabase(string val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.String, val);
            SetDictionaryValue(KXLastTab, tv);
        }

        /// <summary>
        /// Pairs with GetLastStartElevation. Saving 12.5 stores one real item, 12.5; the getter
        /// converts it to text and parses it back to 12.5.
        /// </summary>
        public void SaveLastStartElevation(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXLastStartElevation, tv);
        }

        public void SaveLastEndElevation(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXLastEndElevation, tv);
        }

        /// <summary>
        /// Each double saver pairs with the getter for the same key below; a missing entry reads
        /// back as 0, so a saved 0 cannot be told apart from a value that was never saved.
        /// </summary>
        public void SaveInsulationOffsetToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXrecInsul, tv);
        }

        public void SaveFittingOffsetToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXrecFitOffset, tv);
        }

        public void SavePipeFittingOffsetToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXpipeFitOffset, tv);
        }

        public void SaveTrapezeOffsetToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXrecTrapOffset, tv);
        }

        public void SaveDuctStrutOffsetToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXrecDsOffset, tv);
        }

        public void SaveWallOffsetToDatabase(double val)
        {
            TypedValue tv = new TypedValue((int)System.TypeCode.Double, val);
            SetDictionaryValue(KXwallOffset, tv);
        }

        #endregion

        #region Get Dictionaries

        /// <summary>
        /// Gets the parent dictionary 
        /// </summary>
        private ObjectId GetDictionary(bool forsure)
        {
            // Lookup order in the named objects dictionary: use ADSKPNTLAY if present; otherwise
            // use the xref history dictionary when it holds QDAT; otherwise, with forsure, create
            // ADSKPNTLAY. Inside that parent, PNTLAY is chosen over QDAT, and with forsure PNTLAY
            // is created when neither exists.
            ObjectId myDic = ObjectId.Null;
            // Runs in its own transaction. Every caller already holds one open, so this one is
            // nested, and its commit becomes permanent only when the caller's transaction commits.
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                DBDictionary parentDic = null;
                // Opened for read; UpgradeOpen is called only on the paths that add an entry,
                // since writing to an object opened for read throws.
                DBDictionary NOD =
                    tr.GetObject(_doc.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;

                if (!NOD.Contains(AdskLayDict))
                {
                    // Fallback parent: when ADSKPNTLAY is missing but the xref history dictionary
                    // holds QDAT, the history dictionary itself becomes the parent, and the QDAT
                    // inside it is picked below.
                    if (NOD.Contains("ADSK_DBCOMMANDS_XREF_HISTORY_DICTIONARY"))
                    {
                        DBDictionary subNOD =
                            tr.GetObject(NOD.GetAt("ADSK_DBCOMMANDS_XREF_HISTORY_DICTIONARY"), OpenMode.ForRead) as DBDictionary;

                        if (subNOD.Contains(DictName))
                        {
                            DBDictionary dd = tr.GetObject(subNOD.GetAt(DictName), OpenMode.ForRead) as DBDictionary;
                            parentDic = tr.GetObject(NOD.GetAt("ADSK_DBCOMMANDS_XREF_HISTORY_DICTIONARY"), OpenMode.ForRead) as DBDictionary;
                        }
                    }
                    // With forsure, a drawing that has neither parent gets ADSKPNTLAY added.
                    // Without forsure, the method returns Null, and the finally block disposes the
                    // uncommitted transaction.
                    if (parentDic == null && forsure)
                    {
                        parentDic = new DBDictionary();
                        NOD.UpgradeOpen();
                        NOD.SetAt(AdskLayDict, parentDic);
                        tr.AddNewlyCreatedDBObject(parentDic, true);
                    }
                    else if (parentDic == null)
                        return ObjectId.Null;
                }
                else
                {
                    parentDic = tr.GetObject(NOD.GetAt(AdskLayDict), OpenMode.ForRead) as DBDictionary;
                }

                if (parentDic != null)
                {
                    // Precedence example: a parent that holds both PNTLAY and QDAT resolves to
                    // PNTLAY, and one that holds only QDAT resolves to QDAT.
                    if (parentDic.Contains(PntLayDict))
                        myDic = parentDic.GetAt(PntLayDict);
                    else if (parentDic.Contains(DictName))
                        myDic = parentDic.GetAt(DictName);
                    else if (forsure)
                    {
                        // The new dictionary is opened only in this nested transaction; callers
                        // reopen it by its id in their own transaction.
                        DBDictionary PNTLAY = new DBDictionary();
                        parentDic.UpgradeOpen();
                        myDic = parentDic.SetAt(PntLayDict, PNTLAY);
                        tr.AddNewlyCreatedDBObject(PNTLAY, true);
                    }
                    else
                        return ObjectId.Null;
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                // Any failure is logged and yields ObjectId.Null; the Get methods test for that
                // value and return their defaults.
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return ObjectId.Null;
            }
            finally
            {
                // Disposing without a commit, as happens on every early return, aborts this nested
                // transaction.
                tr.Dispose();
            }
            return myDic;
        }

        /// <summary>
        /// Returns the subdictionary for the requested item
        /// </summary>
        private ObjectId GetDictionary(ObjectId parent, string name, bool forsure)
        {
            // Resolves a named subdictionary of parent. A missing name makes GetAt throw, and the
            // inner catch treats that as absent, creating the subdictionary when forsure is set.
            ObjectId rval ;
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                DBDictionary NOD =
                    (DBDictionary)tr.GetObject(parent, OpenMode.ForRead);

                try
                {
                    // The cast also throws when the entry exists but is not a DBDictionary, and
                    // that case takes the same branch as a missing name.
                    rval = ((DBDictionary)tr.GetObject(NOD.GetAt(name), OpenMode.ForRead)).ObjectId;
                }
                catch
                {
                    if (!forsure)
                        return ObjectId.Null;

                    using (DBDictionary NEW = new DBDictionary())
                    {
                        NOD.UpgradeOpen();
                        rval = NOD.SetAt(name, NEW);
                        tr.AddNewlyCreatedDBObject(NEW, true);
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return ObjectId.Null;
            }
            finally
            {
                tr.Dispose();
            }
            return rval;
        }

        /// <summary>
        /// Gets the last set of point numbers from the database
        /// </summary>
        public Dictionary<string, int> GetLastNumbers()
        {
            // Each TryParse overwrites val and sets it to 0 on failure, so a bad entry gives 0
            // rather than the previous key's number.
            int val = 0;
            Dictionary<string, int> rval = new Dictionary<string, int>();
            List<string> keys = new List<string>();
            // Add Point Keys (any not in this list will not be retrieved)
            keys.Add(KXrecPipeNumb);
            keys.Add(KXrecSleeveNumb);
            keys.Add(KXrecDuctNumb);
            keys.Add(KXrecChaseNumb);
            keys.Add(KXrecElecNumb);
            keys.Add(KXrecElecSleeveNumb);
            keys.Add(KXrecWallNumb);
            keys.Add(KXrecHangerNumb);
            keys.Add(KBldgControlNumb);
            keys.Add(KSiteControlNumb);

            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                // Called inside this method's transaction, so a dictionary created here is kept by
                // the Commit below.
                ObjectId dictId = GetDictionary(true);

                if (dictId == ObjectId.Null)
                    return rval;

                DBDictionary NOD =
                    tr.GetObject(dictId, OpenMode.ForRead) as DBDictionary;

                foreach (string k in keys)
                {
                    if (NOD.Contains(k))
                    {
                        // Going through Convert.ToString and int.TryParse accepts an Int32 item or
                        // numeric text: a stored 17, or the text 17, gives 17, while a stored 3.5
                        // fails to parse and gives 0.
                        int.TryParse(Convert.ToString(((Xrecord)tr.GetObject(NOD.GetAt(k), OpenMode.ForRead, false)
                            ).Data.AsArray()[0].Value), out val);
                        rval[k] = val;
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                // A non-Xrecord entry makes the cast throw and lands here; the keys read before
                // the failure are still returned, so a partial result does not signal the error to
                // the caller.
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return rval;
            }
            finally
            {
                tr.Dispose();
            }
            return rval;
        }

        /// <summary>
        /// Retrieves the last block options from the database
        /// </summary>
        public Dictionary<string, double> GetBlockOptions()
        {
            // Only ScaleFactor and TextHeight are read; any other BlockDict keys saved earlier are
            // not returned.
            double val = 0;
            Dictionary<string, double> bOptions = new Dictionary<string, double>();
            List<string> keys = new List<string>();
            keys.Add(KXRecScale);
            keys.Add(KXRecTextHt);

            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                ObjectId dictId = GetDictionary(true);

                if (dictId == ObjectId.Null)
                    return bOptions;

                DBDictionary NOD =
                    tr.GetObject(dictId, OpenMode.ForRead) as DBDictionary;

                foreach (string k in keys)
                {
                    if (NOD.Contains(k))
                    {
                        // Parsed through text, so a stored real of 2.5 comes back as 2.5 and an
                        // unparsable item as 0.
                        double.TryParse(Convert.ToString(((Xrecord)tr.GetObject(NOD.GetAt(k), OpenMode.ForRead, false)
                            ).Data.AsArray()[0].Value), out val);
                        bOptions[k] = val;
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return bOptions;
            }
            finally
            {
                tr.Dispose();
            }
            return bOptions;
        }

        /// <summary>
        /// gets the last utilized layers from the database
        /// </summary>
        public Dictionary<string, string> GetLastLayers()
        {
            Dictionary<string, string> rval = new Dictionary<string, string>();
            List<string> keys = new List<string>();
            keys.Add(KLastDuctLayer);
            keys.Add(KLastPipeLayer);
            keys.Add(KLastSleeveLayer);
            keys.Add(KLastWallLayer);
            keys.Add(KLastHangerLayer);
            keys.Add(KLastCableTrayLayer);
            keys.Add(KLastBldgPointLayer);
            keys.Add(KLastSitePointLayer);
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                ObjectId dictId = GetDictionary(true);

                if (dictId == ObjectId.Null)
                    return rval;

                DBDictionary NOD =
                    tr.GetObject(dictId, OpenMode.ForRead) as DBDictionary;

                foreach (string k in keys)
                {
                    if (NOD.Contains(k))
                    {
                        // Reads item 0, which for LastLayerDict entries is the saved layer name
                        // itself; keys that are missing are simply left out of the result.
                        TypedValue[] tmp = ((Xrecord)
                            tr.GetObject(NOD.GetAt(k), OpenMode.ForRead, false)
                            ).Data.AsArray();

                        rval[k] = Convert.ToString(tmp[0].Value);
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return rval;
            }
            finally
            {
                tr.Dispose();
            }
            return rval;
        }

        /// <summary>
        /// Loads the duct layer array
        /// </summary>
        public void GetDuctLayers()
        {
            this.GetDictListString(KDuctLayer, this.DuctLayers);
        }

        /// <summary>
        /// Loads the pipe layer array
        /// </summary>
        public void GetPipeLayers()
        {
            this.GetDictListString(KPipeLayer, this.PipeLayers);
        }

        /// <summary>
        /// Loads the sleeve layer array
        /// </summary>
        public void GetSleeveLayers()
        {
            this.GetDictListString(KSleeveLayer, this.SleeveLayers);
        }

        /// <summary>
        /// Loads the wall layer array
        /// </summary>
        public void GetWallLayers()
        {
            this.GetDictListString(KWallLayer, this.WallLayers);
        }

        /// <summary>
        /// Loads the Cable Tray layer array
        /// </summary>
        public void GetCableTrayLayers()
        {
            this.GetDictListString(KCableTrayLayer, this.CableTrayLayers);
        }

        /// <summary>
        /// Loads the hanger layer array
        /// </summary>
        public void GetHangerLayers()
        {
            this.GetDictListString(KHangerLayer, this.HangerLayers);
        }

        /// <summary>
        /// Generic loader for the key-first list Xrecords written by SaveLayerDictionary and
        /// SaveDescDictionary; it fills the caller's list in place.
        /// </summary>
        public void GetDictListString(string layerType, List<string> layers)
        {
            // A single-key list, so the loop below runs at most once.
            List<string> keys = new List<string>();
            keys.Add(layerType);

            // Cleared before any lookup, so a missing key, a missing dictionary or a failure
            // leaves the list empty, or holding only the items read before the failure.
            layers.Clear();

            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                ObjectId dictId = GetDictionary(true);

                if (dictId == ObjectId.Null)
                    return;

                DBDictionary NOD =
                    tr.GetObject(dictId, OpenMode.ForRead) as DBDictionary;

                foreach (string k in keys)
                {
                    if (NOD.Contains(k))
                    {
                        TypedValue[] tmp = ((Xrecord)
                            tr.GetObject(NOD.GetAt(k), OpenMode.ForRead, false)).Data.AsArray();
                        // Starts at 1 to skip the copy of the key at index 0; an Xrecord that
                        // holds only the key yields no items.
                        for (int j = 1; j < tmp.Length; j++)
                        {
                            layers.Add(Convert.ToString(tmp[j].Value));
                        }
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return;
            }
            finally
            {
                tr.Dispose();
            }
        }

        /// <summary>
        /// Loads the Cp name array
        /// </summary>
        public void GetCpDescs()
        {
            this.GetDictListString(KBldgPointDesc, this.BldgPointDescs);
        }

        /// <summary>
        /// Loads the duct description array
        /// </summary>
        public void GetDuctDescs()
        {
            this.GetDictListString(KDuctDesc, this.DuctDescs);
        }

        /// <summary>
        /// Loads the pipe description array
        /// </summary>
        public void GetPipeDescs()
        {
            this.GetDictListString(KPipeDesc, this.PipeDescs);
        }

        /// <summary>
        /// Loads the sleeve description array
        /// </summary>
        public void GetSleeveDescs()
        {
            this.GetDictListString(KSleeveDesc, this.SleeveDescs);
        }

        /// <summary>
        /// Loads the wall description array
        /// </summary>
        public void GetWallDescs()
        {
            this.GetDictListString(KWallDesc, this.WallDescs);
        }

        /// <summary>
        /// Loads the Cable Tray description array
        /// </summary>
        public void GetCableTrayDescs()
        {
            this.GetDictListString(KCableTrayDesc, this.CableTrayDescs);
        }

        public string GetHangerLayFilter()
        {
            return GetDictValStr(KXhangerLayFilter);
        }

        public string GetUserLastTab()
        {
            return GetDictValStr(KXLastTab);
        }

        /// <summary>
        /// Returns an empty string when no entry exists under KXLastCoordSys.
        /// </summary>
        public string GetUserLastCoordSys()
        {
            return GetDictValStr(KXLastCoordSys);
        }

        /// <summary>
        /// The double getters return 0 when the entry is absent or cannot be parsed, through
        /// GetDictionaryValue's default.
        /// </summary>
        public double GetLastStartElevation()
        {
            return GetDictValDbl(KXLastStartElevation);
        }

        public double GetLastEndElevation()
        {
            return GetDictValDbl(KXLastEndElevation);
        }

        public double GetInsulationOffset()
        {
            return GetDictValDbl(KXrecInsul);
        }

        public double GetFitOffset()
        {
            return GetDictValDbl(KXrecFitOffset);
        }

        public double GetPipeFitOffset()
        {
            return GetDictValDbl(KXpipeFitOffset);
        }

        public double GetTrapezeOffset()
        {
            return GetDictValDbl(KXrecTrapOffset);
        }

        public double GetDuctStrutOffset()
        {
            return GetDictValDbl(KXrecDsOffset);
        }

        public double GetWallOffset()
        {
            return GetDictValDbl(KXwallOffset);
        }

        public double GetCableTraySpacing()
        {
            return GetDictValDbl(KXcableTraySpacing);
        }

        /// <summary>
        /// GetDictionaryValue returns a parsed double when the key exists, but its default holds a
        /// boxed int 0. Passing the value through text gives a double in both cases, where a direct
        /// cast of the boxed int would throw.
        /// </summary>
        public double GetDictValDbl(string valName)
        {
            double rval = 0;
            TypedValue tv = GetDictionaryValue(valName, System.TypeCode.Double);
            double.TryParse(Convert.ToString(tv.Value), out rval);
            return rval;
        }

        /// <summary>
        /// The String default is an empty string, so a missing key yields an empty string rather
        /// than null.
        /// </summary>
        public string GetDictValStr(string valName)
        {
            TypedValue tv = GetDictionaryValue(valName, System.TypeCode.String);
            return (string)tv.Value;
        }

        /// <summary>
        /// Both the default and the parsed value are boxed ints for Int32, so the direct cast
        /// works.
        /// </summary>
        public int GetDictValInt(string valName)
        {
            TypedValue tv = GetDictionaryValue(valName, System.TypeCode.Int32);
            return (int)tv.Value;
        }

        /// <summary>
        /// Gets the value with the given name and of the type indicated in the XrecordMgr class's dictionary
        /// </summary>
        /// <param name="valName">name of the stored value</param>
        /// <param name="stype">type of the stored value</param>
        public TypedValue GetDictionaryValue(string valName, System.TypeCode stype)
        {
            // Types other than String, Int32 and Double keep this value-less TypedValue, and since
            // the later switch has no case for them, they get it back even when the key exists.
            TypedValue rval = new TypedValue((int)stype);

            switch (stype)
            {
                case System.TypeCode.String:
                    rval = new TypedValue((int)stype, "");
                    break;
                case System.TypeCode.Int32:
                case System.TypeCode.Double:
                    // Int32 and Double both default to a boxed int 0; GetDictValDbl handles that
                    // by going through text.
                    rval = new TypedValue((int)stype, 0);
                    break;
            }

            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                ObjectId dictId = GetDictionary(true);

                if (dictId == ObjectId.Null)
                    return rval;

                DBDictionary NOD =
                    tr.GetObject(dictId, OpenMode.ForRead) as DBDictionary;

                // Only item 0 is read, whatever group code it was saved with, so values written by
                // the Save dictionary methods and by SetDictionaryValue both read back.
                if (NOD.Contains(valName))
                {
                    TypedValue[] tv = ((Xrecord)
                        tr.GetObject(NOD.GetAt(valName), OpenMode.ForRead, false)).Data.AsArray();
                    switch (stype)
                    {
                        case System.TypeCode.Int32:
                            int ival = 0;
                            // A stored text of 12 returns 12, while a stored real of 2.5 fails
                            // integer parsing and returns 0.
                            int.TryParse(Convert.ToString(tv[0].Value), out ival);
                            rval = new TypedValue((int)stype, ival);
                            break;
                        case System.TypeCode.String:
                            rval = new TypedValue((int)stype, Convert.ToString(tv[0].Value));
                            break;
                        case System.TypeCode.Double:
                            double dval = 0;
                            double.TryParse(Convert.ToString(tv[0].Value), out dval);
                            rval = new TypedValue((int)stype, dval);
                            break;
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                // A non-Xrecord entry under the key makes the cast throw and lands here, so the
                // type's default is returned.
                _errlog.WriteLogEx(ex);
                tr.Abort();
                return rval;
            }
            finally
            {
                tr.Dispose();
            }
            return rval;
        }

        /// <summary>
        /// Sets the value for the given name and of the type indicated in the XrecordMgr class's dictionary
        /// </summary>
        /// <param name="valName">name of the stored value</param>
        /// <param name="val">value to store</param>
        public void SetDictionaryValue(string valName, TypedValue val)
        {
            // Writes one Xrecord holding a single item under valName, replacing any earlier data
            // or any non-Xrecord entry with that name.
            Transaction tr = _doc.Database.TransactionManager.StartTransaction();
            try
            {
                using (tr)
                {
                    ObjectId dictId = GetDictionary(true);

                    DBDictionary NOD =
                        tr.GetObject(dictId, OpenMode.ForWrite) as DBDictionary;

                    bool addXRec = false;
                    Xrecord xrec ;

                    if (NOD.Contains(valName))
                    {
                        DBObject obj = tr.GetObject(NOD.GetAt(valName), OpenMode.ForWrite);
                        xrec = obj as Xrecord;
                        if (xrec == null)
                        {
                            obj.Erase();
                            xrec = new Xrecord();
                            addXRec = true;
                        }
                    }
                    else
                    {
                        xrec = new Xrecord();
                        addXRec = true;
                    }
                    xrec.XlateReferences = true;
                    int addVal = 0;
                    // Maps the .NET TypeCode carried in val to a DXF group code: Int16 to 70,
                    // Int32 to 90, String to 1 and Double to 40. For example,
                    // SaveWallOffsetToDatabase(1.5) stores group 40 with the value 1.5.
                    switch ((System.TypeCode)val.TypeCode)
                    {
                        case System.TypeCode.Int16:
                            addVal = 70;
                            break;
                        case System.TypeCode.Int32:
                            addVal = 90;
                            break;
                        case System.TypeCode.String:
                            addVal = 1;
                            break;
                        case System.TypeCode.Double:
                            addVal = 40;
                            break;
                    }
                    xrec.Data = new ResultBuffer(
                        new TypedValue(addVal, val.Value));
                    if (addXRec)
                    {
                        NOD.SetAt(valName, xrec);
                        tr.AddNewlyCreatedDBObject(xrec, true);
                    }
                    else
                    {
                        xrec.Dispose();
                    }

                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                // Only logged: the transaction is disposed without a commit, so the stored value
                // stays unchanged.
                _errlog.WriteLogEx(ex);
            }
        }

        #endregion

    }

    #endregion
}
