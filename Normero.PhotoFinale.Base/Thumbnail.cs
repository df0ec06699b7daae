/*
 * Draws a thumbnail of a photo into a new 24-bit bitmap sized to fit a constraint and picks the
 * source by kind. Remote photos are downloaded, videos get a frame grab or a movie icon, and other
 * files are rendered through the PolyImage control onto the bitmap's device context. Any failure
 * outside the video fallback returns null instead of a partly drawn bitmap. Temporary files,
 * fonts, images and the device context are released in a finally block whatever happens.
 */
namespace Normero.PhotoFinale.Base
{
	using PolyImageProLib;
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using Normero.Platform;
	using Normero.PhotoFinale.Utility;
	using Normero.Storage;
	using DexterLib;

	/// <summary>
	/// creates thumbnail photo info
	/// </summary>
	public class Thumbnail
	{
		/// <summary>
		/// Creates a thumbnail for the photo
		/// </summary>
		/// <param name="photoInfo">photo to create the thumbnail for</param>
		/// <param name="constraint">maximum height and width of the thumbnail</param>
		/// <param name="hiRes">load the full image and resize it instead of reading its embedded thumbnail</param>
		/// <returns>thumbnail image</returns>
		public static Bitmap Create(PhotoInfo photoInfo, Size constraint, bool hiRes)
		{
			IntPtr			hdc = IntPtr.Zero;
			Graphics		g = null;
			Font font = null;
			Photo photo = null;
			Bitmap			thumbnail = null;
			Size				size;
			FileFormatInfo	fi;
			Bitmap			image = null;
			string			tempPath = null;

			size = new Size();

			try
			{
				try {
					Log.Trace("CreateThumbnail: " + photoInfo.FileName + ", ConstraintWidth: " + constraint.Width + ", Constraint Height: " + constraint.Height + ", Width: " + photoInfo.Width + ", Height: " + photoInfo.Height);

					// The photo's pixel size is fitted inside the constraint by ImageUtil, and the
					// bitmap is created at that size before any source is read.
					size = ImageUtil.FitRectangleInside(constraint, new Size(photoInfo.Width, photoInfo.Height));
					thumbnail = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
					Log.Trace("CreateThumbnail, New Size: " + thumbnail.Width + ", " + thumbnail.Height);

					g = Graphics.FromImage(thumbnail);

					fi = FileFormat.FromPath(photoInfo.FileInfo.FullName);

					if (photoInfo.Remote) {
						// The download is requested at the thumbnail's width, and the result is
						// then scaled onto the full bitmap.
						string localPath = photoInfo.DownloadRemoteImage(thumbnail.Width);
						// GetFullPath maps the path's backslashes under MONO_IOMAP, which libgdiplus doesn't.
						image = new Bitmap(Path.GetFullPath(localPath));
						g.DrawImage(image, 0, 0, thumbnail.Width, thumbnail.Height);
					} else if (fi.Video) {

						// make movie thumbnails
						try {
							// MoxtraMeet videos always get the bundled movie image instead of a
							// frame grab.
							if (fi.ImageFileFormat == ImageFileFormat.MoxtraMeet) {
								image = ResourceUtil.GetBitmap("Normero.PhotoFinale.Base.Images.Movie.jpg");
							}
							else {
								Log.Trace("Video thumbnail: " + photoInfo.FileName);
								MediaDetClass media = new MediaDetClass();
								media.Filename = photoInfo.FileInfo.FullName;
								media.CurrentStream = 0;
								// The frame at stream time 1.0 is written to a temporary file at
								// the photo's full size and then loaded; tempPath records that
								// file so the finally block can delete it.
								string path = tempPath = Path.GetTempFileName();
								media.WriteBitmapBits(1.0, photoInfo.Width, photoInfo.Height, path);
								image = Image.FromFile(path) as Bitmap;
							}

							g.Clear(Color.White);
							g.DrawImage(image, 0, 0, thumbnail.Width, thumbnail.Height);

						} catch {
							// Any failure in a video path falls back to the movie image, with the
							// format's description drawn in gray at the bottom-right corner.
							image = ResourceUtil.GetBitmap("Normero.PhotoFinale.Base.Images.Movie.jpg");

							font = new Font("Arial", 8.0F, FontStyle.Bold);
							g.Clear(Color.White);
							g.DrawImage(image, 0, 0, thumbnail.Width, thumbnail.Height);
							RectangleF r = new RectangleF(0.0F, 0.0F, thumbnail.Width, thumbnail.Height);
							StringFormat format = new StringFormat();
							format.Alignment = StringAlignment.Far;
							format.LineAlignment = StringAlignment.Far;
							g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
							g.DrawString(fi.Description, font, Brushes.Gray, r, format);
						}
					} else {
						// The device context is taken only here, after the last GDI+ call on g,
						// because GDI+ drawing on g is not allowed while the HDC is held.
						hdc = g.GetHdc();

						ImageBox2 image2 = null;
						// The low-res path reads the file's embedded thumbnail through
						// LoadThumbnailEx, while hiRes loads the full image and resizes it; the
						// unchecked casts wrap sizes above 32767 instead of throwing.
						if (!hiRes) {
							image2 = Poly.GetControl();
							image2.LoadThumbnailEx(photoInfo.FileInfo.FullName, unchecked ((short) size.Width), unchecked ((short) size.Height), ResampleType.ResampleColorHistogram);
							image2.MergeTransparency();
							image2.DrawImage(unchecked ((int) hdc), 0, 0, size.Width, size.Height, false, true, true, DownSampleType.DownSampleAverage);
							image2.Unload();
						}
						else {
							image2 = Poly.GetControl();
							image2.Load(photoInfo.FileInfo.FullName, 0);
							image2.OpResizeEx(unchecked ((short) size.Width), unchecked ((short) size.Height), ResampleType.ResampleColorHistogram, false);
							image2.MergeTransparency();
							image2.DrawImage(unchecked ((int) hdc), 0, 0, size.Width, size.Height, false, true, true, DownSampleType.DownSampleAverage);
							image2.Unload();
						}
					}
				}
				catch {
					// Returns null rather than a partly drawn bitmap, so callers must handle a
					// null result.
					if (thumbnail != null) {
						thumbnail.Dispose();
						thumbnail = null;
					}
				}
			}
			finally
			{
				if (font != null) { font.Dispose(); }
				// Image.FromFile keeps its file open until the image is disposed, so the image is
				// disposed before the temp file is deleted; a failed delete is ignored.
				if (image != null) { image.Dispose(); }
				if (tempPath != null) {
					try { File.Delete(tempPath); } catch { }
				}
				if (g != null) {
					// The HDC is released before the Graphics object is disposed.
					if (hdc != IntPtr.Zero) {
						g.ReleaseHdc(hdc);
					}
					g.Dispose();
				}
				if (photo != null) { photo.Dispose(); }
			}
			return thumbnail;
		}

		/// <summary>
		/// Uses the embedded-thumbnail path, with hiRes set to false.
		/// </summary>
		public static Bitmap Create(PhotoInfo photoInfo, Size constraint) {
			return Create(photoInfo, constraint, false);
		}


		/// <summary>
		/// Loads the full image and resizes it, with hiRes set to true.
		/// </summary>
		public static Bitmap CreateHiRes(PhotoInfo photoInfo, Size constraint) {
			return Create(photoInfo, constraint, true);
		}


	}
}
