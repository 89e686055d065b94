/*
 * Declares managed mirrors of a native layout-file library's records, handles and error codes, and
 * imports its entry points through P/Invoke so C# code can create, open, read and write .tfl
 * files. TFLCreate or TFLOpen returns an H_TFLFILE, which is then passed to every per-file call
 * and finally to TFLClose by reference. Collections are walked with a TFLGetFirstX call followed
 * by repeated TFLGetNextX calls that share one H_TFLPOSITION variable passed by reference. Most
 * record calls also take a RecordSize that the caller supplies. Failures show up as a false
 * return, and TFLGetError maps a file handle to a TFL_ERROR_CODE value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace JalreTec
{
    #region TFLApi_definitions

    /// <summary>
    /// Field Link API class
    /// </summary>
    public class TFLFileAPI
    {
        public const string TFL_FILE_EXTENSION = ".tfl";                // file name extension for storing layout points

        /// <summary>
        /// Each ..._NUM_CHARS_PLUS_NULL constant is a SizeConst for a ByValTStr field in a Unicode
        /// struct, so it counts UTF-16 characters including the terminator, not bytes. The
        /// 32-character space name takes 64 bytes inline. The marshaler cuts longer strings down to
        /// SizeConst - 1 characters plus the null, so a 40-character name is stored as its first 31
        /// characters.
        /// </summary>
        public const short TFL_CSPACE_NAME_NUM_CHARS_PLUS_NULL = 32;
        public const short TFL_POINT_NAME_NUM_CHARS_PLUS_NULL = 17;
        public const short TFL_DESC_NUM_CHARS_PLUS_NULL = 25;
        public const short TFL_ATTRIB_NUM_CHARS_PLUS_NULL = 64;
        public const short TFL_LAYER_NAME_NUM_CHARS_PLUS_NULL = 257;        // 256 plus null
        /// <summary>
        /// Counted in bytes, because it sizes a ByValArray of Byte in TFL_LINKED_BLOB_RECORD.
        /// </summary>
        public const short TFL_LINKED_BLOB_BUFFER_SIZE = 128;
        /// <summary>
        /// Same value as the Windows MAX_PATH limit, and used as the inline character count of
        /// TFL_FILEREC.CADPathName.
        /// </summary>
        public const short TFL_MAX_PATH = 260;

        #region CSpace <Windows.H>

        /// <summary>
        /// Sequential layout of eight 16-bit fields, 16 bytes in all, matching the Win32 SYSTEMTIME
        /// shape that TFL_FILEREC embeds by value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            /// <summary>
            /// U2 makes each field cross as an unsigned 16-bit value while the C# side holds a
            /// short. Every value the constructor stores, years included, stays far below 32768, so
            /// no sign problem arises.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public short Year;
            [MarshalAs(UnmanagedType.U2)]
            public short Month;
            [MarshalAs(UnmanagedType.U2)]
            public short DayOfWeek;
            [MarshalAs(UnmanagedType.U2)]
            public short Day;
            [MarshalAs(UnmanagedType.U2)]
            public short Hour;
            [MarshalAs(UnmanagedType.U2)]
            public short Minute;
            [MarshalAs(UnmanagedType.U2)]
            public short Second;
            [MarshalAs(UnmanagedType.U2)]
            public short Milliseconds;

            /// <summary>
            /// Converts to UTC first, so the stored fields are UTC whatever Kind the input has. A
            /// Local 14:30 in a UTC+2 zone becomes Hour 12, Minute 30. An Unspecified value is
            /// treated as local by ToUniversalTime. DayOfWeek casts System.DayOfWeek, where Sunday
            /// is 0 and Saturday is 6.
            /// </summary>
            public SYSTEMTIME(DateTime dt)
            {
                dt = dt.ToUniversalTime();
                Year = (short)dt.Year;
                Month = (short)dt.Month;
                DayOfWeek = (short)dt.DayOfWeek;
                Day = (short)dt.Day;
                Hour = (short)dt.Hour;
                Minute = (short)dt.Minute;
                Second = (short)dt.Second;
                Milliseconds = (short)dt.Millisecond;
            }
        };
        #endregion

        #region CHandles

        /// <summary>
        /// Wraps a pointer-sized value so a file handle and a position cursor are distinct types
        /// and cannot be swapped at a call site. Being blittable, it crosses by value exactly like
        /// a native pointer.
        /// </summary>
        public struct H_TFLFILE
        {
            public UIntPtr p;
        }
        /// <summary>
        /// Iteration cursor filled in by the GetFirst calls and advanced by the GetNext calls. It
        /// must be passed by reference so the native side can update it between calls.
        /// </summary>
        public struct H_TFLPOSITION
        {
            public UIntPtr p;
        }
        #endregion

        #region enums

        /// <summary>
        /// Values run from 0 upward in declaration order, so APP_TYPE_END equals 6 and serves as a
        /// count or bound rather than a real type. It crosses as a 4-byte int inside
        /// TFL_MEASURED_POINT_RECORD.
        /// </summary>
        public enum TFL_APP_GEN_TYPE
        {
            Undefined,
            HLayout,
            VLayout,
            AsBuilt,
            MeasRecord,
            StationSetup,
            APP_TYPE_END
        }

        /// <summary>
        /// Numeric values come purely from declaration order: NoError is 0, InvalidFileRecord is 1,
        /// and so on up to ERROR_END. The native library returns raw integers through TFLGetError,
        /// so inserting, removing or reordering a member would silently mislabel every code after
        /// it.
        /// </summary>
        public enum TFL_ERROR_CODE
        {
            NoError,
            InvalidFileRecord,
            CouldNotCreateFile,
            CouldNotOpenFile,
            InvalidHandle,
            InvalidPointRecord,
            PointNotFound,
            CouldNotAddLayer,
            LayerNotFound,
            CouldNotDeletePoint,
            DuplicatePointName,
            DuplicateLayerName,
            InvalidLayerName,
            InvalidName,
            CouldNotDeleteLayer,
            InvalidPosition,
            NoPointsFound,
            NoLayersFound,
            EndOfPoints,
            EndOfLayers,
            CanNotDeleteLayer0,
            CouldNotAddPoint,
            CouldNotAddPolylineHeader,
            NoPolylineHeaderFound,
            EndOfPolylineHeaders,
            CouldNotAddSegment,
            EndOfPolylineSegments,
            InvalidPathName,
            InvalidRecordSize,
            StringTooLong,
            InvalidCharacterInString,
            InvalidFileFormat,
            ErrorReadingFile,
            CouldNotAddCSpace,
            DuplicateCSpaceName,
            CSpaceNotFound,
            NoCSpaceFound,
            EndOfCSpace,
            InvalidCoordSpaceGUID,
            CouldNotDeleteStation,
            InvalidGUID,
            CouldNotAddLine,
            CouldNotDeleteLine,
            NoLineFound,
            EndOfLines,
            InvalidCoordSpace,
            NoAreasFound,
            EndOfAreas,
            AreaNotFound,
            CouldNotAddArea,
            CouldNotAddArc,
            CouldNotDeleteArc,
            NoArcFound,
            EndOfArcs,
            FileWriteError,
            RecordNotFound,
            CouldNotAddAttribute,
            NoAttributeFound,
            EndOfAttributes,
            CouldNotDelAttribute,
            NotValidForThisFileVersion,
            NoAttribFound,
            CouldNotAddBlob,
            NoBlobFound,
            EndOfBlobs,
            ERROR_END
        }

        /// <summary>
        /// Plain int constants rather than an enum member, so the compiler does not check where
        /// they are used.
        /// </summary>
        public const int MEASURED_PT = 0;
        public const int BACKSIGHT_PT = 1;
        public const int RESECTION_1 = 2;
        public const int RESECTION_2 = 3;


        public enum TFL_LOCATION
        {
            OverAPoint,
            Anywhere,
            LOCATION_END
        }

        /// <summary>
        /// With no explicit values, Is2D is 0, Is3D is 1 and IsVertical is 2. Is2D therefore means
        /// no bits are set, and combining with | only has an effect for Is3D and IsVertical.
        /// </summary>
        [Flags]
        public enum TFL_STATION_RECORD_FLAGS
        {
            Is2D,
            Is3D,
            IsVertical
        }

        /// <summary>
        /// DesignPoint is 0 and MeasuredPoint is 1. TFLDelPoint takes this value to say which kind
        /// of point the ID refers to.
        /// </summary>
        public enum TFL_POINT_TYPE
        {
            DesignPoint,
            MeasuredPoint
        }

        /// <summary>
        /// Passed to TFLCreate to pick the on-disk format. TFLGetFileFormat reports an open file's
        /// format as a ushort rather than as this enum.
        /// </summary>
        public enum TFL_FORMAT
        {
            FORMAT_0,
            FORMAT_1
        }
        #endregion

        #region TRIMBLE_LIB DLL Entry Points

        /// <summary>
        /// The runtime loads this native library by name on the first call to any import below. If
        /// it cannot be found, that call throws DllNotFoundException rather than returning an error
        /// code.
        /// </summary>
        const string TRIMBLE_LIB = "Trimble.FieldLink.FileLibrary.dll";

        [DllImport(TRIMBLE_LIB)]
        public static extern void TFLInit();

        [DllImport(TRIMBLE_LIB)]
        public static extern void TFLExit();

        [DllImport(TRIMBLE_LIB)]
        public static extern TFL_ERROR_CODE TFLGetError(H_TFLFILE hFile);

        /// <summary>
        /// Returns a 16-byte Guid by value from native code, so the native side controls how the
        /// identifier is produced.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        public static extern Guid TFLGenerateGUID();

        #endregion

        #region Common API

        /// <summary>
        /// Record Struct for Point File (.tfl)
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_FILEREC
        {
            /// <summary>
            /// Field order and types must match the native record exactly, because the struct is
            /// copied field by field in sequence and the native side is also given its size.
            /// </summary>
            public double ScaleFactor;
            /// <summary>
            /// Stored inline as 260 UTF-16 characters, 520 bytes, not as a pointer, so the record
            /// has a fixed size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_MAX_PATH)]
            public string CADPathName;
            public UInt32 NumberOfPoints;
            public UInt32 NumberOfLines;
            public UInt32 NumberOfArcs;
            /// <summary>
            /// The field name's spelling is part of the public C# surface. Renaming it would break
            /// callers but would not change the layout.
            /// </summary>
            public SYSTEMTIME LastModifed;
            public SYSTEMTIME CreatedTime;
        };

        /// <summary>
        /// CharSet.Unicode sends the path as a UTF-16 string. Record is passed by reference so
        /// native code can read it and write back into it. RecordSize is a size_t-width value,
        /// typically (UIntPtr)Marshal.SizeOf(typeof(TFL_FILEREC)).
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        public static extern H_TFLFILE TFLCreate(String FileNamePath, ref TFL_FILEREC Record, TFL_FORMAT Version, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        public static extern H_TFLFILE TFLOpen(String FileNamePath, ref TFL_FILEREC Record, UIntPtr RecordSize);

        /// <summary>
        /// The handle goes by reference, which lets the native side overwrite the caller's copy.
        /// After this call, treat the variable as closed and do not pass it on.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        public static extern void TFLClose(ref H_TFLFILE hFile);

        /// <summary>
        /// The I1 return attribute reads a one-byte native bool. Without it, the marshaler would
        /// treat the return as a 4-byte BOOL and could read stray upper bytes as true. Every
        /// bool-returning import here and every bool record field follows the same rule.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetCurrentFileInformation(H_TFLFILE hFile, ref TFL_FILEREC Record, UIntPtr RecordSize);

        /// <summary>
        /// Works from a path rather than an open handle and returns nothing, so it gives no success
        /// indication.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        public static extern void TFLGetInformation(String FileNamePath, ref TFL_FILEREC Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        public static extern ushort TFLGetFileFormat(H_TFLFILE hFile);

        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLSetDXFPath(H_TFLFILE hFile, String DXFPathName);

        /// <summary>
        /// The StringBuilder is the output buffer and StringLen tells native code its size.
        /// Allocate it with at least that capacity first, for example new
        /// StringBuilder(TFL_MAX_PATH) with StringLen TFL_MAX_PATH.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDXFPath(H_TFLFILE hFile, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder DXFPathName, UInt32 StringLen);

        /// <summary>
        /// Returns nothing. TFLGetError on the same handle is the only way shown here to inspect
        /// the outcome. TFLResumeWrite takes the same handle.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        public static extern void TFLSuspendWrite(H_TFLFILE hFile);

        [DllImport(TRIMBLE_LIB)]
        public static extern void TFLResumeWrite(H_TFLFILE hFile);

        #endregion // Common API

        #region Coordinate Space

        /// <summary>
        /// Record Struct for coordinate space
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_COORD_SPACE_RECORD
        {
            public Guid ID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_CSPACE_NAME_NUM_CHARS_PLUS_NULL)]
            public string Name;
            /// <summary>
            /// Unused by the C# side, but it must stay so the marshaled size and field offsets
            /// match the native record.
            /// </summary>
            public int FutureUse;
        };

        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDefaultCSpace(H_TFLFILE hFile, ref TFL_COORD_SPACE_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetCSpace(H_TFLFILE hFile, Guid ID, ref TFL_COORD_SPACE_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// This import has no CharSet, but the string inside TFL_COORD_SPACE_RECORD still crosses
        /// as UTF-16. That is because the struct's own CharSet.Unicode governs its fields, while a
        /// DllImport CharSet affects only string parameters. Iterate by calling GetFirst once, then
        /// GetNext with the same position variable until it returns false.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstCSpace(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_COORD_SPACE_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextCSpace(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_COORD_SPACE_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Returns a bare count with no failure flag, so an invalid handle cannot be told apart
        /// from an empty file through this value alone.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        public static extern UInt32 TFLGetNumSpaces(H_TFLFILE hFile);

        #endregion     //Coordinate Space

        #region Designed Point

        /// <summary>
        /// Guids are passed by value as 16-byte structs. CoordSpaceID limits the deletion to one
        /// coordinate space.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDelPoint(H_TFLFILE hFile, Guid PointID, TFL_POINT_TYPE Type, Guid CoordSpaceID);

        /// <summary>
        /// Record Struct for Design Point 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_DESIGN_POINT_RECORD
        {
            /// <summary>
            /// ID is this point's own key. CoordSpaceID and LayerID tie it to records of those
            /// kinds, matching the IDs used by TFL_COORD_SPACE_RECORD and TFL_LAYER_RECORD.
            /// </summary>
            public Guid ID;
            public Guid CoordSpaceID;
            public Guid LayerID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_POINT_NAME_NUM_CHARS_PLUS_NULL)]
            public string Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_DESC_NUM_CHARS_PLUS_NULL)]
            public string Desc;
            public double X;
            public double Y;
            public double Z;
            public int FutureUse;
        };

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddDPoint(H_TFLFILE hFile, ref TFL_DESIGN_POINT_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Looks a point up by its Name string rather than its Guid, and takes CoordSpaceID as the
        /// last argument. Argument order matters because native calls bind by position, not by
        /// name.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDPoint(H_TFLFILE hFile, String PointName, ref TFL_DESIGN_POINT_RECORD Record, UIntPtr RecordSize, Guid CoordSpaceID);

        /// <summary>
        /// Same lookup as TFLGetDPoint but keyed by the point's Guid instead of its name.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDesignPoint(H_TFLFILE hFile, Guid PointID, ref TFL_DESIGN_POINT_RECORD Record, UIntPtr RecordSize, Guid CoordSpaceID);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstDPoint(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_DESIGN_POINT_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextDPoint(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_DESIGN_POINT_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteDPoint(H_TFLFILE hFile, ref TFL_DESIGN_POINT_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Count query returning a bare UInt32. The CharSet on this import affects nothing, since
        /// it has no string parameters.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        public static extern UInt32 TFLGetNumberDPoints(H_TFLFILE hFile);

        #endregion          // Designed Point

        #region Measured Point

        /// <summary>
        /// Carries both the design coordinates (DesignX/Y/Z) and the measured ones, plus DesignPtID
        /// and StationID links. A single record therefore holds a measurement together with the
        /// design point and station it relates to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_MEASURED_POINT_RECORD
        {
            public Guid ID;
            public Guid CoordSpaceID;
            public Guid LayerID;
            public Guid DesignPtID;
            public Guid StationID;
            public double DesignX;
            public double DesignY;
            public double DesignZ;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_POINT_NAME_NUM_CHARS_PLUS_NULL)]
            public string Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_DESC_NUM_CHARS_PLUS_NULL)]
            public string Desc;
            public double MeasuredX;
            public double MeasuredY;
            public double MeasuredZ;
            public double HR;
            public double HA;
            public double VA;
            public double SD;
            public double PPM;
            public double BenchmarkOffset;
            /// <summary>
            /// Held as a plain int. The MEASURED_PT to RESECTION_2 constants above are ints of the
            /// same type.
            /// </summary>
            public int PointType;
            /// <summary>
            /// Enums marshal as their underlying 4-byte int, so this field occupies 4 bytes in the
            /// layout.
            /// </summary>
            public TFL_APP_GEN_TYPE AppGenType;
            /// <summary>
            /// The timestamp is kept as separate ints here, not as the SYSTEMTIME used in
            /// TFL_FILEREC, so SYSTEMTIME's constructor does not fill these fields.
            /// </summary>
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Min;
            public int Sec;
            public int FutureUse;
        };

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddMPoint(H_TFLFILE hFile, ref TFL_MEASURED_POINT_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetMeasuredPoint(H_TFLFILE hFile, Guid PointID, ref TFL_MEASURED_POINT_RECORD Record, UIntPtr RecordSize, Guid CoordSpaceID);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstMPoint(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_MEASURED_POINT_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextMPoint(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_MEASURED_POINT_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteMPoint(H_TFLFILE hFile, ref TFL_MEASURED_POINT_RECORD Record, UIntPtr RecordSize);

        #endregion          // Measured Point

        #region Station

        /// <summary>
        /// Station record with the same Guid trio as points, a position, name and description,
        /// followed by setup details and a timestamp split into ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_STATION_RECORD
        {
            public Guid ID;
            public Guid CoordSpaceID;
            public Guid LayerID;
            public double X;
            public double Y;
            public double Z;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_POINT_NAME_NUM_CHARS_PLUS_NULL)]
            public string Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_DESC_NUM_CHARS_PLUS_NULL)]
            public string Desc;
            /// <summary>
            /// A flags enum stored as a 4-byte int. See TFL_STATION_RECORD_FLAGS for why Is2D is
            /// the zero value.
            /// </summary>
            public TFL_STATION_RECORD_FLAGS Flags;
            public double HI;
            /// <summary>
            /// Enum field, 4 bytes. OverAPoint is 0 and Anywhere is 1.
            /// </summary>
            public TFL_LOCATION SetupLocation;
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Min;
            public int Sec;
            public int FutureUse;
        }

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddStation(H_TFLFILE hFile, ref TFL_STATION_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstStation(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_STATION_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextStation(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_STATION_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        public static extern UInt32 TFLGetNumStations(H_TFLFILE hFile);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteStation(H_TFLFILE hFile, ref TFL_STATION_RECORD Record, UIntPtr RecordSize);

        #endregion  // Station

        #region Line

        /// <summary>
        /// Record Struct for Line
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_LINE_RECORD
        {
            /// <summary>
            /// A line only refers to its endpoints by StartPointID and EndPointID and stores no
            /// coordinates, so those point records must be looked up separately.
            /// </summary>
            public Guid ID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_DESC_NUM_CHARS_PLUS_NULL)]
            public string Desc;
            public Guid StartPointID;
            public Guid EndPointID;
            public int FutureUse;
        }

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddLine(H_TFLFILE hFile, ref TFL_LINE_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstLine(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_LINE_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextLine(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_LINE_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Deletes by the single LinkedID Guid rather than by a line's own record. The parameter
        /// name m_hFile is only a label, since binding is positional.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDeleteLines(H_TFLFILE m_hFile, Guid LinkedID);

        #endregion      // Line

        #region Arc

        /// <summary>
        /// Record Struct for Arc 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_ARC_RECORD
        {
            /// <summary>
            /// Like a line, an arc refers to its endpoints by ID. It adds a side flag, the radius
            /// point's X and Y, and the radius.
            /// </summary>
            public Guid ID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_DESC_NUM_CHARS_PLUS_NULL)]
            public string Desc;
            public Guid StartPointID;
            public Guid EndPointID;
            /// <summary>
            /// Marshals the flag as one byte. Without I1, a bool in a struct becomes a 4-byte BOOL,
            /// which would shift RadiusPointX and every later field.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool IsLeft;
            public double RadiusPointX;
            public double RadiusPointY;
            public double Radius;
            public int FutureUse;
        }

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddArc(H_TFLFILE hFile, ref TFL_ARC_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstArc(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_ARC_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextArc(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_ARC_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Mirrors TFLDeleteLines: deletes by a linked Guid, and the parameter name is not
        /// significant.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDeleteArcs(H_TFLFILE m_hFile, Guid LinkedID);

        #endregion      // Arc

        #region linked blob BLOB

        /// <summary>
        /// Arbitrary byte payloads are stored in fixed 128-byte records chained through
        /// NextFilePosition. A 300-byte payload needs three records whose ValidDataSize values are
        /// 128, 128 and 44.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_LINKED_BLOB_RECORD
        {
            public Guid ID;                                                                 // unique linkage ID
            public UInt32 FeatureType;                                                      // user defined
            public UInt32 BlobPartID;                                                       // Part Id if too large to fit one buffer

            public UInt32 ValidDataSize;                                                    // number of bytes used in buffer (must be <= TFL_LINKED_BLOB_BUFFER_SIZE)
            /// <summary>
            /// An embedded fixed-size array. Allocate new byte[TFL_LINKED_BLOB_BUFFER_SIZE] before
            /// passing the record in, because an array of a different length makes the marshaler
            /// throw instead of padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TFL_LINKED_BLOB_BUFFER_SIZE)]
            public Byte[] DataBuffer;
            public UInt32 NextFilePosition;                                                 // File position of the next linked blob Id (0 = last record in list)
        }

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddBlob(H_TFLFILE hFile, ref TFL_LINKED_BLOB_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Walks blob records with the same first/next cursor pattern as the other collections.
        /// Reassembling a multi-part payload is up to the caller, using ID, BlobPartID and
        /// ValidDataSize.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstBlob(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_LINKED_BLOB_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextBlob(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_LINKED_BLOB_RECORD Record, UIntPtr RecordSize);

        #endregion  // blob

        #region layer

        /// <summary>
        /// Record Struct for Layer 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_LAYER_RECORD
        {
            /// <summary>
            /// Layers belong to a coordinate space through CoordSpaceID, and points and stations
            /// refer back to a layer through their LayerID.
            /// </summary>
            public Guid ID;
            public Guid CoordSpaceID;
            /// <summary>
            /// At 257 UTF-16 characters this is the largest inline string in the file, 514 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_LAYER_NAME_NUM_CHARS_PLUS_NULL)]
            public String Name;
            /// <summary>
            /// One-byte bool, for the same layout reason as TFL_ARC_RECORD.IsLeft.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public Boolean IsVisible;
        }

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddLayer(H_TFLFILE hFile, ref TFL_LAYER_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Looks a layer up by Name, while TFLGetLayerRecord below looks it up by Guid.
        /// </summary>
        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetLayer(H_TFLFILE hFile, String LayerName, ref TFL_LAYER_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetLayerRecord(H_TFLFILE hFile, Guid ID, ref TFL_LAYER_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstLayer(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_LAYER_RECORD Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextLayer(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_LAYER_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Deletes a layer given both its ID and the ID of the coordinate space it belongs to.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDeleteLayer(H_TFLFILE hFile, Guid ID, Guid CoordSpaceID);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteLayer(H_TFLFILE hFile, ref TFL_LAYER_RECORD Record, UIntPtr RecordSize);

        /// <summary>
        /// Sets one visibility value across all layers of the file in a single call rather than
        /// rewriting each record.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLChangeVisibilityOnAllLayers(H_TFLFILE hFile, Boolean Visibile);

        [DllImport(TRIMBLE_LIB)]
        public static extern UInt32 TFLGetNumLayers(H_TFLFILE hFile);

        #endregion          // layer

        #region Attribute

        /// <summary>
        /// Record Struct for Attribute 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TFL_ATTRIBREC
        {
            /// <summary>
            /// AttachToID is the Guid of the record this attribute belongs to. TFLDelAllAttribs
            /// uses the same Guid to remove every attribute attached to that record.
            /// </summary>
            public Guid ID;
            public Guid AttachToID;
            /// <summary>
            /// DisplayName and ValueText each take 64 UTF-16 characters inline, so a value longer
            /// than 63 characters is truncated when marshaled in.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_ATTRIB_NUM_CHARS_PLUS_NULL)]
            public string DisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TFL_ATTRIB_NUM_CHARS_PLUS_NULL)]
            public string ValueText;
            /// <summary>
            /// An int ordering key stored with each attribute. Reserved, like FutureUse elsewhere,
            /// keeps the size matching the native record.
            /// </summary>
            public int DisplaySeq;
            public int Reserved;
        }

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddAttrib(H_TFLFILE hFile, ref TFL_ATTRIBREC Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstAttrib(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_ATTRIBREC Record, UIntPtr RecordSize);

        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextAttrib(H_TFLFILE hFile, ref H_TFLPOSITION Pos, ref TFL_ATTRIBREC Record, UIntPtr RecordSize);

        /// <summary>
        /// Removes by the attached record's Guid, not by attribute ID, so a single call clears all
        /// attributes linked to one owner.
        /// </summary>
        [DllImport(TRIMBLE_LIB)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDelAllAttribs(H_TFLFILE hFile, Guid AttachedToID);

        #endregion          // Attribute

    }
    #endregion              // TFLApi_definitions
}
