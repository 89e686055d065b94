/*
 * Writes a list of point records to two native file formats, TFL and MEP, through the TFLFileAPI
 * and MEPFileAPI wrappers, and reads either format back as comma-separated text. Each public
 * method initializes its library, creates or opens a file handle, works through that handle, then
 * closes the handle and shuts the library down with the matching Close helper. No state is kept
 * between calls. The writers first collect the distinct layer names from the points and register
 * one layer per name under a fresh GUID, then add each point. The readers walk the file with
 * first/next cursor calls and format each record as name,X,Y,Z,description.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace JalreTec
{
    public class TrimSupp
    {
        /// <summary>
        /// Format version handed to TFLCreate when WriteTFL creates a file.
        /// </summary>
        private const TFLFileAPI.TFL_FORMAT fileVersion = TFLFileAPI.TFL_FORMAT.FORMAT_1;
        /// <summary>
        /// Format version handed to TLCreate when WriteMEP creates a file.
        /// </summary>
        private const MEPFileAPI.TL_FORMAT MEPfileVersion = MEPFileAPI.TL_FORMAT.TL_5;

        /// <summary>
        /// Writers read Pointstring, Description, Layer and X/Y/Z. Because this is a struct,
        /// LayerId is set on a local copy during writing, so the caller's list is left unchanged.
        /// </summary>
        public struct PointRec
        {
            public string Pointstring;
            public string Description;
            public string Layer;
            public Guid LayerId;
            public double X;
            public double Y;
            public double Z;
            public List<string> AttribNames;
            public List<string> AttribVals;
        }

        /// <summary>
        /// Must run before any other TFL call; each public TFL method pairs it with CloseTFLAPI.
        /// </summary>
        static void LinkTFLAPI()
        {
            TFLFileAPI.TFLInit();
        }

        /// <summary>
        /// The handle is passed by value, so TFLClose updates only this copy. The failure and
        /// success return paths both call this, so each TFLInit here is matched by a TFLExit.
        /// </summary>
        static void CloseTFLAPI(TFLFileAPI.H_TFLFILE hFile)
        {
            TFLFileAPI.TFLClose(ref hFile);
            TFLFileAPI.TFLExit();
        }

        static void LinkMEPAPI()
        {
            MEPFileAPI.TLInit();
        }

        static void CloseMEPAPI(MEPFileAPI.H_TLFILE hFile)
        {
            MEPFileAPI.TLClose(ref hFile);
            MEPFileAPI.TLExit();
        }

        /// <summary>
        /// Returns false when the file cannot be created. Otherwise returns true only if every
        /// point was added; results of the layer additions are ignored.
        /// </summary>
        public static bool WriteTFL(string Filename, List<PointRec> PointList)
        {
            LinkTFLAPI();
            TFLFileAPI.H_TFLFILE hFile = new TFLFileAPI.H_TFLFILE();
            // Only ScaleFactor is set; the other header fields keep their default values.
            TFLFileAPI.TFL_FILEREC tTFLFileInfo = new TFLFileAPI.TFL_FILEREC() { ScaleFactor = 1.0 };

            // The struct's marshalled size is passed alongside it, as in every call into the
            // library here.
            hFile = TFLFileAPI.TFLCreate(Filename, ref tTFLFileInfo, fileVersion, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLFileInfo));

            // A zero handle means the create failed, and nothing further is written.
            if (hFile.p == UIntPtr.Zero)
            {
                CloseTFLAPI(hFile);
                return false;
            }

            // All layer and point additions happen between this call and TFLResumeWrite, which
            // comes before the close.
            TFLFileAPI.TFLSuspendWrite(hFile);
            TFLFileAPI.TFL_COORD_SPACE_RECORD tDefCSpace = new TFLFileAPI.TFL_COORD_SPACE_RECORD();
            // The return value is discarded, so if this call fails, tDefCSpace.ID keeps its
            // default value for every layer and point.
            _ = TFLFileAPI.TFLGetDefaultCSpace(hFile, ref tDefCSpace, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tDefCSpace));

            List<TFLFileAPI.TFL_LAYER_RECORD> tLayerList = new List<TFLFileAPI.TFL_LAYER_RECORD>();
            List<string> layerNames = new List<string>();
            // Keeps first-appearance order without duplicates. For example, points on layers A, B,
            // A yield two layer records, A then B.
            foreach (PointRec pt in PointList)
            {
                if (!layerNames.Contains(pt.Layer))
                {
                    layerNames.Add(pt.Layer);
                    TFLFileAPI.TFL_LAYER_RECORD tTFLLayerRec = new TFLFileAPI.TFL_LAYER_RECORD()
                    {
                        Name = pt.Layer,
                        CoordSpaceID = tDefCSpace.ID,
                        IsVisible = true
                    };

                    tLayerList.Add(tTFLLayerRec);
                }
            }

            // IDs are assigned after collection. Since the record is a struct copy, it must be
            // written back at index i, or the list would keep the empty ID that the point loop
            // later reads.
            for (int i = 0; i < tLayerList.Count; i++)
            {
                TFLFileAPI.TFL_LAYER_RECORD tTFLLayerRec = tLayerList[i];
                tTFLLayerRec.ID = TFLFileAPI.TFLGenerateGUID();
                _ = TFLFileAPI.TFLAddLayer(hFile, ref tTFLLayerRec, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLLayerRec));
                tLayerList[i] = tTFLLayerRec;
            }

            bool written = true;
            for (int i = 0; i < PointList.Count; i++)
            {
                // Find layer ID
                PointRec tMPoint = PointList[i];
                // Every point's layer was registered above, so a match exists and idx is never -1.
                // If names repeat, the first match wins.
                int idx = tLayerList.FindIndex(p => string.Equals(p.Name, PointList[i].Layer, StringComparison.InvariantCulture));
                tMPoint.LayerId = tLayerList[idx].ID;
                TFLFileAPI.TFL_DESIGN_POINT_RECORD tTFLPointRecord = new TFLFileAPI.TFL_DESIGN_POINT_RECORD()
                {
                    LayerID = tMPoint.LayerId,
                    CoordSpaceID = tDefCSpace.ID,
                    Name = tMPoint.Pointstring,
                    Desc = tMPoint.Description,
                    X = tMPoint.X,
                    Y = tMPoint.Y,
                    Z = tMPoint.Z,
                    ID = TFLFileAPI.TFLGenerateGUID()
                };

                // A failed point does not stop the loop; the remaining points are still added, and
                // the method returns false.
                if (!TFLFileAPI.TFLAddDPoint(hFile, ref tTFLPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLPointRecord)))
                    written = false;
            }

            // Writing resumes before the handle is closed.
            TFLFileAPI.TFLResumeWrite(hFile);
            CloseTFLAPI(hFile);

            return written;
        }

        /// <summary>
        /// Recognized UOM codes are 1 (feet), 3 (meters) and 4 (US feet); any other value keeps the
        /// feet default. For example, UOM 2 gives DispUnits feet.
        /// </summary>
        public static bool WriteMEP(string Filename, List<PointRec> PointList, int UOM)
        {
            LinkMEPAPI();
            MEPFileAPI.H_TLFILE hFile = new MEPFileAPI.H_TLFILE();
            MEPFileAPI.TL_FILEREC tTFLFileInfo = new MEPFileAPI.TL_FILEREC();
            MEPFileAPI.TL_UNITS WorkingUnits = MEPFileAPI.TL_UNITS.TL_Feet;

            tTFLFileInfo.ScaleFactor = 1.0;
            tTFLFileInfo.DispAngUnits = MEPFileAPI.TL_ANGUNITS.TL_Degrees;
            switch (UOM)
            {
                case 1: // Imperial
                {
                    WorkingUnits = MEPFileAPI.TL_UNITS.TL_Feet;
                    break;
                }

                case 3: // Metric
                {
                    WorkingUnits = MEPFileAPI.TL_UNITS.TL_Meters;
                    break;
                }

                case 4:
                {
                    WorkingUnits = MEPFileAPI.TL_UNITS.TL_USFeet;
                    break;
                }
            }

            // Stored units are fixed to meters, and UOM only changes the display units.
            // Coordinates are written as given, with no conversion here.
            tTFLFileInfo.Units = MEPFileAPI.TL_UNITS.TL_Meters;
            tTFLFileInfo.DispUnits = WorkingUnits;
            hFile = MEPFileAPI.TLCreate(Filename, ref tTFLFileInfo, MEPfileVersion, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLFileInfo));

            if (hFile.Pointer == UIntPtr.Zero)
            {
                CloseMEPAPI(hFile);
                return false;
            }

            // Same distinct-layer pass as WriteTFL, except that MEP layer records carry only a
            // name.
            List<MEPFileAPI.TL_LAYER_RECORD> tLayerList = new List<MEPFileAPI.TL_LAYER_RECORD>();
            List<string> layerNames = new List<string>();
            foreach (PointRec pt in PointList)
            {
                if (!layerNames.Contains(pt.Layer))
                {
                    layerNames.Add(pt.Layer);
                    MEPFileAPI.TL_LAYER_RECORD tTFLLayerRec = new MEPFileAPI.TL_LAYER_RECORD()
                    {
                        Name = pt.Layer
                    };

                    tLayerList.Add(tTFLLayerRec);
                }
            }

            for (int i = 0; i < tLayerList.Count; i++)
            {
                MEPFileAPI.TL_LAYER_RECORD tTFLLayerRec = tLayerList[i];
                // The updated struct copy is written back so that the list holds the generated ID.
                tTFLLayerRec.ID = MEPFileAPI.TLGenerateGUID();
                _ = MEPFileAPI.TLAddLayer(hFile, ref tTFLLayerRec, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLLayerRec));
                tLayerList[i] = tTFLLayerRec;
            }

            bool written = true;
            for (int i = 0; i < PointList.Count; i++)
            {
                // Find layer ID
                PointRec tMPoint = PointList[i];
                // LayerId is looked up, but the MEP point record refers to its layer by LayerName
                // instead.
                int idx = tLayerList.FindIndex(p => string.Equals(p.Name, PointList[i].Layer, StringComparison.InvariantCulture));
                tMPoint.LayerId = tLayerList[idx].ID;
                MEPFileAPI.TL_POINTREC tTFLPointRecord = new MEPFileAPI.TL_POINTREC()
                {
                    LayerName = tMPoint.Layer,
                    PointName = tMPoint.Pointstring,
                    PointDesc = tMPoint.Description,
                    X = tMPoint.X,
                    Y = tMPoint.Y,
                    Z = tMPoint.Z,
                    IsStaked = false,
                    ID = MEPFileAPI.TLGenerateGUID()
                };
                // A failed add makes the method return false, but later points are still
                // attempted.
                if (!MEPFileAPI.TLAddPoint(hFile, ref tTFLPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLPointRecord)))
                {
                    // The error text is fetched and discarded, so callers see only the false
                    // result.
                    _ = MEPFileAPI.TLGetErrorString(hFile);
                    written = false;
                }
            }

            // Unlike WriteTFL, there is no suspend/resume bracket around the writes.
            CloseMEPAPI(hFile);

            return written;
        }


        /// <summary>
        /// Returns an empty list if the file cannot be opened. Otherwise all design points come
        /// first, then all measured points, each in file order.
        /// </summary>
        public static List<string> ReadTFL(string Filename)
        {
            List<string> retStrings = new List<string>();
            LinkTFLAPI();
            TFLFileAPI.H_TFLFILE hFile = new TFLFileAPI.H_TFLFILE();
            TFLFileAPI.TFL_FILEREC tTFLFileInfo = new TFLFileAPI.TFL_FILEREC();
            hFile = TFLFileAPI.TFLOpen(Filename, ref tTFLFileInfo, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTFLFileInfo));
            if (hFile.p != UIntPtr.Zero)
            {
                uint numDPoints = TFLFileAPI.TFLGetNumberDPoints(hFile);

                // Reserve memory for all design points
                List<TFLFileAPI.TFL_DESIGN_POINT_RECORD> dList = new List<TFLFileAPI.TFL_DESIGN_POINT_RECORD>();
                TFLFileAPI.TFL_DESIGN_POINT_RECORD tDesignPointRecord = new TFLFileAPI.TFL_DESIGN_POINT_RECORD();
                TFLFileAPI.H_TFLPOSITION tPosition = new TFLFileAPI.H_TFLPOSITION();

                // The cursor in tPosition advances with each call. Because the record is a struct,
                // each Add stores a copy, so reusing tDesignPointRecord does not overwrite earlier
                // entries.
                if (TFLFileAPI.TFLGetFirstDPoint(hFile, ref tPosition, ref tDesignPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tDesignPointRecord)))
                {
                    do
                    {
                        dList.Add(tDesignPointRecord);
                    }
                    while (TFLFileAPI.TFLGetNextDPoint(hFile, ref tPosition, ref tDesignPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tDesignPointRecord)));
                }

                // Reserve memory for all as-built points
                List<TFLFileAPI.TFL_MEASURED_POINT_RECORD> mList = new List<TFLFileAPI.TFL_MEASURED_POINT_RECORD>();
                TFLFileAPI.TFL_MEASURED_POINT_RECORD tMeasuredPointRecord = new TFLFileAPI.TFL_MEASURED_POINT_RECORD();
                // The cursor is reset so that the measured-point walk starts from the beginning.
                tPosition = new TFLFileAPI.H_TFLPOSITION();

                if (TFLFileAPI.TFLGetFirstMPoint(hFile, ref tPosition, ref tMeasuredPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tMeasuredPointRecord)))
                {
                    do
                    {
                        mList.Add(tMeasuredPointRecord);
                    }
                    while (TFLFileAPI.TFLGetNextMPoint(hFile, ref tPosition, ref tMeasuredPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tMeasuredPointRecord)));
                }
                foreach (TFLFileAPI.TFL_DESIGN_POINT_RECORD dp in dList)
                {
                    // Invariant culture keeps '.' as the decimal separator in any locale. For
                    // example, a point P1 at 1234.5, 200, 10.25 with description Corner gives
                    // "P1,1234.5,200,10.25,Corner".
                    string sRetVal = dp.Name + "," + dp.X.ToString(CultureInfo.InvariantCulture) + "," + dp.Y.ToString(CultureInfo.InvariantCulture) + "," + dp.Z.ToString(CultureInfo.InvariantCulture) + "," + dp.Desc;
                    retStrings.Add(sRetVal);
                }
                foreach (TFLFileAPI.TFL_MEASURED_POINT_RECORD mp in mList)
                {
                    // Measured points use the MeasuredX/Y/Z coordinates and the same field order
                    // as design points.
                    string sRetVal = mp.Name + "," + mp.MeasuredX.ToString(CultureInfo.InvariantCulture) + "," + mp.MeasuredY.ToString(CultureInfo.InvariantCulture) + "," + mp.MeasuredZ.ToString(CultureInfo.InvariantCulture) + "," + mp.Desc;
                    retStrings.Add(sRetVal);
                }
            }

            // Reached whether or not the open succeeded, so TFLExit still follows TFLInit.
            CloseTFLAPI(hFile);
            return retStrings;
        }

        /// <summary>
        /// Works like ReadTFL with a single point collection: it returns an empty list when the
        /// open fails, and otherwise one line per point in file order.
        /// </summary>
        public static List<string> ReadMEP(string Filename)
        {
            List<string> retStrings = new List<string>();
            LinkMEPAPI();
            MEPFileAPI.H_TLFILE hFile = new MEPFileAPI.H_TLFILE();
            MEPFileAPI.TL_FILEREC tTLFileInfo = new MEPFileAPI.TL_FILEREC();
            hFile = MEPFileAPI.TLOpen(Filename, ref tTLFileInfo, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tTLFileInfo));
            if (hFile.Pointer != UIntPtr.Zero)
            {
                // Reserve memory for all points
                List<MEPFileAPI.TL_POINTREC> dList = new List<MEPFileAPI.TL_POINTREC>();
                MEPFileAPI.TL_POINTREC tPointRecord = new MEPFileAPI.TL_POINTREC();
                MEPFileAPI.H_TLPOSITION tPosition = new MEPFileAPI.H_TLPOSITION();

                // Same first/next cursor walk as ReadTFL, and each Add stores a struct copy.
                if (MEPFileAPI.TLGetFirstPoint(hFile, ref tPosition, ref tPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tPointRecord)))
                {
                    do
                    {
                        dList.Add(tPointRecord);
                    }
                    while (MEPFileAPI.TLGetNextPoint(hFile, ref tPosition, ref tPointRecord, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(tPointRecord)));
                }

                foreach (MEPFileAPI.TL_POINTREC pt in dList)
                {
                    // Same name,X,Y,Z,description layout with invariant-culture numbers, so output
                    // from both readers has one shape.
                    string sRetVal = pt.PointName + "," + pt.X.ToString(CultureInfo.InvariantCulture) + "," + pt.Y.ToString(CultureInfo.InvariantCulture) + "," + pt.Z.ToString(CultureInfo.InvariantCulture) + "," + pt.PointDesc;
                    retStrings.Add(sRetVal);
                }
            }
            // Reached on both the open-failed and success paths.
            CloseMEPAPI(hFile);
            return retStrings;
        }
    }
}
