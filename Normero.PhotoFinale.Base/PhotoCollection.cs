using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Normero.Lab.Entity;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// An ordered list of photos with a sort field and order, and events for the views that show
	/// it. In a stack only the top photo (StackLevel 1) is visible; the Visible members count only
	/// those and the photos in no stack.
	/// </summary>
	public class PhotoCollection : List<PhotoInfo>
	{
		public delegate void ItemAddedEventHandler(PhotoCollection sender, PhotoInfo photoInfo);
		public delegate void ItemRemovedEventHandler(PhotoCollection sender, PhotoInfo photoInfo);
		public delegate void ItemRenamedEventHandler(PhotoCollection sender, PhotoInfo photoInfo);
		public delegate void SortOrderChangedEventHandler(PhotoCollection sender);

		public event ItemAddedEventHandler ItemAdded;
		public event ItemRemovedEventHandler ItemRemoved;
		public event ItemRenamedEventHandler ItemRenamed;
		public event SortOrderChangedEventHandler SortOrderChanged;

		private string _name = "";
		private SortField _sortField = SortField.DateTaken;
		private PhotoSortOrder _sortOrder = PhotoSortOrder.Ascending;

		public PhotoCollection()
		{
		}

		/// <summary>
		/// A copy holding the same photos, in the same order and sorting.
		/// </summary>
		public PhotoCollection(PhotoCollection photos)
		{
			if (photos != null)
			{
				AddRange(photos);
				_name = photos._name;
				_sortField = photos._sortField;
				_sortOrder = photos._sortOrder;
			}
		}

		#region List

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public new void Add(PhotoInfo photoInfo)
		{
			Add(photoInfo, true, true);
		}

		/// <summary>
		/// Adds the photo (not a second time). raiseEvent tells the views; a photo added not lazily
		/// has its file's attributes read now rather than when first needed.
		/// </summary>
		public virtual void Add(PhotoInfo photoInfo, bool raiseEvent, bool lazy)
		{
			if (Contains(photoInfo))
			{
				return;
			}
			if (!lazy && !photoInfo.Remote && !photoInfo.Cached)
			{
				photoInfo.ReadImageAttributes();
			}
			base.Add(photoInfo);
			if (raiseEvent && ItemAdded != null)
			{
				ItemAdded(this, photoInfo);
			}
		}

		/// <summary>
		/// Adds the photo file; the catalogue's PhotoInfo of it when it has one.
		/// </summary>
		public void Add(string path, bool raiseEvent, bool lazy)
		{
			Add(PhotoArchive.GetPhotoInfo(path), raiseEvent, lazy);
		}

		/// <summary>
		/// Adds a photo of a web album.
		/// </summary>
		public void Add(PhotoDataSet.PhotoRow photoRow, bool raiseEvent, bool lazy)
		{
			Add(new PhotoInfo(photoRow), raiseEvent, lazy);
		}

		public new void Remove(PhotoInfo photoInfo)
		{
			Remove(photoInfo, true);
		}

		public void Remove(PhotoInfo photoInfo, bool raiseEvent)
		{
			Remove(photoInfo, raiseEvent, false);
		}

		/// <summary>
		/// Takes the photo out of the list; removeFromArchive also takes it out of the catalogue.
		/// The file itself is left alone.
		/// </summary>
		public void Remove(PhotoInfo photoInfo, bool raiseEvent, bool removeFromArchive)
		{
			if (base.Remove(photoInfo) && raiseEvent && ItemRemoved != null)
			{
				ItemRemoved(this, photoInfo);
			}
			if (removeFromArchive)
			{
				PhotoArchive.RemovePhoto(photoInfo);
			}
		}

		public void Remove(PhotoCollection photos, bool raiseEvent)
		{
			foreach (PhotoInfo photoInfo in new List<PhotoInfo>(photos))
			{
				Remove(photoInfo, raiseEvent);
			}
		}

		/// <summary>
		/// Drops the photos whose files are gone, then tells the views to show the collection
		/// again.
		/// </summary>
		public virtual void Sync()
		{
			RemoveAll(delegate(PhotoInfo photoInfo) { return !photoInfo.Remote && !File.Exists(photoInfo.FileInfo.FullName); });
			OnSortOrderChanged();
		}

		/// <summary>
		/// The files of the directory (of every photo when it is null) have changed: its photos
		/// whose files are gone are dropped and, with readAttributes, those changed are read again;
		/// then the views are told.
		/// </summary>
		public virtual void Sync(string directory, bool readAttributes)
		{
			string folder = directory == null ? null : Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar);
			List<PhotoInfo> inDirectory = FindAll(delegate(PhotoInfo photoInfo)
			{
				return !photoInfo.Remote && (folder == null || String.Equals(photoInfo.FileInfo.DirectoryName.TrimEnd(Path.DirectorySeparatorChar), folder));
			});
			PhotoArchive.BeginUpdate();
			try
			{
				foreach (PhotoInfo photoInfo in inDirectory)
				{
					if (!File.Exists(photoInfo.FileInfo.FullName))
					{
						base.Remove(photoInfo);
					}
					else if (readAttributes && !photoInfo.Cached)
					{
						photoInfo.ReadImageAttributes();
					}
				}
			}
			finally
			{
				PhotoArchive.EndUpdate();
			}
			OnSortOrderChanged();
		}

		/// <summary>
		/// The full paths of the photos' files.
		/// </summary>
		public string[] PhotoPaths
		{
			get
			{
				string[] paths = new string[Count];
				for (int i = 0; i < Count; i++)
				{
					paths[i] = this[i].FileInfo.FullName;
				}
				return paths;
			}
		}

		/// <summary>
		/// Tells the views that a photo's file now has another name.
		/// </summary>
		internal void OnItemRenamed(PhotoInfo photoInfo)
		{
			if (ItemRenamed != null)
			{
				ItemRenamed(this, photoInfo);
			}
		}

		#endregion

		#region Visible photos

		/// <summary>
		/// The number of photos shown when stacks are closed: those in no stack and the tops of
		/// stacks.
		/// </summary>
		public int DisplayCount
		{
			get
			{
				int count = 0;
				foreach (PhotoInfo photoInfo in this)
				{
					if (IsVisible(photoInfo))
					{
						count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// The photo's place among the visible photos; -1 when it is not one of them.
		/// </summary>
		public int IndexOfVisible(PhotoInfo photoInfo)
		{
			int index = 0;
			foreach (PhotoInfo item in this)
			{
				if (IsVisible(item))
				{
					if (item.Equals(photoInfo))
					{
						return index;
					}
					index++;
				}
			}
			return -1;
		}

		/// <summary>
		/// The visible photo at the given place; null past the end.
		/// </summary>
		public PhotoInfo ItemFromVisibleIndex(int visibleIndex)
		{
			int index = 0;
			foreach (PhotoInfo item in this)
			{
				if (IsVisible(item))
				{
					if (index == visibleIndex)
					{
						return item;
					}
					index++;
				}
			}
			return null;
		}

		private static bool IsVisible(PhotoInfo photoInfo)
		{
			return photoInfo.StackLevel <= 1;
		}

		#endregion

		#region Sorting

		public SortField SortField
		{
			get { return _sortField; }
			set { _sortField = value; }
		}

		public PhotoSortOrder SortOrder
		{
			get { return _sortOrder; }
			set { _sortOrder = value; }
		}

		/// <summary>
		/// Sorts by SortField in SortOrder and tells the views.
		/// </summary>
		public void Sort()
		{
			// List.Sort is not stable, so equal photos keep their order through their index.
			List<PhotoInfo> items = this;
			Dictionary<PhotoInfo, int> positions = new Dictionary<PhotoInfo, int>();
			for (int i = 0; i < items.Count; i++)
			{
				positions[items[i]] = i;
			}
			IComparer<PhotoInfo> comparer = new PhotoInfoComparer(_sortField, _sortOrder);
			items.Sort(delegate(PhotoInfo a, PhotoInfo b)
			{
				int result = comparer.Compare(a, b);
				return result != 0 ? result : positions[a].CompareTo(positions[b]);
			});
			OnSortOrderChanged();
		}

		protected void OnSortOrderChanged()
		{
			if (SortOrderChanged != null)
			{
				SortOrderChanged(this);
			}
		}

		#endregion

		#region Categories

		public void AddCategory(CategoryInfo categoryInfo)
		{
			foreach (PhotoInfo photoInfo in this)
			{
				photoInfo.AddCategory(categoryInfo.Id);
			}
		}

		public void RemoveCategory(CategoryInfo categoryInfo)
		{
			foreach (PhotoInfo photoInfo in this)
			{
				photoInfo.RemoveCategory(categoryInfo.Id);
			}
		}

		public void RemoveAllCategories()
		{
			foreach (PhotoInfo photoInfo in this)
			{
				photoInfo.RemoveAllCategories();
			}
		}

		#endregion
	}
}
