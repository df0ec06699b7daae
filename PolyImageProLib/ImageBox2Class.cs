/*
 * Wraps a native COM image component so managed code can create it, load and save images, run
 * pixel operations on the loaded image and read data back. Every member is an extern method with
 * no managed body. The runtime forwards each call through COM to the native object. It marshals
 * strings as BSTRs, object arguments as VARIANTs or IDispatch pointers, and out parameters as
 * native pointers. The loaded image, the operation rectangle and the undo and redo data are not
 * passed between calls, so they live in the native object, and each call acts on whatever earlier
 * calls on the same instance left there.
 */
namespace PolyImageProLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport and the Guid, `new ImageBox2Class()` activates the native class with
    /// that CLSID instead of running managed code, and FCanCreate marks the class as creatable.
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so members are
    /// reached through the implemented interfaces. The ComSourceInterfaces string is a
    /// null-separated list of event interface names that ends in a double null. The runtime
    /// connects handlers added through the _IImageBox2Events_Event members to that source
    /// interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0BA98F8A-734F-48B1-A08D-856EF48557A9"), ComSourceInterfaces("PolyImageProLib._IImageBox2Events\0\0")]
    public class ImageBox2Class : IImageBox2, ImageBox2, _IImageBox2Events_Event
    {
        /// <summary>
        /// DispId -512 is the standard OLE dispatch ID for a control's Font property. SpecialName
        /// and the let_ prefix surface this member as a property-put accessor. The font crosses as
        /// an IFontDisp interface pointer rather than inside a VARIANT.
        /// </summary>
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        /// <summary>
        /// Follows the same pattern as let_Font but uses the standard MouseIcon dispatch ID, -522.
        /// The picture crosses as an IPictureDisp interface pointer.
        /// </summary>
        [DispId(-522), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void let_MouseIcon([MarshalAs(UnmanagedType.Interface), In] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppMouseIcon);
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the runtime supplies the body and
        /// dispatches the call to the native object. The DispId on this member and on those below
        /// must match the component's type library, or late-bound callers reach a different member.
        /// ImageName crosses as a BSTR. Page is a 16-bit short, so no page index above 32767 can be
        /// expressed.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Load([MarshalAs(UnmanagedType.BStr), In] string ImageName, [In] short Page);
        /// <summary>
        /// Takes a file name rather than acting on the loaded image. The page count returns as a
        /// short, so its type caps it at 32767.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetImagePageCount([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// A failing HRESULT from the native side surfaces in managed code as a COMException. A
        /// false return is an ordinary value that the caller has to test. Format crosses as the
        /// FormatType enum's underlying integer.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Save([In, MarshalAs(UnmanagedType.BStr)] string SaveName, [In] FormatType Format, [In] bool Append);
        /// <summary>
        /// NewWidth and NewHeight are shorts, so sizes above 32767 do not fit. For example, casting
        /// 40000 to short gives -25536, and that is the value the native side receives. OpResizeEx
        /// has the same limit, while OpEnlargeImage and NewImage take ints.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpResize([In] short NewWidth, [In] short NewHeight, [In] bool KeepAspect, [In] bool Interpolate, [In] DownSampleType DSMethod);
        /// <summary>
        /// None of the undo and redo members take image arguments, so the data they work on is held
        /// inside the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        public virtual extern void PushUndo();
        /// <summary>
        /// Returns nothing. PopUndoEx is the variant that hands back a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        public virtual extern void PopUndo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        public virtual extern void PushRedo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        public virtual extern void PopRedo();
        /// <summary>
        /// Both counts are shorts, and the bool return is this member's only result.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpReduceColors([In] short nColors, [In] short nBits, [In] bool UseErrorDiffusion);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpGrayScale();
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpMatchStandardPalette([In] short nBits, [In] bool UseErrorDiffusion);
        /// <summary>
        /// The palette arrives as a file path in a BSTR, whereas OpMatchStandardPalette takes only
        /// a bit count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        public virtual extern bool OpMatchToPalette([MarshalAs(UnmanagedType.BStr), In] string PaletteFileName, [In] bool UseErrorDiffusion);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SavePalette([MarshalAs(UnmanagedType.BStr), In] string FileName);
        /// <summary>
        /// The percent and radius arguments of this filter and the ones below are plain shorts. The
        /// managed side enforces no range on them, so any value from -32768 to 32767 reaches the
        /// native code unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        public virtual extern void OpBlur([In] short PercentBlur);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpSharpen([In] short PercentSharpen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)]
        public virtual extern void OpDetectEdges();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        public virtual extern void OpEmboss();
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpEngrave();
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpSoften([In] short PercentSoften);
        /// <summary>
        /// Kernel is a ref short, so it marshals as a pointer to a 16-bit value rather than as the
        /// value itself. KernelCols and KernelRows travel beside it as separate shorts.
        /// </summary>
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpConvolve([In] short KernelCols, [In] short KernelRows, [In] ref short Kernel);
        /// <summary>
        /// Takes whole degrees as a short. OpRotateFine takes a double for fractional angles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        public virtual extern void OpRotate([In] short DegreesClockwise);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        public virtual extern void OpMirror();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        public virtual extern void OpContrast([In] short Percent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)]
        public virtual extern void OpBrightness([In] short Percent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x31)]
        public virtual extern void OpNegative();
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpRGBAdjust([In] short PercentRed, [In] short PercentGreen, [In] short PercentBlue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x33)]
        public virtual extern void OpRobertsCrossEdgeDetect();
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpEnhanceEdges();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)]
        public virtual extern void OpDetectHLines();
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpDetectVLines();
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpDetectDiagonalLines([In] bool Minus45Diagonal);
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpDilation();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x39)]
        public virtual extern void OpIsolatePoints();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3a)]
        public virtual extern void OpOilPaint([In] short Radius);
        /// <summary>
        /// The color components here are shorts, but GetPixelColor, OpSetPixelColor and
        /// OpCropBorder use ints for theirs. Values moved between these members need a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3e)]
        public virtual extern void SetTransparentColorInfo([In] short Red, [In] short Green, [In] short Blue, [In] short Tolerance);
        /// <summary>
        /// The native side writes all four outputs through pointers. The bool return travels
        /// separately from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3f)]
        public virtual extern bool GetTransparentColorInfo(out short Red, out short Green, out short Blue, out short Tolerance);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        public virtual extern void PlayImageSound();
        /// <summary>
        /// Two kernels cross as separate ref short pointers and share one KernelCols by KernelRows
        /// pair of shorts.
        /// </summary>
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpConvolveTwin([In] short KernelCols, [In] short KernelRows, [In] ref short Kernel1, [In] ref short Kernel2);
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpMedianFilter([In] short Radius);
        /// <summary>
        /// The coordinates are ints and FeatherVal is a short. GetOpRectangle takes the same five
        /// values as out parameters, in the same order.
        /// </summary>
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetOpRectangle([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] short FeatherVal);
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpCrop();
        [DispId(0x4c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TrimUndoData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4d)]
        public virtual extern void TrimRedoData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4f)]
        public virtual extern void GetOpRectangle(out int Left, out int Top, out int Right, out int Bottom, out short FeatherVal);
        /// <summary>
        /// hDC is carried as a 32-bit int. DrawImage, GetImageDC and ReleaseImageDC carry
        /// device-context handles the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x51)]
        public virtual extern void PrintImage([In] int hDC, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] bool PrintSelection, [In] bool FitRectangle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x54)]
        public virtual extern void GetDisplayOrigin(out int OriginX, out int OriginY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x55)]
        public virtual extern void SetDisplayOrigin([In] int OriginX, [In] int OriginY);
        /// <summary>
        /// ImageData is marshaled as a VARIANT, so a managed array passed here crosses as a
        /// SAFEARRAY wrapped in that VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x56)]
        public virtual extern bool LoadData([MarshalAs(UnmanagedType.Struct), In] object ImageData, [In] short Page);
        /// <summary>
        /// The bitmap handle crosses as a 32-bit int, not as an IntPtr.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadBitmap([In] int BitmapHandle);
        /// <summary>
        /// The result comes back as a VARIANT that the runtime converts to a managed object.
        /// LoadDIB's parameter uses the same marshaled form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDIB();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x59)]
        public virtual extern bool LoadDIB([In, MarshalAs(UnmanagedType.Struct)] object DIB);
        /// <summary>
        /// Takes the same FormatType argument as Save. The result returns as a VARIANT-wrapped
        /// object instead of a bool, and no file name is involved.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object SaveToMemory([In] FormatType Format);
        /// <summary>
        /// The box dimensions are shorts, so they share the 32767 ceiling of OpResize.
        /// </summary>
        [DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadThumbnail([In, MarshalAs(UnmanagedType.BStr)] string ImageName, [In] short BoxWidth, [In] short BoxHeight);
        /// <summary>
        /// NewBitsPerPixel is an int, unlike most of the count arguments in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        public virtual extern bool OpIncreaseBitsPerPixel([In] int NewBitsPerPixel);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Unload();
        /// <summary>
        /// SourceImageBox is marshaled as an IDispatch pointer. Another ImageBox2Class instance can
        /// be passed directly because its wrapper already refers to a COM object. A plain managed
        /// object must be COM-visible for the runtime to supply an IDispatch for it. MergeImage,
        /// CopyRectFrom, SwapImage and DevelopCameraRaw marshal their object argument the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        public virtual extern bool CopyFrom([MarshalAs(UnmanagedType.IDispatch), In] object SourceImageBox);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        public virtual extern bool SaveCamera_Info([MarshalAs(UnmanagedType.BStr), In] string InfoSaveName);
        /// <summary>
        /// X and Y are ints, Text crosses as a BSTR, and Opacity is a short.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawText([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In] short Opacity);
        /// <summary>
        /// Text crosses as a BSTR. Width and Height come back as out ints that the native side
        /// writes through pointers.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetTextExtent([In, MarshalAs(UnmanagedType.BStr)] string Text, out int Width, out int Height);
        /// <summary>
        /// Returns a device-context handle as an int. ReleaseImageDC takes an int handle of the
        /// same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6f)]
        public virtual extern int GetImageDC();
        [DispId(0x70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseImageDC([In] int hDC);
        /// <summary>
        /// Takes nine arguments: the int handle, four int bounds, three bools and a DownSampleType
        /// enum value. Each is passed by value in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71)]
        public virtual extern void DrawImage([In] int hDC, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] bool DrawSelection, [In] bool FitRectangle, [In] bool Interpolate, [In] DownSampleType DSMethod);
        /// <summary>
        /// Besides the IDispatch source, takes int X and Y positions and short Opacity and
        /// FeatherVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x72)]
        public virtual extern bool MergeImage([MarshalAs(UnmanagedType.IDispatch), In] object SourceImageBox, [In] int X, [In] int Y, [In] short Opacity, [In] short FeatherVal);
        /// <summary>
        /// Takes a single double ratio, while CreateFixedSizeOpRectangle takes two ints.
        /// </summary>
        [DispId(0x74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CreateFixedRatioOpRectangle([In] double Width2HeightRatio);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x75)]
        public virtual extern void CreateFixedSizeOpRectangle([In] int Width, [In] int Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x77)]
        public virtual extern void DisplayWithEffect([In] TransitionEffectType Effect, [In] short EffectSpeed, [In] bool Dissolve);
        /// <summary>
        /// Takes int dimensions, unlike OpResize, and short color components.
        /// </summary>
        [DispId(120), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void NewImage([In] int Width, [In] int Height, [In] short Red, [In] short Green, [In] short Blue);
        /// <summary>
        /// The three color outputs are out ints written through pointers. The bool return is
        /// separate from them.
        /// </summary>
        [DispId(0x79), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetPixelColor([In] int XPos, [In] int YPos, out int Red, out int Green, out int Blue);
        [DispId(0x7a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool BilevelImageIsBlank();
        /// <summary>
        /// MapImageToControl and MapControlToImage use identical parameter types with input and
        /// output roles swapped. A point mapped one way can be fed straight into the other.
        /// </summary>
        [DispId(0x80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MapImageToControl([In] int ImageX, [In] int ImageY, out int ControlX, out int ControlY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x81)]
        public virtual extern void MapControlToImage([In] int ControlX, [In] int ControlY, out int ImageX, out int ImageY);
        /// <summary>
        /// Both version parts come back as out shorts from the native component, not from this
        /// managed assembly.
        /// </summary>
        [DispId(130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetVersion(out short Major, out short Minor);
        /// <summary>
        /// The seven arguments mix bools and shorts and must be given in the declared order, since
        /// COM matches them by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x84)]
        public virtual extern void SetCanonCRWParams([In] bool LinearMode, [In] bool UseCameraDefaults, [In] short Contrast, [In] short ColorDepth, [In] short Enhance, [In] short LightSource, [In] bool SuppressNoiseFilter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x85)]
        public virtual extern bool OpSetColorPoint([In] ColorPointType ColorPoint, [In] short Red, [In] short Green, [In] short Blue);
        /// <summary>
        /// DiscardFraction is a double. OpAutoContrast and the two Ex variants take the same single
        /// double.
        /// </summary>
        [DispId(0x86), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpAutoLevel([In] double DiscardFraction);
        [DispId(0x87), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveExtraInfo();
        [DispId(0x8a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPhysicalPixelsPerInch(out short DPI_X, out short DPI_Y);
        [DispId(0x8b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPhysicalPixelsPerInch([In] short DPI_X, [In] short DPI_Y);
        [DispId(0x8e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpCropBorder([In] int Red, [In] int Green, [In] int Blue, [In] short Tolerance);
        /// <summary>
        /// The mask crosses as a VARIANT. GetAlphaMask returns one in the same marshaled form.
        /// </summary>
        [DispId(0x8f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadAlphaMask([In, MarshalAs(UnmanagedType.Struct)] object Mask);
        [DispId(0x90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAlphaMask();
        [DispId(0x91), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MergeTransparency();
        /// <summary>
        /// Two BSTR strings, a short, three bools and a double cross in the declared order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x92)]
        public virtual extern void SetKodakPDCParams([MarshalAs(UnmanagedType.BStr), In] string ProfileFolderPath, [In, MarshalAs(UnmanagedType.BStr)] string DisplayProfile, [In] short LightSource, [In] bool Portrait, [In] bool ColorAccuracy, [In] bool UseDefaultGain, [In] double ExposureGain);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x94)]
        public virtual extern bool OpAutoContrast([In] double DiscardFraction);
        /// <summary>
        /// Takes three shorts; the bool return is the only result.
        /// </summary>
        [DispId(0x95), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpRemoveRedEye([In] short SaturationLimit, [In] short Hue, [In] short ReductionPercent);
        [DispId(150), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PeekUndo();
        [DispId(0x98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpGammaAdjust([In] double GammaFactor);
        /// <summary>
        /// The result comes back as a VARIANT converted to a managed object. LoadImage16 takes the
        /// same form along with explicit int dimensions and a gray flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x9a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetImage16();
        /// <summary>
        /// Adds three short bias values after the ref short kernel pointer of OpConvolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9b)]
        public virtual extern void OpConvolveEx([In] short KernelCols, [In] short KernelRows, [In] ref short Kernel, [In] short RedBias, [In] short GreenBias, [In] short BlueBias);
        [DispId(0x9c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpSetPixelColor([In] int XPos, [In] int YPos, [In] int Red, [In] int Green, [In] int Blue);
        [DispId(0x9d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpRotateFine([In] double DegreesClockwise);
        [DispId(0x9e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpHSVAdjust([In] short PercentHue, [In] short PercentSaturation, [In] short PercentValue);
        [DispId(0xa3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpGaussianBlur([In] short Radius);
        [DispId(0xa4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpUnsharpMask([In] short Radius, [In] short Percentage, [In] short Threshold);
        [DispId(0xa5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetGeneralRawParams([In] bool ApplyColorBalance, [In] bool ApplyGamma);
        /// <summary>
        /// Takes twelve arguments: a BSTR file name, ints for Width, Height and ImageOffset, and
        /// shorts and bools for the rest. They are passed by value and not checked on the managed
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa7)]
        public virtual extern bool LoadRaw([MarshalAs(UnmanagedType.BStr), In] string ImageName, [In] int Width, [In] int Height, [In] int ImageOffset, [In] bool Bits16, [In] bool BigEndian, [In] short PadByteCount, [In] short Channels, [In] short RedIndex, [In] short GreenIndex, [In] short BlueIndex, [In] bool InterleavedChannels);
        /// <summary>
        /// HeaderData crosses as a VARIANT. The remaining arguments are bools and shorts passed by
        /// value.
        /// </summary>
        [DispId(0xa8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SaveRaw([MarshalAs(UnmanagedType.BStr), In] string SaveName, [In, MarshalAs(UnmanagedType.Struct)] object HeaderData, [In] bool Save8BitData, [In] bool BigEndian, [In] short PadByteCount, [In] short RedIndex, [In] short GreenIndex, [In] short BlueIndex, [In] bool InterleavedChannels);
        /// <summary>
        /// Nine ints in min, mid and max triples, ordered red, then green, then blue. Swapping a
        /// triple's order changes what the native side receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa9)]
        public virtual extern bool OpAdjustLevels([In] int minRed, [In] int midRed, [In] int maxRed, [In] int minGreen, [In] int midGreen, [In] int maxGreen, [In] int minBlue, [In] int midBlue, [In] int maxBlue);
        /// <summary>
        /// The profile returns as a VARIANT-wrapped object. LoadICCProfile and ApplyICCProfile
        /// accept profiles in the same form.
        /// </summary>
        [DispId(0xab), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetICCProfile();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xac)]
        public virtual extern bool LoadICCProfile([In, MarshalAs(UnmanagedType.Struct)] object Profile);
        [DispId(0xad), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ApplyICCProfile([In, MarshalAs(UnmanagedType.Struct)] object OutputProfile, [In] ProfileIntentType Intent);
        /// <summary>
        /// Takes two VARIANT profiles, each paired with its own ProfileIntentType, in
        /// output-then-proofing order.
        /// </summary>
        [DispId(0xb0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ApplyProofingProfile([In, MarshalAs(UnmanagedType.Struct)] object OutputProfile, [In] ProfileIntentType Intent, [In, MarshalAs(UnmanagedType.Struct)] object ProofingProfile, [In] ProfileIntentType ProofingIntent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb2)]
        public virtual extern bool LoadImage16([In, MarshalAs(UnmanagedType.Struct)] object ImageData, [In] int Width, [In] int Height, [In] bool ImageIsGray);
        [DispId(0xb5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpResizeEx([In] short NewWidth, [In] short NewHeight, [In] ResampleType RMethod, [In] bool KeepAspect);
        [DispId(0xb6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadThumbnailEx([In, MarshalAs(UnmanagedType.BStr)] string ImageName, [In] short BoxWidth, [In] short BoxHeight, [In] ResampleType RMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb8)]
        public virtual extern bool CopyToClipboard();
        [DispId(0xb9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PasteFromClipboard();
        /// <summary>
        /// Four out VARIANTs are written by the native side, and the runtime converts each one to a
        /// managed object. LoadImageChannels takes four in VARIANTs in the same red, green, blue,
        /// alpha order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbd)]
        public virtual extern void GetImageChannels([MarshalAs(UnmanagedType.Struct)] out object Red, [MarshalAs(UnmanagedType.Struct)] out object Green, [MarshalAs(UnmanagedType.Struct)] out object Blue, [MarshalAs(UnmanagedType.Struct)] out object Alpha);
        [DispId(190), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadImageChannels([In, MarshalAs(UnmanagedType.Struct)] object Red, [In, MarshalAs(UnmanagedType.Struct)] object Green, [In, MarshalAs(UnmanagedType.Struct)] object Blue, [In, MarshalAs(UnmanagedType.Struct)] object Alpha);
        /// <summary>
        /// Extends LoadData's VARIANT and page arguments with a BSTR file type, short box
        /// dimensions and a ResampleType.
        /// </summary>
        [DispId(0xbf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadDataEx([In, MarshalAs(UnmanagedType.Struct)] object ImageData, [In] short Page, [In, MarshalAs(UnmanagedType.BStr)] string FileType, [In] short BoxWidth, [In] short BoxHeight, [In] ResampleType RMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc0)]
        public virtual extern void OpUnsharpMaskEx([In] double Radius, [In] short Percentage, [In] short Threshold);
        [DispId(0xc1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpGaussianBlurEx([In] double Radius);
        [DispId(0xc2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpDeInterlace([In] bool DiscardEvenLines, [In] bool Interpolate);
        [DispId(0xc3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpNeon();
        /// <summary>
        /// Takes int dimensions and a CanvasPosition enum value, so sizes beyond the short range
        /// that limits OpResize can be passed.
        /// </summary>
        [DispId(0xc4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpEnlargeImage([In] int NewWidth, [In] int NewHeight, [In] CanvasPosition Position);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc6)]
        public virtual extern bool PopUndoEx();
        [DispId(0xc7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PopRedoEx();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(200)]
        public virtual extern bool LoadOpMask([In, MarshalAs(UnmanagedType.Struct)] object Mask);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        public virtual extern void PurgeUndo();
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PurgeRedo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        public virtual extern void AbortImageLoad();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        public virtual extern bool OpAutoLevelEx([In] double DiscardFraction);
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpAutoContrastEx([In] double DiscardFraction);
        [DispId(210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadNextAnimatedGIFPage();
        /// <summary>
        /// The four outputs are VARIANTs converted to managed objects. The in bool comes last,
        /// after all of the outputs.
        /// </summary>
        [DispId(0xd8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetImageHistogram([MarshalAs(UnmanagedType.Struct)] out object Luminance, [MarshalAs(UnmanagedType.Struct)] out object Red, [MarshalAs(UnmanagedType.Struct)] out object Green, [MarshalAs(UnmanagedType.Struct)] out object Blue, [In] bool Luminosity);
        /// <summary>
        /// The destination rectangle's four ints come first, then the IDispatch source, then the
        /// source origin's two ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdb)]
        public virtual extern bool CopyRectFrom([In] int DestinationX, [In] int DestinationY, [In] int DestinationWidth, [In] int DestinationHeight, [In, MarshalAs(UnmanagedType.IDispatch)] object SourceImageBox, [In] int SourceX, [In] int SourceY);
        /// <summary>
        /// Takes six shorts, a horizontal and vertical factor for each of the three channels, in Y,
        /// Cb, Cr order.
        /// </summary>
        [DispId(220), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetJPEGChromaSubsampling([In] short Y_HorizFactor, [In] short Y_VertFactor, [In] short Cb_HorizFactor, [In] short Cb_VertFactor, [In] short Cr_HorizFactor, [In] short Cr_VertFactor);
        /// <summary>
        /// Each channel's coefficients cross as a separate VARIANT, followed by a ResampleType enum
        /// value.
        /// </summary>
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool OpRadialDistortionAdjust([In, MarshalAs(UnmanagedType.Struct)] object RedPolyCoeffs, [In, MarshalAs(UnmanagedType.Struct)] object GreenPolyCoeffs, [In, MarshalAs(UnmanagedType.Struct)] object BluePolyCoeffs, [In] ResampleType RMethod);
        [DispId(0xe2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SwapImage([MarshalAs(UnmanagedType.IDispatch), In] object OtherImageBox);
        /// <summary>
        /// The camera object crosses as an IDispatch pointer. The two bools follow by value.
        /// </summary>
        [DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DevelopCameraRaw([MarshalAs(UnmanagedType.IDispatch), In] object pCameraRawObj, [In] bool UseCameraWB, [In] bool CopyMetadata);
    }
}
