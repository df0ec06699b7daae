using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace PolyImageProLib
{

	/// <summary>
	/// The numeric values cross the COM boundary as plain ints. Changing or reordering a value
	/// changes what the native side receives.
	/// </summary>
	public enum MouseFunctionType : int
	{
		NoMouseFunction = 0,
		AreaSelectFunction = 1,
		PanningFunction = 2,
		ZoomingFunction = 3,
		FreehandSelectFunction = 4,
		DisplayOnly = NoMouseFunction,
		eRoam = PanningFunction,
	}

	public enum ProfileIntentType : int
	{
		IntentPerceptual = 0,
		IntentRelativeColorimetric = 1,
		IntentSaturation = 2,
		IntentAbsoluteColorimetric = 3,
	}

	public enum ResampleType : int
	{
		NearestNeighbor = 0,
		PreserveBlack = 1,
		PreserveWhite = 2,
		Bilinear = 3,
		Cubic = 4,
		Mitchell = 5,
		Lanczos = 6,
		Sinc = 7,
		rtMedium = Bilinear,
		ResampleColorHistogram = Cubic,
	}

	public enum RotateType : int
	{
		RotateClockwise = 0,
		RotateCounterClockwise = 1,
		Flip = 2,
		Mirror = 3,
	}

	/// <summary>
	/// RandomEffect jumps to 99 rather than following 12. Any range check over this enum cannot
	/// assume the values are contiguous.
	/// </summary>
	public enum TransitionEffectType : int
	{
		BlindsEffect = 0,
		BlocksEffect = 1,
		CenterEffect = 2,
		LouvresEffect = 3,
		RandomBlocksEffect = 4,
		SprinkleEffect = 5,
		SquaresInEffect = 6,
		SquaresOutEffect = 7,
		WipeFromBottomEffect = 8,
		WipeFromLeftEffect = 9,
		WipeFromRightEffect = 10,
		WipeFromTopEffect = 11,
		ZigZagEffect = 12,
		RandomEffect = 99,
	}

	/// <summary>
	/// Events are raised by DispId over IDispatch, so each DispId here must stay equal to the one
	/// the native control fires. Renaming a method is harmless, but renumbering it routes the event
	/// to the wrong handler or drops it.
	/// </summary>
	[ComImport]
	[Guid("758C6AC0-4101-4AC5-81E2-1B382233193D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IImageBox2Events
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Click([In] int X, [In] int Y);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MouseMove([In] short Button, [In] short Shift, [In] int X, [In] int Y);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DblClick([In] short Button, [In] short Shift, [In] int X, [In] int Y);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void KeyDown([In] short KeyCode, [In] short Shift);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void KeyUp([In] short KeyCode, [In] short Shift);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void KeyPress([In] short KeyASCII, [In] short Shift);

		/// <summary>
		/// PercentComplete is a short. Pass and Passes let a multi-pass load report progress for
		/// each pass.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadProgress([In] short PercentComplete, [In] short Pass, [In] short Passes);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadComplete();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadFailed();

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveProgress([In] short PercentComplete);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveComplete();

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveFailed();
                
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OperationProgress([In] short PercentComplete);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OperationComplete();

		/// <summary>
		/// IsUndoPush tells an undo push apart from a redo push.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UndoRedoPush([In] bool IsUndoPush);
	}

	/// <summary>
	/// Each delegate mirrors the parameter list of the matching event method, so a signature change
	/// here must be made in both places. ComVisible(false) keeps the delegates out of what COM
	/// sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IImageBox2Events_ClickEventHandler([In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void _IImageBox2Events_DblClickEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void _IImageBox2Events_KeyDownEventHandler([In] short KeyCode, [In] short Shift);

	[ComVisible(false)]
	public delegate void _IImageBox2Events_KeyPressEventHandler([In] short KeyASCII, [In] short Shift);

	[ComVisible(false)]
	public delegate void _IImageBox2Events_KeyUpEventHandler([In] short KeyCode, [In] short Shift);

	[ComVisible(false)]
	public delegate void _IImageBox2Events_LoadCompleteEventHandler();

	[ComVisible(false)]
	public delegate void _IImageBox2Events_LoadFailedEventHandler();

	[ComVisible(false)]
	public delegate void _IImageBox2Events_LoadProgressEventHandler([In] short PercentComplete, [In] short Pass, [In] short Passes);

	[ComVisible(false)]
	public delegate void _IImageBox2Events_MouseDownEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);
	[ComVisible(false)]
	public delegate void _IImageBox2Events_MouseMoveEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);
	[ComVisible(false)]
	public delegate void _IImageBox2Events_MouseUpEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);
	[ComVisible(false)]
	public delegate void _IImageBox2Events_OperationCompleteEventHandler();
	[ComVisible(false)]
	public delegate void _IImageBox2Events_OperationProgressEventHandler([In] short PercentComplete);
	
	[ComVisible(false)]
	public delegate void _IImageBox2Events_SaveCompleteEventHandler();
	[ComVisible(false)]
	public delegate void _IImageBox2Events_SaveFailedEventHandler();
	[ComVisible(false)]
	public delegate void _IImageBox2Events_SaveProgressEventHandler([In] short PercentComplete);
	

	[ComVisible(false)]
	public delegate void _IImageBox2Events_UndoRedoPushEventHandler([In] bool IsUndoPush);

