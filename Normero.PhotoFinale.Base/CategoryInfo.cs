/*
 * A tree of photo categories, where each node holds its name, description, creation time,
 * visibility, id, root id, two untyped tags, a parent link and an ordered list of children.
 * AddChild, InsertChild and RemoveChild update the parent link and the child list together.
 * Setting IconPath picks an icon file, falling back to a default chosen by Id. Each file is loaded
 * once into two static image lists shared by all instances, and its index is stored in IconIndex,
 * which SmallIcon and LargeIcon read back. Ids come from the archive's category counter unless the
 * bool constructor is given false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Summary description for CategoryInfo.
	/// </summary>
	public class CategoryInfo
	{
		/// <summary>
		/// The fixed categories by the names the callers use; the same ids as SpecialCategory.
		/// </summary>
		public enum KnownCategory { All = SpecialCategory.AllPhotos,
									NoCategory = SpecialCategory.NoCategory,
									ImportedFolders = SpecialCategory.Imported };

        /// <summary>
        /// Small and large icon lists shared by every instance. LoadIcon adds to both as a pair, so
        /// one index names the same icon in each list.
        /// </summary>
        private static ImageListEx _imageList16 = new ImageListEx();
        private static ImageListEx _imageList32 = new ImageListEx();
        /// <summary>
        /// Maps an icon's short file name to a CategoryIconCacheItem holding its list index, so
        /// each file is loaded and added once however many categories use it.
        /// </summary>
        private static Hashtable _iconCache = new Hashtable();

		protected string _name;
		protected string _description;
		protected DateTime	_dateCreated;
        protected string _iconPath;
        protected int _iconIndex;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _path = "";
        protected List<CategoryInfo> _children = new List<CategoryInfo>();
		protected CategoryInfo _parent;
		protected bool _visible;
		protected int _id;
		protected int _rootId;
		protected object _tag;
        protected object _tag2;
        
        /// <summary>
        /// Passing false skips Initialize. Id then stays 0, which LoadIcon and FirstLevelAncestor
        /// treat as the all-photos root; Visible stays false and DateCreated stays default.
        /// </summary>
        public CategoryInfo(bool initialize)
        {
            if (initialize)
                Initialize();
        }

        public CategoryInfo()
        {
            Initialize();
        }

        private void Initialize()
        {
            // Each call draws a fresh id from the archive-wide category collection, so every
            // parameterless construction uses up an id.
            _id = PhotoArchive.Categories.GetNextCategoryId();
            _visible = true;
            _dateCreated = DateTime.Now;          
        }
        
        /// <summary>
        /// Sets the parent link, then appends the node, so its Index becomes the old
        /// Children.Count.
        /// </summary>
        public void AddChild(CategoryInfo categoryInfo)
		{
			categoryInfo.Parent = this;
			_children.Add(categoryInfo);
		}

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

		/// <summary>
		/// List.Insert throws ArgumentOutOfRangeException for an index below 0 or above Count; an
		/// index equal to Count appends.
		/// </summary>
		public void InsertChild(CategoryInfo categoryInfo, int index)
		{
			categoryInfo.Parent = this;
			_children.Insert(index, categoryInfo);
		}
		
		public void RemoveChild(CategoryInfo categoryInfo)
		{
			// Parent is cleared even if the node is not in this list. List.Remove then drops only
			// the first match.
			categoryInfo.Parent = null;
			_children.Remove(categoryInfo);
		}
		
		/// <summary>
		/// Finds the position by comparing Id, not reference, so the first sibling with the same id
		/// wins. A node without a parent throws a NullReferenceException here. A node whose Parent
		/// is set but which is missing from the parent's Children throws the ApplicationException.
		/// </summary>
		public int Index
		{
			get
			{
                for (int i = 0; i < Parent.Children.Count; i++)
                    if (Parent.Children[i].Id == Id)
                        return i;

                throw new ApplicationException("CategoryInfo index does not exist.");
			}
		}

		public List<CategoryInfo> Children
		{
			get{return _children;}
		}
		
		public string Name
		{
			get{return _name;}
			set{_name=value;}
        }

		public CategoryInfo Parent
		{
			get{return _parent;}
			set{_parent=value;}
		}

        /// <summary>
        /// Walks up to the node whose parent has Id 0 and returns that node. For Root(0) &gt;
        /// People(100) &gt; Family &gt; Kids, starting at Kids gives People, and a node directly
        /// under the root returns itself. The root returns null, and a chain that never reaches Id
        /// 0 throws.
        /// </summary>
        public CategoryInfo FirstLevelAncestor
        {
            get
            {
                if (Parent == null)
                    return null;

                for (CategoryInfo x = this; x.Parent != null; x = x.Parent)
                    if (x.Parent.Id == 0)
                        return x;

                throw new ApplicationException("FirstLevelAncestor error: No result.");
            }
        }

		public string IconPath
		{
            get { return _iconPath; }
            // The setter loads the icon at once. Id must therefore be set before IconPath when the
            // per-id default is wanted, and later Id changes do not refresh the icon.
            set
            {
                _iconPath = value;
                LoadIcon();
            }		
		}

        public Image LargeIcon
        {
            get
            {
                // Uses the shared list with IconIndex, which is 0 until an icon is loaded. An
                // unloaded category therefore returns whatever image occupies slot 0.
                return CategoryInfo.LargeImageList.Images[IconIndex];
            }
        }

        public Image SmallIcon
        {
            get
            {
                return CategoryInfo.SmallImageList.Images[IconIndex];
            }
        }

        /// <summary>
        /// No range check: the value is used as given by SmallIcon and LargeIcon.
        /// </summary>
        public int IconIndex
        {
            get
            {
                return _iconIndex;
            }
            set
            {
                _iconIndex = value;
            }             
        }

        public string Description
	    {
            get { return _description; }
            set { _description = value; }
        }

        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }

		public bool Visible
		{
			get{return _visible;}
			set{_visible=value;}
		}

        public int Id
		{
			get{return _id;}
			set{_id=value;}
		}

	    public int RootId
		{
			get{return _rootId;}
			set{_rootId=value;}
		}
		
		public object Tag
		{
			get{return _tag;}
			set{_tag=value;}
		}

        public object Tag2
		{
            get { return _tag2; }
            set { _tag2 = value; }
        }

        private void LoadIcon()
        {
            try
            {
                string sIconPath;

                // An explicit path is used unless it is null, empty or "CoverImage". Otherwise the
                // icon comes from Id: 0 is all photos, 100 to 105 are the fixed categories and
                // anything else is the default. For example, Id 101 with IconPath "" gives the
                // places icon.
                if (IconPath != null && IconPath != "CoverImage" && IconPath != "")
                    sIconPath = IconPath;
                else
                    switch (Id)
                    {
                        case 0:
                            sIconPath = SpecialCategoryIcon.AllPhotos;
                            break;

                        case 100:
                            sIconPath = SpecialCategoryIcon.People;
                            break;

                        case 101:
                            sIconPath = SpecialCategoryIcon.Places;
                            break;

                        case 102:
                            sIconPath = SpecialCategoryIcon.Events;
                            break;

                        case 103:
                            sIconPath = SpecialCategoryIcon.Other;
                            break;

                        case 104:
                            sIconPath = SpecialCategoryIcon.Imported;
                            break;

                        case 105:
                            sIconPath = SpecialCategoryIcon.Creations;
                            break;

                        default:
                            sIconPath = SpecialCategoryIcon.Default;
                            break;
                    }

                int i;

                // The cache key is the short file name, so categories sharing a file share one
                // index.
                if (!_iconCache.Contains(sIconPath))
                {
                    CategoryIconCacheItem cicItem = new CategoryIconCacheItem();

                    // load icons

                    Image imageLarge = IconFromPath(sIconPath);
                    Image imageSmall;

                    // The small version is looked for under the same name in the small-icons
                    // folder. If it is absent, the large image is copied at 16 by 16.
                    string sFullPathSmall = PhotoArchive.IconsFolderSmall + sIconPath;

                    if (System.IO.File.Exists(sFullPathSmall))
                        imageSmall = Image.FromFile(sFullPathSmall);
                    else
                        imageSmall = ImageUtil.Copy(imageLarge, new Size(16, 16));

                    // add icons to hidden image lists

                    SmallImageList.Images.Add(imageSmall);
                    // Only the large list's index is kept; it matches the small list because both
                    // lists always grow together in this method.
                    i = LargeImageList.Images.Add(imageLarge);

                    // retain image indexes in category item

                    cicItem.ImageIndex = i;
                    // The cache entry is written only after both images are added. A failed load
                    // leaves no entry, and a later call tries the file again.
                    _iconCache[sIconPath] = cicItem;
                }
                else
                {
                    // retrieve image index from cached category icon item

                    CategoryIconCacheItem cicItem = (CategoryIconCacheItem)_iconCache[sIconPath];
                    i = cicItem.ImageIndex;
                }

                // set current image index

                IconIndex = i;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing or unreadable file, is logged and the first list
                // slot is used, so the IconPath setter never throws from here.
                IconIndex = 0;

                Log.Exception(ex);

                return;
            }
        }

        /// <summary>
        /// Joins folder and name by plain concatenation, so IconsFolder is expected to end with a
        /// separator. Image.FromFile throws for a missing file, and it keeps the file locked while
        /// the image lives.
        /// </summary>
        public static Image IconFromPath(string shortPath)
        {
            string sFullPath = PhotoArchive.IconsFolder + shortPath;

            return Image.FromFile(sFullPath);
        }

        public static ImageListEx SmallImageList
        {
            get { return _imageList16; }
        }

        public static ImageListEx LargeImageList
        {
            get { return _imageList32; }
        }
    }

    /// <summary>
    /// Index of a loaded icon, valid in both the small and the large list.
    /// </summary>
    public class CategoryIconCacheItem
    {
        public int ImageIndex;
    }

    /// <summary>
    /// Icon file names resolved against the small and large icon folders.
    /// </summary>
    public class SpecialCategoryIcon
    {
        public const string AllPhotos = "globe.png";
        public const string People = "people.png";
        public const string Places = "places.png";
        public const string Events = "events.png";
        public const string Other = "other.png";
        public const string Imported = "camera.png";
        public const string Creations = "creations.png";
        public const string ToDo = "todo.png";
        public const string Default = "tag.png";
        public const string Folder = "folder.png";
    }

    /// <summary>
    /// Carries a category together with its parent; it has no behaviour of its own.
    /// </summary>
    public class CategoryArgs
    {
        public CategoryInfo Category;
        public CategoryInfo ParentCategory;
    }
}
