/*
 * Declares the managed side of a native point-file library: string-size constants, P/Invoke entry
 * points into one 64-bit DLL, and the handles, records and enums those calls exchange. A caller
 * creates or opens a file to get a FileHandle and passes that handle to the later calls. Each
 * record collection is read by handing one SearchCursor variable first to a GetFirst function and
 * then repeatedly to the matching GetNext function until it returns false. Records cross as
 * sequential structs whose field order, packing and fixed string sizes must match the native
 * layout. Most calls report success as a bool, and TFLGetError returns the reason as an ErrorCode.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace alleBex
{
    /// <summary>
    /// Holds only constants, extern declarations and nested types and keeps no state of its own, so
    /// an open file exists only through the FileHandle values that callers hold.
    /// </summary>
    sealed class FieldLinkNative
    {
        #region Constants

        /// <summary>
        /// Includes the leading dot, so it can be appended directly to a base name: "site" +
        /// FileExtension gives "site.tfl".
        /// </summary>
        public const string FileExtension = ".tfl";
        /// <summary>
        /// These lengths equal the SizeConst values of the ByValTStr fields below: 32 for
        /// coordinate space names, 17 for point names, 25 for codes, 64 for attribute names and
        /// values, 257 for layer names and 260 for file paths. They are separate literals, so
        /// changing one does not change the other. With ByValTStr the count includes the
        /// terminating null, so a point name keeps at most 16 characters and longer strings are cut
        /// short when marshalled.
        /// </summary>
        public const short CoordSpaceNameLength = 32;
        public const short PointNameLength = 17;
        public const short CodeLength = 25;
        public const short AttributeValueLength = 64;
        public const short LayerNameMaxLength = 257;
        public const short ShortTextLength = 128;
        public const short PathMaxLength = 260;
        public const int CursorStart = 0;
        public const int CursorNext = 1;
        public const int CursorPrevious = 2;
        public const int CursorLast = 3;

        /// <summary>
        /// This is a relative path that includes a folder. The DLL is loaded on the first call to
        /// any import here, not when the class is first used, so a missing file shows up as
        /// DllNotFoundException at that call. Because it is an x64 build, it can only load into a
        /// 64-bit process, and a 32-bit process gets BadImageFormatException.
        /// </summary>
        private const string TFLDll = @"PointExportLibraries\Trimble.FieldLink.FileLibrary.x64.dll";

        #endregion Constants

        #region Global Library Functions

        // Initializes the File Library
        [DllImport(TFLDll)]
        public static extern void TFLInit();

        // Shuts down the File Library
        [DllImport(TFLDll)]
        public static extern void TFLExit();

        // Gets the last error from the File Library
        [DllImport(TFLDll)]
        public static extern ErrorCode TFLGetError(FileHandle handle);

        #endregion Global Library Functions

        #region File Functions

        // Generates a GUID
        [DllImport(TFLDll)]
        public static extern Guid TFLGenerateGUID();

        // Creates a new file
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern FileHandle TFLCreate(String filename, FileInformation fileInfo, CreateMode mode, UIntPtr structSize);

        /// <summary>
        /// TFLCreate takes FileInformation by value, but this call passes it by reference, so
        /// anything the library writes into it is visible to the caller afterwards. structSize is
        /// the record's marshalled size, e.g. (UIntPtr)Marshal.SizeOf&lt;FileInformation&gt;(),
        /// which is 576 bytes under default packing.
        /// </summary>
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern FileHandle TFLOpen(String filename, ref FileInformation fileInfo, UIntPtr structSize);

        // Closes the file
        [DllImport(TFLDll)]
        public static extern void TFLClose(ref FileHandle handle);

        // Gets information on the file that is opened
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetCurrentFileInformation(FileHandle handle, ref FileInformation pFileinfo, UIntPtr structSize);

        // Gets information about a file on disk
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern void TFLGetInformation(String sFilename, ref FileInformation pFileinfo, UIntPtr structSize);

        // Gets the format version of the current file
        [DllImport(TFLDll)]
        public static extern UInt16 TFLGetFileFormat(FileHandle handle);

        // Sets where to store the DXF file
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern bool TFLSetDXFPath(FileHandle handle, String path);

        // Gets the path to the stored DXF file
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern bool TFLGetDXFPath(FileHandle handle, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder path, UInt32 uLength);

        /// <summary>
        /// This call and TFLResumeWrite below take only the handle and return nothing, so
        /// TFLGetError is the only call shown here that can report whether they failed.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern void TFLSuspendWrite(FileHandle handle);

        /// <summary>
        /// This is the counterpart of TFLSuspendWrite and has the same handle-only signature with
        /// no return value.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern void TFLResumeWrite(FileHandle handle);
        #endregion File Functions

        #region CSpace Functions

        // Retrieves the default coordinate space
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDefaultCSpace(FileHandle handle, ref CoordSpaceRecord pCSpace, UIntPtr structSize);

        // Retrieves a specific CSpace
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetCSpace(FileHandle handle, Guid guidSpace, ref CoordSpaceRecord pCSpace, UIntPtr structSize);

        // Retrieves first/next CSpace
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstCSpace(FileHandle handle, ref SearchCursor pIndex, ref CoordSpaceRecord pCSpace, UIntPtr structSize);

        /// <summary>
        /// Pass the same cursor variable that TFLGetFirstCSpace filled. Because it goes by ref, the
        /// library's updated position carries from one call to the next. A walk ends when this
        /// returns false. ErrorCode has end-of-list members such as EndOfCSpace that can tell that
        /// case apart from a real failure.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextCSpace(FileHandle handle, ref SearchCursor pIndex, ref CoordSpaceRecord pCSpace, UIntPtr structSize);

        /// <summary>
        /// Returns an unsigned 32-bit count instead of a bool. It can be used to size a collection
        /// before walking the coordinate spaces with a cursor.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern UInt32 TFLGetNumSpaces(FileHandle handle);

        #endregion CSpace Functions

        #region Design Point Functions

        // Removes a point
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDelPoint(FileHandle handle, Guid point_guid, PointKind pointKind, Guid layerGUID);

        // Adds a design point
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddDPoint(FileHandle handle, ref DesignPointRecord point, UIntPtr structSize);

        // Gets a design point by name
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDPoint(FileHandle handle, String point_name, ref DesignPointRecord pDpoint, UIntPtr structSize, Guid layerGuid);

        /// <summary>
        /// Looks a design point up by its Guid rather than by name as TFLGetDPoint does. Both calls
        /// also take the layer's Guid. The record passed by ref receives the result.
        /// </summary>
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetDesignPoint(FileHandle handle, Guid point_guid, ref DesignPointRecord pDpoint, UIntPtr structSize, Guid layerGuid);

        // Retrieves the first/next design point
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstDPoint(FileHandle handle, ref SearchCursor pIndex, ref DesignPointRecord pDpoint, UIntPtr structSize);

        /// <summary>
        /// Follows TFLGetFirstDPoint with the same cursor and the same kind of record, which is
        /// overwritten on each successful call.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextDPoint(FileHandle handle, ref SearchCursor pIndex, ref DesignPointRecord pDpoint, UIntPtr structSize);

        // Overwrites a design point
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteDPoint(FileHandle handle, ref DesignPointRecord point, UIntPtr structSize);

        // Retrieves the number of design points
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern UInt32 TFLGetNumberDPoints(FileHandle handle);

        #endregion Design points

        #region Measured Point Functions

        /// <summary>
        /// Takes the record by ref, while TFLAddLine and TFLAddArc take theirs by value. Because of
        /// this, values the library writes into it during the add are visible to the caller.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddMPoint(FileHandle handle, ref MeasuredPointRecord measuredpoint, UIntPtr structSize);

        /// <summary>
        /// Measured points are looked up by point Guid plus layer Guid. No by-name lookup is
        /// declared for them, unlike design points.
        /// </summary>
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetMeasuredPoint(FileHandle handle, Guid point_guid, ref MeasuredPointRecord measuredpoint, UIntPtr structSize, Guid layerGuid);

        /// <summary>
        /// Starts a walk over measured points. The cursor passed by ref must then be handed
        /// unchanged to TFLGetNextMPoint.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstMPoint(FileHandle handle, ref SearchCursor pIndex, ref MeasuredPointRecord pMeasuredpoint, UIntPtr structSize);

        /// <summary>
        /// Continues the walk that TFLGetFirstMPoint started. A false return ends the loop.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextMPoint(FileHandle handle, ref SearchCursor pIndex, ref MeasuredPointRecord pMeasuredpoint, UIntPtr structSize);

        /// <summary>
        /// Uses the same record and size arguments as TFLAddMPoint, but for a point that already
        /// exists.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteMPoint(FileHandle handle, ref MeasuredPointRecord measuredpoint, UIntPtr structSize);

        #endregion Measured Points

        #region Station Functions

        /// <summary>
        /// Stations follow the same add, walk, count and overwrite pattern as measured points,
        /// passing StationRecord by ref.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddStation(FileHandle handle, ref StationRecord station, UIntPtr structSize);

        /// <summary>
        /// Starts a station walk. The cursor is the only state carried between this call and
        /// TFLGetNextStation.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstStation(FileHandle handle, ref SearchCursor pIndex, ref StationRecord pStation, UIntPtr structSize);

        /// <summary>
        /// Continues a station walk with the cursor that TFLGetFirstStation advanced.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextStation(FileHandle handle, ref SearchCursor pIndex, ref StationRecord pStation, UIntPtr structSize);

        /// <summary>
        /// Returns the station count as an unsigned 32-bit value, with no separate success flag.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern UInt32 TFLGetNumStations(FileHandle handle);

        /// <summary>
        /// Writes a changed StationRecord back through the same by-ref record argument that
        /// TFLAddStation uses.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteStation(FileHandle handle, ref StationRecord station, UIntPtr structSize);

        #endregion

        #region Line Functions

        // Adds a line to the file
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddLine(FileHandle handle, LineRecord pLine, UIntPtr structSize);

        // Retrieves the first line
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstLine(FileHandle handle, ref SearchCursor pIndex, ref LineRecord pLine, UIntPtr structSize);

        // Retrieves the next line
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextLine(FileHandle handle, ref SearchCursor pIndex, ref LineRecord pLine, UIntPtr structSize);

        // Deletes all lines in a given layer
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDeleteLines(FileHandle handle, Guid layerGUID);

        #endregion Line Functions

        #region Arc Functions

        // Adds an arc to the file
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddArc(FileHandle handle, ArcRecord pArc, UIntPtr structSize);

        // Retrieves the first arc
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstArc(FileHandle handle, ref SearchCursor pIndex, ref ArcRecord pArc, UIntPtr structSize);

        // Retrieves the next arc
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextArc(FileHandle handle, ref SearchCursor pIndex, ref ArcRecord pArc, UIntPtr structSize);

        // Deletes all arcs in a given layer
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLDeleteArcs(FileHandle handle, Guid layerGUID);

        #endregion Arc Functions

        #region Area Functions

        // Adds a blob to the file
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLAddBlob(FileHandle handle, ArcRecord pBlob, int pLength);

        // Retrieves the first blob
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetFirstBlob(FileHandle handle, ref SearchCursor pIndex, ref ArcRecord pBlob, UIntPtr structSize);

        // Retrieves the next blob
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLGetNextBlob(FileHandle handle, ref SearchCursor pIndex, ref ArcRecord pBlob, UIntPtr structSize);

        #endregion Area Functions

        #region Layer Functions

        /// <summary>
        /// LayerRecord is passed by value, so the caller's copy is not updated by the call.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLAddLayer(FileHandle handle, LayerRecord layer, UIntPtr structSize);

        /// <summary>
        /// Looks a layer up by name. With CharSet.Unicode the name is sent as a UTF-16 string,
        /// which matches the Unicode ByValTStr Name inside the record.
        /// </summary>
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern bool TFLGetLayer(FileHandle handle, String szLayerName, ref LayerRecord layer, UIntPtr structSize);

        /// <summary>
        /// Looks a layer up by its Guid instead of its name and fills the by-ref record.
        /// </summary>
        [DllImport(TFLDll, CharSet = CharSet.Unicode)]
        public static extern bool TFLGetLayerRecord(FileHandle handle, Guid layer_guid, ref LayerRecord layer, UIntPtr structSize);

        /// <summary>
        /// Starts a layer walk. The cursor parameter here is named index but plays the same role as
        /// pIndex in the other walks.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLGetFirstLayer(FileHandle handle, ref SearchCursor index, ref LayerRecord layer, UIntPtr structSize);

        /// <summary>
        /// Continues the layer walk with the cursor from TFLGetFirstLayer.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLGetNextLayer(FileHandle handle, ref SearchCursor index, ref LayerRecord layer, UIntPtr structSize);

        /// <summary>
        /// ErrorCode has CouldNotDeleteLayer and CanNotDeleteLayer0 for the failures of this call.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLDeleteLayer(FileHandle handle, Guid layerGUID, Guid GUIDPointToMove);

        /// <summary>
        /// Writes back a LayerRecord read earlier, passing it by ref with its marshalled size (548
        /// bytes under default packing).
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLOverwriteLayer(FileHandle handle, ref LayerRecord layer, UIntPtr structSize);

        /// <summary>
        /// Covers all layers in one call rather than reading and overwriting each LayerRecord
        /// through TFLOverwriteLayer.
        /// </summary>
        [DllImport(TFLDll)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool TFLChangeVisibilityOnAllLayers(FileHandle handle, bool bShow);

        /// <summary>
        /// Returns the number of layers as an unsigned 32-bit count.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern UInt32 TFLGetNumLayers(FileHandle handle);

        #endregion Layer Functions

        #region Attribute Functions

        // Each point/line/etc can have many attributes.

        [DllImport(TFLDll)]
        public static extern bool TFLAddAttrib(FileHandle handle, AttributeRecord attrib, UIntPtr structSize);

        /// <summary>
        /// Starts an attribute walk with the same first/next cursor protocol used for the other
        /// record kinds.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLGetFirstAttrib(FileHandle handle, ref SearchCursor index, ref AttributeRecord attrib, UIntPtr structSize);

        /// <summary>
        /// Continues the attribute walk that TFLGetFirstAttrib started.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLGetNextAttrib(FileHandle handle, ref SearchCursor index, ref AttributeRecord attrib, UIntPtr structSize);

        /// <summary>
        /// Removes attributes by owner Guid, the same kind of value that AttributeRecord holds in
        /// OwnerId.
        /// </summary>
        [DllImport(TFLDll)]
        public static extern bool TFLDelAllAttribs(FileHandle handle, Guid object_guid); // Object being the owner of the attribute, e.g. the point

        #endregion Attribute Functions

        #region Structures

        /// <summary>
        /// Has no StructLayout attribute, but C# structs default to sequential layout. Its eight
        /// 2-byte fields therefore marshal as 16 contiguous bytes inside FileInformation. MarshalAs
        /// U2 sends each Int16 as an unsigned 16-bit value.
        /// </summary>
        public struct PackedDateTime
        {
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Year;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Month;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Day;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Hour;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Minute;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Second;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Millisecond;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Ticks;

            /// <summary>
            /// Builds the packed form from a managed DateTime for handing to the library.
            /// </summary>
            public PackedDateTime(System.DateTime date)
            {
                // Converts the value first so that the stored fields are local clock values. A
                // Local DateTime is returned unchanged, while an Unspecified one is treated as UTC
                // and shifted.
                date = date.ToLocalTime();
                Year = (short)date.Year;
                Month = (short)date.Month;
                Hour = (short)date.Day;
                Minute = (short)date.Hour;
                Second = (short)date.Minute;
                Millisecond = (short)date.Second;
                Ticks = (short)date.Millisecond;
                Day = (short)date.DayOfWeek;
            }
        };
        /// <summary>
        /// Pointer-sized wrapper around the native handle, passed by value as a single native
        /// pointer. Giving it its own struct stops a SearchCursor from being accepted where a
        /// handle is expected. default(FileHandle) holds zero.
        /// </summary>
        public struct FileHandle
        {
            public UIntPtr Value;
        };
        /// <summary>
        /// Has the same layout as FileHandle and holds the library's position during a first/next
        /// walk. Every shown use passes it by ref so that the advanced position is written back.
        /// </summary>
        public struct SearchCursor
        {
            public UIntPtr Value;
        };
        /// <summary>
        /// Backed by int so that it crosses as a 4-byte integer: 0 for Create and 1 for Overwrite.
        /// </summary>
        public enum CreateMode : int
        {
            Create = 0,
            Overwrite = 1
        }
        /// <summary>
        /// Field order defines the native layout, so reordering, inserting or removing a field
        /// shifts every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MeasuredPointRecord
        {
            public Guid LayerId;
            public Guid PointId;
            public Guid StationId;
            public Guid CSpaceId;
            public Guid ParentId;
            public double North;
            public double East;
            public double Elevation;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public String PointName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public String Code;
            public double Northing;
            public double Easting;
            public double Altitude;
            public double Latitude;
            public double Longitude;
            public double Height;
            public double Scale;
            public double Rotation;
            public double Tilt;
            public int Flags;
            public PointClass Class;
            /// <summary>
            /// Date and time travel here as six separate 4-byte ints, not as a PackedDateTime.
            /// </summary>
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Minute;
            public int Second;
            public int Sequence;
        };
        /// <summary>
        /// Size under default packing is two Guids (32 bytes) plus two 64-character UTF-16 strings
        /// (128 bytes each) plus two ints, for 296 bytes. Name and Value each keep at most 63
        /// characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct AttributeRecord
        {
            public Guid OwnerId;
            public Guid AttributeId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string Value;
            public int Type;
            public int Index;
        }
        /// <summary>
        /// Selects the collection that TFLDelPoint removes from, crossing as a 4-byte int.
        /// </summary>
        public enum PointKind : int
        {
            Point = 0,
            MeasuredPoint = 1
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct BlobRecord
        {
            public Guid LayerId;
            public uint Reserved1;
            public uint Reserved2;
            public uint Reserved3;
            [MarshalAs(UnmanagedType.U1)]
            public byte[] Data;
            public uint DataLength;
        };
        /// <summary>
        /// Its marshalled size is 16 bytes for the Guid, 64 for the 32-character name and 4 for
        /// Sequence, giving 84 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CoordSpaceRecord
        {
            public Guid CSpaceId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String Name;
            public int Sequence;
        };
        /// <summary>
        /// Worked layout: the Guid takes 0–15 and Code takes 50 bytes at 16–65. The Guids are
        /// padded to 68 and end at 100. IsClockwise sits at 100, the doubles are padded to 104 and
        /// end at 128, and Sequence ends at 132. The total is padded to 136 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct ArcRecord
        {
            public Guid ArcId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public String Code;
            public Guid StartPointId;
            public Guid EndPointId;
            /// <summary>
            /// Marshalled as one byte instead of the default 4-byte BOOL, which is why the
            /// following double is padded from offset 101 to 104.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool IsClockwise;
            public double CenterNorth;
            public double CenterEast;
            public double Radius;
            public int Sequence;
        }
        /// <summary>
        /// Size under default packing is 8 for Version plus 520 for the 260-character path plus 12
        /// for the three counts, then 16 bytes for each PackedDateTime. That gives 572 bytes,
        /// padded to 576 by the double's 8-byte alignment.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileInformation
        {
            public double Version;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String FilePath;
            public UInt32 PointCount;
            public UInt32 LayerCount;
            public UInt32 Flags;
            /// <summary>
            /// Both timestamps are stored inline as 16-byte PackedDateTime values, not as pointers.
            /// </summary>
            public PackedDateTime CreatedOn;
            public PackedDateTime ModifiedOn;
        }
        /// <summary>
        /// Backed by int, so StationRecord.Type crosses as a plain 4-byte value from 0 to 2.
        /// </summary>
        public enum StationType : int
        {
            Ground = 0,
            Aerial = 1,
            Control = 2
        }
        /// <summary>
        /// Shares the name, code and coordinate fields with DesignPointRecord but in a different
        /// order, so the two records cannot be copied onto each other byte for byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct StationRecord
        {
            public Guid StationId;
            public Guid PointId;
            public Guid CSpaceId;
            public double North;
            public double East;
            public double Elevation;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public String PointName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public String Code;
            /// <summary>
            /// Typed as the [Flags] enum, so values such as Surveyed | Locked (3) can be stored in
            /// one 4-byte field.
            /// </summary>
            public StationFlags Flags;
            public double Height;
            public StationType Type;
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Minute;
            public int Second;
            public int Sequence;
        }
        /// <summary>
        /// Members after NoError are numbered implicitly, each one more than the previous. For
        /// example, InvalidFileRecord is 1, InvalidHandle is 4 and EndOfLines is 44. Inserting or
        /// removing a member renumbers everything after it.
        /// </summary>
        public enum ErrorCode : int
        {
            NoError = 0,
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
            /// <summary>
            /// Two members share this line and take consecutive values: NoAttributeFound is 57 and
            /// EndOfAttributes is 58.
            /// </summary>
            NoAttributeFound, EndOfAttributes,
            CouldNotDelAttribute,
            NotValidForThisFileVersion,
            NoAttribFound,
            CouldNotAddBlob,
            NoBlobFound,
            EndOfBlobs,
            /// <summary>
            /// Equals 65, one past EndOfBlobs (64). Casting an unlisted int to ErrorCode does not
            /// throw, and Enum.IsDefined returns false for it.
            /// </summary>
            ERROR_END
        };
        /// <summary>
        /// Size under default packing is 32 bytes for the two Guids, 514 for the 257-character name
        /// and 1 for the one-byte IsVisible, giving 547. This is padded to 548 for the Guids'
        /// 4-byte alignment.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LayerRecord
        {
            public Guid LayerId;                    //< Identifier for layer
            public Guid ParentId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string Name;                     //< Name of layer
            [MarshalAs(UnmanagedType.I1)]
            public bool IsVisible;                  //< Visibility state of layer
        }
        /// <summary>
        /// Backed by int and used as MeasuredPointRecord.Class. Its values run from 0 to 6 without
        /// gaps.
        /// </summary>
        public enum PointClass : int
        {
            Unclassified = 0,
            Survey = 1,
            Control = 2,
            Boundary = 3,
            Feature = 4,
            Annotation = 5,
            Hidden = 6
        }
        /// <summary>
        /// Worked layout: three Guids take 48 bytes, PointName 34 and Code 50, reaching 132. The
        /// doubles start at 136 after padding and end at 160. Sequence ends at 164, and the total
        /// rounds up to 168 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DesignPointRecord
        {
            public Guid PointId;
            public Guid LayerId;
            public Guid CSpaceId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public String PointName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public String Code;
            public double North;
            public double East;
            public double Elevation;
            public int Sequence;
        }
        /// <summary>
        /// Its marshalled size is 16 plus 50 for Code, padded to 68, then two Guids reaching 100
        /// and Sequence reaching 104.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LineRecord
        {
            public Guid LineId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public string Code;
            public Guid StartPointId;
            public Guid EndPointId;
            public int Sequence;
        }
        /// <summary>
        /// Because of [Flags], the values combine bitwise: Surveyed | Locked is 3, and
        /// HasFlag(Locked) tests bit 2.
        /// </summary>
        [Flags]
        public enum StationFlags : int
        {
            None = 0,
            Surveyed = 1,
            Locked = 2
        }
        #endregion Structures
    };
};
