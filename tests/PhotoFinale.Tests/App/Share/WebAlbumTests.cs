using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.Platform.Security;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.Security;
using Normero.Storage;
using Normero.Storage.Agent;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using PhotoFinale.Tests.Services;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Web albums, on the storage and mail services' stand-in, signed in as a member made there.
	/// </summary>
	[Collection("NormeroServices")]
	public class WebAlbumTests : IDisposable
	{
		private const string DealerCode = "PFTEST";
		private readonly NormeroServicesFixture services;
		private readonly string dir = NewDirectory("web-album");

		public WebAlbumTests(NormeroServicesFixture services)
		{
			this.services = services;
			OrderUser.StartProgramData(dir);
			string userName = "ann." + Guid.NewGuid().ToString("N") + "@example.com";
			services.CreateAccount(DealerCode, userName, "Secret-1");
			Assert.True(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-1", DealerCode)));
		}

		public void Dispose()
		{
			AuthenticationService.Logoff();
			Directory.Delete(dir, true);
		}

		private static AlbumDataSet.AlbumRow Find(AlbumDataSet albums, int idAlbum)
		{
			return albums.Album.Cast<AlbumDataSet.AlbumRow>().FirstOrDefault(row => row.idAlbum == idAlbum);
		}

		/// <summary>
		/// Job: photos uploaded into a new web album are shared: the Share dialog marks the album
		/// shared and has the service mail its address to the recipient. The album's properties
		/// rename it; then it is removed.
		/// </summary>
		[Fact]
		public void SharesPhotosInANewWebAlbumAndRemovesIt()
		{
			Album album = Album.Create("Summer", "Summer", false, false, NormeroUser.Current);
			RemotePhotoCollection photos = new RemotePhotoCollection(new[] { Jpeg(dir, "a.jpg", 80, 60, Color.Red), Jpeg(dir, "b.jpg", 80, 60, Color.Blue) });
			photos.Upload();
			album.AddPhotos(photos);

			using (Normero.PhotoFinale.Share form = new Normero.PhotoFinale.Share(album))
			{
				form.Show();
				OrderUser.Field<TextBox>(form, "recipients").Text = "bob@example.com";
				OrderUser.Field<TextBox>(form, "message").Text = "Our summer";
				using (new Answers(window => AnswerMessageBox(window, DialogResult.OK)))
				{
					Click(form, "ok1");
				}
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			// The stand-in's line reaches the test a little after the call has returned.
			OrderUser.WaitFor(() => services.Output.Contains("sent to bob@example.com"), 10);
			Assert.Contains("sent to bob@example.com", services.Output);

			using (AlbumAgent agent = new AlbumAgent())
			{
				AlbumDataSet albums = agent.GetUserAlbums(NormeroUser.Current.UserData.idUser);
				AlbumDataSet.AlbumRow row = Find(albums, album.Row.idAlbum);
				Assert.True(row.Shared);
				Assert.Equal(2, row.PhotoCount);

				using (AlbumProperties properties = new AlbumProperties(row))
				{
					properties.Show();
					OrderUser.Field<TextBox>(properties, "albumName").Text = "Summer 2026";
					Click(properties, "ok");
					Assert.Equal(DialogResult.OK, properties.DialogResult);
				}
				agent.SaveAlbums(albums);
				Assert.Equal("Summer 2026", Find(agent.GetUserAlbums(NormeroUser.Current.UserData.idUser), album.Row.idAlbum).Name);

				agent.DeleteAlbums(new int[] { album.Row.idAlbum });
				Assert.Null(Find(agent.GetUserAlbums(NormeroUser.Current.UserData.idUser), album.Row.idAlbum));
			}
		}

		/// <summary>
		/// Job: a web album in the Web tab. Its photos are listed with their thumbnails (made from
		/// the thumbnails downloaded into the program's storage folder, whose path the program
		/// writes with backslashes) and one shows in the viewer; Delete Web Photo leaves the
		/// album's other photo on screen.
		/// </summary>
		[Fact]
		public void AWebAlbumsPhotosShowInTheWebTabAndADeletedOneLeavesIt()
		{
			Album album = Album.Create("Beach", "Beach", false, false, NormeroUser.Current);
			RemotePhotoCollection uploaded = new RemotePhotoCollection(new[] { Jpeg(dir, "sea.jpg", 80, 60, Color.Blue), Jpeg(dir, "sand.jpg", 60, 80, Color.Yellow) });
			uploaded.Upload();
			album.AddPhotos(uploaded);

			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				// web sharing, which the dealer's definition enables, and the panels, as the program
				// sets them once the definition has come
				LoadLabDefinition(() => PFApp.Data.WebShareEnabled);
				mainForm.NavigationControl.ValidateDealerOptions();
				string storagePath = Normero.Platform.My.FileSystem.StoragePath;
				// where the program's start puts its storage (AppSystem.InitializePart1)
				Normero.Platform.My.FileSystem.StoragePath = PFApp.Data.TempDataDirectory;
				try
				{
					// the Web tab, the member's albums listed
					mainForm.NavigationControl.ActiveGroup = mainForm.NavigationControl.WebPanelIndex;
					mainForm.NavigationControl.UpdateLibraryView();
					mainForm.NavigationControl.SelectWebAlbum(album);
					ThumbBrowser thumbs = mainForm._thumbBrowser;
					Assert.Equal(new[] { "sea.jpg", "sand.jpg" }, thumbs.Photos.Select(p => p.FileName).ToArray());
					Color[] colors = { Color.Blue, Color.Yellow };
					for (int i = 0; i < 2; i++)
					{
						using (Bitmap thumbnail = ImageCache.GetThumbnail(thumbs.Photos[i]))
						{
							Assert.True(thumbnail != null && Near(thumbnail.GetPixel(thumbnail.Width / 2, thumbnail.Height / 2), colors[i]), thumbs.Photos[i].FileName + " has no thumbnail");
						}
					}
					Viewer viewer = OrderUser.Field<Viewer>(mainForm, "_viewer");
					thumbs.SetSingleSelectedPhoto(thumbs.Photos[1]);
					Assert.Equal(new Size(60, 80), new Size(viewer.PFImage.Width, viewer.PFImage.Height));

					thumbs.SetSingleSelectedPhoto(thumbs.Photos[0]);
					OrganiseApp.AnswerMessageBox(DialogResult.Yes);
					OrganiseApp.Click(mainForm, "menuItemDeleteWebPhoto");
					Assert.Equal(new[] { "sand.jpg" }, thumbs.Photos.Select(p => p.FileName).ToArray());
					Assert.False(viewer.ImageLoaded);
				}
				finally
				{
					Normero.Platform.My.FileSystem.StoragePath = storagePath;
				}
			});
		}

		/// <summary>
		/// Job: add clip art from a web album (Art*). The clip-art browser draws the album's
		/// photos; the one chosen is laid over the middle of the viewer photo, which File &gt; Save
		/// then saves.
		/// </summary>
		[Fact]
		public void ClipArtFromAWebAlbumLandsOnThePhotoThatIsSaved()
		{
			Album album = Album.Create("Clip art", "Clip art", false, false, NormeroUser.Current);
			RemotePhotoCollection uploaded = new RemotePhotoCollection(new[] { Jpeg(dir, "star.jpg", 60, 60, Color.Red) });
			uploaded.Upload();
			album.AddPhotos(uploaded);
			string photos = NewDirectory("clip-art-photos");
			Jpeg(photos, "wall.jpg", 400, 300, Color.White);

			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = new PhotoFolder(photos);
				PhotoArchive.AddFolder(folder);
				PhotoArchive.Query();
				mainForm._thumbBrowser.SetSingleSelectedPhoto(OrganiseApp.Photo(folder, "wall.jpg"));

				ListView list = null;
				OrganiseApp.WhenShown<ClipArtBrowser>(browser =>
				{
					list = OrderUser.Field<ListView>(browser, "clipArtList");
					list.Items[0].Selected = true;
					Click(browser, "ok");
				});
				OrganiseApp.Click(mainForm, "menuItem_AddGraphic");
				Assert.Equal(new[] { "star.jpg" }, list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray());
				// the thumbnail as the list draws it
				Bitmap thumbnail = (Bitmap)list.LargeImageList.Images[list.Items[0].ImageIndex];
				Assert.True(Near(thumbnail.GetPixel(thumbnail.Width / 2, thumbnail.Height / 2), Color.Red));

				// Add Clip Art is a feature of the full editions (the star): its panel's OK applies
				// the clip art as they do.
				PFApp.Data.Package = Package.Retail;
				OrganiseApp.Click(OrderUser.Field<AddClipArtPanel>(mainForm, "addClipArtPanel"), "ok");
				OrganiseApp.Click(mainForm, "menuItem_Save");
				Viewer viewer = OrderUser.Field<Viewer>(mainForm, "_viewer");
				string saved = viewer.PhotoInfo.FileInfo.FullName;
				Assert.NotEqual(Path.Combine(photos, "wall.jpg"), saved);
				using (Bitmap image = new Bitmap(new MemoryStream(File.ReadAllBytes(saved))))
				{
					Assert.True(Near(image.GetPixel(200, 150), Color.Red), "middle " + image.GetPixel(200, 150));
					Assert.True(Near(image.GetPixel(20, 20), Color.White), "corner " + image.GetPixel(20, 20));
				}
			});
		}

		/// <summary>
		/// Job: add more photos to a web album (the Web tab's menu). A mistyped recipient is refused
		/// at each Next; the album meanwhile removed on its web page, the upload fails, which is
		/// said, and the wizard closes.
		/// </summary>
		[Fact]
		public void AnUploadThatFailsIsReportedAndClosesTheWebWizard()
		{
			Album album = Album.Create("Summer", "Summer", false, false, NormeroUser.Current);
			PhotoCollection photos = new PhotoCollection();
			photos.Add(Jpeg(dir, "a.jpg", 80, 60, Color.Red), false, true);
			using (OrderUser user = new OrderUser())
			using (Normero.PhotoFinale.Order.WebWizard wizard = new Normero.PhotoFinale.Order.WebWizard(DealerCode, photos, dir + "\\", Path.Combine(dir, "AddressBook.txt"), album))
			{
				wizard.Show();
				ActiproSoftware.Wizard.Wizard pages = OrderUser.Field<ActiproSoftware.Wizard.Wizard>(wizard, "wizard");
				OrderUser.Press(pages, "Next >");
				OrderUser.Press(pages, "Next >");
				OrderUser.Field<TextBox>(wizard, "recipients").Text = "bob@";
				OrderUser.Press(pages, "Next >");
				OrderUser.Press(pages, "Next >");
				Assert.Equal(new[] { "Please check that the e-mail address is valid.", "Please check that the e-mail address is valid." }, user.Messages);
				OrderUser.Field<TextBox>(wizard, "recipients").Text = "";
				using (AlbumAgent agent = new AlbumAgent())
				{
					agent.DeleteAlbums(new int[] { album.Row.idAlbum });
				}
				OrderUser.Press(pages, "Next >");

				Assert.Equal("An error occurred uploading the photos.", user.LastMessage);
				Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
			}
		}

		/// <summary>
		/// Job: share photos on the web, given up. Share &gt; Share Photos on the Web shows the
		/// wizard with its Cancel inside it; Cancel closes the wizard.
		/// </summary>
		[Fact]
		public void TheWebWizardsCancelIsInSightAndClosesIt()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				LoadLabDefinition(() => PFApp.Data.WebShareEnabled);
				using (OrderUser user = new OrderUser())
				{
					user.OnDialog<Normero.PhotoFinale.Order.WebWizard>(wizard => OrderUser.Press(OrderUser.Field<ActiproSoftware.Wizard.Wizard>(wizard, "wizard"), "Cancel"));
					OrganiseApp.Click(mainForm, "menuItem_WebShare");
					user.Check();
					Assert.True(Assert.Single(user.Dialogs).IsDisposed);
				}
			});
		}
	}
}
