using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using JalreTec;

namespace VALRELIO_Utils
{
    public static class Doc
    {
        /// <summary>
        /// The names of the layers of the document.
        /// </summary>
        public static List<string> GetDocLayers(Document doc)
        {
            List<string> names = new List<string>();
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(doc.Database.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId layerId in lt)
                {
                    names.Add(((LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead)).Name);
                }
                tr.Commit();
            }
            return names;
        }
    }

    public static class MepLayers
    {
        /// <summary>
        /// The MEP layers the active drawing keeps in its dictionaries (duct, pipe, sleeve, wall, cable tray).
        /// </summary>
        public static void GetMepLayers(ref List<string> layers)
        {
            XrecordMgr mgr = new XrecordMgr(Application.DocumentManager.MdiActiveDocument);
            mgr.GetDuctLayers();
            mgr.GetPipeLayers();
            mgr.GetSleeveLayers();
            mgr.GetWallLayers();
            mgr.GetCableTrayLayers();
            layers = new List<string>();
            layers.AddRange(mgr.DuctLayers);
            layers.AddRange(mgr.PipeLayers);
            layers.AddRange(mgr.SleeveLayers);
            layers.AddRange(mgr.WallLayers);
            layers.AddRange(mgr.CableTrayLayers);
        }

        /// <summary>
        /// The drawing keeps no list of conceptual MEP layers: none.
        /// </summary>
        public static void GetMepConceptualLayers(ref List<string> layers)
        {
            layers = new List<string>();
        }

        /// <summary>
        /// The drawing keeps no list of MEP spool layers: none.
        /// </summary>
        public static void GetMepSpoolLayers(ref List<string> layers)
        {
            layers = new List<string>();
        }
    }
}
