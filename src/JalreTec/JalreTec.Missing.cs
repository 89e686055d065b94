using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace JalreTec
{
    public class Settings
    {
        private static Settings _instance;

        public static Settings GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Settings();
            }
            return _instance;
        }

        /// <summary>
        /// Where the log of a drawing is kept: beside the drawing.
        /// </summary>
        public string getPathSetting(Document doc)
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(doc.Name)), "JalreTec");
        }
    }

    public static class dwgUtils
    {
        /// <summary>
        /// The groups, blocks, layers, text styles, linetypes and registered applications that nothing uses.
        /// </summary>
        public static ObjectIdCollection GetIdForPurge(Document doc)
        {
            Database db = doc.Database;
            ObjectIdCollection ids = new ObjectIdCollection();
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId tableId in new[] { db.BlockTableId, db.LayerTableId, db.TextStyleTableId, db.LinetypeTableId, db.RegAppTableId })
                {
                    foreach (ObjectId id in (SymbolTable)tr.GetObject(tableId, OpenMode.ForRead))
                    {
                        ids.Add(id);
                    }
                }
                foreach (DBDictionaryEntry entry in (DBDictionary)tr.GetObject(db.GroupDictionaryId, OpenMode.ForRead))
                {
                    ids.Add(entry.Value);
                }
                tr.Commit();
            }
            db.Purge(ids);
            return ids;
        }

        public static void PurgeObjects(Document doc, ObjectIdCollection ids)
        {
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids)
                {
                    tr.GetObject(id, OpenMode.ForWrite).Erase();
                }
                tr.Commit();
            }
        }

        public static void SaveAndCloseActiveDoc(Document doc)
        {
            doc.CloseAndSave(doc.Name);
        }
    }

    public static class UtilMisc
    {
        public static DialogResult MyMessageBoxOk(string message) => MessageBox.Show(message, "", MessageBoxButtons.OK);
        public static bool MyMessageBoxOkCancel(string message) => MessageBox.Show(message, "", MessageBoxButtons.OKCancel) == DialogResult.OK;
    }

    public static class UtilMessage
    {
        public static void ShowErrorMessage(Editor ed, string message) => ed.WriteMessage("\n" + message);
        public static DialogResult ShowOKOrCancel(string message) => MessageBox.Show(message, "", MessageBoxButtons.OKCancel);
    }

    public static class UtilGeometry
    {
        /// <summary>
        /// The space (model or paper) that the entities are worked in.
        /// </summary>
        public static ObjectId CurSpace;

        public static void SetCurSpace(Autodesk.AutoCAD.DatabaseServices.TransactionManager tm) => CurSpace = HostApplicationServices.WorkingDatabase.CurrentSpaceId;
    }

    /// <summary>
    /// Messages the code hides: each is its own key.
    /// </summary>
    public static class Res
    {
        public static string _10250 => "10250";
        public static string _10310 => "10310";
        public static string _10320 => "10320";
        public static string _10321 => "10321";
        public static string _10330 => "10330";
        public static string _10340 => "10340";
        public static string _10350 => "10350";
        public static string _10370 => "10370";
    }

    public static class ObjSelect
    {
        public static SelectionFilter GetSelFilter(TypedValue[] values) => new SelectionFilter(values);
    }

    public static class DBTransMrg
    {
        public static Transaction StartTransaction(Database db) => db.TransactionManager.StartTransaction();
        public static void Commit(Transaction tr) => tr.Commit();
        public static void Abort(Transaction tr) => tr.Abort();
        public static void Dispose(Transaction tr) => tr.Dispose();
    }

    public static class EntTransform
    {
        public static void Transform(Entity ent, Matrix3d mat) => ent.TransformBy(mat);
    }

    public static class Db2Data
    {
        public static void WriteData(Database db) => db.TransactionManager.QueueForGraphicsFlush();
    }

    public static class DimRelation
    {
        public static void Add(Transaction tr, DBObject obj, bool add) => tr.AddNewlyCreatedDBObject(obj, add);
    }

    public static class GeTools
    {
        public static string GeClsName(DBObject obj) => obj.GetRXClass().Name;
    }

    public static class StdFunctions
    {
        /// <summary>
        /// The color of the layer, which is made with the given color if the drawing has no such layer.
        /// </summary>
        public static Color bylayerColor(Document doc, string layerName, short colorIndex)
        {
            ObjectId layerId = DwgUtil.AddLayer(doc, layerName, colorIndex);
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                Color color = ((LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead)).Color;
                tr.Commit();
                return color;
            }
        }
    }

    public static class DwgExtensions
    {
        /// <summary>
        /// The table's insertion point: the base point with its coordinates rounded to the given decimals.
        /// </summary>
        public static Point3d GetTablePosition(this Document doc, Point3d basePoint, int decimals) =>
            new Point3d(Math.Round(basePoint.X, decimals), Math.Round(basePoint.Y, decimals), Math.Round(basePoint.Z, decimals));

        public static void Erase(this Editor ed, ObjectId[] ids) => DwgUtil.DeleteObjects(ed.Document, new ObjectIdCollection(ids));

        public static void GetOsnapPoints(this Entity ent, ObjectSnapModes mode, int gsSelectionMark, Point3d pickPoint, Point3d lastPoint,
                                          Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds) =>
            ent.GetObjectSnapPoints(mode, (IntPtr)gsSelectionMark, pickPoint, lastPoint, viewTransform, snapPoints, geometryIds);

        public static void SetLayers(this List<string> list, string[] layers)
        {
            list.Clear();
            list.AddRange(layers);
        }

        public static string[] GetSelections(this List<string> list) => list.ToArray();

        public static void Initialize(this List<string> list, List<string> items)
        {
            list.Clear();
            list.AddRange(items);
        }
    }
}
