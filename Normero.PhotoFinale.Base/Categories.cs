/*
 * Keeps the user's category tree under a hidden root node, reads it from category XML, writes it
 * back, and lets callers find, add, insert, remove and update categories. Loading parses the
 * document recursively into CategoryInfo nodes and raises CategoryLoaded for each one. It can also
 * attach a fixed "No category" entry under the first root, which saving leaves out because the XML
 * is rebuilt from a fixed template. Lookups, Count and id allocation each walk a depth-first flat
 * list that is rebuilt on every call. Each mutating operation checks the id, and for add and
 * insert the name, before touching the tree, then raises its matching event.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Normero.PhotoFinale.Base
{

	// management of the database of categories created by the user

	public class Categories
	{
		#region Constructors, Properties, Indexers

		//
		// Constructors, properties, indexers
		//

		private const int StartingUserCategoryId = 500;

		/// <summary>
		/// Sentinel parent of all top-level categories. Lookups, Count and saving start from its
		/// children, so it is never returned or written out.
		/// </summary>
		private CategoryInfo _privateRoot;

		public Categories()
		{
			_privateRoot = new CategoryInfo(false);
			_privateRoot.Id = -1;
		}

		public List<CategoryInfo> Roots
		{
			get
			{
				return _privateRoot.Children;
			}
		}

		public CategoryInfo FirstRoot
		{
			get
			{
				// This throws when no categories were loaded.
				return _privateRoot.Children[0];
			}
		}

		// return the number of categories in the collection
		public int Count
		{
			get
			{
				// Builds a fresh flat list each time, so this walks the whole tree rather than
				// reading a stored count.
				return FlatList.Count;
			}
		}

		#endregion

		#region Load, Save, ToString

		//
		// Load, Save, ToString
		//

		public void Load(String path, bool addSpecialCategories)
		{
			// load the category data from an XML file
			FileStream fileStream = null;
			try
			{
				fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver set, the document does not fetch external DTDs or entities
				// while parsing.
				xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileStream);
				Load(xmlDocument, addSpecialCategories);
			}
			finally
			{
				// Closing in finally releases the file even when the XML is malformed or a value
				// fails to convert during the traversal.
				if (fileStream != null)
					fileStream.Close();
			}
		}

		public void LoadXml(String xml)
		{
			// load the category data from an XML string
			FileStream fileStream = null;
			try
			{
                XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(xml);
				Load(xmlDocument, false);
			}
			finally
			{
				if (fileStream != null)
					fileStream.Close();
			}
		}

		/// <summary>
		/// Loading adds to whatever categories are already present and nothing is cleared first, so
		/// a second load appends a second copy of the tree. The special entry is added after
		/// parsing, so it becomes the last child of the first root.
		/// </summary>
		private void Load(XmlDocument categoryXmlDocument, bool addSpecialCategories)
		{
			LoadTraversal(_privateRoot, categoryXmlDocument.DocumentElement);

			if (addSpecialCategories)
			{
				// add special categories
				CategoryInfo categoryInfo = new CategoryInfo(false);
				categoryInfo.Name = "No category";
				categoryInfo.Id = 1;
				categoryInfo.IconPath = "todo.png";
				categoryInfo.Visible = true;
				// With no categories loaded there is no first root to hold it; PhotoArchive then
				// writes the standard categories and loads again.
				if (_privateRoot.Children.Count > 0)
					FirstRoot.AddChild(categoryInfo);
			}
		}

		// load the category data from an xml document

		public delegate void CategoryLoadedEventHandler(CategoryInfo category, XmlNode xmlCategoryNode);

		public event CategoryLoadedEventHandler CategoryLoaded;

		/// <summary>
		/// Walks every XML node, not only Category elements. A Category element becomes a child of
		/// categoryInfo, and the recursion then passes it as the parent, so Category elements
		/// nested inside it become its children. Category elements inside a non-Category element
		/// are attached to the latest preceding Category sibling, or to categoryInfo if none came
		/// before.
		/// </summary>
		private void LoadTraversal(CategoryInfo categoryInfo, XmlNode xmlNode)
		{
			CategoryInfo currentParentCategory = categoryInfo;

			// traverse each node in the category document structure
			foreach (XmlNode node in xmlNode.ChildNodes)
			{
				if (node.Name == "Category")
				{
					// create a CategoryInfo
					CategoryInfo newCategoryInfo = new CategoryInfo(false);
					// Child elements that are missing leave the CategoryInfo defaults in place; a
					// missing CoverImage gives an empty IconPath.
					String coverImage = "";

					// populate it from the attributes it has
					foreach (XmlNode childNode in node.ChildNodes)
					{
						switch (childNode.Name)
						{
							case "Name":
								newCategoryInfo.Name = childNode.InnerText;
								break;
							case "Description":
								newCategoryInfo.Description = childNode.InnerText;
								break;
							case "DateCreated":
								// Text that Convert cannot parse for DateCreated, Id or Visible
								// throws here and aborts the load, and the categories already
								// attached stay in the tree.
								newCategoryInfo.DateCreated = System.Convert.ToDateTime(childNode.InnerText);
								break;
							case "Id":
								newCategoryInfo.Id = System.Convert.ToInt32(childNode.InnerText);
								break;
							case "CoverImage":
								coverImage = childNode.InnerText;
								break;
							case "Visible":
								newCategoryInfo.Visible = System.Convert.ToBoolean(childNode.InnerText);
								break;
							case "Path":
								newCategoryInfo.Path = childNode.InnerText;
								break;
						}
					}
					newCategoryInfo.IconPath = coverImage;

					// add it to the parent category
					categoryInfo.AddChild(newCategoryInfo);

					// make this info node the parent for any subsequent categories
					currentParentCategory = newCategoryInfo;

					// fire CategoryLoaded
					if (CategoryLoaded != null)
						CategoryLoaded(newCategoryInfo, node);
				}

				// The recursion runs after CategoryLoaded has fired, so handlers see the new
				// category attached to its parent but without its nested categories yet.
				LoadTraversal(currentParentCategory, node);
			}
		}

		// get flat list of categories
		private List<CategoryInfo> FlatList
		{
			get
			{
				List<CategoryInfo> list = new List<CategoryInfo>();
				foreach (CategoryInfo categoryInfo in _privateRoot.Children)
				{
					GetFlatListTraversal(categoryInfo, list);
				}
				return list;
			}
		}

		/// <summary>
		/// Pre-order walk in which a parent always precedes its children. For example, roots A
		/// (with child B) and C give the list A, B, C.
		/// </summary>
		private void GetFlatListTraversal(CategoryInfo parentCategory, List<CategoryInfo> list)
		{
			// add parent to the list
			list.Add(parentCategory);

			// traverse children categories
			foreach (CategoryInfo childCategory in parentCategory.Children)
			{
				GetFlatListTraversal(childCategory, list);
			}
		}

		// save the category data to an XML file
		public void Save()
		{
            // Save(String) builds a fresh document and overwrites the whole file each time.
            Save(PhotoArchive.CategoryDataFile);
		}

		private void Save(String path)
		{
			XmlDocument categoryXmlDocument = CreateBaseXml();
			SaveTraversal(categoryXmlDocument, categoryXmlDocument.DocumentElement, _privateRoot);
			categoryXmlDocument.Save(path);
		}

		public override String ToString()
		{
			XmlDocument categoryXmlDocument = CreateBaseXml();
			SaveTraversal(categoryXmlDocument, categoryXmlDocument.DocumentElement, _privateRoot);
			return categoryXmlDocument.InnerXml;
		}

		/// <summary>
		/// The template's Name element is not a Category element, so LoadTraversal passes over it
		/// when the file is read back.
		/// </summary>
		private XmlDocument CreateBaseXml()
		{
			String listXml = "";
			listXml += "<?xml version='1.0'?>";
			listXml += "<CategoryList xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns='http://www.normero.com/category'>";
			listXml += "<Name>Category List</Name>";
			listXml += "</CategoryList>";
			XmlDocument categoryXmlDocument = new XmlDocument();
			categoryXmlDocument.LoadXml(listXml);

			return categoryXmlDocument;
		}

		// save the category data to an XML node
		public void SaveTraversal(XmlDocument categoryXmlDocument, XmlNode xmlNode, CategoryInfo parentCategory)
		{
			foreach (CategoryInfo categoryInfo in parentCategory.Children)
			{
				// Skips the special category with id 1 together with its whole subtree, so the
				// entry Load attaches never reaches the output; a later load with
				// addSpecialCategories adds it again.
				if (categoryInfo.Id != 1)
				{
					XmlNode categoryNode = categoryXmlDocument.CreateElement("Category");
					xmlNode.AppendChild(categoryNode);
					XmlNode childNode = categoryXmlDocument.CreateElement("Name");
					childNode.InnerText = categoryInfo.Name;
					categoryNode.AppendChild(childNode);

					childNode = categoryXmlDocument.CreateElement("Description");
					childNode.InnerText = categoryInfo.Description;
					categoryNode.AppendChild(childNode);

					childNode = categoryXmlDocument.CreateElement("DateCreated");
					// Only the date part is written, in the current culture's short format.
					// Convert.ToDateTime reads it back with the current culture, and the time of
					// day is lost.
					childNode.InnerText = categoryInfo.DateCreated.ToShortDateString();
					categoryNode.AppendChild(childNode);

					childNode = categoryXmlDocument.CreateElement("CoverImage");
					childNode.InnerText = categoryInfo.IconPath;
					categoryNode.AppendChild(childNode);

					childNode = categoryXmlDocument.CreateElement("Id");
					childNode.InnerText = categoryInfo.Id.ToString();
					categoryNode.AppendChild(childNode);

					childNode = categoryXmlDocument.CreateElement("Visible");
					childNode.InnerText = categoryInfo.Visible.ToString();
					categoryNode.AppendChild(childNode);

					// Nested categories are written inside their parent's Category element, which
					// is the shape LoadTraversal expects.
					SaveTraversal(categoryXmlDocument, categoryNode, categoryInfo);
				}
			}
		}

		#endregion

		#region Operations

		public CategoryInfo Find(String name)
		{
			foreach (CategoryInfo categoryInfo in FlatList)
			{
				// The comparison is exact and case-sensitive. With duplicate names, the match that
				// comes first in the depth-first order is returned.
				if (categoryInfo.Name == name)
					return categoryInfo;
			}
			return null;
		}

		public CategoryInfo Find(CategoryInfo parentCategory, String name)
		{
			// Searches only direct children, not deeper levels.
			foreach (CategoryInfo categoryInfo in parentCategory.Children)
			{
				if (categoryInfo.Name == name)
					return categoryInfo;
			}
			return null;
		}

		public CategoryInfo Find(int id)
		{
			foreach (CategoryInfo categoryInfo in FlatList)
			{
				if (categoryInfo.Id == id)
					return categoryInfo;
			}
			return null;
		}

		public int GetNextCategoryId()
		{
			// Seeding with the constant keeps new ids above 500 even when every loaded id is
			// lower. For example, ids 1, 7 and 512 give 513, while an empty tree or ids 1 and 7
			// give 501.
			int maxId = StartingUserCategoryId;
			foreach (CategoryInfo categoryInfo in FlatList)
			{
				maxId = Math.Max(maxId, categoryInfo.Id);
			}
			maxId++;
			return maxId;
		}

		public bool ValidateName(String name)
		{
			// A null name passes this test, because it does not equal the empty string, and then
			// throws NullReferenceException at IndexOf.
			if (name == "")
			{
				return false;
			}
			if (name.IndexOf('|') > -1)
			{
				return false;
			}
			// A name of exactly 256 characters is accepted.
			if (name.Length > 256)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The walk starts at the descendant's parent, so a category is not its own descendant, and
		/// passing the same category twice returns false.
		/// </summary>
		public bool IsDescendent(CategoryInfo rootCategory, CategoryInfo descendentCategory)
		{
			// go up the parent chain until there are no parents left to check
			for (CategoryInfo compareCategory = descendentCategory.Parent; compareCategory != null; compareCategory = compareCategory.Parent)
			{
				// if the category is a match, return true
				if (compareCategory == rootCategory)
				{
					return true;
				}
			}
			return false;
		}

		public delegate void CategoryRemovedEventHandler(CategoryInfo category);

		public event CategoryRemovedEventHandler CategoryRemoved;

		// removes a category
		// removes the category from all the photos
		public void Remove(CategoryInfo childCategory)
		{
			// Id 0 is rejected before any change, so a failed call leaves photos and the tree
			// untouched. Photos lose the category before it is detached, and listeners are told
			// only after both steps.
			if (childCategory.Id == 0)
			{
				throw new ApplicationException("Cannot remove category with invalid id.");
			}

			// remove the category from all the photos within the category
			PhotoArchive.RemoveCategoryFromPhotos(childCategory);

			// remove child category
			childCategory.Parent.RemoveChild(childCategory);

			// notify any listener that we're removing a category
			if (CategoryRemoved != null)
				CategoryRemoved(childCategory);
		}

		public delegate void CategoryAddedEventHandler(CategoryInfo parentCategory, CategoryInfo childCategory);

		public event CategoryAddedEventHandler CategoryAdded;

		public void Add(CategoryInfo parentCategory, CategoryInfo childCategory)
		{
			// Both checks run before the tree changes, so a bad id or name leaves it untouched and
			// raises no event.
			if (childCategory.Id == 0)
			{
				throw new ApplicationException("Cannot add category with invalid id.");
			}
			if (!ValidateName(childCategory.Name))
			{
				throw new ApplicationException("Cannot add invalid category name.");
			}

			// A null parent makes the child a top-level category under the hidden root, and
			// CategoryAdded still receives null as the parent.
			if (parentCategory != null)
			{
				parentCategory.AddChild(childCategory);
			}
			else
			{
				_privateRoot.AddChild(childCategory);
			}

			if (CategoryAdded != null)
				CategoryAdded(parentCategory, childCategory);
		}

		public void Add(CategoryInfo childCategory)
		{
			Add(null, childCategory);
		}

		public delegate void CategoryInsertedEventHandler(CategoryInfo parentCategory, CategoryInfo childCategory, int index);

		public event CategoryInsertedEventHandler CategoryInserted;

		public void Insert(CategoryInfo parentCategory, CategoryInfo childCategory, int index)
		{
			if (childCategory.Id == 0)
			{
				throw new ApplicationException("Cannot insert category with invalid id.");
			}
			if (!ValidateName(childCategory.Name))
			{
				throw new ApplicationException("Cannot add invalid category name.");
			}

			// Unlike Add, a null parent is not redirected to the hidden root, so it throws
			// NullReferenceException here.
			parentCategory.InsertChild(childCategory, index);

			if (CategoryInserted != null)
				CategoryInserted(parentCategory, childCategory, index);
		}

		public delegate void CategoryChangedEventHandler(CategoryInfo category);

		public event CategoryChangedEventHandler CategoryChanged;

		/// <summary>
		/// Changes nothing itself: the caller edits the CategoryInfo first, and this only checks
		/// the id and notifies listeners. Nothing is saved.
		/// </summary>
		public void Update(CategoryInfo category)
		{
			if (category.Id == 0)
			{
				throw new ApplicationException("Cannot update category with invalid id.");
			}

			// fire CategoryChangedEvent
			if (CategoryChanged != null)
				CategoryChanged(category);
		}

		#endregion
	}
}
