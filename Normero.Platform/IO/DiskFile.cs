/*
 * FileFilter holds an ordered list of extension patterns and renders them as one string, with
 * entries joined by "|". It also offers ready-made filters for common file types, which can be
 * combined with + into new filters and converted implicitly to a string. DiskFile is a named file
 * within a DiskFolder. Its size is read from a separate Source path rather than from its full
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Normero.Platform.IO {
	public class FileFilter : IEnumerable {
		private ArrayList _list;

		public FileFilter() {
		}

		public FileFilter(string value) {
			AddExtension(value);
		}

		public FileFilter(string value, string description) {
			AddExtension(value, description);
		}

		public FileFilter(FileFilterExtension extension) {
			AddExtension(extension);
		}

		public int Count {
			get {
				return this.List.Count;
			}
		}

		/// <summary>
		/// The list is created on first use, so a filter built with the parameterless constructor
		/// starts empty.
		/// </summary>
		protected ArrayList List {
			get {
				if (_list == null) {
					_list = new ArrayList();
				}
				return _list;
			}
		}

		public FileFilterExtension AddExtension(string value) {
			return AddExtension(value, string.Empty);
		}

		public FileFilterExtension AddExtension(string value, string description) {
			FileFilterExtension extension = new FileFilterExtension(value, description);
			AddExtension(extension);
			return extension;
		}

		public void AddExtension(FileFilterExtension extension) {
			this.List.Add(extension);
		}

		/// <summary>
		/// Builds a new filter that holds filter1's extensions and then filter2's, in order,
		/// leaving both operands unchanged. The extension objects are shared, so editing one in the
		/// result also changes it in the source filter. A chain such as Jpg + Tiff + Png builds
		/// intermediate filters from left to right.
		/// </summary>
		public static FileFilter operator +(FileFilter filter1, FileFilter filter2) {
			FileFilter filter = new FileFilter();
			foreach (FileFilterExtension extension in filter1) {
				filter.AddExtension(extension);
			}
			foreach (FileFilterExtension extension2 in filter2) {
				filter.AddExtension(extension2);
			}
			return filter;
		}

		public static implicit operator string(FileFilter filter) {
			return filter.ToString();
		}

		public FileFilterExtension this[int index] {
			get {
				return this.List[index] as FileFilterExtension;
			}
			set {
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Matches each extension's Value by case-insensitive substring and returns the first hit,
		/// or null if none match. For example, "png" matches "*.PNG", and in ImageFiles "JP" finds
		/// the JPEG entry before JPEG 2000.
		/// </summary>
		public FileFilterExtension this[string value] {
			get {
				foreach (FileFilterExtension extension in this) {
					if (extension.Value.ToUpper().IndexOf(value.ToUpper()) > -1) {
						return extension;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Separators go only between entries: two entries give "a|b", one entry gives its own
		/// text, and an empty filter gives an empty string.
		/// </summary>
		public override string ToString() {
			StringBuilder buffer = new StringBuilder();
			for (int i = 0; i < this.List.Count; i++) {
				FileFilterExtension extension = this[i];
				buffer.Append(extension.ToString());
				if (i < this.List.Count - 1) {
					buffer.Append("|");
				}
			}
			return buffer.ToString();
		}

		#region common file filters

		/// <summary>
		/// Every common-filter property returns a new instance on each access, so a caller can add
		/// to the result without affecting later calls.
		/// </summary>
		public static FileFilter ImageFiles {
			get {
				return FileFilter.Jpg + FileFilter.Tiff + FileFilter.Png + FileFilter.Bmp + FileFilter.AdobePhotoshop + FileFilter.Jpg2k + FileFilter.CanonProfessional + FileFilter.NikonProfessional + FileFilter.FujiProfessional + FileFilter.MinoltaProfessional + FileFilter.OlympusProfessional;
			}
		}

		public static FileFilter Xml {
			get {
				return new FileFilter("*.xml", "XML Files");
			}
		}

		public static FileFilter Pdf {
			get {
				return new FileFilter("*.pdf", "Adobe PDF Files");
			}
		}

		public static FileFilter Csv {
			get {
				return new FileFilter("*.txt", "Comma Separated File");
			}
		}

		public static FileFilter Excel {
			get {
				return new FileFilter("*.xls", "Microsoft Office Excel Workbook");
			}
		}

		public static FileFilter Text {
			get {
				return new FileFilter("*.txt", "Text Documents");
			}
		}

		public static FileFilter WebPage {
			get {
				return new FileFilter("*.htm; *.html", "Web Page");
			}
		}

		public static FileFilter AllFiles {
			get {
				return new FileFilter("*.*", "All Files");
			}
		}

		public static FileFilter Jpg {
			get {
				return new FileFilter("*.JPG;*.JPEG;*.JPE;*.JFIF", "JPEG");
			}
		}

		public static FileFilter PaintShopPro {
			get {
				return new FileFilter("*.PSP", "Paint Shop Pro");
			}
		}

		public static FileFilter Gif {
			get {
				return new FileFilter("*.GIF", "Graphical Interchange Format");
			}
		}

		public static FileFilter Png {
			get {
				return new FileFilter("*.PNG", "Portable Network Graphics");
			}
		}

		public static FileFilter Jpg2k {
			get {
				return new FileFilter("*.JP2", "JPEG 2000");
			}
		}

		public static FileFilter OlympusProfessional {
			get {
				return new FileFilter("*.ORF", "Olympus Professional Format");
			}
		}

		public static FileFilter MinoltaProfessional {
			get {
				return new FileFilter("*.MRW", "Minolta Professional Format");
			}
		}

		public static FileFilter FujiProfessional {
			get {
				return new FileFilter("*.RAF", "Fuji Professional Format");
			}
		}

		public static FileFilter NikonProfessional {
			get {
				return new FileFilter("*.NEF", "Nikon Professional Format");
			}
		}

		public static FileFilter CanonProfessional {
			get {
				return new FileFilter("*.CRW", "Canon Professional Format");
			}
		}

		public static FileFilter AdobePhotoshop {
			get {
				return new FileFilter("*.PSD", "Adobe Photoshop");
			}
		}

		public static FileFilter Bmp {
			get {
				return new FileFilter("*.BMP", "Bitmap Files");
			}
		}

		public static FileFilter Tiff {
			get {
				return new FileFilter("*.TIF;*.TIFF", "TIF - Tagged Image File");
			}
		}

		public static FileFilter Writable {
			get {
				return FileFilter.Jpg + FileFilter.Tiff + FileFilter.Png + FileFilter.Bmp + FileFilter.AdobePhotoshop;
			}
		}

		public static FileFilter GDIPlus {
			get {
				return FileFilter.Jpg + FileFilter.Tiff + FileFilter.Png + FileFilter.Bmp;
			}
		}

		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator() {
			return this.List.GetEnumerator();
		}

		#endregion
	}

	/// <summary>
	/// Name is the file's name within Folder, while Source is the path that Size actually reads;
	/// the two are set independently.
	/// </summary>
	public class DiskFile {
		private string _name;
		private string _source;
		private DiskFolder _folder;
		/// <summary>
		/// -1 means the size has not been measured yet.
		/// </summary>
		private long _size = -1;

		public DiskFile(DiskFolder folder, string name, string source) {
			_name = name;
			_source = source;
			_folder = folder;
		}

		/// <summary>
		/// Reads the length of Source once and caches it. A missing file reports 0 without caching,
		/// so later calls check again. Once a size is cached it is not read again, even if Source
		/// is changed.
		/// </summary>
		public long Size {
			get {
				if (_size == -1) {
					FileInfo fileInfo = new FileInfo(this.Source);
					if (fileInfo.Exists) {
						_size = fileInfo.Length;
					} else {
						return 0;
					}
				}
				return _size;
			}
		}

		/// <summary>
		/// Appends Name to the folder's FullPath; for example, folder path data and name a.txt give
		/// data\a.txt on Windows. With no folder the result is just Name.
		/// </summary>
		public string FullPath {
			get {
				if (this.Folder != null) {
					return Path.Combine(this.Folder.FullPath, Name);
				} else {
					return Name;
				}
			}
		}

		public DiskFolder Folder {
			get {
				return _folder;
			}
		}

		public string Name {
			get {
				return _name;
			}
		}

		public string Source {
			get {
				return _source;
			}
			set {
				_source = value;
			}
		}
	}
}
