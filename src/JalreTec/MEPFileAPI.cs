using System;
using System.Runtime.InteropServices;

namespace JalreTec
{
    public class MEPFileAPI
    {
    #region Constants & flags

    #region Constants & flags

    public const short TL_POINT_NAME_NUM_CHARS_PLUS_NULL = 17;
    public const short TL_POINT_DESC_NUM_CHARS_PLUS_NULL = 25;
    public const short TL_LAYER_NAME_NUM_CHARS_PLUS_NULL = 257;
    public const short TL_LINE_DESC_NUM_CHARS_PLUS_NULL = 25;
    public const short TL_ATTRIB_NUM_CHARS_PLUS_NULL = 64;

    #endregion

    #region Enumerations

    #region TL_ANGUNITS

    /// <summary>Angle Units
    ///
    /// Note: when setting angle units, these values indicate the Angle Units Only.
    /// If you are setting an angle as part of a direction, you must included the 
    /// associated direction flags(TL_IS_2D, TL_N_IS_STORED, TL_ZERO_IS_NADIR, 
    /// TL_HZ_IS_CLKWISE, etc.) in the value.</summary>
    //--------------------------------------------------
    //

    public enum TL_ANGUNITS
        {
        TL_Degrees,
        TL_Grads,

        TL_ANG_UNIT_END
    }


    #endregion

    #region TL_ERROR_CODE

    /// <summary>TRIMBLE LAYOUT error code.
    /// Use this in TLGetError() to get the error.
    /// 
    /// All the error messages in this list are stored in a .rc file  and are read
    /// at runtime. To internationalize the code, create another Resource DLL with
    /// the specific language and use AfxSetResource(), then GetResponse().
    /// </summary>
    //------------------------------------------------
    //    

    public enum TL_ERROR_CODE
        {
        TL_NoError = 0,
        TL_InvalidFileRecord,   //1
        TL_CouldNotCreateFile,  //2
        TL_CouldNotOpenFile,    //3
        TL_InvalidHandle,       //4
        TL_InvalidPointRecord,  //5
        TL_PointNotFound,       //6
        TL_CouldNotAddLayer,    //7
        TL_LayerNotFound,       //8
        TL_CouldNotDeletePoint, //9
        TL_DuplicatePointName,  //10

        TL_DuplicateLayerName,  //11
        TL_InvalidLayerName,    //12
        TL_CouldNotDeleteLayer, //13
        TL_InvalidPosition,     //14
        TL_NoPointsFound,       //15
        TL_NoLayersFound,       //16
        TL_EndOfPoints,         //17
        TL_EndOfLayers,         //18
        TL_CanNotDeleteLayer0,  //19

        TL_CouldNotAddPoint,    //20
        TL_CouldNotAddPolylineHeader,//21
        TL_NoPolylineHeaderFound,//22
        TL_EndOfPolylineHeaders, //23
        TL_CouldNotAddSegment, //24
        TL_EndOfPolylineSegments, //25
        TL_InvalidPathName, //26
        TL_InvalidRecordSize, //27
        TL_InvalidPointName, //28
        TL_StringTooLong, //29

        TL_InvalidCharacterInString, //30
        TL_InvalidFileFormat, //31
        TL_ErrorReadingFile, //32
        TL_NotValidForThisFileVersion, //33
        TL_FileWriteError, //34
        TL_CouldNotAddAttribute, //35
        TL_NoAttribFound, //36
        TL_EndOfAttributes,  //37
        TL_CouldNotDelAttribute,  //38

        TL_ERROR_END


    }

    #endregion

    #region TL_FORMAT

    /// <summary>
    /// This is the File Version, When opening a file , pass the Version number that the file
    /// supports. When creating a file, pass the File Version that will be used to create the file.
    /// Trimble Layout will then write out a kml with the right fields.
    /// Currently, all versions are compatible with V3. Therefore applications that would
    /// normally support V3, should support the other versions without any issues.
    /// </summary>
    public enum TL_FORMAT
        {
        TL_0 = 0,
        TL_3 = 3,
        TL_4 = 4,
        TL_5 = 5
    }

    #endregion

    #region TL_FILEREC

    /// <summary>Units
    /// sets the units that are used to hold the data internally.
    /// All subsequent points added to that file will be stored in the given units.
    /// Note: Because Attributes are unit independent, do not use this for attributes.
    /// </summary>
    //---------------------------------------------------------------

    public enum TL_UNITS
        {
        TL_Meters = 0,
        TL_Feet,
        TL_USFeet,
        TL_UNIT_END
    }


