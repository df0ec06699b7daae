/*
 * Declares the managed view of a dual COM interface for an image control, so .NET code can load,
 * edit, display, print and save images through it. Every method is marked InternalCall with
 * runtime code type and has no managed body: the runtime forwards each call to the COM object
 * behind an imported instance. Each DispId fixes the dispatch id that late-bound callers use. The
 * marshalling attributes set the wire shapes: string parameters go as BSTR, object parameters
 * marked Struct go as VARIANT, and those marked IDispatch go as IDispatch pointers. Many methods
 * come in pairs whose outputs have the same shape as their partner's inputs.
 */
namespace PolyImageProLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Imported as a dual interface with no InterfaceType attribute, so early-bound calls go
    /// through vtable slots taken in declaration order after IUnknown and IDispatch. Reordering,
    /// inserting or removing a member shifts every later slot and sends calls to a different native
    /// method. The Guid must equal the interface id the COM object answers to in QueryInterface, or
    /// casting an instance to this interface fails.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0BA98F88-734F-48B1-A08D-856EF48557A9")]
    public interface IImageBox2 {
        /// <summary>
        /// -512 is the standard OLE stock-property dispatch id for Font. The let_ prefix marks a
        /// by-value property assignment. It takes an stdole IFontDisp rather than a managed Font.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        /// <summary>
        /// -522 is the standard OLE stock-property dispatch id for MouseIcon. The picture is passed
        /// as an stdole IPictureDisp interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-522)]
        void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppMouseIcon);
        /// <summary>
        /// A bool result on a COM interop method marshals by default as VARIANT_BOOL, which maps
        /// onto C# true and false; the same holds for every bool return below. Page is a short, so
        /// page numbers above 32767 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        bool Load([In, MarshalAs(UnmanagedType.BStr)] string ImageName, [In] short Page);
        /// <summary>
        /// Takes its own file name, independent of any image already loaded, and reports the count
        /// as a short. The count can be read before choosing the Page argument for Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        short GetImagePageCount([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The FormatType value crosses the call as its underlying integer, the same enum that
        /// SaveToMemory takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        bool Save([In, MarshalAs(UnmanagedType.BStr)] string SaveName, [In] FormatType Format, [In] bool Append);
        /// <summary>
        /// Width and height are shorts, which caps them at 32767; OpEnlargeImage takes int sizes
        /// instead. OpResizeEx orders its arguments differently, with the resample method before
        /// KeepAspect, so the two calls cannot be swapped by renaming alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        void OpResize([In] short NewWidth, [In] short NewHeight, [In] bool KeepAspect, [In] bool Interpolate, [In] DownSampleType DSMethod);
        /// <summary>
        /// PushUndo, PopUndo, PushRedo and PopRedo return nothing, so a caller cannot read a result
        /// from them; PopUndoEx and PopRedoEx further down return a bool instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        void PushUndo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        void PopUndo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        void PushRedo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        void PopRedo();
        /// <summary>
        /// Both the colour count and the bit depth are shorts, while OpIncreaseBitsPerPixel takes
        /// its depth as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        bool OpReduceColors([In] short nColors, [In] short nBits, [In] bool UseErrorDiffusion);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        void OpGrayScale();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(33)]
        bool OpMatchStandardPalette([In] short nBits, [In] bool UseErrorDiffusion);
        /// <summary>
        /// Names a palette file by path; SavePalette below takes a path of the same BSTR shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(34)]
        bool OpMatchToPalette([In, MarshalAs(UnmanagedType.BStr)] string PaletteFileName, [In] bool UseErrorDiffusion);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(35)]
        bool SavePalette([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        void OpBlur([In] short PercentBlur);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(37)]
        void OpSharpen([In] short PercentSharpen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(38)]
        void OpDetectEdges();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(39)]
        void OpEmboss();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(40)]
        void OpEngrave();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(41)]
        void OpSoften([In] short PercentSoften);
        /// <summary>
        /// Kernel is a ref short, so the callee receives a pointer to the caller's short rather
        /// than a copied array. No length crosses the call; only KernelCols and KernelRows describe
        /// its size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(43)]
        void OpConvolve([In] short KernelCols, [In] short KernelRows, [In] ref short Kernel);
        /// <summary>
        /// Degrees are a short, so only whole degrees fit. A turn such as 12.5 degrees needs
        /// OpRotateFine, which takes a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(44)]
        void OpRotate([In] short DegreesClockwise);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(45)]
        void OpMirror();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(46)]
        void OpContrast([In] short Percent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(47)]
        void OpBrightness([In] short Percent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(49)]
        void OpNegative();
        /// <summary>
        /// The three percentages are passed positionally in red, green, blue order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        void OpRGBAdjust([In] short PercentRed, [In] short PercentGreen, [In] short PercentBlue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(51)]
        void OpRobertsCrossEdgeDetect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(52)]
        void OpEnhanceEdges();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(53)]
        void OpDetectHLines();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(54)]
        void OpDetectVLines();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(55)]
        void OpDetectDiagonalLines([In] bool Minus45Diagonal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(56)]
        void OpDilation();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(57)]
        void OpIsolatePoints();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(58)]
        void OpOilPaint([In] short Radius);
        /// <summary>
        /// The tolerance and the three colour components are all shorts, the same types and order
        /// that GetTransparentColorInfo hands back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(62)]
        void SetTransparentColorInfo([In] short Red, [In] short Green, [In] short Blue, [In] short Tolerance);
        /// <summary>
        /// Returns the four values through out parameters alongside a bool result, so the values
        /// read here can be passed back unchanged to SetTransparentColorInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(63)]
        bool GetTransparentColorInfo([Out] out short Red, [Out] out short Green, [Out] out short Blue, [Out] out short Tolerance);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(67)]
        void PlayImageSound();
        /// <summary>
        /// Both kernels share a single KernelCols by KernelRows pair, so the two are described by
        /// the same dimensions; each is passed as a pointer to a short, as in OpConvolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(68)]
        void OpConvolveTwin([In] short KernelCols, [In] short KernelRows, [In] ref short Kernel1, [In] ref short Kernel2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(69)]
        bool OpMedianFilter([In] short Radius);
        /// <summary>
        /// The rectangle is given by its four edges. CopyRectFrom and CreateFixedSizeOpRectangle
        /// take widths and heights instead, so values cannot be moved between them without
        /// converting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(70)]
        void SetOpRectangle([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] short FeatherVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(73)]
        void OpCrop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(76)]
        void TrimUndoData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(77)]
        void TrimRedoData();
        /// <summary>
        /// Hands back the same five values, in the same order and types, that SetOpRectangle takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(79)]
        void GetOpRectangle([Out] out int Left, [Out] out int Top, [Out] out int Right, [Out] out int Bottom, [Out] out short FeatherVal);
        /// <summary>
        /// The device context handle travels as a 32-bit int, and the target rectangle is given by
        /// its edges, as in SetOpRectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(81)]
        void PrintImage([In] int hDC, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] bool PrintSelection, [In] bool FitRectangle);
        /// <summary>
        /// Paired with SetDisplayOrigin, which takes the same two ints in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(84)]
        void GetDisplayOrigin([Out] out int OriginX, [Out] out int OriginY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(85)]
        void SetDisplayOrigin([In] int OriginX, [In] int OriginY);
        /// <summary>
        /// ImageData is marshalled as a VARIANT, and Page has the same short type as in Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(86)]
        bool LoadData([In, MarshalAs(UnmanagedType.Struct)] object ImageData, [In] short Page);
        /// <summary>
        /// The bitmap handle crosses as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(87)]
        bool LoadBitmap([In] int BitmapHandle);
        /// <summary>
        /// Returns a VARIANT of the same marshalled shape that LoadDIB takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(88)]
        object GetDIB();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(89)]
        bool LoadDIB([In, MarshalAs(UnmanagedType.Struct)] object DIB);
        /// <summary>
        /// Returns its output as a VARIANT; Format is the same enum that Save uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(90)]
        object SaveToMemory([In] FormatType Format);
        /// <summary>
        /// The box width and height are shorts. LoadThumbnailEx takes the same arguments plus a
        /// resample method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(91)]
        bool LoadThumbnail([In, MarshalAs(UnmanagedType.BStr)] string ImageName, [In] short BoxWidth, [In] short BoxHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        bool OpIncreaseBitsPerPixel([In] int NewBitsPerPixel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        void Unload();
        /// <summary>
        /// The source is marshalled as an IDispatch pointer. An imported COM object passes its own
        /// interface pointer, while any other managed object is wrapped in a COM callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(104)]
        bool CopyFrom([In, MarshalAs(UnmanagedType.IDispatch)] object SourceImageBox);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(106)]
        bool SaveCamera_Info([In, MarshalAs(UnmanagedType.BStr)] string InfoSaveName);
        /// <summary>
        /// Position is given as ints and Opacity as a short. GetTextExtent measures the same string
        /// type and returns int sizes that can be used to place the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(108)]
        void DrawText([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In] short Opacity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(110)]
        void GetTextExtent([In, MarshalAs(UnmanagedType.BStr)] string Text, [Out] out int Width, [Out] out int Height);
        /// <summary>
        /// Returns the handle as an int, the same type that ReleaseImageDC takes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(111)]
        int GetImageDC();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(112)]
        void ReleaseImageDC([In] int hDC);
        /// <summary>
        /// Starts with the same handle, rectangle and two bools as PrintImage, then adds
        /// interpolation and a down-sampling method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(113)]
        void DrawImage([In] int hDC, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] bool DrawSelection, [In] bool FitRectangle, [In] bool Interpolate, [In] DownSampleType DSMethod);
        /// <summary>
        /// The source goes as IDispatch, as in CopyFrom. Opacity and FeatherVal are shorts,
        /// matching DrawText and SetOpRectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(114)]
        bool MergeImage([In, MarshalAs(UnmanagedType.IDispatch)] object SourceImageBox, [In] int X, [In] int Y, [In] short Opacity, [In] short FeatherVal);
        /// <summary>
        /// The ratio is a double, so a 4:3 shape is passed as about 1.333 rather than as two
        /// integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(116)]
        void CreateFixedRatioOpRectangle([In] double Width2HeightRatio);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(117)]
        void CreateFixedSizeOpRectangle([In] int Width, [In] int Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(119)]
        void DisplayWithEffect([In] TransitionEffectType Effect, [In] short EffectSpeed, [In] bool Dissolve);
        /// <summary>
        /// The fill colour components are shorts here, while GetPixelColor and OpSetPixelColor use
        /// ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(120)]
        void NewImage([In] int Width, [In] int Height, [In] short Red, [In] short Green, [In] short Blue);
        /// <summary>
        /// The coordinates and colour components are ints, in the same order that OpSetPixelColor
        /// takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(121)]
        bool GetPixelColor([In] int XPos, [In] int YPos, [Out] out int Red, [Out] out int Green, [Out] out int Blue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(122)]
        bool BilevelImageIsBlank();
        /// <summary>
        /// Has the same layout as MapControlToImage, an input pair followed by an output pair, with
        /// the two coordinate spaces in opposite roles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(128)]
        void MapImageToControl([In] int ImageX, [In] int ImageY, [Out] out int ControlX, [Out] out int ControlY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(129)]
        void MapControlToImage([In] int ControlX, [In] int ControlY, [Out] out int ImageX, [Out] out int ImageY);
        /// <summary>
        /// Reports the version as two short out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(130)]
        void GetVersion([Out] out short Major, [Out] out short Minor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(132)]
        void SetCanonCRWParams([In] bool LinearMode, [In] bool UseCameraDefaults, [In] short Contrast, [In] short ColorDepth, [In] short Enhance, [In] short LightSource, [In] bool SuppressNoiseFilter);
        /// <summary>
        /// ColorPoint is an enum passed as its integer value, and the colour components are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(133)]
        bool OpSetColorPoint([In] ColorPointType ColorPoint, [In] short Red, [In] short Green, [In] short Blue);
        /// <summary>
        /// DiscardFraction is a double. OpAutoLevelEx and the AutoContrast pair take the same
        /// single double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(134)]
        bool OpAutoLevel([In] double DiscardFraction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(135)]
        void RemoveExtraInfo();
        /// <summary>
        /// The two density values are shorts, the same types and order that
        /// SetPhysicalPixelsPerInch takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(138)]
        void GetPhysicalPixelsPerInch([Out] out short DPI_X, [Out] out short DPI_Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(139)]
        void SetPhysicalPixelsPerInch([In] short DPI_X, [In] short DPI_Y);
        /// <summary>
        /// The colour components are ints here, unlike SetTransparentColorInfo, while Tolerance
        /// stays a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(142)]
        void OpCropBorder([In] int Red, [In] int Green, [In] int Blue, [In] short Tolerance);
        /// <summary>
        /// The mask is a VARIANT of the same marshalled shape that GetAlphaMask returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(143)]
        bool LoadAlphaMask([In, MarshalAs(UnmanagedType.Struct)] object Mask);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(144)]
        object GetAlphaMask();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(145)]
        void MergeTransparency();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(146)]
        void SetKodakPDCParams([In, MarshalAs(UnmanagedType.BStr)] string ProfileFolderPath, [In, MarshalAs(UnmanagedType.BStr)] string DisplayProfile, [In] short LightSource, [In] bool Portrait, [In] bool ColorAccuracy, [In] bool UseDefaultGain, [In] double ExposureGain);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(148)]
        bool OpAutoContrast([In] double DiscardFraction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(149)]
        bool OpRemoveRedEye([In] short SaturationLimit, [In] short Hue, [In] short ReductionPercent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(150)]
        void PeekUndo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(152)]
        void OpGammaAdjust([In] double GammaFactor);
        /// <summary>
        /// Returns only a VARIANT, while LoadImage16 needs Width, Height and ImageIsGray passed
        /// beside the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(154)]
        object GetImage16();
        /// <summary>
        /// Has the same kernel layout as OpConvolve, plus three short biases in red, green, blue
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(155)]
        void OpConvolveEx([In] short KernelCols, [In] short KernelRows, [In] ref short Kernel, [In] short RedBias, [In] short GreenBias, [In] short BlueBias);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(156)]
        void OpSetPixelColor([In] int XPos, [In] int YPos, [In] int Red, [In] int Green, [In] int Blue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(157)]
        void OpRotateFine([In] double DegreesClockwise);
        /// <summary>
        /// The three percentages are passed positionally as hue, saturation, value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(158)]
        void OpHSVAdjust([In] short PercentHue, [In] short PercentSaturation, [In] short PercentValue);
        /// <summary>
        /// The radius is a short here; OpGaussianBlurEx takes a double for fractional radii.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(163)]
        void OpGaussianBlur([In] short Radius);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(164)]
        void OpUnsharpMask([In] short Radius, [In] short Percentage, [In] short Threshold);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(165)]
        void SetGeneralRawParams([In] bool ApplyColorBalance, [In] bool ApplyGamma);
        /// <summary>
        /// Twelve positional arguments describe the raw layout: dimensions, a byte offset, sample
        /// width, byte order, padding, channel count, three channel indices and interleaving.
        /// Swapping two arguments of the same type compiles but changes the meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(167)]
        bool LoadRaw([In, MarshalAs(UnmanagedType.BStr)] string ImageName, [In] int Width, [In] int Height, [In] int ImageOffset, [In] bool Bits16, [In] bool BigEndian, [In] short PadByteCount, [In] short Channels, [In] short RedIndex, [In] short GreenIndex, [In] short BlueIndex, [In] bool InterleavedChannels);
        /// <summary>
        /// Takes header bytes as a VARIANT. Unlike LoadRaw it has a flag to write 8-bit data and no
        /// width, height or channel count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(168)]
        bool SaveRaw([In, MarshalAs(UnmanagedType.BStr)] string SaveName, [In, MarshalAs(UnmanagedType.Struct)] object HeaderData, [In] bool Save8BitData, [In] bool BigEndian, [In] short PadByteCount, [In] short RedIndex, [In] short GreenIndex, [In] short BlueIndex, [In] bool InterleavedChannels);
        /// <summary>
        /// Nine ints are grouped per channel as min, mid, max, for red, then green, then blue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(169)]
        bool OpAdjustLevels([In] int minRed, [In] int midRed, [In] int maxRed, [In] int minGreen, [In] int midGreen, [In] int maxGreen, [In] int minBlue, [In] int midBlue, [In] int maxBlue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(171)]
        object GetICCProfile();
        /// <summary>
        /// Takes a profile VARIANT of the same shape that GetICCProfile returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(172)]
        bool LoadICCProfile([In, MarshalAs(UnmanagedType.Struct)] object Profile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(173)]
        bool ApplyICCProfile([In, MarshalAs(UnmanagedType.Struct)] object OutputProfile, [In] ProfileIntentType Intent);
        /// <summary>
        /// Takes two profile VARIANTs, each followed by its own intent value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(176)]
        bool ApplyProofingProfile([In, MarshalAs(UnmanagedType.Struct)] object OutputProfile, [In] ProfileIntentType Intent, [In, MarshalAs(UnmanagedType.Struct)] object ProofingProfile, [In] ProfileIntentType ProofingIntent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(178)]
        bool LoadImage16([In, MarshalAs(UnmanagedType.Struct)] object ImageData, [In] int Width, [In] int Height, [In] bool ImageIsGray);
        /// <summary>
        /// Sizes are shorts, as in OpResize, but the argument order differs: the resample method
        /// comes before KeepAspect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(181)]
        void OpResizeEx([In] short NewWidth, [In] short NewHeight, [In] ResampleType RMethod, [In] bool KeepAspect);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(182)]
        bool LoadThumbnailEx([In, MarshalAs(UnmanagedType.BStr)] string ImageName, [In] short BoxWidth, [In] short BoxHeight, [In] ResampleType RMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(184)]
        bool CopyToClipboard();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(185)]
        bool PasteFromClipboard();
        /// <summary>
        /// Returns four VARIANTs in red, green, blue, alpha order, the same order and types that
        /// LoadImageChannels takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(189)]
        void GetImageChannels([Out, MarshalAs(UnmanagedType.Struct)] out object Red, [Out, MarshalAs(UnmanagedType.Struct)] out object Green, [Out, MarshalAs(UnmanagedType.Struct)] out object Blue, [Out, MarshalAs(UnmanagedType.Struct)] out object Alpha);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(190)]
        bool LoadImageChannels([In, MarshalAs(UnmanagedType.Struct)] object Red, [In, MarshalAs(UnmanagedType.Struct)] object Green, [In, MarshalAs(UnmanagedType.Struct)] object Blue, [In, MarshalAs(UnmanagedType.Struct)] object Alpha);
        /// <summary>
        /// Extends LoadData with a BSTR file type, short box sizes and a resample method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(191)]
        bool LoadDataEx([In, MarshalAs(UnmanagedType.Struct)] object ImageData, [In] short Page, [In, MarshalAs(UnmanagedType.BStr)] string FileType, [In] short BoxWidth, [In] short BoxHeight, [In] ResampleType RMethod);
        /// <summary>
        /// The radius is a double, where OpUnsharpMask takes a short; the percentage and threshold
        /// stay shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(192)]
        void OpUnsharpMaskEx([In] double Radius, [In] short Percentage, [In] short Threshold);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(193)]
        void OpGaussianBlurEx([In] double Radius);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(194)]
        void OpDeInterlace([In] bool DiscardEvenLines, [In] bool Interpolate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(195)]
        void OpNeon();
        /// <summary>
        /// Sizes are ints, so values beyond the short range of OpResize fit here; Position is an
        /// enum passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(196)]
        void OpEnlargeImage([In] int NewWidth, [In] int NewHeight, [In] CanvasPosition Position);
        /// <summary>
        /// Same purpose by name as PopUndo but reports a bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(198)]
        bool PopUndoEx();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(199)]
        bool PopRedoEx();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(200)]
        bool LoadOpMask([In, MarshalAs(UnmanagedType.Struct)] object Mask);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(201)]
        void PurgeUndo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(202)]
        void PurgeRedo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(204)]
        void AbortImageLoad();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(206)]
        bool OpAutoLevelEx([In] double DiscardFraction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(207)]
        bool OpAutoContrastEx([In] double DiscardFraction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(210)]
        bool LoadNextAnimatedGIFPage();
        /// <summary>
        /// The four outputs come first and the single input flag comes last, so positional callers
        /// must put Luminosity at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(216)]
        void GetImageHistogram([Out, MarshalAs(UnmanagedType.Struct)] out object Luminance, [Out, MarshalAs(UnmanagedType.Struct)] out object Red, [Out, MarshalAs(UnmanagedType.Struct)] out object Green, [Out, MarshalAs(UnmanagedType.Struct)] out object Blue, [In] bool Luminosity);
        /// <summary>
        /// Only the destination carries a width and height; the source is given by its top-left
        /// corner and an IDispatch pointer to the source control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(219)]
        bool CopyRectFrom([In] int DestinationX, [In] int DestinationY, [In] int DestinationWidth, [In] int DestinationHeight, [In, MarshalAs(UnmanagedType.IDispatch)] object SourceImageBox, [In] int SourceX, [In] int SourceY);
        /// <summary>
        /// Takes horizontal and vertical sampling factors for the Y, Cb and Cr components of JPEG.
        /// For example, 2,2,1,1,1,1 gives the common 4:2:0 layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(220)]
        void SetJPEGChromaSubsampling([In] short Y_HorizFactor, [In] short Y_VertFactor, [In] short Cb_HorizFactor, [In] short Cb_VertFactor, [In] short Cr_HorizFactor, [In] short Cr_VertFactor);
        /// <summary>
        /// Takes one coefficient VARIANT per colour channel, then a resample method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(225)]
        bool OpRadialDistortionAdjust([In, MarshalAs(UnmanagedType.Struct)] object RedPolyCoeffs, [In, MarshalAs(UnmanagedType.Struct)] object GreenPolyCoeffs, [In, MarshalAs(UnmanagedType.Struct)] object BluePolyCoeffs, [In] ResampleType RMethod);
        /// <summary>
        /// The other control is passed as IDispatch, as in CopyFrom.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(226)]
        bool SwapImage([In, MarshalAs(UnmanagedType.IDispatch)] object OtherImageBox);
        /// <summary>
        /// The raw-conversion object is passed as IDispatch, followed by two flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(228)]
        bool DevelopCameraRaw([In, MarshalAs(UnmanagedType.IDispatch)] object pCameraRawObj, [In] bool UseCameraWB, [In] bool CopyMetadata);
    }
}
