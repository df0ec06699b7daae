using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Normero.PhotoFinale.DataStore;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The catalogue of photos: the folders added to it and their photos, the categories, the
	/// stacks, the daily notes, and the queries that pick the photos shown. It is kept between
	/// runs in the archive directory: Archive.xml holds the folders, what is known of each photo
	/// and the notes, Categories.xml the categories, and Icons the categories' icons.
	/// </summary>
	public class PhotoArchive
	{
		public delegate void QueryBeginHandler();
		public delegate bool QueryItemHandler(PhotoInfo photoInfo);
		public delegate bool QueryProgressHandler(float percentComplete);
		public delegate void QueryEndHandler();
		public delegate void QueryClearHandler();
		public delegate void DateRangeChangedHandler();
		public delegate void FolderAddedHandler(PhotoFolder photoFolder);
		public delegate void FolderRemovedHandler(PhotoFolder photoFolder);

		/// <summary>
		/// A query starts; the handlers set up what they will match.
		/// </summary>
		public static event QueryBeginHandler QueryBegin;

		/// <summary>
		/// Asked of each photo in a query: the photo is shown when any handler answers true.
		/// </summary>
		public static event QueryItemHandler QueryItem;

		/// <summary>
		/// Reports reading the attributes of photos new to the catalogue; false stops it, the rest
		/// being read when next needed.
		/// </summary>
		public static event QueryProgressHandler QueryProgress;

		public static event QueryEndHandler QueryEnd;
		public static event QueryClearHandler QueryClear;
		public static event DateRangeChangedHandler DateRangeChanged;
		public static event FolderAddedHandler FolderAdded;
		public static event FolderRemovedHandler FolderRemoved;

		private const string ArchiveFileName = "Archive.xml";
		private const string CategoryFileName = "Categories.xml";

		private static string _archiveDirectory;
		private static ArchiveDataSet _store = new ArchiveDataSet();
		private static SortedList _folders = new SortedList(StringComparer.Ordinal);
		private static Dictionary<string, PhotoInfo> _photos = new Dictionary<string, PhotoInfo>();
		private static Categories _categories = new Categories();
		private static PhotoCollection _queryItems = new PhotoCollection();
		private static DateRange _dateRange;
		private static Dictionary<DateTime, int> _dayCounts;
		private static int _updateDepth;
		private static bool _changed;

		/// <summary>
		/// Held while the catalogue's records are read or written, since photos are drawn on
		/// another thread than the one that changes them.
		/// </summary>
		internal static readonly object StoreLock = new object();

		#region Initialize

		/// <summary>
		/// Opens the catalogue kept in the directory, making it when it is new.
		/// </summary>
		public static void Initialize(string archiveDirectory)
		{
			Log.Trace("Initialize photo archive");
			_archiveDirectory = Path.GetFullPath(archiveDirectory);
			if (!_archiveDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				_archiveDirectory += Path.DirectorySeparatorChar;
			}
			Directory.CreateDirectory(_archiveDirectory);
			Directory.CreateDirectory(IconsFolderSmall);
			MakeStandardIcons();

			// Under the store's lock, so that no thread adds a record to the store half read.
			lock (StoreLock)
			{
				_store = new ArchiveDataSet();
				_store.Load(_archiveDirectory + ArchiveFileName);
			}
			_photos = new Dictionary<string, PhotoInfo>();
			_queryItems = new PhotoCollection();
			_updateDepth = 0;
			_changed = false;

			if (!File.Exists(CategoryDataFile))
			{
				WriteStandardCategories(CategoryDataFile);
			}
			_categories = new Categories();
			_categories.Load(CategoryDataFile, true);
			if (_categories.Roots.Count == 0)
			{
				// A category file without categories is taken as a missing one.
				WriteStandardCategories(CategoryDataFile);
				_categories = new Categories();
				_categories.Load(CategoryDataFile, true);
			}

			_folders = new SortedList(StringComparer.Ordinal);
			foreach (DataRow row in _store.Folder.Rows)
			{
				PhotoFolder photoFolder = new PhotoFolder((string)row["Directory"], row["Name"] as string);
				_folders[photoFolder.Directory] = photoFolder;
			}
			ComputeDateRange();
			Log.Trace("Photo archive initialized: " + _folders.Count + " folders");
		}

		/// <summary>
		/// Writes the catalogue out at the end of the run.
		/// </summary>
		public static void UnInitialize()
		{
			try
			{
				Save();
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
			}
		}

		/// <summary>
		/// Throws the catalogue away: its folders, photos, notes and stacks are forgotten (the
		/// files on disk are left). The categories stay.
		/// </summary>
		public static void Delete()
		{
			ClearQuery();
			foreach (PhotoFolder photoFolder in new ArrayList(_folders.Values))
			{
				_folders.Remove(photoFolder.Directory);
				if (FolderRemoved != null)
				{
					FolderRemoved(photoFolder);
				}
			}
			// Under the store's lock: the thumb drawer may be adding a photo's record meanwhile.
			lock (StoreLock)
			{
				_store.Clear();
				_photos.Clear();
			}
			Save();
			ComputeDateRange();
		}

		public static string CategoryDataFile
		{
			get { return _archiveDirectory + CategoryFileName; }
		}

		/// <summary>
		/// The folder of the categories' icons, ending with a separator.
		/// </summary>
		public static string IconsFolder
		{
			get { return _archiveDirectory + "Icons" + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// The folder of the small (16 x 16) icons, where an icon has its own small form.
		/// </summary>
		public static string IconsFolderSmall
		{
			get { return IconsFolder + "Small" + Path.DirectorySeparatorChar; }
		}

		public static Categories Categories
		{
			get { return _categories; }
		}

		#endregion

		#region Folders

		/// <summary>
		/// The folders of the catalogue, by directory (PhotoFolder.Directory).
		/// </summary>
		public static IDictionary Folders
		{
			get { return _folders; }
		}

		public static void AddFolder(PhotoFolder photoFolder)
		{
			AddFolder(photoFolder, true);
		}

		/// <summary>
		/// Adds the folder; a folder of the same directory it replaces. save writes the catalogue
		/// now; else SaveFolders does later.
		/// </summary>
		public static void AddFolder(PhotoFolder photoFolder, bool save)
		{
			PhotoFolder existing = (PhotoFolder)_folders[photoFolder.Directory];
			if (existing != null)
			{
				_folders.Remove(existing.Directory);
				if (FolderRemoved != null)
				{
					FolderRemoved(existing);
				}
			}
			_folders[photoFolder.Directory] = photoFolder;
			DataRow row = _store.Folder.Rows.Find(photoFolder.Directory);
			if (row == null)
			{
				row = _store.Folder.NewRow();
				row["Directory"] = photoFolder.Directory;
				_store.Folder.Rows.Add(row);
			}
			row["Name"] = photoFolder.Name;
			_dayCounts = null;
			if (FolderAdded != null)
			{
				FolderAdded(photoFolder);
			}
			if (save)
			{
				SaveFolders();
			}
		}

		/// <summary>
		/// Takes the folder out of the catalogue, with what it knew of its photos. The files are
		/// left alone.
		/// </summary>
		public static void RemoveFolder(PhotoFolder photoFolder)
		{
			PhotoFolder existing = (PhotoFolder)_folders[photoFolder.Directory];
			if (existing == null)
			{
				return;
			}
			_folders.Remove(existing.Directory);
			DataRow row = _store.Folder.Rows.Find(existing.Directory);
			if (row != null)
			{
				_store.Folder.Rows.Remove(row);
			}
			foreach (string path in PhotoPathsIn(existing.Directory))
			{
				ForgetPhoto(path);
			}
			_queryItems.Remove(existing, false);
			_dayCounts = null;
			if (FolderRemoved != null)
			{
				FolderRemoved(existing);
			}
			SaveFolders();
		}

		public static bool ContainsPhotoFolder(PhotoFolder photoFolder)
		{
			return _folders.ContainsKey(photoFolder.Directory);
		}

		/// <summary>
		/// The folder of the given directory, null when it is not in the catalogue.
		/// </summary>
		public static PhotoFolder FindFolder(string directory)
		{
			string key = Path.GetFullPath(directory);
			if (!key.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				key += Path.DirectorySeparatorChar;
			}
			return (PhotoFolder)_folders[key];
		}

		/// <summary>
		/// The folder the photo's file is in, null when that is not in the catalogue.
		/// </summary>
		public static PhotoFolder FindFolder(PhotoInfo photoInfo)
		{
			return FindFolder(photoInfo.FileInfo.DirectoryName);
		}

		/// <summary>
		/// Renames or moves the folder on disk to newPath and keeps its photos' records with it.
		/// </summary>
		public static void RelocatePhotoFolder(PhotoFolder photoFolder, string newPath)
		{
			string oldDirectory = photoFolder.Directory;
			Directory.Move(oldDirectory.TrimEnd(Path.DirectorySeparatorChar), newPath.TrimEnd(Path.DirectorySeparatorChar, '\\'));
			SetFolderDirectory(photoFolder, newPath);
		}

		/// <summary>
		/// The folder's files are now in newPath (found elsewhere, or moved): the folder and its
		/// photos' records follow them.
		/// </summary>
		public static void SetFolderDirectory(PhotoFolder photoFolder, string newPath)
		{
			string oldDirectory = photoFolder.Directory;
			bool inArchive = _folders.ContainsKey(oldDirectory);
			if (inArchive)
			{
				_folders.Remove(oldDirectory);
				DataRow row = _store.Folder.Rows.Find(oldDirectory);
				if (row != null)
				{
					_store.Folder.Rows.Remove(row);
				}
			}

			string newDirectory = Path.GetFullPath(newPath);
			if (!newDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				newDirectory += Path.DirectorySeparatorChar;
			}
			BeginUpdate();
			try
			{
				foreach (string path in PhotoPathsIn(oldDirectory))
				{
					MovePhotoRecord(path, newDirectory + Path.GetFileName(path));
				}
			}
			finally
			{
				EndUpdate();
			}
			photoFolder.Relocate(newDirectory);

			if (inArchive)
			{
				_folders[photoFolder.Directory] = photoFolder;
				DataRow row = _store.Folder.NewRow();
				row["Directory"] = photoFolder.Directory;
				row["Name"] = photoFolder.Name;
				_store.Folder.Rows.Add(row);
			}
			_dayCounts = null;
			SaveFolders();
		}

		/// <summary>
		/// Writes the catalogue: its folders and what it knows of the photos.
		/// </summary>
		public static void SaveFolders()
		{
			foreach (PhotoFolder photoFolder in _folders.Values)
			{
				DataRow row = _store.Folder.Rows.Find(photoFolder.Directory);
				if (row != null && (string)row["Name"] != photoFolder.Name)
				{
					row["Name"] = photoFolder.Name;
				}
			}
			Save();
		}

		#endregion

		#region Photos

		/// <summary>
		/// Every photo of the catalogue's folders.
		/// </summary>
		public static PhotoCollection AllPhotos
		{
			get
			{
				PhotoCollection photos = new PhotoCollection();
				foreach (PhotoFolder photoFolder in _folders.Values)
				{
					foreach (PhotoInfo photoInfo in photoFolder)
					{
						photos.Add(photoInfo, false, true);
					}
				}
				return photos;
			}
		}

		public static int PhotoCount
		{
			get
			{
				int count = 0;
				foreach (PhotoFolder photoFolder in _folders.Values)
				{
					count += photoFolder.Count;
				}
				return count;
			}
		}

		/// <summary>
		/// Adds the photo to the folder its file is in, adding that folder when it is not in the
		/// catalogue yet.
		/// </summary>
		public static void AddPhoto(PhotoInfo photoInfo)
		{
			PhotoInfo archived = GetPhotoInfo(photoInfo.FileInfo.FullName);
			PhotoFolder photoFolder = FindFolder(photoInfo);
			if (photoFolder == null)
			{
				AddFolder(new PhotoFolder(photoInfo.FileInfo.DirectoryName, false));
			}
			else
			{
				photoFolder.Add(archived, true, true);
			}
			_dayCounts = null;
			SaveFolders();
		}

		/// <summary>
		/// Forgets the photo (its folder, the query and what the catalogue knew of it); the file is
		/// left alone.
		/// </summary>
		public static void RemovePhoto(PhotoInfo photoInfo)
		{
			PhotoFolder photoFolder = FindFolder(photoInfo);
			if (photoFolder != null)
			{
				photoFolder.Remove(photoInfo, true);
			}
			_queryItems.Remove(photoInfo, true);
			ForgetPhoto(photoInfo.PathKey);
			_dayCounts = null;
			Save();
		}

		/// <summary>
		/// Copies the photo's file into the folder (over a file of the same name) with its caption,
		/// description, rating, date and categories.
		/// </summary>
		public static void CopyPhoto(PhotoInfo photoInfo, PhotoFolder photoFolder)
		{
			string target = photoFolder.Directory + photoInfo.FileInfo.Name;
			if (String.Equals(target, photoInfo.PathKey))
			{
				return;
			}
			File.Copy(photoInfo.FileInfo.FullName, target, true);
			new PhotoInfo(target, photoInfo);
			photoFolder.Add(GetPhotoInfo(target), true, true);
			_dayCounts = null;
			Save();
		}

		/// <summary>
		/// Moves the photo's file into the folder (over a file of the same name); what the
		/// catalogue knew of it goes along.
		/// </summary>
		public static void MovePhoto(PhotoInfo photoInfo, PhotoFolder photoFolder)
		{
			string source = photoInfo.PathKey;
			string target = photoFolder.Directory + photoInfo.FileInfo.Name;
			if (String.Equals(target, source))
			{
				return;
			}
			if (File.Exists(target))
			{
				File.Delete(target);
			}
			File.Move(source, target);
			PhotoFolder sourceFolder = FindFolder(photoInfo);
			if (sourceFolder != null)
			{
				sourceFolder.Remove(photoInfo, true);
			}
			_queryItems.Remove(photoInfo, true);
			MovePhotoRecord(source, target);
			photoFolder.Add(GetPhotoInfo(target), true, true);
			_dayCounts = null;
			Save();
		}

		/// <summary>
		/// The photos of the catalogue in the category itself (not in those below it).
		/// </summary>
		public static PhotoCollection GetPhotos(CategoryInfo categoryInfo)
		{
			PhotoCollection photos = new PhotoCollection();
			photos.Name = categoryInfo.Name;
			foreach (PhotoFolder photoFolder in _folders.Values)
			{
				foreach (PhotoInfo photoInfo in photoFolder)
				{
					if (photoInfo.HasCategory(categoryInfo.Id))
					{
						photos.Add(photoInfo, false, true);
					}
				}
			}
			return photos;
		}

		/// <summary>
		/// Takes the category (itself, not those below it) off every photo that has it.
		/// </summary>
		public static void RemoveCategoryFromPhotos(CategoryInfo categoryInfo)
		{
			lock (StoreLock)
			{
				string mark = "|" + categoryInfo.Id + "|";
				foreach (DataRow row in _store.Photo.Rows)
				{
					string categories = (string)row["Categories"];
					if (categories.Contains(mark))
					{
						categories = categories.Replace(mark, "|");
						row["Categories"] = categories == "|" ? "" : categories;
					}
				}
				PhotoDataChanged();
			}
		}

		#endregion

		#region Stacks

		/// <summary>
		/// Makes a new stack of the photos, the first on top; photos in another stack leave it.
		/// Returns the stack's id.
		/// </summary>
		public static int CreateStack(PhotoCollection photos)
		{
			int stackId = 0;
			foreach (DataRow row in _store.Photo.Rows)
			{
				stackId = Math.Max(stackId, (int)row["StackId"]);
			}
			stackId++;
			BeginUpdate();
			try
			{
				foreach (PhotoInfo photoInfo in photos)
				{
					LeaveStack(photoInfo);
				}
				int level = 1;
				foreach (PhotoInfo photoInfo in photos)
				{
					photoInfo.StackId = stackId;
					photoInfo.StackLevel = level++;
				}
			}
			finally
			{
				EndUpdate();
			}
			return stackId;
		}

		public static void AddPhotosToStack(int stackId, PhotoInfo photoInfo, bool onTop)
		{
			PhotoCollection photos = new PhotoCollection();
			photos.Add(photoInfo, false, true);
			AddPhotosToStack(stackId, photos, onTop);
		}

		/// <summary>
		/// Puts the photos into the stack, on top of it or below the photos already there.
		/// </summary>
		public static void AddPhotosToStack(int stackId, PhotoCollection photos, bool onTop)
		{
			BeginUpdate();
			try
			{
				List<PhotoInfo> stack = StackList(stackId);
				foreach (PhotoInfo photoInfo in photos)
				{
					if (photoInfo.StackId != stackId)
					{
						LeaveStack(photoInfo);
					}
					stack.Remove(photoInfo);
				}
				List<PhotoInfo> added = new List<PhotoInfo>(photos);
				if (onTop)
				{
					stack.InsertRange(0, added);
				}
				else
				{
					stack.AddRange(added);
				}
				Restack(stackId, stack);
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// The photos of the stack, from the top down.
		/// </summary>
		public static PhotoCollection GetStackPhotos(int stackId)
		{
			PhotoCollection photos = new PhotoCollection();
			foreach (PhotoInfo photoInfo in StackList(stackId))
			{
				photos.Add(photoInfo, false, true);
			}
			return photos;
		}

		/// <summary>
		/// The photo on top of the stack, null when the stack is empty.
		/// </summary>
		public static PhotoInfo GetTopOfStack(int stackId)
		{
			List<PhotoInfo> stack = StackList(stackId);
			return stack.Count > 0 ? stack[0] : null;
		}

		public static void MoveToTopOfStack(int stackId, PhotoInfo photoInfo)
		{
			List<PhotoInfo> stack = StackList(stackId);
			if (!stack.Remove(photoInfo))
			{
				return;
			}
			stack.Insert(0, photoInfo);
			BeginUpdate();
			try
			{
				Restack(stackId, stack);
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Unstacks every photo of the stack.
		/// </summary>
		public static void RemoveStack(int stackId)
		{
			BeginUpdate();
			try
			{
				foreach (PhotoInfo photoInfo in StackList(stackId))
				{
					photoInfo.StackId = 0;
					photoInfo.StackLevel = 0;
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Takes the photos out of the stack; a stack left with one photo is no stack.
		/// </summary>
		public static void RemovePhotosFromStack(int stackId, PhotoCollection photos)
		{
			BeginUpdate();
			try
			{
				List<PhotoInfo> stack = StackList(stackId);
				foreach (PhotoInfo photoInfo in photos)
				{
					if (stack.Remove(photoInfo))
					{
						photoInfo.StackId = 0;
						photoInfo.StackLevel = 0;
					}
				}
				Restack(stackId, stack);
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Unstacks the stacks the photos are in.
		/// </summary>
		public static void RemoveStackPhotos(PhotoCollection photos)
		{
			BeginUpdate();
			try
			{
				foreach (PhotoInfo photoInfo in new List<PhotoInfo>(photos))
				{
					if (photoInfo.StackId != 0)
					{
						RemoveStack(photoInfo.StackId);
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		private static List<PhotoInfo> StackList(int stackId)
		{
			lock (StoreLock)
			{
				List<PhotoInfo> stack = new List<PhotoInfo>();
				if (stackId == 0)
				{
					return stack;
				}
				foreach (DataRow row in _store.Photo.Select("StackId = " + stackId, "StackLevel ASC"))
				{
					stack.Add(GetPhotoInfo((string)row["Path"]));
				}
				return stack;
			}
		}

		/// <summary>
		/// Numbers the stack's photos 1 (top) and on; one photo alone is unstacked.
		/// </summary>
		private static void Restack(int stackId, List<PhotoInfo> stack)
		{
			if (stack.Count == 1)
			{
				stack[0].StackId = 0;
				stack[0].StackLevel = 0;
				return;
			}
			for (int i = 0; i < stack.Count; i++)
			{
				stack[i].StackId = stackId;
				stack[i].StackLevel = i + 1;
			}
		}

		private static void LeaveStack(PhotoInfo photoInfo)
		{
			int oldStackId = photoInfo.StackId;
			if (oldStackId == 0)
			{
				return;
			}
			List<PhotoInfo> oldStack = StackList(oldStackId);
			oldStack.Remove(photoInfo);
			photoInfo.StackId = 0;
			photoInfo.StackLevel = 0;
			Restack(oldStackId, oldStack);
		}

		#endregion

		#region Queries

		/// <summary>
		/// The photos the last query picked.
		/// </summary>
		public static PhotoCollection QueryItems
		{
			get { return _queryItems; }
		}

		/// <summary>
		/// Picks the photos to show: reads the attributes of photos new to the catalogue (with
		/// QueryProgress), then keeps each photo any QueryItem handler answers true for, sorted as
		/// QueryItems is.
		/// </summary>
		public static void Query()
		{
			if (QueryBegin != null)
			{
				QueryBegin();
			}

			PhotoCollection allPhotos = AllPhotos;
			CatalogNewPhotos(allPhotos);

			_queryItems.Clear();
			if (QueryItem != null)
			{
				Delegate[] handlers = QueryItem.GetInvocationList();
				foreach (PhotoInfo photoInfo in allPhotos)
				{
					foreach (QueryItemHandler handler in handlers)
					{
						if (handler(photoInfo))
						{
							_queryItems.Add(photoInfo, false, true);
							break;
						}
					}
				}
			}
			_queryItems.Sort();

			if (QueryEnd != null)
			{
				QueryEnd();
			}
		}

		/// <summary>
		/// Empties the query and tells the handlers to let go of what they match.
		/// </summary>
		public static void ClearQuery()
		{
			_queryItems.Clear();
			if (QueryClear != null)
			{
				QueryClear();
			}
		}

		private static void CatalogNewPhotos(PhotoCollection photos)
		{
			List<PhotoInfo> newPhotos = new List<PhotoInfo>();
			foreach (PhotoInfo photoInfo in photos)
			{
				if (!photoInfo.Cached)
				{
					newPhotos.Add(photoInfo);
				}
			}
			if (newPhotos.Count == 0)
			{
				return;
			}
			BeginUpdate();
			try
			{
				for (int i = 0; i < newPhotos.Count; i++)
				{
					if (QueryProgress != null && !QueryProgress((float)i / newPhotos.Count))
					{
						break;
					}
					try
					{
						newPhotos[i].ReadImageAttributes();
						ImageCache.CacheThumbnail(newPhotos[i]);
					}
					catch (Exception exception)
					{
						Log.Exception(exception);
					}
				}
			}
			finally
			{
				EndUpdate();
			}
			_dayCounts = null;
		}

		#endregion

		#region Dates

		/// <summary>
		/// The first and last dates taken of the catalogue's photos; both DateTime.MinValue when it
		/// has none.
		/// </summary>
		public static DateRange DateRange
		{
			get
			{
				if (_dateRange == null)
				{
					ComputeDateRange();
				}
				return _dateRange;
			}
		}

		/// <summary>
		/// The photos' dates have changed: the range and the counts by day are found again.
		/// </summary>
		public static void InvalidateDateRange()
		{
			ComputeDateRange();
			if (DateRangeChanged != null)
			{
				DateRangeChanged();
			}
		}

		/// <summary>
		/// The number of photos taken on the day.
		/// </summary>
		public static int DayHasPhotos(int year, int month, int day)
		{
			int count;
			return DayCounts.TryGetValue(new DateTime(year, month, day), out count) ? count : 0;
		}

		/// <summary>
		/// The number of photos taken in the month.
		/// </summary>
		public static int MonthHasPhotos(int year, int month)
		{
			int count = 0;
			foreach (KeyValuePair<DateTime, int> pair in DayCounts)
			{
				if (pair.Key.Year == year && pair.Key.Month == month)
				{
					count += pair.Value;
				}
			}
			return count;
		}

		/// <summary>
		/// The holiday on the day, null when it is none.
		/// </summary>
		public static string DayIsHoliday(int year, int month, int day)
		{
			return Holidays.Find(new DateTime(year, month, day));
		}

		public static string GetDailyNote(DateTime date)
		{
			lock (StoreLock)
			{
				DataRow row = _store.DailyNote.Rows.Find(date.Date);
				return row == null ? "" : (string)row["Note"];
			}
		}

		/// <summary>
		/// The note written for the day, "" when there is none.
		/// </summary>
		public static string GetDailyNote(int year, int month, int day)
		{
			return GetDailyNote(new DateTime(year, month, day));
		}

		/// <summary>
		/// Keeps the note for the day; an empty note deletes it.
		/// </summary>
		public static void SetDailyNote(DateTime date, string note)
		{
			lock (StoreLock)
			{
				DataRow row = _store.DailyNote.Rows.Find(date.Date);
				if (note == null || note == "")
				{
					if (row != null)
					{
						_store.DailyNote.Rows.Remove(row);
					}
				}
				else
				{
					if (row == null)
					{
						row = _store.DailyNote.NewRow();
						row["Date"] = date.Date;
						_store.DailyNote.Rows.Add(row);
					}
					row["Note"] = note;
				}
				Save();
			}
		}

		private static Dictionary<DateTime, int> DayCounts
		{
			get
			{
				if (_dayCounts == null)
				{
					Dictionary<DateTime, int> counts = new Dictionary<DateTime, int>();
					foreach (PhotoFolder photoFolder in _folders.Values)
					{
						foreach (PhotoInfo photoInfo in photoFolder)
						{
							DateTime day = photoInfo.DateTaken.Date;
							int count;
							counts.TryGetValue(day, out count);
							counts[day] = count + 1;
						}
					}
					_dayCounts = counts;
				}
				return _dayCounts;
			}
		}

		private static void ComputeDateRange()
		{
			_dayCounts = null;
			DateRange range = new DateRange();
			bool first = true;
			foreach (DateTime day in DayCounts.Keys)
			{
				if (first || day < range.Start)
				{
					range.Start = day;
				}
				if (first || day > range.End)
				{
					range.End = day;
				}
				first = false;
			}
			_dateRange = range;
		}

		#endregion

		#region The store

		/// <summary>
		/// The catalogue's record of the photo file, null when it has none.
		/// </summary>
		internal static DataRow FindPhotoRow(string path)
		{
			lock (StoreLock)
			{
				return _store.Photo.Rows.Find(path);
			}
		}

		/// <summary>
		/// The catalogue's record of the photo file, made when it has none.
		/// </summary>
		internal static DataRow GetPhotoRow(string path)
		{
			lock (StoreLock)
			{
				DataRow row = _store.Photo.Rows.Find(path);
				if (row == null)
				{
					row = _store.Photo.NewRow();
					row["Path"] = path;
					_store.Photo.Rows.Add(row);
				}
				return row;
			}
		}

		/// <summary>
		/// The catalogue's one PhotoInfo of the file.
		/// </summary>
		internal static PhotoInfo GetPhotoInfo(string path)
		{
			string key = Path.GetFullPath(path);
			PhotoInfo photoInfo;
			if (!_photos.TryGetValue(key, out photoInfo))
			{
				photoInfo = new PhotoInfo(key);
				_photos[key] = photoInfo;
			}
			return photoInfo;
		}

		/// <summary>
		/// The files in the directory the catalogue has records of.
		/// </summary>
		internal static List<string> PhotoPathsIn(string directory)
		{
			lock (StoreLock)
			{
				List<string> paths = new List<string>();
				foreach (DataRow row in _store.Photo.Rows)
				{
					string path = (string)row["Path"];
					if (String.Equals(Path.GetDirectoryName(path) + Path.DirectorySeparatorChar, directory))
					{
						paths.Add(path);
					}
				}
				return paths;
			}
		}

		/// <summary>
		/// A record of the catalogue has changed: it is written now, or at the end of the update
		/// under way.
		/// </summary>
		internal static void PhotoDataChanged()
		{
			_changed = true;
			if (_updateDepth == 0)
			{
				Save();
			}
		}

		internal static void BeginUpdate()
		{
			_updateDepth++;
		}

		internal static void EndUpdate()
		{
			_updateDepth--;
			if (_updateDepth == 0 && _changed)
			{
				Save();
			}
		}

		private static void Save()
		{
			lock (StoreLock)
			{
				_changed = false;
				if (_archiveDirectory != null)
				{
					_store.Save(_archiveDirectory + ArchiveFileName);
				}
			}
		}

		private static void ForgetPhoto(string path)
		{
			lock (StoreLock)
			{
				DataRow row = _store.Photo.Rows.Find(path);
				if (row != null)
				{
					_store.Photo.Rows.Remove(row);
				}
				_photos.Remove(path);
			}
		}

		/// <summary>
		/// The record of the file at source now belongs to target.
		/// </summary>
		private static void MovePhotoRecord(string source, string target)
		{
			lock (StoreLock)
			{
				DataRow row = _store.Photo.Rows.Find(source);
				if (row != null)
				{
					ForgetPhoto(target);
					object[] values = row.ItemArray;
					_store.Photo.Rows.Remove(row);
					DataRow newRow = _store.Photo.NewRow();
					newRow.ItemArray = values;
					newRow["Path"] = target;
					_store.Photo.Rows.Add(newRow);
				}
				_photos.Remove(source);
				PhotoDataChanged();
			}
		}

		/// <summary>
		/// The standard categories under All Photos.
		/// </summary>
		private static void WriteStandardCategories(string path)
		{
			string xml = "<?xml version='1.0'?>"
				+ "<CategoryList xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns='http://www.normero.com/category'>"
				+ "<Name>Category List</Name>"
				+ StandardCategory("All Photos", SpecialCategory.AllPhotos, SpecialCategoryIcon.AllPhotos, true)
				+ "</CategoryList>";
			using (StreamWriter writer = new StreamWriter(path))
			{
				writer.Write(xml);
			}
		}

		private static string StandardCategory(string name, SpecialCategory id, string icon, bool withChildren)
		{
			string children = "";
			if (withChildren)
			{
				children = StandardCategory("People", SpecialCategory.People, SpecialCategoryIcon.People, false)
					+ StandardCategory("Places", SpecialCategory.Places, SpecialCategoryIcon.Places, false)
					+ StandardCategory("Events", SpecialCategory.Events, SpecialCategoryIcon.Events, false)
					+ StandardCategory("Other", SpecialCategory.Other, SpecialCategoryIcon.Other, false)
					+ StandardCategory("Imported", SpecialCategory.Imported, SpecialCategoryIcon.Imported, false)
					+ StandardCategory("Creations", SpecialCategory.Creations, SpecialCategoryIcon.Creations, false);
			}
			return "<Category xmlns=''><Name>" + name + "</Name><Description></Description>"
				+ "<DateCreated>" + DateTime.Now.ToShortDateString() + "</DateCreated>"
				+ "<CoverImage>" + icon + "</CoverImage><Id>" + (int)id + "</Id><Visible>True</Visible>"
				+ children + "</Category>";
		}

		/// <summary>
		/// The icons of the standard categories: those beside the program when it has them, else
		/// blank ones.
		/// </summary>
		private static void MakeStandardIcons()
		{
			string[] icons = { SpecialCategoryIcon.AllPhotos, SpecialCategoryIcon.People, SpecialCategoryIcon.Places,
				SpecialCategoryIcon.Events, SpecialCategoryIcon.Other, SpecialCategoryIcon.Imported, SpecialCategoryIcon.Creations,
				SpecialCategoryIcon.ToDo, SpecialCategoryIcon.Default, SpecialCategoryIcon.Folder };
			foreach (string icon in icons)
			{
				string path = IconsFolder + icon;
				if (File.Exists(path))
				{
					continue;
				}
				string installed = Path.Combine(Path.Combine(AppLocation.Directory, "Icons"), icon);
				if (File.Exists(installed))
				{
					File.Copy(installed, path);
					continue;
				}
				using (Bitmap blank = new Bitmap(32, 32, PixelFormat.Format32bppArgb))
				{
					blank.Save(path, ImageFormat.Png);
				}
			}
		}

		#endregion
	}
}