    #endregion

    #endregion
    #region Structures

    /// <summary>
    /// 
    /// A Trimble Layout Data File
    /// </summary>
    //----------------------------
    public struct H_TLFILE
        {
        public UIntPtr Pointer;           // the pointer
    }

    /// <summary>
    /// A Position in the File. Use TLFirst() and TLLast() to get the first and last points
    /// </summary>
    public struct H_TLPOSITION
        {
        public UIntPtr Pointer;           // the pointer
    }

    /// <summary>
    /// Data File Record
    /// </summary>
    //------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TL_FILEREC
        {

        public double ScaleFactor;              // translates any input value to/from meters
        public TL_UNITS Units;                  // units that the data file is stored in
        public TL_ANGUNITS DispAngUnits;        // Angular units used to display angles
        public TL_UNITS DispUnits;              // Linear Units used to display distances
    }

    /// <summary>
    /// 4.3.1.1 struct TL_LAYER_RECORD
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TL_LAYER_RECORD
        {

        public Guid ID;                                  // This ID cannot be written to, it just gets assigned to the given Type automatically
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TL_LAYER_NAME_NUM_CHARS_PLUS_NULL)]
        public string Name;      //Must be Unique (cannot be same as any point name)
    };



    /// <summary>
    /// Point Record - Store a point, used to create, read, and write points.
    /// </summary>
    //-------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TL_POINTREC
        {

            public Guid ID;                    // This ID cannot be written to, it just gets assigned to the given Type automatically
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TL_POINT_NAME_NUM_CHARS_PLUS_NULL)]
            public string PointName;                // Must be UNIQUE
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TL_POINT_DESC_NUM_CHARS_PLUS_NULL)]
            public string PointDesc;

            public double X;                        // Coordinates of the point
            public double Y;                        // Coordinates of the point
            public double Z;                        // Coordinates of the point
            public bool IsStaked;                         // Point has been staked out or is in the process of being staked out
            public double StakedX;                  // Coordinates where staked or measured
            public double StakedY;                  // Coordinates where staked or measured
            public double StakedZ;                  // Coordinates where staked or measured

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TL_LAYER_NAME_NUM_CHARS_PLUS_NULL)]
        public string LayerName;              // Name of the Layer the Point is saved to. 
                                                  //If an non existent layer name is specified, the point will be saved to default layer. 
    };


    #endregion
    #endregion
    #region Constants & flags

    const string TRIMBLE_LIB = "TrimbleLayoutAPI_MEP_3.dll";

    #endregion

    #region Functions

    #region ==== Init & Exit functions =====

    /// <summary>
    /// Initializes the Trimble Layout API. You should do this when you run your program.
    /// If this is not called some of the functions in the DLL may not work.
    /// </summary>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern void TLInit();

    /// <summary>
    /// Exits Trimble Layout API. Should be called when you close your program.
    /// </summary>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern void TLExit();

    #endregion
    #region ====== Common (Error, open,close, delete, etc.) =====

    /// <summary>
    /// Get the last error from Trimble Layout
    /// </summary>
    /// <param name="hFile">Trimble Layout data file handle. If 0, then it gets the global error</param>
    /// <returns>The last error code for that file or the global error code</returns>	
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern TL_ERROR_CODE TLGetErrorString(H_TLFILE hFile);

    /// <summary>
    /// Gets the last Trimble Layout error
    /// </summary>
    /// <param name="hFile">Trimble Layout data file handle</param>
    /// <param name="ErrorString">The last error message, created by you. Should be at least TL_MAX_ERRSTRING_LEN</param>
    /// <param name="ErrorLength">Max length of the allocated ErrorString.</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern TL_ERROR_CODE TLGetError(H_TLFILE hFile, System.Text.StringBuilder ErrorString, UIntPtr ErrorLength);

    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern Guid TLGenerateGUID();

    /// <summary>
    /// Create a data file.
    /// </summary>
    /// <param name="FileNamePath">File Name and Path of the Trimble Layout file that is to be created</param>
    /// <param name="Record">Create TL_FILEREC record. This will contain all your user specified types.</param>
    /// <param name="Version"> Open TL Version number the File Supports </param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    /// <returns>The file handle</returns>
    [DllImport(TRIMBLE_LIB, SetLastError = false, CharSet = CharSet.Unicode)]
    public static extern H_TLFILE TLCreate(string FileNamePath, ref TL_FILEREC Record, TL_FORMAT Version, UIntPtr RecordSize);

    /// <summary>
    /// Open an existing TL data file.
    /// </summary>
    /// <param name="FileNamePath">File Name and Path of the TL file to open</param>
    /// <param name="Record">Returns the file record of the file from TLCreate()</param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    /// <returns>The file handle</returns>
    [DllImport(TRIMBLE_LIB, SetLastError = false, CharSet = CharSet.Unicode)]
    public static extern H_TLFILE TLOpen(string FileNamePath, ref TL_FILEREC Record, UIntPtr RecordSize);

    /// <summary>
    /// Closes a Trimble Layout data file
    /// </summary>
    /// <param name="hFile">Data file handle to close</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern void TLClose(ref H_TLFILE hFile);
    #endregion

    #region ====== Layers =====

    /// <summary>
    /// Add a new layer
    /// </summary>
    /// <param name="hFile">Trimble Layout file handle</param>
    /// <param name="Record">Layer type to add. Make sure it has a unique name</param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    /// <returns>TRUE if successful, otherwise FALSE (and set the error)</returns>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern bool TLAddLayer(H_TLFILE hFile, ref TL_LAYER_RECORD Record, UIntPtr RecordSize);

    /// <summary>
    /// Get the first layer. Use TLGetNextLayer to get the others.
    /// </summary>
    /// <param name="hFile">Handle to the Trimble Layout file returned from TLOpen() or TLCreate</param>
    /// <param name="Pos">Position of the first layer</param>
    /// <param name="Record">Returns the information about the layer. Caller allocates and initializes (memset(0)) before it gets here.</param>
    /// <param name="RecordSize">Size of the allocated Record</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern bool TLGetFirstLayer(H_TLFILE hFile, ref H_TLPOSITION Pos, ref TL_LAYER_RECORD Record, UIntPtr RecordSize);

    /// <summary>
    /// Get the next layer. Call TLGetFirstLayer() or TLGetNextLayer() first
    /// </summary>
    /// <param name="Pos">Position of the last layer</param>
    /// <param name="Record">Returns the information about the layer. Caller allocates and initializes (memset(0)) before it gets here.</param>
    /// <param name="RecordSize">Size of the allocated Record</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    public static extern bool TLGetNextLayer(H_TLFILE hFile, ref H_TLPOSITION Pos, ref TL_LAYER_RECORD Record, UIntPtr RecordSize);

    #endregion

    #region ====== Points =====


    /// <summary>
    /// Add a point
    /// </summary>
    /// <param name="hFile">Trimble Layout data file handle</param>
    /// <param name="Record">Point to add</param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool TLAddPoint(H_TLFILE hFile, ref TL_POINTREC Record, UIntPtr RecordSize);

    /// <summary>
    /// Get a point
    /// </summary>
    /// <param name="hFile"> Trimble Layout data file handle</param>
    /// <param name="PointName">Name of the point to get</param>
    /// <param name="Record">Point Record to receive the data</param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    /// <param name="CoordSpaceID">The Coords Space GUID of all the points to get. (Global = 0)</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool TLGetPoint(H_TLFILE hFile, string PointName, ref TL_POINTREC Record, UIntPtr RecordSize, Guid CoordSpaceID);

    /// <summary>
    /// Get the first point. Use TLGetNextPoint() to get the rest.
    /// </summary>
    /// <param name="hFile">A handle to a Trimble Layout file</param>
    /// <param name="Pos">Position of the first point</param>
    /// <param name="Record">Point Record to receive the data</param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool TLGetFirstPoint(H_TLFILE hFile, ref H_TLPOSITION Pos, ref TL_POINTREC Record, UIntPtr RecordSize);

    /// <summary>
    /// Get the next point. Call TLGetFirstPoint() or TLGetNextPoint() first
    /// </summary>
    /// <param name="hFile">A handle to a Trimble Layout file</param>
    /// <param name="Pos">Position of the last point</param>
    /// <param name="Record">Point Record to receive the data</param>
    /// <param name="RecordSize">Size of the Record in bytes</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool TLGetNextPoint(H_TLFILE hFile, ref H_TLPOSITION Pos, ref TL_POINTREC Record, UIntPtr RecordSize);

    /// <summary>
    /// Get the total number of points
    /// </summary>
    /// <param name="hFile">Trimble Layout file handle</param>
    [DllImport(TRIMBLE_LIB, SetLastError = false, CharSet = CharSet.Unicode)]
    public static extern UInt32 TLGetNumPoints(MEPFileAPI.H_TLFILE hFile);


    #endregion

    #endregion
    }
}
