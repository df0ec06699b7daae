using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

using Normero.Lab.Entity;
using Normero.Platform;
using Normero.PhotoFinale.Utility;
using Normero.Storage;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// One photo (or movie) file: what the catalogue keeps for it (caption, description, rating,
	/// date taken, categories, stack) and what its file says (size, format, EXIF and IPTC data).
	/// Every PhotoInfo of the same file shares the catalogue's record, so a change made through
	/// one is seen through all and is kept across runs. A photo of a web album (Remote) has no
	/// record and lives only while it is shown.
	/// </summary>
	public class PhotoInfo
	{
		#region EXIF tags

		private const int TagMake = 0x010F;
		private const int TagModel = 0x0110;
		private const int TagOrientation = 0x0112;
		private const int TagXResolution = 0x011A;
		private const int TagYResolution = 0x011B;
		private const int TagResolutionUnit = 0x0128;
		private const int TagSoftware = 0x0131;
		private const int TagDateTime = 0x0132;
		private const int TagArtist = 0x013B;
		private const int TagYCbCrPositioning = 0x0213;
		private const int TagCopyright = 0x8298;
		private const int TagExposureTime = 0x829A;
		private const int TagFNumber = 0x829D;
		private const int TagExposureProgram = 0x8822;
		private const int TagISOSpeedRatings = 0x8827;
		private const int TagExifVersion = 0x9000;
		private const int TagDateTimeOriginal = 0x9003;
		private const int TagDateTimeDigitized = 0x9004;
		private const int TagComponentsConfiguration = 0x9101;
		private const int TagCompressedBitsPerPixel = 0x9102;
		private const int TagShutterSpeedValue = 0x9201;
		private const int TagExposureBiasValue = 0x9204;
		private const int TagMaxApertureValue = 0x9205;
		private const int TagMeteringMode = 0x9207;
		private const int TagLightSource = 0x9208;
		private const int TagFlash = 0x9209;
		private const int TagFocalLength = 0x920A;
		private const int TagUserComment = 0x9286;
		private const int TagColorSpace = 0xA001;
		private const int TagFlashEnergy = 0xA20B;
		private const int TagFocalPlaneXResolution = 0xA20E;
		private const int TagFocalPlaneYResolution = 0xA20F;
		private const int TagFocalPlaneResolutionUnit = 0xA210;
		private const int TagExposureIndex = 0xA215;
		private const int TagSensingMethod = 0xA217;
		private const int TagFileSource = 0xA300;
		private const int TagSceneType = 0xA301;
		private const int TagCustomRendered = 0xA401;
		private const int TagExposureMode = 0xA402;
		private const int TagWhiteBalance = 0xA403;
		private const int TagDigitalZoomRatio = 0xA404;
		private const int TagFocalLengthIn35mmFilm = 0xA405;
		private const int TagSceneCaptureType = 0xA406;
		private const int TagGainControl = 0xA407;
		private const int TagContrast = 0xA408;
		private const int TagSaturation = 0xA409;
		private const int TagSharpness = 0xA40A;
		private const int TagSubjectDistanceRange = 0xA40C;
		private const int TagGamma = 0xA500;

		#endregion

		/// <summary>
		/// The size given to a movie, whose frames cannot be measured here.
		/// </summary>
		private static readonly Size MovieSize = new Size(320, 240);

		private string _path;
		private FileInfo _fileInfo;
		private Dictionary<int, object> _exif;
		private IptcInfo _iptc;
		private GpsInfo _gps;
		private bool _gpsRead;

		// A web album photo
		private bool _remote;
		private int _remotePhotoKey;
		private string _remoteName = "";
		private Size _remoteSize;

		#region Constructors

		public PhotoInfo(string path)
		{
			_path = Path.GetFullPath(path);
			_fileInfo = new FileInfo(_path);
		}

		public PhotoInfo(FileInfo fileInfo) : this(fileInfo.FullName)
		{
		}

		/// <summary>
		/// A new file made from another photo (saved as, edited, copied): it takes over the
		/// caption, description, rating, date taken and categories of the source.
		/// </summary>
		public PhotoInfo(string path, PhotoInfo source) : this(path)
		{
			if (source != null && !source.Remote && !String.Equals(source._path, _path))
			{
				bool copied = false;
				lock (PhotoArchive.StoreLock)
				{
					DataRow sourceRow = PhotoArchive.FindPhotoRow(source._path);
					if (sourceRow != null)
					{
						DataRow row = PhotoArchive.GetPhotoRow(_path);
						foreach (string column in new string[] { "Title", "Description", "Rating", "DateTaken", "Categories" })
						{
							row[column] = sourceRow[column];
						}
						row["Cached"] = false;
						copied = true;
					}
				}
				if (copied)
				{
					PhotoArchive.PhotoDataChanged();
				}
			}
		}

		/// <summary>
		/// A photo of a web album; its file is the local copy named by the row, if any.
		/// </summary>
		public PhotoInfo(PhotoDataSet.PhotoRow photoRow)
		{
			_remote = true;
			_remotePhotoKey = photoRow.idPhoto;
			_remoteName = photoRow.Name;
			string localFile = "";
			if (!photoRow.IsNull("LocalFileName"))
			{
				localFile = photoRow.LocalFileName;
			}
			if (localFile == "" && !photoRow.IsNull("Filename"))
			{
				localFile = photoRow.Filename;
			}
			_path = localFile == "" ? _remoteName : localFile;
			_fileInfo = new FileInfo(Path.Combine(Path.GetTempPath(), Path.GetFileName(_path == "" ? "photo.jpg" : _path)));
			if (localFile != "")
			{
				_fileInfo = new FileInfo(localFile);
			}
		}

		#endregion

		#region File

		public FileInfo FileInfo
		{
			get { return _fileInfo; }
		}

		/// <summary>
		/// The file's name with its extension.
		/// </summary>
		public string FileName
		{
			get { return _remote ? Path.GetFileName(_remoteName) : _fileInfo.Name; }
		}

		public string FullPathDisplayString
		{
			get { return _remote ? _remoteName : _fileInfo.FullName; }
		}

		public long FileSize
		{
			get
			{
				_fileInfo.Refresh();
				return _fileInfo.Exists ? _fileInfo.Length : 0;
			}
		}

		public string FileSizeString
		{
			get { return StringUtil.FormatStorageSize(FileSize); }
		}

		public ImageFileFormat Format
		{
			get { return FileFormat.FromPath(_remote ? _remoteName : _path).ImageFileFormat; }
		}

		#endregion

		#region What the catalogue keeps

		/// <summary>
		/// The name shown for the photo: its caption, or the file's name without extension.
		/// </summary>
		public string Name
		{
			get
			{
				if (_remote)
				{
					return _remoteName;
				}
				string title = Title;
				return title != "" ? title : Path.GetFileNameWithoutExtension(_fileInfo.Name);
			}
		}

		/// <summary>
		/// The caption.
		/// </summary>
		public string Title
		{
			get { return (string)Get("Title", ""); }
			set { Set("Title", value == null ? "" : value); }
		}

		public string Description
		{
			get { return (string)Get("Description", ""); }
			set { Set("Description", value == null ? "" : value); }
		}

		/// <summary>
		/// Stars, 0 to 5.
		/// </summary>
		public int Rating
		{
			get { return (int)Get("Rating", 0); }
			set { Set("Rating", value); }
		}

		/// <summary>
		/// When the photo was taken: the date set by the user, else the camera's (EXIF), else the
		/// date the file was last written.
		/// </summary>
		public DateTime DateTaken
		{
			get
			{
				object value = Get("DateTaken", null);
				if (value != null)
				{
					return (DateTime)value;
				}
				DateTime fileDate = FileDateTaken;
				if (fileDate != DateTime.MinValue)
				{
					return fileDate;
				}
				return _fileInfo.Exists ? _fileInfo.LastWriteTime : DateTime.MinValue;
			}
			set { Set("DateTaken", value); }
		}

		/// <summary>
		/// The date taken as text, empty when neither the user nor the camera gave one.
		/// </summary>
		public string DateTakenString
		{
			get
			{
				if (Get("DateTaken", null) == null && FileDateTaken == DateTime.MinValue)
				{
					return "";
				}
				return DateTaken.ToString("g");
			}
		}

		/// <summary>
		/// The camera's date for when the photo was taken (EXIF DateTimeOriginal); the date taken
		/// when the camera gave none.
		/// </summary>
		public DateTime DateTakenOriginal
		{
			get { return StringUtil.ParseExifDateString(ExifString(TagDateTimeOriginal), DateTaken); }
		}

		/// <summary>
		/// The camera's date for when the photo was stored (EXIF DateTimeDigitized); the date
		/// taken when the camera gave none.
		/// </summary>
		public DateTime DateTakenDigitized
		{
			get { return StringUtil.ParseExifDateString(ExifString(TagDateTimeDigitized), DateTaken); }
		}

		/// <summary>
		/// The categories the photo is in.
		/// </summary>
		public List<CategoryInfo> Categories
		{
			get
			{
				List<CategoryInfo> list = new List<CategoryInfo>();
				foreach (int id in CategoryIds)
				{
					CategoryInfo categoryInfo = PhotoArchive.Categories.Find(id);
					if (categoryInfo != null)
					{
						list.Add(categoryInfo);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// The top-level categories (below All Photos) that the photo's categories belong to, each
		/// once.
		/// </summary>
		public List<CategoryInfo> FirstLevelCategoryAncestors
		{
			get
			{
				List<CategoryInfo> list = new List<CategoryInfo>();
				foreach (CategoryInfo categoryInfo in Categories)
				{
					CategoryInfo ancestor = categoryInfo.Parent == null ? null : categoryInfo.FirstLevelAncestor;
					if (ancestor != null && !list.Contains(ancestor))
					{
						list.Add(ancestor);
					}
				}
				return list;
			}
		}

		public bool HasCategory(int id)
		{
			return CategoryIds.Contains(id);
		}

		public void AddCategory(int id)
		{
			List<int> ids = CategoryIds;
			if (!ids.Contains(id))
			{
				ids.Add(id);
				CategoryIds = ids;
			}
		}

		public void RemoveCategory(int id)
		{
			List<int> ids = CategoryIds;
			if (ids.Remove(id))
			{
				CategoryIds = ids;
			}
		}

		public void RemoveAllCategories()
		{
			CategoryIds = new List<int>();
		}

		internal List<int> CategoryIds
		{
			get
			{
				List<int> ids = new List<int>();
				foreach (string id in ((string)Get("Categories", "")).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				{
					ids.Add(Int32.Parse(id));
				}
				return ids;
			}
			set
			{
				StringBuilder text = new StringBuilder();
				foreach (int id in value)
				{
					text.Append('|').Append(id);
				}
				Set("Categories", text.Length > 0 ? text.Append('|').ToString() : "");
			}
		}

		/// <summary>
		/// The stack the photo is in, 0 when it is in none.
		/// </summary>
		public int StackId
		{
			get { return (int)Get("StackId", 0); }
			internal set { Set("StackId", value); }
		}

		/// <summary>
		/// The photo's place in its stack, 1 for the top; 0 when it is in none.
		/// </summary>
		public int StackLevel
		{
			get { return (int)Get("StackLevel", 0); }
			internal set { Set("StackLevel", value); }
		}

		/// <summary>
		/// When the photo was last written to a backup disc, DateTime.MinValue if never.
		/// </summary>
		public DateTime LastBackup
		{
			get
			{
				object value = Get("LastBackup", null);
				return value == null ? DateTime.MinValue : (DateTime)value;
			}
			set { Set("LastBackup", value); }
		}

		/// <summary>
		/// The file's attributes have been read into the catalogue, and the file has not been
		/// written since. Cleared so that the next query reads them again.
		/// </summary>
		public bool Cached
		{
			get
			{
				if (!(bool)Get("Cached", false))
				{
					return false;
				}
				object fileTime = Get("FileTime", null);
				_fileInfo.Refresh();
				return !_fileInfo.Exists || (fileTime != null && (DateTime)fileTime == _fileInfo.LastWriteTimeUtc);
			}
			set { Set("Cached", value); }
		}

		#endregion

		#region Attributes of the file

		/// <summary>
		/// Reads the size, date taken and camera of the file into the catalogue; a file that cannot
		/// be read gets width and height 0.
		/// </summary>
		public void ReadImageAttributes()
		{
			if (_remote)
			{
				return;
			}
			_exif = null;
			_iptc = null;
			_gps = null;
			_gpsRead = false;
			_fileInfo.Refresh();

			Size size = Size.Empty;
			FileFormatInfo formatInfo = FileFormat.FromPath(_path);
			if (formatInfo.Video)
			{
				size = _fileInfo.Exists ? MovieSize : Size.Empty;
			}
			else
			{
				try
				{
					size = Poly.GetImageSize(_path);
				}
				catch (Exception exception)
				{
					Log.Trace("ReadImageAttributes: " + _path + ": " + exception.Message);
				}
			}

			DateTime exifDate = StringUtil.ParseExifDateString(ExifString(TagDateTimeOriginal), DateTime.MinValue);
			if (exifDate == DateTime.MinValue)
			{
				exifDate = StringUtil.ParseExifDateString(ExifString(TagDateTime), DateTime.MinValue);
			}
			string make = ExifString(TagMake);
			string model = ExifString(TagModel);
			lock (PhotoArchive.StoreLock)
			{
				DataRow row = PhotoArchive.GetPhotoRow(_path);
				row["Width"] = size.Width;
				row["Height"] = size.Height;
				row["FileDateTaken"] = exifDate == DateTime.MinValue ? (object)DBNull.Value : exifDate;
				row["Make"] = make;
				row["Model"] = model;
				row["FileTime"] = _fileInfo.Exists ? (object)_fileInfo.LastWriteTimeUtc : DBNull.Value;
				row["Cached"] = true;
			}
			PhotoArchive.PhotoDataChanged();
		}

		public int Width
		{
			get { return ImageSize.Width; }
		}

		public int Height
		{
			get { return ImageSize.Height; }
		}

		public Size Size
		{
			get { return ImageSize; }
		}

		public string DimensionsString
		{
			get { return Width + " x " + Height; }
		}

		public float MegaPixels
		{
			get { return (float)((double)Width * Height / 1000000.0); }
		}

		public string MegaPixelsString
		{
			get { return ImageUtil.MegaPixelsString(Width, Height); }
		}

		private Size ImageSize
		{
			get
			{
				if (_remote)
				{
					if (_remoteSize.IsEmpty)
					{
						// The size of the downloaded thumbnail gives the photo's shape (GetFullPath maps
						// the path's backslashes under MONO_IOMAP, which libgdiplus doesn't).
						using (Image image = Image.FromFile(Path.GetFullPath(DownloadRemoteImage((int)PhotoSize.Thumb))))
						{
							_remoteSize = image.Size;
						}
					}
					return _remoteSize;
				}
				EnsureAttributes();
				return new Size((int)Get("Width", 0), (int)Get("Height", 0));
			}
		}

		/// <summary>
		/// The camera's date taken, kept in the catalogue; DateTime.MinValue when there is none.
		/// </summary>
		private DateTime FileDateTaken
		{
			get
			{
				if (_remote)
				{
					return DateTime.MinValue;
				}
				EnsureAttributes();
				object value = Get("FileDateTaken", null);
				return value == null ? DateTime.MinValue : (DateTime)value;
			}
		}

		private void EnsureAttributes()
		{
			if (!Cached)
			{
				ReadImageAttributes();
			}
		}

		#endregion

		#region Web album photos

		public bool Remote
		{
			get { return _remote; }
		}

		/// <summary>
		/// The photo's key in the web storage.
		/// </summary>
		public int RemotePhotoKey
		{
			get { return _remotePhotoKey; }
		}

		/// <summary>
		/// Downloads the web photo at the given width and returns the local file.
		/// </summary>
		public string DownloadRemoteImage(int width)
		{
			using (Photo photo = new Photo((EntityKey)_remotePhotoKey, width))
			{
				return photo.Download();
			}
		}

		#endregion

		#region EXIF

		public string Make
		{
			get
			{
				if (_remote)
				{
					return "";
				}
				EnsureAttributes();
				return (string)Get("Make", "");
			}
		}

		public string Model
		{
			get
			{
				if (_remote)
				{
					return "";
				}
				EnsureAttributes();
				return (string)Get("Model", "");
			}
		}

		/// <summary>
		/// The camera's firmware.
		/// </summary>
		public string Software
		{
			get { return ExifString(TagSoftware); }
		}

		public string Artist
		{
			get { return ExifString(TagArtist); }
		}

		public string Copyright
		{
			get { return ExifString(TagCopyright); }
		}

		public string UserComments
		{
			get { return ExifString(TagUserComment); }
		}

		public string ExifVersion
		{
			get { return ExifString(TagExifVersion); }
		}

		/// <summary>
		/// Exposure time in seconds.
		/// </summary>
		public double ExposureTime
		{
			get { return ExifDouble(TagExposureTime); }
		}

		public string ExposureTimeString
		{
			get { return FormatSeconds(ExposureTime); }
		}

		/// <summary>
		/// The exposure time, or the shutter speed value (APEX) when the camera gave no time.
		/// </summary>
		public string ShutterSpeedString
		{
			get
			{
				if (ExposureTime > 0)
				{
					return ExposureTimeString;
				}
				if (!HasExif(TagShutterSpeedValue))
				{
					return "";
				}
				return FormatSeconds(Math.Pow(2, -ExifDouble(TagShutterSpeedValue)));
			}
		}

		public string FNumberString
		{
			get
			{
				double fNumber = ExifDouble(TagFNumber);
				return fNumber > 0 ? "f/" + fNumber.ToString("0.0") : "";
			}
		}

		public double ExposureBiasValue
		{
			get { return ExifDouble(TagExposureBiasValue); }
		}

		public string ExposureBiasValueString
		{
			get { return HasExif(TagExposureBiasValue) ? ExposureBiasValue.ToString("+0.0;-0.0;0") + " EV" : ""; }
		}

		public double ExposureIndex
		{
			get { return ExifDouble(TagExposureIndex); }
		}

		public string ExposureIndexString
		{
			get { return HasExif(TagExposureIndex) ? ExposureIndex.ToString("0.##") : ""; }
		}

		public string ExposureProgramString
		{
			get
			{
				return Lookup(TagExposureProgram, "Not defined", "Manual", "Normal program", "Aperture priority", "Shutter priority",
					"Creative program", "Action program", "Portrait mode", "Landscape mode");
			}
		}

		public string ExposureModeString
		{
			get { return Lookup(TagExposureMode, "Auto exposure", "Manual exposure", "Auto bracket"); }
		}

		public int ISOSpeed
		{
			get { return (int)ExifDouble(TagISOSpeedRatings); }
		}

		public string ISOSpeedString
		{
			get { return ISOSpeed > 0 ? "ISO-" + ISOSpeed : ""; }
		}

		public string FlashFiredString
		{
			get
			{
				if (!HasExif(TagFlash))
				{
					return "";
				}
				return ((int)ExifDouble(TagFlash) & 1) != 0 ? "Yes" : "No";
			}
		}

		public double FlashEnergy
		{
			get { return ExifDouble(TagFlashEnergy); }
		}

		public string FlashEnergyString
		{
			get { return HasExif(TagFlashEnergy) ? FlashEnergy.ToString("0.##") + " BCPS" : ""; }
		}

		/// <summary>
		/// Focal length in millimetres.
		/// </summary>
		public double FocalLength
		{
			get { return ExifDouble(TagFocalLength); }
		}

		public string FocalLengthString
		{
			get { return FocalLength > 0 ? FocalLength.ToString("0.#") + " mm" : ""; }
		}

		public string FocalLength35mmFilmString
		{
			get { return HasExif(TagFocalLengthIn35mmFilm) ? ((int)ExifDouble(TagFocalLengthIn35mmFilm)) + " mm" : ""; }
		}

		public double XResolution
		{
			get { return ExifDouble(TagXResolution); }
		}

		public string XResolutionString
		{
			get { return HasExif(TagXResolution) ? XResolution.ToString("0.##") + " " + ResolutionUnitString : ""; }
		}

		public double YResolution
		{
			get { return ExifDouble(TagYResolution); }
		}

		public string YResolutionString
		{
			get { return HasExif(TagYResolution) ? YResolution.ToString("0.##") + " " + ResolutionUnitString : ""; }
		}

		public string ResolutionUnitString
		{
			get { return UnitString(TagResolutionUnit); }
		}

		public double FocalPlaneXResolution
		{
			get { return ExifDouble(TagFocalPlaneXResolution); }
		}

		public string FocalPlaneXResolutionString
		{
			get { return HasExif(TagFocalPlaneXResolution) ? FocalPlaneXResolution.ToString("0.##") + " " + FocalPlaneResolutionUnitString : ""; }
		}

		public double FocalPlaneYResolution
		{
			get { return ExifDouble(TagFocalPlaneYResolution); }
		}

		public string FocalPlaneYResolutionString
		{
			get { return HasExif(TagFocalPlaneYResolution) ? FocalPlaneYResolution.ToString("0.##") + " " + FocalPlaneResolutionUnitString : ""; }
		}

		public string FocalPlaneResolutionUnitString
		{
			get { return UnitString(TagFocalPlaneResolutionUnit); }
		}

		public string ColorSpaceString
		{
			get
			{
				if (!HasExif(TagColorSpace))
				{
					return "";
				}
				int value = (int)ExifDouble(TagColorSpace);
				return value == 1 ? "sRGB" : value == 0xFFFF ? "Uncalibrated" : value.ToString();
			}
		}

		public string YCbCrPositioningString
		{
			get { return Lookup(TagYCbCrPositioning, null, "Centered", "Co-sited"); }
		}

		/// <summary>
		/// The order of the colour components ("YCbCr").
		/// </summary>
		public string ComponentConfiguration
		{
			get
			{
				object value = Exif(TagComponentsConfiguration);
				byte[] bytes = value as byte[];
				if (bytes == null)
				{
					return value == null ? "" : value.ToString();
				}
				string[] names = { "", "Y", "Cb", "Cr", "R", "G", "B" };
				StringBuilder text = new StringBuilder();
				foreach (byte b in bytes)
				{
					if (b < names.Length)
					{
						text.Append(names[b]);
					}
				}
				return text.ToString();
			}
		}

		public string OrientationString
		{
			get
			{
				return Lookup(TagOrientation, null, "Top left", "Top right", "Bottom right", "Bottom left", "Left top",
					"Right top", "Right bottom", "Left bottom");
			}
		}

		public string MeteringModeString
		{
			get
			{
				if (HasExif(TagMeteringMode) && (int)ExifDouble(TagMeteringMode) == 255)
				{
					return "Other";
				}
				return Lookup(TagMeteringMode, "Unknown", "Average", "Center weighted average", "Spot", "Multi-spot", "Pattern", "Partial");
			}
		}

		/// <summary>
		/// The lens's smallest F number, as an APEX value.
		/// </summary>
		public double MaxApertureValue
		{
			get { return ExifDouble(TagMaxApertureValue); }
		}

		public string MaxApertureValueString
		{
			get { return HasExif(TagMaxApertureValue) ? "f/" + Math.Pow(Math.Sqrt(2), MaxApertureValue).ToString("0.0") : ""; }
		}

		public double CompressedBitsPerPixel
		{
			get { return ExifDouble(TagCompressedBitsPerPixel); }
		}

		public string CompressedBitsPerPixelString
		{
			get { return HasExif(TagCompressedBitsPerPixel) ? CompressedBitsPerPixel.ToString("0.##") + " bits" : ""; }
		}

		public string DigitalZoomRatioString
		{
			get
			{
				if (!HasExif(TagDigitalZoomRatio))
				{
					return "";
				}
				double ratio = ExifDouble(TagDigitalZoomRatio);
				return ratio == 0 ? "Not used" : ratio.ToString("0.##") + "x";
			}
		}

		public string LightSourceString
		{
			get
			{
				if (!HasExif(TagLightSource))
				{
					return "";
				}
				switch ((int)ExifDouble(TagLightSource))
				{
					case 0: return "Unknown";
					case 1: return "Daylight";
					case 2: return "Fluorescent";
					case 3: return "Tungsten";
					case 4: return "Flash";
					case 9: return "Fine weather";
					case 10: return "Cloudy weather";
					case 11: return "Shade";
					case 12: return "Daylight fluorescent";
					case 13: return "Day white fluorescent";
					case 14: return "Cool white fluorescent";
					case 15: return "White fluorescent";
					case 17: return "Standard light A";
					case 18: return "Standard light B";
					case 19: return "Standard light C";
					case 20: return "D55";
					case 21: return "D65";
					case 22: return "D75";
					case 23: return "D50";
					case 24: return "ISO studio tungsten";
					default: return "Other";
				}
			}
		}

		public string FileSourceString
		{
			get { return HasExif(TagFileSource) && (int)ExifDouble(TagFileSource) == 3 ? "Digital still camera" : HasExif(TagFileSource) ? "Other" : ""; }
		}

		public string SceneTypeString
		{
			get { return HasExif(TagSceneType) && (int)ExifDouble(TagSceneType) == 1 ? "Directly photographed" : HasExif(TagSceneType) ? "Other" : ""; }
		}

		public string SceneCaptureTypeString
		{
			get { return Lookup(TagSceneCaptureType, "Standard", "Landscape", "Portrait", "Night scene"); }
		}

		public string CustomRenderedString
		{
			get { return Lookup(TagCustomRendered, "Normal process", "Custom process"); }
		}

		public string WhiteBalanceString
		{
			get { return Lookup(TagWhiteBalance, "Auto", "Manual"); }
		}

		public string GainControlString
		{
			get { return Lookup(TagGainControl, "None", "Low gain up", "High gain up", "Low gain down", "High gain down"); }
		}

		public string ContrastString
		{
			get { return Lookup(TagContrast, "Normal", "Soft", "Hard"); }
		}

		public string SaturationString
		{
			get { return Lookup(TagSaturation, "Normal", "Low", "High"); }
		}

		public string SharpnessString
		{
			get { return Lookup(TagSharpness, "Normal", "Soft", "Hard"); }
		}

		public string SensingMethodString
		{
			get
			{
				return Lookup(TagSensingMethod, null, "Not defined", "One-chip color area sensor", "Two-chip color area sensor",
					"Three-chip color area sensor", "Color sequential area sensor", null, "Trilinear sensor", "Color sequential linear sensor");
			}
		}

		public string SubjectDistanceRangeString
		{
			get { return Lookup(TagSubjectDistanceRange, "Unknown", "Macro", "Close view", "Distant view"); }
		}

		public double Gamma
		{
			get { return ExifDouble(TagGamma); }
		}

		public string GammaString
		{
			get { return HasExif(TagGamma) ? Gamma.ToString("0.##") : ""; }
		}

		/// <summary>
		/// The photo's GPS data, null when it has none.
		/// </summary>
		public GpsInfo Gps
		{
			get
			{
				if (!_gpsRead)
				{
					_gpsRead = true;
					PolyImageProLib.EXIF_ObjectInfo exifInfo = ReadExifObject();
					_gps = exifInfo == null ? null : GpsInfo.FromPoly(exifInfo);
				}
				return _gps;
			}
		}

		/// <summary>
		/// The photo's IPTC data; empty when it has none.
		/// </summary>
		public IptcInfo Iptc
		{
			get
			{
				if (_iptc == null)
				{
					_iptc = IptcInfo.FromPoly(ReadIptcObject());
				}
				return _iptc;
			}
		}

		private object Exif(int tag)
		{
			if (_exif == null)
			{
				_exif = new Dictionary<int, object>();
				PolyImageProLib.EXIF_ObjectInfo exifInfo = ReadExifObject();
				if (exifInfo != null)
				{
					// The records are read by position until there are no more.
					for (short index = 0; index < short.MaxValue; index++)
					{
						int recordTag;
						PolyImageProLib.EXIFRecordType type;
						object value;
						try
						{
							exifInfo.GetExtendedRecord(index, out recordTag, out type, out value);
						}
						catch (Exception)
						{
							break;
						}
						_exif[recordTag] = value;
					}
				}
			}
			object result;
			return _exif.TryGetValue(tag, out result) ? result : null;
		}

		private PolyImageProLib.EXIF_ObjectInfo ReadExifObject()
		{
			if (_remote || !_fileInfo.Exists)
			{
				return null;
			}
			try
			{
				object exifInfo;
				Poly.GetLibraryUnlicensed().GetImageEXIF_Info(_path, out exifInfo);
				return exifInfo as PolyImageProLib.EXIF_ObjectInfo;
			}
			catch (Exception exception)
			{
				Log.Trace("EXIF: " + _path + ": " + exception.Message);
				return null;
			}
		}

		private PolyImageProLib.IPTC_ObjectInfo ReadIptcObject()
		{
			if (_remote || !_fileInfo.Exists)
			{
				return null;
			}
			try
			{
				object iptcInfo;
				Poly.GetLibraryUnlicensed().GetImageIPTC_Info(_path, true, out iptcInfo);
				return iptcInfo as PolyImageProLib.IPTC_ObjectInfo;
			}
			catch (Exception exception)
			{
				Log.Trace("IPTC: " + _path + ": " + exception.Message);
				return null;
			}
		}

		private bool HasExif(int tag)
		{
			return Exif(tag) != null;
		}

		/// <summary>
		/// A text record; a record of bytes (EXIF's "undefined") is read as ASCII, less the
		/// 8-byte character code a user comment starts with.
		/// </summary>
		private string ExifString(int tag)
		{
			object value = Exif(tag);
			if (value == null)
			{
				return "";
			}
			byte[] bytes = value as byte[];
			if (bytes != null)
			{
				int start = tag == TagUserComment && bytes.Length >= 8 ? 8 : 0;
				string text = tag == TagUserComment && bytes.Length >= 8 && Encoding.ASCII.GetString(bytes, 0, 7) == "UNICODE"
					? Encoding.Unicode.GetString(bytes, start, bytes.Length - start)
					: Encoding.ASCII.GetString(bytes, start, bytes.Length - start);
				return text.TrimEnd('\0', ' ');
			}
			Array array = value as Array;
			if (array != null)
			{
				return array.Length > 0 ? Convert.ToString(array.GetValue(0), CultureInfo.InvariantCulture) : "";
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture).TrimEnd('\0', ' ');
		}

		/// <summary>
		/// A number record (its first value when it holds several); 0 when missing.
		/// </summary>
		private double ExifDouble(int tag)
		{
			object value = Exif(tag);
			Array array = value as Array;
			if (array != null)
			{
				value = array.Length > 0 ? array.GetValue(0) : null;
			}
			if (value == null)
			{
				return 0;
			}
			try
			{
				return Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				return 0;
			}
			catch (InvalidCastException)
			{
				return 0;
			}
		}

		/// <summary>
		/// The name of a coded value: names[code]; "" when the photo lacks the tag, the code when
		/// it has no name.
		/// </summary>
		private string Lookup(int tag, params string[] names)
		{
			if (!HasExif(tag))
			{
				return "";
			}
			int code = (int)ExifDouble(tag);
			if (code >= 0 && code < names.Length && names[code] != null)
			{
				return names[code];
			}
			return code.ToString();
		}

		private string UnitString(int tag)
		{
			return Lookup(tag, null, "None", "Inch", "Centimeter");
		}

		private static string FormatSeconds(double seconds)
		{
			if (seconds <= 0)
			{
				return "";
			}
			if (seconds < 1)
			{
				return "1/" + Math.Round(1 / seconds) + " sec";
			}
			return seconds.ToString("0.#") + " sec";
		}

		#endregion

		#region Catalogue record

		/// <summary>
		/// A value of the photo's record in the catalogue; defaultValue when it has none.
		/// </summary>
		private object Get(string column, object defaultValue)
		{
			if (_remote)
			{
				return defaultValue;
			}
			lock (PhotoArchive.StoreLock)
			{
				DataRow row = PhotoArchive.FindPhotoRow(_path);
				if (row == null || row[column] == DBNull.Value)
				{
					return defaultValue;
				}
				return row[column];
			}
		}

		private void Set(string column, object value)
		{
			if (_remote)
			{
				return;
			}
			lock (PhotoArchive.StoreLock)
			{
				PhotoArchive.GetPhotoRow(_path)[column] = value;
			}
			PhotoArchive.PhotoDataChanged();
		}

		internal string PathKey
		{
			get { return _path; }
		}

		#endregion

		/// <summary>
		/// Two PhotoInfos are the same photo when they are of the same file (or, for web album
		/// photos, of the same key).
		/// </summary>
		public override bool Equals(object obj)
		{
			PhotoInfo other = obj as PhotoInfo;
			if (other == null || other._remote != _remote)
			{
				return false;
			}
			return _remote ? other._remotePhotoKey == _remotePhotoKey : String.Equals(other._path, _path);
		}

		public override int GetHashCode()
		{
			return _remote ? _remotePhotoKey : _path.GetHashCode();
		}

		public override string ToString()
		{
			return FullPathDisplayString;
		}
	}
}
