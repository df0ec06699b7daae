/*
 * Works the catalogue's category tree through PhotoArchive.Categories, and checks both the photos'
 * category links and the tree after a save and restart. Moving a category is done as Remove, then
 * Insert under its new parent, then giving the saved photo collection back the category. This is
 * needed because removing a category also drops it from its photos, as the final remove shows.
 */
using System;
using System.Drawing;
using System.IO;
using Normero.PhotoFinale.Base;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	[Collection("PhotoArchive")]
	public class CategoryTests
	{
		[Fact]
		public void AddsEditsMovesAssignsAndRemovesACategoryKeptInItsDataFile()
		{
			string archive = TestPhotos.NewArchive();
			string folderPath = TestPhotos.NewDirectory("family");
			TestPhotos.Jpeg(folderPath, "1.jpg", 10, 10, Color.Red);
			TestPhotos.Jpeg(folderPath, "2.jpg", 10, 10, Color.Red);
			PhotoFolder folder = new PhotoFolder(folderPath);
			PhotoArchive.AddFolder(folder);
			Categories categories = PhotoArchive.Categories;
			CategoryInfo people = categories.Find((int)SpecialCategory.People);
			CategoryInfo places = categories.Find((int)SpecialCategory.Places);
			// A new archive starts from the standard tree, with "All Photos" as its first root.
			Assert.Equal("All Photos", categories.FirstRoot.Name);

			// add
			CategoryInfo family = new CategoryInfo();
			family.Name = "Family";
			categories.Add(people, family);
			Assert.True(family.Id > 500);

			// edit
			family.Name = "Relatives";
			categories.Update(family);

			// assign photos, then take one out again
			folder.AddCategory(family);
			// Adding the category to the folder gives it to both of its photos.
			Assert.Equal(2, PhotoArchive.GetPhotos(family).Count);
			PhotoCollection one = new PhotoCollection();
			one.Add(folder[0]);
			one.RemoveCategory(family);
			// Removing through a collection holding only photo 0 leaves photo 1 as the category's
			// only photo.
			Assert.Equal(new[] { folder[1] }, PhotoArchive.GetPhotos(family).ToArray());

			// move, as the category tree does: the photos are taken and given back
			PhotoCollection photos = PhotoArchive.GetPhotos(family);
			categories.Remove(family);
			// The category is inserted at position 0 under places.
			categories.Insert(places, family, 0);
			photos.AddCategory(family);
			categories.Save();

			PhotoArchive.UnInitialize();
			PhotoArchive.Initialize(archive);
			CategoryInfo reloaded = PhotoArchive.Categories.Find("Relatives");
			// After the restart the category is found by its new name, keeps its id and parent,
			// and still has its one photo.
			Assert.Equal(family.Id, reloaded.Id);
			Assert.Equal((int)SpecialCategory.Places, reloaded.Parent.Id);
			Assert.Equal(1, PhotoArchive.GetPhotos(reloaded).Count);

			// remove
			PhotoArchive.Categories.Remove(reloaded);
			PhotoArchive.Categories.Save();
			Assert.Null(PhotoArchive.Categories.Find("Relatives"));
			Assert.Equal(0, PhotoArchive.GetPhotos(reloaded).Count);
			// Removing the category clears it from photo 1, as read back from the reloaded folder.
			Assert.Empty(PhotoArchive.FindFolder(folderPath)[1].Categories);
		}

		/// <summary>
		/// A category file that holds no categories is taken as a missing one: the catalogue opens
		/// with the standard categories, "No category" under "All Photos".
		/// </summary>
		[Fact]
		public void ACategoryFileWithoutCategoriesOpensWithTheStandardOnes()
		{
			// A bare directory is used here, not NewArchive, so the category file written next is
			// the only one there when Initialize reads it.
			string archive = TestPhotos.NewDirectory("archive");
			File.WriteAllText(Path.Combine(archive, "Categories.xml"),
				"<?xml version='1.0'?><CategoryList xmlns='http://www.normero.com/category'><Name>Category List</Name></CategoryList>");

			PhotoArchive.Initialize(archive);

			Categories categories = PhotoArchive.Categories;
			Assert.Equal("All Photos", categories.FirstRoot.Name);
			// The standard "No category" entry hangs directly under the first root.
			Assert.Same(categories.FirstRoot, categories.Find((int)SpecialCategory.NoCategory).Parent);
		}
	}
}