#if POLYIMAGEPRO_COM
	// The COM class; the managed stand-in in stubs/PolyImageProLib takes its place.
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("DCC81972-2060-4134-BBA0-85018A907CC6")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class Utilities2Class : IUtilities2, Utilities2
	{
		/// <summary>
		/// Return values report success. A false result is not turned into an exception here, so
		/// callers must check it.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Rotate([In] [MarshalAs(UnmanagedType.BStr)] string InputFile, [In] [MarshalAs(UnmanagedType.BStr)] string OutputFile, [In] RotateType RotateOp, [In] bool AllowCropping);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Print([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] int hDC, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] bool Interpolate, [In] bool MinimizeTransfer);
		/// <summary>
		/// Every out value, including the IPTC and EXIF objects, comes back from a single native
		/// call. The two objects are late-bound IDispatch instances, so their members can only be
		/// reached dynamically.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageInfo([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [In] bool FavorPhotoshopIPTC, out FormatType Format, out int Width, out int Height, out short BitsPerPixel, out short PageCount, [MarshalAs(UnmanagedType.BStr)] out string Description, [MarshalAs(UnmanagedType.BStr)] out string Comments, [MarshalAs(UnmanagedType.BStr)] out string Camera_Info, [MarshalAs(UnmanagedType.BStr)] out string Camera_Date, [MarshalAs(UnmanagedType.IDispatch)] out object IPTC_Info, [MarshalAs(UnmanagedType.IDispatch)] out object EXIF_Info);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool MergeCameraInfo([In] [MarshalAs(UnmanagedType.BStr)] string RawCameraInfoFile, [In] [MarshalAs(UnmanagedType.BStr)] string JPEGFile, [In] [MarshalAs(UnmanagedType.BStr)] string OutputFile);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool MergeComment([In] [MarshalAs(UnmanagedType.BStr)] string Comment, [In] [MarshalAs(UnmanagedType.BStr)] string JPEGFile, [In] [MarshalAs(UnmanagedType.BStr)] string OutputFile);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageEXIF_Info([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [Out] [MarshalAs(UnmanagedType.IDispatch)] out object EXIF_Info);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageIPTC_Info([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [In] bool FavorPhotoshopIPTC, [Out] [MarshalAs(UnmanagedType.IDispatch)] out object IPTC_Info);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageCameraInfo([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [Out] [MarshalAs(UnmanagedType.BStr)] out string Camera_Info, [Out] [MarshalAs(UnmanagedType.BStr)] out string Camera_Date);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageComments([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [Out] [MarshalAs(UnmanagedType.BStr)] out string Comments);
		/// <summary>
		/// This has the same outputs as GetImageInfo, in the same order, plus HBlockSize and
		/// VBlockSize appended at the end.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageInfoEx([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [In] bool FavorPhotoshopIPTC, out FormatType Format, out int Width, out int Height, out short BitsPerPixel, out short PageCount, [MarshalAs(UnmanagedType.BStr)] out string Description, [MarshalAs(UnmanagedType.BStr)] out string Comments, [MarshalAs(UnmanagedType.BStr)] out string Camera_Info, [MarshalAs(UnmanagedType.BStr)] out string Camera_Date, [MarshalAs(UnmanagedType.IDispatch)] out object IPTC_Info, [MarshalAs(UnmanagedType.IDispatch)] out object EXIF_Info, out short HBlockSize, out short VBlockSize);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool SaveImageCameraInfo([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [In] [MarshalAs(UnmanagedType.BStr)] string InfoSaveName);
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsSupportedImageFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool VerifyContents);
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool MergeMetadata([In] [MarshalAs(UnmanagedType.IDispatch)] object EXIF_Object, [In] [MarshalAs(UnmanagedType.IDispatch)] object IPTC_Object, [In] [MarshalAs(UnmanagedType.BStr)] string InputFile, [In] [MarshalAs(UnmanagedType.BStr)] string OutputFile);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool RotateEx([In] [MarshalAs(UnmanagedType.BStr)] string InputFile, [In] [MarshalAs(UnmanagedType.BStr)] string OutputFile, [In] RotateType RotateOp, [In] bool AllowCropping, [In] bool UseOrientation, [In] bool NormalizeOrientation);
		/// <summary>
		/// The result is marshalled as a VARIANT into object. Its concrete runtime type is decided
		/// by the native side, so callers must inspect it before casting.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetSupportedFileExtensions();
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetLoadedDLLState();
		/// <summary>
		/// Mask is an int bitmask passed straight through. Its bit meanings are defined by the
		/// native component.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnloadDLLs([In] int Mask);
		/// <summary>
		/// ICCProfile is also a VARIANT and is returned separately from ProfileName, which is a
		/// BSTR.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetImageICCProfile_Info([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [Out] [MarshalAs(UnmanagedType.BStr)] out string ProfileName, [Out] [MarshalAs(UnmanagedType.Struct)] out object ICCProfile);
		/// <summary>
		/// The IDispatch result is handed back as a late-bound object.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object LoadCameraRaw([In] [MarshalAs(UnmanagedType.BStr)] string ImageName, [In] bool HighestQuality);
	}
#endif
}
