#pragma warning disable 1591

namespace PolyImageProLib
{
    /// <summary>
    /// For a ComImport interface, the order in which methods are declared fixes their COM vtable
    /// slots. Methods must not be reordered, removed or inserted between others, or early-bound
    /// calls reach the wrong slot. The DispIds serve late-bound callers and must match the
    /// component in the same way.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("DCC81970-2060-4134-BBA0-85018A907CC6")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    public interface IUtilities2
    {
        /// <summary>
        /// Takes input and output file names, a RotateType operation and the AllowCropping flag,
        /// all passed through unchanged. RotateEx takes these same four arguments plus two
        /// orientation flags.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        bool Rotate([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InputFile, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OutputFile, [global::System.Runtime.InteropServices.InAttribute()] PolyImageProLib.RotateType RotateOp, [global::System.Runtime.InteropServices.InAttribute()] bool AllowCropping);

        /// <summary>
        /// hDC is declared as a 32-bit int, so a handle held in an IntPtr must be converted, for
        /// example with ToInt32, before the call. Left, Top, Right and Bottom are four separate
        /// ints rather than a rectangle struct, and Interpolate and MinimizeTransfer go straight to
        /// the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        bool Print([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [global::System.Runtime.InteropServices.InAttribute()] int hDC, [global::System.Runtime.InteropServices.InAttribute()] int Left, [global::System.Runtime.InteropServices.InAttribute()] int Top, [global::System.Runtime.InteropServices.InAttribute()] int Right, [global::System.Runtime.InteropServices.InAttribute()] int Bottom, [global::System.Runtime.InteropServices.InAttribute()] bool Interpolate, [global::System.Runtime.InteropServices.InAttribute()] bool MinimizeTransfer);

        /// <summary>
        /// Fills eleven out parameters in one call, with FavorPhotoshopIPTC as the only input
        /// besides the name. IPTC_Info and EXIF_Info arrive as object wrapping an IDispatch, so
        /// callers cast them to a known interface or use late binding. Each string out parameter is
        /// a BSTR the marshaler copies and frees.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GetImageInfo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.InAttribute()] bool FavorPhotoshopIPTC, out PolyImageProLib.FormatType Format, out int Width, out int Height, out short BitsPerPixel, out short PageCount, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Description, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Comments, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Camera_Info, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Camera_Date, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object IPTC_Info, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object EXIF_Info);

        /// <summary>
        /// Takes three file names: the camera info source, the JPEG to merge into, and a separate
        /// output name. The JPEGFile argument itself is only read by the call's signature, with the
        /// result named by OutputFile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        bool MergeCameraInfo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string RawCameraInfoFile, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string JPEGFile, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OutputFile);

        /// <summary>
        /// The first argument is comment text, not a file name, unlike the first argument of
        /// MergeCameraInfo. The remaining two parameters keep the same JPEG-then-output order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        bool MergeComment([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Comment, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string JPEGFile, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OutputFile);

        /// <summary>
        /// Returns only the EXIF object from the fuller GetImageInfo set, as an IDispatch wrapped
        /// in object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        bool GetImageEXIF_Info([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object EXIF_Info);

        /// <summary>
        /// Returns only the IPTC object, and takes the same FavorPhotoshopIPTC flag as
        /// GetImageInfo.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        bool GetImageIPTC_Info([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.InAttribute()] bool FavorPhotoshopIPTC, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object IPTC_Info);

        /// <summary>
        /// Returns just the two camera strings; Camera_Date is text, so parsing it into a date is
        /// up to the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        bool GetImageCameraInfo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Camera_Info, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Camera_Date);

        /// <summary>
        /// Returns only the comments string from the set that GetImageInfo also produces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        bool GetImageComments([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Comments);

        /// <summary>
        /// Same parameter list as GetImageInfo, plus HBlockSize and VBlockSize at the end, giving
        /// thirteen out parameters. It has its own DispId 12, so both methods coexist and existing
        /// callers of GetImageInfo are unaffected.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        bool GetImageInfoEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.InAttribute()] bool FavorPhotoshopIPTC, out PolyImageProLib.FormatType Format, out int Width, out int Height, out short BitsPerPixel, out short PageCount, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Description, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Comments, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Camera_Info, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Camera_Date, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object IPTC_Info, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object EXIF_Info, out short HBlockSize, out short VBlockSize);

        /// <summary>
        /// Takes the image name and a second file name, InfoSaveName, that the camera info is saved
        /// under, and reports success as a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        bool SaveImageCameraInfo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InfoSaveName);

        /// <summary>
        /// Reports through a bool whether FileName is supported. VerifyContents is passed to the
        /// component as a separate flag from the name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        bool IsSupportedImageFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [global::System.Runtime.InteropServices.InAttribute()] bool VerifyContents);

        /// <summary>
        /// Takes the EXIF and IPTC objects as IDispatch references, with the input and output file
        /// names after them. All four parameters are input only.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        bool MergeMetadata([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object EXIF_Object, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object IPTC_Object, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InputFile, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OutputFile);

        /// <summary>
        /// Extends Rotate's arguments with UseOrientation and NormalizeOrientation, and uses its
        /// own DispId 16 so Rotate keeps its identifier.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        bool RotateEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InputFile, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OutputFile, [global::System.Runtime.InteropServices.InAttribute()] PolyImageProLib.RotateType RotateOp, [global::System.Runtime.InteropServices.InAttribute()] bool AllowCropping, [global::System.Runtime.InteropServices.InAttribute()] bool UseOrientation, [global::System.Runtime.InteropServices.InAttribute()] bool NormalizeOrientation);

        /// <summary>
        /// The return is marshaled as a VARIANT, so the managed object's runtime type depends on
        /// what the component puts in it. Callers check that type before casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetSupportedFileExtensions();

        /// <summary>
        /// Returns a plain int with no bool success flag; how its value is built is decided by the
        /// COM component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        int GetLoadedDLLState();

        /// <summary>
        /// Mask is passed through as a raw int, and nothing is returned.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        void UnloadDLLs([global::System.Runtime.InteropServices.InAttribute()] int Mask);

        /// <summary>
        /// ProfileName comes back as a BSTR, while ICCProfile is a VARIANT marshaled into object,
        /// so its runtime type must be checked before use.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        bool GetImageICCProfile_Info([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string ProfileName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object ICCProfile);

        /// <summary>
        /// Unlike most members, it returns the loaded result directly as an IDispatch wrapped in
        /// object rather than a bool. HighestQuality is passed to the component as a flag.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object LoadCameraRaw([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageName, [global::System.Runtime.InteropServices.InAttribute()] bool HighestQuality);
    }
}
