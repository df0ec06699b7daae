/*
 * Tests the main window's category commands: add, edit, remove, move up and down, and
 * drag-and-drop of photos and categories onto the category tree. Each test starts from
 * OrganiseApp.Fresh, queues a handler for the dialog that a menu command will show, and then
 * triggers the command. It checks the CategoryInfo objects in PhotoArchive together with the
 * TreeNode each keeps in its Tag. Categories are found by name, so Unique gives every new name a
 * random suffix.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using SharpLibrary.WinControls;
using Xunit;
using static PhotoFinale.Tests.Share.ShareTestSupport;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class CategoryTests
	{
		/// <summary>
		/// One category object is carried through all three steps, so its identity, parent, node
		/// and photos are checked after each.
		/// </summary>
		[Fact]
		public void AddsEditsAndRemovesACategoryFromTheMenus()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				NavigationControl navigation = mainForm.NavigationControl;
				PhotoFolder folder = OrganiseApp.AddFolder("family", 2);
				CategoryInfo people = PhotoArchive.Categories.Find((int)SpecialCategory.People);
				CategoryInfo places = PhotoArchive.Categories.Find((int)SpecialCategory.Places);

				// add, under the selected category
				string name = Unique("Family");
				navigation.SelectCategory((int)SpecialCategory.People);
				OrganiseApp.WhenShown<CategoryAddForm>(delegate(CategoryAddForm dialog)
				{
					OrderUser.Field<TextBox>(dialog, "newName").Text = name;
					OrderUser.Field<TextBox>(dialog, "newDescription").Text = "Aunts and uncles";
					OrganiseApp.Click(dialog, "ok");
				});
				OrganiseApp.Click(mainForm, "menuItem_AddCategory");
				CategoryInfo family = PhotoArchive.Categories.Find(name);
				Assert.NotNull(family);
				Assert.Same(people, family.Parent);
				Assert.Equal("Aunts and uncles", family.Description);
				// The node is reached through the category's Tag and must sit in the navigation
				// tree under the People node.
				TreeNode node = (TreeNode)family.Tag;
				Assert.Same(navigation.CategoryTreeView, node.TreeView);
				Assert.Same(people, node.Parent.Tag);
				// The folder's two photos get the category here so the edit step can show that
				// they move with it.
				folder.AddCategory(family);

				// edit: a new name, and moved under another category with its photos
				string newName = Unique("Relatives");
				navigation.CategoryTreeView.SelectedNode = node;
				OrganiseApp.WhenShown<CategoryEditForm>(delegate(CategoryEditForm dialog)
				{
					Assert.Equal(name, OrderUser.Field<TextBox>(dialog, "newName").Text);
					OrderUser.Field<TextBox>(dialog, "newName").Text = newName;
					TreeViewEx chooser = OrderUser.Field<TreeViewEx>(dialog, "chooserTreeView");
					Assert.Same(people, chooser.SelectedNode.Tag);
					// The new parent is chosen by selecting the Places node in the dialog's own
					// chooser tree.
					chooser.SelectedNode = NavigationControl.CategoryNodeFromId(chooser, places.Id);
					OrganiseApp.Click(dialog, "ok");
				});
				OrganiseApp.Click(mainForm, "menuItem_EditCategory");
				Assert.Equal(newName, family.Name);
				Assert.Equal(newName, node.Text);
				Assert.Same(places, family.Parent);
				Assert.Same(places, ((TreeNode)family.Tag).Parent.Tag);
				Assert.Equal(2, PhotoArchive.GetPhotos(family).Count);

				// remove: the photos stay, without the category
				navigation.CategoryTreeView.SelectedNode = (TreeNode)family.Tag;
				OrganiseApp.WhenShown<CategoryRemoveForm>(delegate(CategoryRemoveForm dialog)
				{
					OrganiseApp.Click(dialog, "ok");
				});
				OrganiseApp.Click(mainForm, "menuItem_RemoveCategory");
				Assert.Null(PhotoArchive.Categories.Find(newName));
				// A removed node has no TreeView, meaning it is detached from the tree.
				Assert.Null(((TreeNode)family.Tag).TreeView);
				// The CategoryInfo object still exists but no photo has it, while the folder keeps
				// both photos.
				Assert.Equal(0, PhotoArchive.GetPhotos(family).Count);
				Assert.Equal(2, PhotoArchive.FindFolder(folder.Directory).Count);
			});
		}

		[Fact]
		public void MovesACategoryDownAndUpAmongItsSiblingsKeepingItsPhotos()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				NavigationControl navigation = mainForm.NavigationControl;
				PhotoFolder folder = OrganiseApp.AddFolder("moves", 1);
				CategoryInfo events = PhotoArchive.Categories.Find((int)SpecialCategory.Events);
				CategoryInfo first = Add(events, Unique("Birthday"));
				CategoryInfo second = Add(events, Unique("Wedding"));
				folder.AddCategory(first);
				// Positions are checked relative to this index, because Events may already have
				// other children.
				int index = first.Index;
				Assert.Equal(index + 1, second.Index);

				navigation.CategoryTreeView.SelectedNode = (TreeNode)first.Tag;
				OrganiseApp.Click(mainForm, "menuItem_MoveCategoryDown");
				Assert.Equal(index, second.Index);
				Assert.Equal(index + 1, first.Index);
				// The node order under Events must match the new Index values.
				Assert.Same(first, ((TreeNode)events.Tag).Nodes[index + 1].Tag);
				Assert.Equal(1, PhotoArchive.GetPhotos(first).Count);

				navigation.CategoryTreeView.SelectedNode = (TreeNode)first.Tag;
				OrganiseApp.Click(mainForm, "menuItem_MoveCategoryUp");
				Assert.Equal(index, first.Index);
				Assert.Same(first, ((TreeNode)events.Tag).Nodes[index].Tag);
				Assert.Equal(1, PhotoArchive.GetPhotos(first).Count);
			});
		}

		[Fact]
		public void PhotosDraggedOntoACategoryAreGivenIt()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				NavigationControl navigation = mainForm.NavigationControl;
				PhotoFolder folder = OrganiseApp.AddFolder("dragged", 3);
				CategoryInfo other = PhotoArchive.Categories.Find((int)SpecialCategory.Other);
				CategoryInfo pets = Add(other, Unique("Pets"));

				PhotoCollection dragged = new PhotoCollection();
				dragged.Add(OrganiseApp.Photo(folder, "a.jpg"));
				dragged.Add(OrganiseApp.Photo(folder, "c.jpg"));
				DataObject data = new DataObject();
				// The photos are set under the PhotoCollection type name as the data format; two
				// of the three are dragged.
				data.SetData(typeof(PhotoCollection).ToString(), dragged);
				DropOn(navigation, pets, data, DragDropEffects.Copy);

				PhotoCollection inPets = PhotoArchive.GetPhotos(pets);
				Assert.Equal(2, inPets.Count);
				Assert.True(OrganiseApp.Photo(folder, "a.jpg").HasCategory(pets.Id));
				Assert.False(OrganiseApp.Photo(folder, "b.jpg").HasCategory(pets.Id));
			});
		}

		/// <summary>
		/// After "Reset folders and categories" a category kept from before is removed from the
		/// tree with no error.
		/// </summary>
		[Fact]
		public void AfterAResetACategoryIsRemovedWithoutAnError()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				CategoryInfo other = PhotoArchive.Categories.Find((int)SpecialCategory.Other);
				CategoryInfo trips = Add(other, Unique("Trips"));
				// After the reset, removing the kept category must bring up no message box, and
				// the Other node must have as many children as the category.
				OrganiseApp.Call(mainForm, "ResetPhotoData", false);
				TreeNode otherNode = (TreeNode)other.Tag;
				using (Answers answers = new Answers(window => { }))
				{
					PhotoArchive.Categories.Remove(trips);
					Assert.Empty(answers.Messages);
				}
				Assert.Equal(other.Children.Count, otherNode.Nodes.Count);
			});
		}

		/// <summary>
		/// A category dragged onto one of its own children: its children move up to its parent,
		/// and it goes under the child it was dropped on.
		/// </summary>
		[Fact]
		public void ACategoryDraggedOntoItsChildGoesUnderItAndItsChildrenMoveUp()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				NavigationControl navigation = mainForm.NavigationControl;
				CategoryInfo other = PhotoArchive.Categories.Find((int)SpecialCategory.Other);
				CategoryInfo trips = Add(other, Unique("Trips"));
				CategoryInfo rome = Add(trips, Unique("Rome"));
				CategoryInfo paris = Add(trips, Unique("Paris"));

				DataObject data = new DataObject();
				// A dragged category travels under the format name
				// "PhotoFinale.TreeNode.Category".
				data.SetData("PhotoFinale.TreeNode.Category", trips);
				DropOn(navigation, paris, data, DragDropEffects.Move);

				Assert.Same(other, rome.Parent);
				Assert.Same(other, paris.Parent);
				Assert.Same(paris, trips.Parent);
				Assert.Empty(trips.Children);
				Assert.Same(paris, ((TreeNode)trips.Tag).Parent.Tag);
			});
		}

		/// <summary>
		/// Adds a category under the parent through the Add Category dialog.
		/// </summary>
		private static CategoryInfo Add(CategoryInfo parent, string name)
		{
			// The selected node decides the parent of the new category.
			MainWindow().NavigationControl.CategoryTreeView.SelectedNode = (TreeNode)parent.Tag;
			OrganiseApp.WhenShown<CategoryAddForm>(delegate(CategoryAddForm dialog)
			{
				OrderUser.Field<TextBox>(dialog, "newName").Text = name;
				OrganiseApp.Click(dialog, "ok");
			});
			MainWindow().NavigationControl.UserAddCategory();
			// Found by name, which is why callers pass names made unique.
			return PhotoArchive.Categories.Find(name);
		}

		/// <summary>
		/// Drops the data on the category's node in the tree, as the mouse lets it go there.
		/// </summary>
		private static void DropOn(NavigationControl navigation, CategoryInfo category, DataObject data, DragDropEffects effect)
		{
			TreeViewEx tree = navigation.CategoryTreeView;
			TreeNode target = (TreeNode)category.Tag;
			// EnsureVisible makes sure Bounds describes where the node really is on screen.
			target.EnsureVisible();
			Rectangle bounds = target.Bounds;
			// Aims 4 px inside the node's left edge at its vertical middle, then converts to
			// screen coordinates, which DragEventArgs carries. For example, bounds at Left 20, Top
			// 36 and Height 16 give client point (24, 44).
			Point screen = tree.PointToScreen(new Point(bounds.Left + 4, bounds.Top + bounds.Height / 2));
			OrganiseApp.Call(navigation, "categoryTreeView_DragDrop", tree,
				new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, effect));
		}

		private static MainForm MainWindow()
		{
			return Normero.PhotoFinale.App.Data.MainForm;
		}

		private static string Unique(string name)
		{
			// Appends the first six hex digits of a GUID, so "Trips" becomes something like "Trips
			// 3f9a0c".
			return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
		}
	}
}
