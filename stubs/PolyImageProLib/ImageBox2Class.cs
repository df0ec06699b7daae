// Stands in for the PolyImageProLib ImageBox2 COM class (no COM under Mono): an image held in
// memory that is loaded from a file or a GDI bitmap, changed in colour, light, sharpness and
// size, saved, and drawn into a GDI device context, all with System.Drawing. Members no caller
// uses are not supported; no caller listens to its events.
namespace PolyImageProLib
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	public class ImageBox2Class : IImageBox2, ImageBox2, _IImageBox2Events_Event
	{
		private Bitmap _image;
		private Rectangle _opRectangle = Rectangle.Empty;
		private string _imageComments = "";
		private bool _autoscaleImage = true;
		private bool _autoDetectFormat = true;
		private bool _displayTransparencies;
		private bool _usePSDCompositeImage;
		private bool _jpegBestAccuracy;
		private bool _fastScaleThumbnails;
		private bool _applyRawColorBalance;
		private bool _applyRawGamma;

		/// <summary>
		/// libjpeg's default quality until the caller sets one.
		/// </summary>
		private short _jpegSaveQuality = 75;

		#region Properties

		public virtual string ImageComments
		{
			get { return _imageComments; }
			set { _imageComments = value; }
		}

		/// <summary>
		/// Whether a control showing the image scales it to fit.
		/// </summary>
		public virtual bool AutoscaleImage
		{
			get { return _autoscaleImage; }
			set { _autoscaleImage = value; }
		}

		public virtual bool AutoDetectFormat
		{
			get { return _autoDetectFormat; }
			set { _autoDetectFormat = value; }
		}

		public virtual bool DisplayTransparencies
		{
			get { return _displayTransparencies; }
			set { _displayTransparencies = value; }
		}

		public virtual bool UsePSDCompositeImage
		{
			get { return _usePSDCompositeImage; }
			set { _usePSDCompositeImage = value; }
		}

		public virtual bool JPEG_BestAccuracy
		{
			get { return _jpegBestAccuracy; }
			set { _jpegBestAccuracy = value; }
		}

		public virtual bool FastScaleThumbnails
		{
			get { return _fastScaleThumbnails; }
			set { _fastScaleThumbnails = value; }
		}

		/// <summary>
		/// The quality, 1 to 100, of the JPEG files Save writes.
		/// </summary>
		public virtual short JPEG_SaveQuality
		{
			get { return _jpegSaveQuality; }
			set { _jpegSaveQuality = value; }
		}

		public virtual int ImageWidth
		{
			get { return _image == null ? 0 : _image.Width; }
		}

		public virtual int ImageHeight
		{
			get { return _image == null ? 0 : _image.Height; }
		}

		#endregion

		/// <summary>
		/// The image itself, for the control that shows it; null when none is loaded.
		/// </summary>
		internal Bitmap Image
		{
			get { return _image; }
		}

		private void Replace(Bitmap image)
		{
			if (_image != null && _image != image)
				_image.Dispose();
			_image = image;
		}

		/// <summary>
		/// The part of the image that operations change: the operation rectangle where one is
		/// set, else the whole image.
		/// </summary>
		private Rectangle Area
		{
			get
			{
				Rectangle all = new Rectangle(0, 0, _image.Width, _image.Height);
				return _opRectangle.IsEmpty ? all : Rectangle.Intersect(_opRectangle, all);
			}
		}

		private static Size Fit(Size size, Size box)
		{
			double scale = Math.Min((double)box.Width / size.Width, (double)box.Height / size.Height);
			return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
		}

		#region Loading and saving

		/// <summary>
		/// Loads the given page of an image file. False when the file can't be read.
		/// </summary>
		public virtual bool Load(string ImageName, short Page)
		{
			Bitmap image = ImageFiles.Load(ImageName, Page);
			if (image == null)
				return false;
			Replace(image);
			return true;
		}

		/// <summary>
		/// Loads an image file scaled down to fit inside the box.
		/// </summary>
		public virtual bool LoadThumbnailEx(string ImageName, short BoxWidth, short BoxHeight, ResampleType RMethod)
		{
			using (Image file = ImageFiles.Open(ImageName))
			{
				if (file == null || BoxWidth <= 0 || BoxHeight <= 0)
					return false;
				Size size = file.Size;
				if (size.Width > BoxWidth || size.Height > BoxHeight)
					size = Fit(size, new Size(BoxWidth, BoxHeight));
				Replace(ImageFiles.Copy(file, size.Width, size.Height, ImageFiles.Interpolation(RMethod)));
			}
			return true;
		}

		/// <summary>
		/// Takes in a copy of the pixels of a GDI bitmap. False when the handle is no bitmap.
		/// </summary>
		public virtual bool LoadBitmap(int BitmapHandle)
		{
			Bitmap image = Gdi.FromHBitmap(new IntPtr(BitmapHandle));
			if (image == null)
				return false;
			Replace(image);
			return true;
		}

		/// <summary>
		/// The image as a packed DIB: a BITMAPINFOHEADER followed by bottom-up 24 bits per pixel
		/// rows padded to four bytes.
		/// </summary>
		public virtual object GetDIB()
		{
			if (_image == null)
				return null;
			int width = _image.Width, height = _image.Height;
			int stride = (width * 3 + 3) & ~3;
			byte[] dib = new byte[40 + stride * height];
			BitConverter.GetBytes(40).CopyTo(dib, 0);
			BitConverter.GetBytes(width).CopyTo(dib, 4);
			BitConverter.GetBytes(height).CopyTo(dib, 8);
			BitConverter.GetBytes((short)1).CopyTo(dib, 12);
			BitConverter.GetBytes((short)24).CopyTo(dib, 14);
			BitConverter.GetBytes(stride * height).CopyTo(dib, 20);
			byte[] pixels = Pixels.FromBitmap(_image);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					int from = (y * width + x) * 4;
					int to = 40 + (height - 1 - y) * stride + x * 3;
					dib[to] = pixels[from];
					dib[to + 1] = pixels[from + 1];
					dib[to + 2] = pixels[from + 2];
				}
			return dib;
		}

		/// <summary>
		/// Loads a packed DIB of 24 or 32 bits per pixel, as GetDIB gives. False for anything else.
		/// </summary>
		public virtual bool LoadDIB(object DIB)
		{
			byte[] dib = DIB as byte[];
			if (dib == null || dib.Length < 40)
				return false;
			int headerSize = BitConverter.ToInt32(dib, 0);
			int width = BitConverter.ToInt32(dib, 4);
			int height = BitConverter.ToInt32(dib, 8);
			int bits = BitConverter.ToInt16(dib, 14);
			int compression = BitConverter.ToInt32(dib, 16);
			if (width <= 0 || height == 0 || (bits != 24 && bits != 32) || compression != 0)
				return false;
			bool bottomUp = height > 0;
			height = Math.Abs(height);
			int bytes = bits / 8;
			int stride = (width * bytes + 3) & ~3;
			if (dib.Length < headerSize + stride * height)
				return false;
			byte[] pixels = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					int from = headerSize + (bottomUp ? height - 1 - y : y) * stride + x * bytes;
					int to = (y * width + x) * 4;
					pixels[to] = dib[from];
					pixels[to + 1] = dib[from + 1];
					pixels[to + 2] = dib[from + 2];
					pixels[to + 3] = 255;
				}
			Replace(Pixels.ToBitmap(pixels, width, height));
			return true;
		}

		/// <summary>
		/// Writes the image as the given format (JPEG at JPEG_SaveQuality). False when there is no
		/// image, the format is one this server can't write, or the file can't be written.
		/// </summary>
		public virtual bool Save(string SaveName, FormatType Format, bool Append)
		{
			if (Append)
				throw new NotSupportedException();
			ImageFormat format = ImageFiles.Format(Format, SaveName);
			if (_image == null || format == null)
				return false;
			return ImageFiles.Save(_image, SaveName, format, _jpegSaveQuality);
		}

		/// <summary>
		/// Settings for camera raw files, which System.Drawing can't read; they are kept only.
		/// </summary>
		public virtual void SetGeneralRawParams(bool ApplyColorBalance, bool ApplyGamma)
		{
			_applyRawColorBalance = ApplyColorBalance;
			_applyRawGamma = ApplyGamma;
		}

		public virtual void Unload()
		{
			Replace(null);
			_opRectangle = Rectangle.Empty;
		}

		#endregion

		#region Operations

		/// <summary>
		/// The rectangle (right and bottom exclusive) that operations change and that DrawImage
		/// draws when asked for the selection.
		/// </summary>
		public virtual void SetOpRectangle(int Left, int Top, int Right, int Bottom, short FeatherVal)
		{
			_opRectangle = Rectangle.FromLTRB(Left, Top, Right, Bottom);
		}

		/// <summary>
		/// Resizes the whole image; with KeepAspect it is fitted inside the new size.
		/// </summary>
		public virtual void OpResizeEx(short NewWidth, short NewHeight, ResampleType RMethod, bool KeepAspect)
		{
			if (_image == null || NewWidth <= 0 || NewHeight <= 0)
				return;
			Size size = new Size(NewWidth, NewHeight);
			if (KeepAspect)
				size = Fit(_image.Size, size);
			Replace(ImageFiles.Copy(_image, size.Width, size.Height, ImageFiles.Interpolation(RMethod)));
		}

		/// <summary>
		/// Lays the image over white, so that it is opaque.
		/// </summary>
		public virtual void MergeTransparency()
		{
			if (_image == null)
				return;
			Bitmap flat = new Bitmap(_image.Width, _image.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(flat))
			{
				g.Clear(Color.White);
				g.DrawImageUnscaled(_image, 0, 0);
			}
			Replace(flat);
		}

		public virtual void OpBrightness(short Percent)
		{
			if (_image != null)
				Pixels.Brightness(_image, Area, Percent);
		}

		public virtual void OpContrast(short Percent)
		{
			if (_image != null)
				Pixels.Contrast(_image, Area, Percent);
		}

		public virtual void OpHSVAdjust(short PercentHue, short PercentSaturation, short PercentValue)
		{
			if (_image != null)
				Pixels.HSVAdjust(_image, Area, PercentHue, PercentSaturation, PercentValue);
		}

		public virtual void OpRGBAdjust(short PercentRed, short PercentGreen, short PercentBlue)
		{
			if (_image != null)
				Pixels.RGBAdjust(_image, Area, PercentRed, PercentGreen, PercentBlue);
		}

		public virtual bool OpSetColorPoint(ColorPointType ColorPoint, short Red, short Green, short Blue)
		{
			if (_image == null)
				return false;
			Pixels.ColorPoint(_image, Area, ColorPoint, Red, Green, Blue);
			return true;
		}

		public virtual void OpUnsharpMaskEx(double Radius, short Percentage, short Threshold)
		{
			if (_image != null)
				Pixels.UnsharpMask(_image, Area, Radius, Percentage, Threshold);
		}

		public virtual void OpBlur(short PercentBlur)
		{
			if (_image != null)
				Pixels.Blur(_image, Area, PercentBlur);
		}

		#endregion

		#region Drawing

		private static InterpolationMode DownSampling(DownSampleType method)
		{
			switch (method)
			{
				case DownSampleType.EliminatePixels:
					return InterpolationMode.NearestNeighbor;
				case DownSampleType.DownSampleTypeHighBit:
					return InterpolationMode.HighQualityBicubic;
				case DownSampleType.AverageColors:
					return InterpolationMode.HighQualityBilinear;
				default:
					return InterpolationMode.Bilinear;
			}
		}

		/// <summary>
		/// Draws the image, or with DrawSelection the operation rectangle, into the rectangle Left,
		/// Top, Right, Bottom (right and bottom exclusive) of a device context: stretched to it,
		/// or with FitRectangle fitted inside it and centred. Reduced as DSMethod says; enlarged
		/// smoothly with Interpolate, else pixel by pixel.
		/// </summary>
		public virtual void DrawImage(int hDC, int Left, int Top, int Right, int Bottom, bool DrawSelection, bool FitRectangle, bool Interpolate, DownSampleType DSMethod)
		{
			if (_image == null)
				return;
			Rectangle source = new Rectangle(0, 0, _image.Width, _image.Height);
			if (DrawSelection && !_opRectangle.IsEmpty)
				source = Rectangle.Intersect(_opRectangle, source);
			Rectangle target = Rectangle.FromLTRB(Left, Top, Right, Bottom);
			if (source.Width <= 0 || source.Height <= 0 || target.Width <= 0 || target.Height <= 0)
				return;
			if (FitRectangle)
			{
				Size size = Fit(source.Size, target.Size);
				target = new Rectangle(target.X + (target.Width - size.Width) / 2, target.Y + (target.Height - size.Height) / 2, size.Width, size.Height);
			}

			bool reducing = target.Width < source.Width || target.Height < source.Height;
			using (Bitmap frame = new Bitmap(target.Width, target.Height, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(frame))
				using (ImageAttributes attributes = new ImageAttributes())
				{
					g.InterpolationMode = reducing ? DownSampling(DSMethod) : (Interpolate ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor);
					g.PixelOffsetMode = PixelOffsetMode.HighQuality;
					g.CompositingMode = CompositingMode.SourceCopy;
					attributes.SetWrapMode(WrapMode.TileFlipXY);
					g.DrawImage(_image, new Rectangle(0, 0, target.Width, target.Height), source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
				}
				Gdi.Draw(frame, new IntPtr(hDC), target.X, target.Y);
			}
		}

		#endregion

		#region Not supported

		public virtual void let_Font(stdole.IFontDisp ppFont) { throw new NotSupportedException(); }
		public virtual void let_MouseIcon(stdole.IPictureDisp ppMouseIcon) { throw new NotSupportedException(); }
		public virtual short GetImagePageCount(string FileName) { throw new NotSupportedException(); }
		public virtual void OpResize(short NewWidth, short NewHeight, bool KeepAspect, bool Interpolate, DownSampleType DSMethod) { throw new NotSupportedException(); }
		public virtual void PushUndo() { throw new NotSupportedException(); }
		public virtual void PopUndo() { throw new NotSupportedException(); }
		public virtual void PushRedo() { throw new NotSupportedException(); }
		public virtual void PopRedo() { throw new NotSupportedException(); }
		public virtual bool OpReduceColors(short nColors, short nBits, bool UseErrorDiffusion) { throw new NotSupportedException(); }
		public virtual void OpGrayScale() { throw new NotSupportedException(); }
		public virtual bool OpMatchStandardPalette(short nBits, bool UseErrorDiffusion) { throw new NotSupportedException(); }
		public virtual bool OpMatchToPalette(string PaletteFileName, bool UseErrorDiffusion) { throw new NotSupportedException(); }
		public virtual bool SavePalette(string FileName) { throw new NotSupportedException(); }
		public virtual void OpSharpen(short PercentSharpen) { throw new NotSupportedException(); }
		public virtual void OpDetectEdges() { throw new NotSupportedException(); }
		public virtual void OpEmboss() { throw new NotSupportedException(); }
		public virtual void OpEngrave() { throw new NotSupportedException(); }
		public virtual void OpSoften(short PercentSoften) { throw new NotSupportedException(); }
		public virtual void OpConvolve(short KernelCols, short KernelRows, ref short Kernel) { throw new NotSupportedException(); }
		public virtual void OpRotate(short DegreesClockwise) { throw new NotSupportedException(); }
		public virtual void OpMirror() { throw new NotSupportedException(); }
		public virtual void OpNegative() { throw new NotSupportedException(); }
		public virtual void OpRobertsCrossEdgeDetect() { throw new NotSupportedException(); }
		public virtual void OpEnhanceEdges() { throw new NotSupportedException(); }
		public virtual void OpDetectHLines() { throw new NotSupportedException(); }
		public virtual void OpDetectVLines() { throw new NotSupportedException(); }
		public virtual void OpDetectDiagonalLines(bool Minus45Diagonal) { throw new NotSupportedException(); }
		public virtual void OpDilation() { throw new NotSupportedException(); }
		public virtual void OpIsolatePoints() { throw new NotSupportedException(); }
		public virtual void OpOilPaint(short Radius) { throw new NotSupportedException(); }
		public virtual void SetTransparentColorInfo(short Red, short Green, short Blue, short Tolerance) { throw new NotSupportedException(); }
		public virtual bool GetTransparentColorInfo(out short Red, out short Green, out short Blue, out short Tolerance) { throw new NotSupportedException(); }
		public virtual void PlayImageSound() { throw new NotSupportedException(); }
		public virtual void OpConvolveTwin(short KernelCols, short KernelRows, ref short Kernel1, ref short Kernel2) { throw new NotSupportedException(); }
		public virtual bool OpMedianFilter(short Radius) { throw new NotSupportedException(); }
		public virtual void OpCrop() { throw new NotSupportedException(); }
		public virtual void TrimUndoData() { throw new NotSupportedException(); }
		public virtual void TrimRedoData() { throw new NotSupportedException(); }
		public virtual void GetOpRectangle(out int Left, out int Top, out int Right, out int Bottom, out short FeatherVal) { throw new NotSupportedException(); }
		public virtual void PrintImage(int hDC, int Left, int Top, int Right, int Bottom, bool PrintSelection, bool FitRectangle) { throw new NotSupportedException(); }
		public virtual void GetDisplayOrigin(out int OriginX, out int OriginY) { throw new NotSupportedException(); }
		public virtual void SetDisplayOrigin(int OriginX, int OriginY) { throw new NotSupportedException(); }
		public virtual bool LoadData(object ImageData, short Page) { throw new NotSupportedException(); }
		public virtual object SaveToMemory(FormatType Format) { throw new NotSupportedException(); }
		public virtual bool LoadThumbnail(string ImageName, short BoxWidth, short BoxHeight) { throw new NotSupportedException(); }
		public virtual bool OpIncreaseBitsPerPixel(int NewBitsPerPixel) { throw new NotSupportedException(); }
		public virtual bool CopyFrom(object SourceImageBox) { throw new NotSupportedException(); }
		public virtual bool SaveCamera_Info(string InfoSaveName) { throw new NotSupportedException(); }
		public virtual void DrawText(int X, int Y, string Text, short Opacity) { throw new NotSupportedException(); }
		public virtual void GetTextExtent(string Text, out int Width, out int Height) { throw new NotSupportedException(); }
		public virtual int GetImageDC() { throw new NotSupportedException(); }
		public virtual void ReleaseImageDC(int hDC) { throw new NotSupportedException(); }
		public virtual bool MergeImage(object SourceImageBox, int X, int Y, short Opacity, short FeatherVal) { throw new NotSupportedException(); }
		public virtual void CreateFixedRatioOpRectangle(double Width2HeightRatio) { throw new NotSupportedException(); }
		public virtual void CreateFixedSizeOpRectangle(int Width, int Height) { throw new NotSupportedException(); }
		public virtual void DisplayWithEffect(TransitionEffectType Effect, short EffectSpeed, bool Dissolve) { throw new NotSupportedException(); }
		public virtual void NewImage(int Width, int Height, short Red, short Green, short Blue) { throw new NotSupportedException(); }
		public virtual bool GetPixelColor(int XPos, int YPos, out int Red, out int Green, out int Blue) { throw new NotSupportedException(); }
		public virtual bool BilevelImageIsBlank() { throw new NotSupportedException(); }
		public virtual void MapImageToControl(int ImageX, int ImageY, out int ControlX, out int ControlY) { throw new NotSupportedException(); }
		public virtual void MapControlToImage(int ControlX, int ControlY, out int ImageX, out int ImageY) { throw new NotSupportedException(); }
		public virtual void GetVersion(out short Major, out short Minor) { throw new NotSupportedException(); }
		public virtual void SetCanonCRWParams(bool LinearMode, bool UseCameraDefaults, short Contrast, short ColorDepth, short Enhance, short LightSource, bool SuppressNoiseFilter) { throw new NotSupportedException(); }
		public virtual bool OpAutoLevel(double DiscardFraction) { throw new NotSupportedException(); }
		public virtual void RemoveExtraInfo() { throw new NotSupportedException(); }
		public virtual void GetPhysicalPixelsPerInch(out short DPI_X, out short DPI_Y) { throw new NotSupportedException(); }
		public virtual void SetPhysicalPixelsPerInch(short DPI_X, short DPI_Y) { throw new NotSupportedException(); }
		public virtual void OpCropBorder(int Red, int Green, int Blue, short Tolerance) { throw new NotSupportedException(); }
		public virtual bool LoadAlphaMask(object Mask) { throw new NotSupportedException(); }
		public virtual object GetAlphaMask() { throw new NotSupportedException(); }
		public virtual void SetKodakPDCParams(string ProfileFolderPath, string DisplayProfile, short LightSource, bool Portrait, bool ColorAccuracy, bool UseDefaultGain, double ExposureGain) { throw new NotSupportedException(); }
		public virtual bool OpAutoContrast(double DiscardFraction) { throw new NotSupportedException(); }
		public virtual bool OpRemoveRedEye(short SaturationLimit, short Hue, short ReductionPercent) { throw new NotSupportedException(); }
		public virtual void PeekUndo() { throw new NotSupportedException(); }
		public virtual void OpGammaAdjust(double GammaFactor) { throw new NotSupportedException(); }
		public virtual object GetImage16() { throw new NotSupportedException(); }
		public virtual void OpConvolveEx(short KernelCols, short KernelRows, ref short Kernel, short RedBias, short GreenBias, short BlueBias) { throw new NotSupportedException(); }
		public virtual void OpSetPixelColor(int XPos, int YPos, int Red, int Green, int Blue) { throw new NotSupportedException(); }
		public virtual void OpRotateFine(double DegreesClockwise) { throw new NotSupportedException(); }
		public virtual void OpGaussianBlur(short Radius) { throw new NotSupportedException(); }
		public virtual void OpUnsharpMask(short Radius, short Percentage, short Threshold) { throw new NotSupportedException(); }
		public virtual bool LoadRaw(string ImageName, int Width, int Height, int ImageOffset, bool Bits16, bool BigEndian, short PadByteCount, short Channels, short RedIndex, short GreenIndex, short BlueIndex, bool InterleavedChannels) { throw new NotSupportedException(); }
		public virtual bool SaveRaw(string SaveName, object HeaderData, bool Save8BitData, bool BigEndian, short PadByteCount, short RedIndex, short GreenIndex, short BlueIndex, bool InterleavedChannels) { throw new NotSupportedException(); }
		public virtual bool OpAdjustLevels(int minRed, int midRed, int maxRed, int minGreen, int midGreen, int maxGreen, int minBlue, int midBlue, int maxBlue) { throw new NotSupportedException(); }
		public virtual object GetICCProfile() { throw new NotSupportedException(); }
		public virtual bool LoadICCProfile(object Profile) { throw new NotSupportedException(); }
		public virtual bool ApplyICCProfile(object OutputProfile, ProfileIntentType Intent) { throw new NotSupportedException(); }
		public virtual bool ApplyProofingProfile(object OutputProfile, ProfileIntentType Intent, object ProofingProfile, ProfileIntentType ProofingIntent) { throw new NotSupportedException(); }
		public virtual bool LoadImage16(object ImageData, int Width, int Height, bool ImageIsGray) { throw new NotSupportedException(); }
		public virtual bool CopyToClipboard() { throw new NotSupportedException(); }
		public virtual bool PasteFromClipboard() { throw new NotSupportedException(); }
		public virtual void GetImageChannels(out object Red, out object Green, out object Blue, out object Alpha) { throw new NotSupportedException(); }
		public virtual bool LoadImageChannels(object Red, object Green, object Blue, object Alpha) { throw new NotSupportedException(); }
		public virtual bool LoadDataEx(object ImageData, short Page, string FileType, short BoxWidth, short BoxHeight, ResampleType RMethod) { throw new NotSupportedException(); }
		public virtual void OpGaussianBlurEx(double Radius) { throw new NotSupportedException(); }
		public virtual void OpDeInterlace(bool DiscardEvenLines, bool Interpolate) { throw new NotSupportedException(); }
		public virtual void OpNeon() { throw new NotSupportedException(); }
		public virtual void OpEnlargeImage(int NewWidth, int NewHeight, CanvasPosition Position) { throw new NotSupportedException(); }
		public virtual bool PopUndoEx() { throw new NotSupportedException(); }
		public virtual bool PopRedoEx() { throw new NotSupportedException(); }
		public virtual bool LoadOpMask(object Mask) { throw new NotSupportedException(); }
		public virtual void PurgeUndo() { throw new NotSupportedException(); }
		public virtual void PurgeRedo() { throw new NotSupportedException(); }
		public virtual void AbortImageLoad() { throw new NotSupportedException(); }
		public virtual bool OpAutoLevelEx(double DiscardFraction) { throw new NotSupportedException(); }
		public virtual bool OpAutoContrastEx(double DiscardFraction) { throw new NotSupportedException(); }
		public virtual bool LoadNextAnimatedGIFPage() { throw new NotSupportedException(); }
		public virtual void GetImageHistogram(out object Luminance, out object Red, out object Green, out object Blue, bool Luminosity) { throw new NotSupportedException(); }
		public virtual bool CopyRectFrom(int DestinationX, int DestinationY, int DestinationWidth, int DestinationHeight, object SourceImageBox, int SourceX, int SourceY) { throw new NotSupportedException(); }
		public virtual void SetJPEGChromaSubsampling(short Y_HorizFactor, short Y_VertFactor, short Cb_HorizFactor, short Cb_VertFactor, short Cr_HorizFactor, short Cr_VertFactor) { throw new NotSupportedException(); }
		public virtual bool OpRadialDistortionAdjust(object RedPolyCoeffs, object GreenPolyCoeffs, object BluePolyCoeffs, ResampleType RMethod) { throw new NotSupportedException(); }
		public virtual bool SwapImage(object OtherImageBox) { throw new NotSupportedException(); }
		public virtual bool DevelopCameraRaw(object pCameraRawObj, bool UseCameraWB, bool CopyMetadata) { throw new NotSupportedException(); }

		public virtual void add_Click(_IImageBox2Events_ClickEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_Click(_IImageBox2Events_ClickEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_MouseDown(_IImageBox2Events_MouseDownEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_MouseDown(_IImageBox2Events_MouseDownEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_MouseUp(_IImageBox2Events_MouseUpEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_MouseUp(_IImageBox2Events_MouseUpEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_MouseMove(_IImageBox2Events_MouseMoveEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_MouseMove(_IImageBox2Events_MouseMoveEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_DblClick(_IImageBox2Events_DblClickEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_DblClick(_IImageBox2Events_DblClickEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_KeyDown(_IImageBox2Events_KeyDownEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_KeyDown(_IImageBox2Events_KeyDownEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_KeyUp(_IImageBox2Events_KeyUpEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_KeyUp(_IImageBox2Events_KeyUpEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_KeyPress(_IImageBox2Events_KeyPressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_KeyPress(_IImageBox2Events_KeyPressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_LoadProgress(_IImageBox2Events_LoadProgressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_LoadProgress(_IImageBox2Events_LoadProgressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_LoadComplete(_IImageBox2Events_LoadCompleteEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_LoadComplete(_IImageBox2Events_LoadCompleteEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_LoadFailed(_IImageBox2Events_LoadFailedEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_LoadFailed(_IImageBox2Events_LoadFailedEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_SaveProgress(_IImageBox2Events_SaveProgressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_SaveProgress(_IImageBox2Events_SaveProgressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_SaveComplete(_IImageBox2Events_SaveCompleteEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_SaveComplete(_IImageBox2Events_SaveCompleteEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_SaveFailed(_IImageBox2Events_SaveFailedEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_SaveFailed(_IImageBox2Events_SaveFailedEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_OperationProgress(_IImageBox2Events_OperationProgressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_OperationProgress(_IImageBox2Events_OperationProgressEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_OperationComplete(_IImageBox2Events_OperationCompleteEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_OperationComplete(_IImageBox2Events_OperationCompleteEventHandler eh) { throw new NotSupportedException(); }
		public virtual void add_UndoRedoPush(_IImageBox2Events_UndoRedoPushEventHandler eh) { throw new NotSupportedException(); }
		public virtual void remove_UndoRedoPush(_IImageBox2Events_UndoRedoPushEventHandler eh) { throw new NotSupportedException(); }

		#endregion
	}
}
