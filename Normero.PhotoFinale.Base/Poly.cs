/*
 * Wraps the PolyImageProLib library in static helpers. Two factories create a Utilities2Class and
 * one creates an ImageBox2 control, and each logs the exception and returns null if creation
 * fails. The remaining methods use them to read an image's pixel size, convert and shrink a file
 * into a bounding box, and merge EXIF and IPTC metadata from one file into another.
 * ConvertAndResize unloads its control in finally, so the loaded image is released even when
 * loading or saving throws.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	public class Poly
	{
		public const string ControlKey = "YOUR_POLYIMAGEPRO_LICENSE_KEY";

		public static PolyImageProLib.Utilities2Class GetLibrary()
		{
			PolyImageProLib.Utilities2Class l=null;

			try 
			{
				l = new PolyImageProLib.Utilities2Class();
				// Called with ControlKey and a null image before the object is returned.
				// GetLibraryUnlicensed leaves out this call.
				l.Rotate(ControlKey, null, (PolyImageProLib.RotateType)2, false);
			} 
			catch (Exception exc) 
			{
				Log.Exception(exc);
			}

			return l;
		}

		public static PolyImageProLib.Utilities2Class GetLibraryUnlicensed()
		{
			PolyImageProLib.Utilities2Class l=null;

			try 
			{
				l = new PolyImageProLib.Utilities2Class();
			} 
			catch (Exception exc) 
			{
				Log.Exception(exc);
			}

			return l;
		}

		public static PolyImageProLib.ImageBox2 GetControl()
		{
			PolyImageProLib.ImageBox2 ib=null;

			try 
			{
				ib = new PolyImageProLib.ImageBox2Class();

				// ControlKey is assigned before any image is loaded into the control.
				ib.ImageComments = ControlKey;
				ib.AutoscaleImage = false;
				ib.AutoDetectFormat = true;
				ib.DisplayTransparencies = true;
				ib.SetGeneralRawParams(true, true);

				ib.UsePSDCompositeImage = true;
				ib.JPEG_BestAccuracy = true;
				ib.FastScaleThumbnails = true;
			} 
			catch (Exception exc) 
			{
				Log.Exception(exc);
			}
			
			return ib;
		}

		public static Size GetImageSize(string path)
		{
			PolyImageProLib.FormatType format;
			string bitsPerPel;
			string width;
			string height;
			object transparencyInfo;
			string compression;
			object hDescriptor=null;
			int w;
			int h;
			short nc;
			short bpp;

			PolyImageProLib.Utilities2Class l = GetLibrary();
			
			l.GetImageInfo(
				path, 
				true,
				out format, 
				out w, 
				out h, 
				out bpp, 
				out nc, 
				out width, 
				out height, 
				out bitsPerPel, 
				out compression,
				out transparencyInfo, 
				out hDescriptor);

			// Only the pixel width and height outputs are used, and the rest are discarded.
			return new Size(w, h);
		}

		public static void ConvertAndResize(string originalPath, string newPath, Size boundingDimensions, short compression)
		{
			PolyImageProLib.ImageBox2 ib=null;

			try
			{
				// A width of zero or less copies the file unchanged with overwrite, so no resizing
				// or format conversion happens even if newPath names another format.
				if (boundingDimensions.Width>0)
				{
					// The save format comes from newPath through FileFormat.FromPath.
					FileFormatInfo info = FileFormat.FromPath(newPath);

					ib = GetControl();
					ib.Load(originalPath, (short)PolyImageProLib.SupportedFormatsConstants.ffDefault);
					ib.MergeTransparency();
					if (boundingDimensions.Width!=0)
					{
						Size newSize = ImageUtil.FitRectangleInside((SizeF)boundingDimensions, new SizeF((float)ib.ImageWidth,(float)ib.ImageHeight));
						// The fitted size is cast to short for OpResizeEx.
						ib.OpResizeEx((short)newSize.Width, (short)newSize.Height, PolyImageProLib.ResampleType.rtMedium, true);
					}

					// compression is passed straight to JPEG_SaveQuality before saving.
					ib.JPEG_SaveQuality = compression;
					ib.Save(newPath, (PolyImageProLib.FormatType)info.ImageFileFormat, false);
				}
				else
				{
					File.Copy(originalPath, newPath, true);
				}
			}
			finally
			{
				if (ib!=null)
					ib.Unload();
			}
		}

		public static void CopyImageMetaData(string sourcePath, string destinationPath)
		{
			bool bResult = true;
			PolyImageProLib.Utilities2Class l = Poly.GetLibrary();
			PolyImageProLib.EXIF_ObjectInfo ei = null;
			PolyImageProLib.IPTC_ObjectInfo ii = null;
			Object outEXIF=null;
			Object outIPTC=null;

			// Reads EXIF and IPTC from the source, then merges them into destinationPath in place,
			// since the same path is passed as both input and output.
			l.GetImageEXIF_Info(sourcePath, out outEXIF);
			l.GetImageIPTC_Info(sourcePath, true, out outIPTC);
			ei = (PolyImageProLib.EXIF_ObjectInfo)outEXIF;
			ii = (PolyImageProLib.IPTC_ObjectInfo)outIPTC;
			if (ei!=null || ii!=null)
			{
				bResult = l.MergeMetadata(ei, ii, destinationPath, destinationPath);
			}

			// No exception is raised when the source has neither kind of metadata, because bResult
			// stays true. Only a false result from MergeMetadata throws.
			if (bResult == false)
				throw new ApplicationException("An error has occurred processing the photo.");
		}
	}
}
