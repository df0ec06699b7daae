using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Platform.Security;
using Normero.Security;
using Normero.Storage;
using Normero.Storage.Agent;
using PhotoFinale.Tests.Services;
using Xunit;

namespace PhotoFinale.Tests.Storage
{
	/// <summary>
	/// Share &gt; web albums through Normero.Storage as the program calls it (WebWizard, NavigationControl's web
	/// panel, MainForm's web photo commands), for a member made at the services' stand-in and signed in.
	/// </summary>
	[Collection("NormeroServices")]
	public class WebAlbumTests : IDisposable
	{
		private const string DealerCode = "PFTEST";
		private readonly NormeroServicesFixture _services;
		private readonly string _folder;

		public WebAlbumTests(NormeroServicesFixture services)
		{
			_services = services;
			_folder = Path.Combine(services.DataFolder, "photos-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(_folder);
			string userName = "ann." + Guid.NewGuid().ToString("N") + "@example.com";
			_services.CreateAccount(DealerCode, userName, "Secret-1");
			Assert.True(AuthenticationService.Logon(new NetworkCredential(userName, "Secret-1", DealerCode)));
		}

		public void Dispose()
		{
			AuthenticationService.Logoff();
		}

		private string Jpeg(string name, int width, int height, Color color)
		{
			string path = Path.Combine(_folder, name);
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
					g.FillEllipse(Brushes.White, width / 4, height / 4, width / 2, height / 2);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>
		/// WebWizard's "new album": the album made for the member, the prepared photos uploaded and
		/// added to it.
		/// </summary>
		private Album ShareNewAlbum(string name, params string[] paths)
		{
			Album album = Album.Create(name, name, true, false, NormeroUser.Current);
			Assert.Equal(0, album.Photos.Count);
			RemotePhotoCollection photos = new RemotePhotoCollection(paths);
			photos.Upload();
			album.AddPhotos(photos);
			return album;
		}

		/// <summary>
		/// The web panel's list of the member's albums (NavigationControl.DisplayWebFolders).
		/// </summary>
		private static AlbumDataSet UserAlbums()
		{
			using (AlbumAgent agent = new AlbumAgent())
			{
				return agent.GetUserAlbums(NormeroUser.Current.UserData.idUser);
			}
		}

		private XElement[] ServiceRows(string table)
		{
			return XElement.Load(Path.Combine(_services.DataFolder, "server", "db", table + ".xml")).Elements().ToArray();
		}

		[Fact]
		public void SharingMakesAnAlbumOfTheUploadedPhotosAndMailsItsAddress()
		{
			string sea = Jpeg("sea.jpg", 320, 240, Color.SkyBlue);
			string sand = Jpeg("sand.jpg", 240, 320, Color.Khaki);

			Album album = ShareNewAlbum("Beach " + Guid.NewGuid().ToString("N"), sea, sand);
			Assert.True(album.SendAlbumShareEmail(new[] { "amy@example.com" }, false, "Photo Finale Album from Ann", "Our beach"));

			AlbumDataSet albums = UserAlbums();
			AlbumDataSet.AlbumRow row = (AlbumDataSet.AlbumRow)Assert.Single(albums.Album);
			Assert.Equal(album.Name, row.Name);
			Assert.Equal((int)album.Key, row.idAlbum);
			Assert.True(row.Shared);
			Assert.Equal(2, row.PhotoCount);
			using (WebClient client = new WebClient())
			{
				Assert.Equal(2, client.DownloadString(row.Url).Split(new[] { "<img " }, StringSplitOptions.None).Length - 1);
			}
			XElement mail = ServiceRows("MailMessage").Last(m => (string)m.Element("Subject") == "Photo Finale Album from Ann");
			Assert.Equal("amy@example.com", (string)mail.Element("To"));
			Assert.Contains(row.Url, (string)mail.Element("Body"));
		}

		[Fact]
		public void AnAlbumsPhotosAreListedAndDownloaded()
		{
			string sea = Jpeg("sea.jpg", 320, 240, Color.SkyBlue);
			ShareNewAlbum("Sea", sea, Jpeg("sand.jpg", 240, 320, Color.Khaki));

			// The web panel shows the album chosen (NavigationControl.DisplaySelectedWebAlbum).
			Album album = new Album(UserAlbums().Album[0]);
			List<PhotoDataSet.PhotoRow> photos = album.Photos.Cast<PhotoDataSet.PhotoRow>().ToList();
			Assert.Equal(new[] { "sea.jpg", "sand.jpg" }, photos.Select(p => p.Name).ToArray());

			// A web photo downloaded to edit it (MainForm), as uploaded, and as a thumbnail (PhotoInfo).
			using (Photo photo = new Photo((EntityKey)photos[0].idPhoto, 0))
			{
				string file = photo.Download();
				Assert.Equal(File.ReadAllBytes(sea), File.ReadAllBytes(file));
				Assert.Equal(PhotoStore.GetPhotoFileName(photos[0], 0), file);
			}
			using (Photo thumbnail = new Photo((EntityKey)photos[0].idPhoto, 100))
			{
				Assert.Equal(new Size(100, 75), thumbnail.Image.Size);
			}
		}

		[Fact]
		public void AWebPhotoIsRenamedAndDeleted()
		{
			Album album = ShareNewAlbum("Sea", Jpeg("sea.jpg", 320, 240, Color.SkyBlue), Jpeg("sand.jpg", 240, 320, Color.Khaki));
			RemotePhotoCollection photos = new Album(album.Row).Photos;
			PhotoDataSet.PhotoRow sea = photos.GetAt(0);
			int seaId = sea.idPhoto;

			// The album's photos are renamed by saving their rows, and deleted as MainForm's Delete
			// command deletes a web photo.
			sea.Name = "waves.jpg";
			photos.Save();
			Assert.Equal(DataRowState.Unchanged, sea.RowState);
			Assert.Equal(new[] { "waves.jpg", "sand.jpg" }, new Album(album.Row).Photos.Cast<PhotoDataSet.PhotoRow>().Select(p => p.Name).ToArray());

			using (PhotoAgent agent = new PhotoAgent())
			{
				agent.DeletePhotos(new[] { seaId });
			}
			Assert.Equal(new[] { "sand.jpg" }, new Album(album.Row).Photos.Cast<PhotoDataSet.PhotoRow>().Select(p => p.Name).ToArray());
			Assert.Equal(1, UserAlbums().Album[0].PhotoCount);
			using (Photo deleted = new Photo((EntityKey)seaId))
			{
				Assert.ThrowsAny<SoapException>(() => deleted.Download());
			}
		}

		[Fact]
		public void PhotosRemovedFromAnAlbumStayInTheOthers()
		{
			Album beach = ShareNewAlbum("Beach", Jpeg("sea.jpg", 320, 240, Color.SkyBlue), Jpeg("sand.jpg", 240, 320, Color.Khaki));
			RemotePhotoCollection photos = new Album(beach.Row).Photos;
			int seaId = photos.GetAt(0).idPhoto;
			Album best = Album.Create("Best", "Best", true, false, NormeroUser.Current);
			best.AddPhotos(photos);

			beach.RemovePhotos(new[] { seaId });
			Assert.Equal(new[] { "sand.jpg" }, new Album(beach.Row).Photos.Cast<PhotoDataSet.PhotoRow>().Select(p => p.Name).ToArray());
			Assert.Equal(1, beach.PhotoCount);
			Assert.Equal(new[] { "sea.jpg", "sand.jpg" }, new Album(best.Row).Photos.Cast<PhotoDataSet.PhotoRow>().Select(p => p.Name).ToArray());
			using (Photo sea = new Photo((EntityKey)seaId))
			{
				Assert.True(File.Exists(sea.Download()));
			}
		}

		[Fact]
		public void AlbumPropertiesAreSaved()
		{
			ShareNewAlbum("Sea", Jpeg("sea.jpg", 320, 240, Color.SkyBlue));

			// The properties dialog edits the row of the panel's album list, which is then saved whole
			// (NavigationControl.EditWebAlbumProperties, AlbumProperties).
			AlbumDataSet albums = UserAlbums();
			AlbumDataSet.AlbumRow row = albums.Album[0];
			row.Name = "Sea and sky";
			row.Description = "Summer";
			row.Password = "gull";
			row.Shared = false;
			row.AllowComments = true;
			using (AlbumAgent agent = new AlbumAgent())
			{
				agent.SaveAlbums(albums);
			}
			Assert.False(albums.HasChanges());

			AlbumDataSet.AlbumRow saved = UserAlbums().Album[0];
			Assert.Equal("Sea and sky", saved.Name);
			Assert.Equal("Summer", saved.Description);
			Assert.Equal("gull", saved.Password);
			Assert.False(saved.Shared);
			Assert.True(saved.AllowComments);
			Assert.Equal(1, saved.PhotoCount);
		}

		[Fact]
		public void RemovingAWebAlbumKeepsItsPhotos()
		{
			Album album = ShareNewAlbum("Sea", Jpeg("sea.jpg", 320, 240, Color.SkyBlue));
			int photoId = new Album(album.Row).Photos.GetAt(0).idPhoto;

			// NavigationControl.RemoveWebAlbum
			using (AlbumAgent agent = new AlbumAgent())
			{
				agent.DeleteAlbums(new int[] { album.Row.idAlbum });
				Assert.Empty(UserAlbums().Album);
				Assert.ThrowsAny<SoapException>(() => agent.DeleteAlbums(new int[] { album.Row.idAlbum }));
			}
			using (Photo photo = new Photo((EntityKey)photoId))
			{
				Assert.True(File.Exists(photo.Download()));
			}
		}

		[Fact]
		public void AnUploadReportsItsProgressAndStates()
		{
			string sea = Jpeg("sea.jpg", 320, 240, Color.SkyBlue);
			string sand = Jpeg("sand.jpg", 240, 320, Color.Khaki);
			long total = new FileInfo(sea).Length + new FileInfo(sand).Length;

			// WebWizard's upload: handlers on the collection's transfer provider, smaller chunks here.
			RemotePhotoCollection photos = new RemotePhotoCollection(new[] { sea, sand });
			photos.TransferProvider.ChunkSize = 1024;
			List<FileTransferState> states = new List<FileTransferState>();
			List<FileTransferProgressEventArgs> progress = new List<FileTransferProgressEventArgs>();
			photos.TransferProvider.TransferStateChanged += (sender, e) => states.Add(e.TransferState);
			photos.TransferProvider.FileTransferProgress += (sender, e) => progress.Add(e);
			photos.Upload();

			Assert.Equal(new[] { FileTransferState.Uploading, FileTransferState.Finished }, states.ToArray());
			Assert.True(progress.Count > 2);
			Assert.All(progress, e => Assert.Equal(total, e.BytesTotal));
			Assert.All(progress, e => Assert.Equal(2, e.FileTotal));
			Assert.Equal(new[] { 1, 2 }, progress.Select(e => e.FileNumber).Distinct().ToArray());
			Assert.Equal(progress.Select(e => e.BytesTotalTransferred).OrderBy(b => b), progress.Select(e => e.BytesTotalTransferred));
			Assert.Equal(sand, progress.Last().Command.FileName);
			Assert.Equal(1.0f, progress.Last().ProgressAllFiles);
			Assert.Equal(1.0f, progress.Last().ProgressCurrentFile);
			Assert.True(photos.GetAt(0).idPhoto > 0);
		}

		[Fact]
		public void ACancelledUploadStopsAndSavesNoPhotos()
		{
			RemotePhotoCollection photos = new RemotePhotoCollection(new[] { Jpeg("sea.jpg", 320, 240, Color.SkyBlue), Jpeg("sand.jpg", 240, 320, Color.Khaki) });
			List<FileTransferState> states = new List<FileTransferState>();
			List<int> files = new List<int>();
			photos.TransferProvider.TransferStateChanged += (sender, e) => states.Add(e.TransferState);
			// WebWizard's cancel: the next progress event asks the transfer to stop.
			photos.TransferProvider.FileTransferProgress += (sender, e) =>
			{
				files.Add(e.FileNumber);
				e.Cancel = true;
			};
			photos.Upload();

			Assert.Equal(new[] { FileTransferState.Uploading, FileTransferState.Cancelled }, states.ToArray());
			Assert.Equal(new[] { 1 }, files.ToArray());
			PhotoDataSet.PhotoRow first = photos.GetAt(0);
			Assert.False(first.IsidFileNull());
			Assert.True(first.idPhoto < 0);
		}

		/// <summary>
		/// A cancelled upload leaves a remote file stored with the photo's length but without its
		/// bytes. Downloading it fails, rather than waiting for bytes that never come, and leaves
		/// no file.
		/// </summary>
		[Fact]
		public void DownloadingTheFileOfACancelledUploadFailsAndLeavesNoFile()
		{
			string sea = Jpeg("sea.jpg", 320, 240, Color.SkyBlue);
			RemotePhotoCollection photos = new RemotePhotoCollection(new[] { sea });
			// Smaller chunks, so that the upload is cancelled before the photo's end is sent.
			photos.TransferProvider.ChunkSize = 1024;
			bool cancelled = false;
			// WebWizard's cancel, at the upload's first progress event only.
			photos.TransferProvider.FileTransferProgress += (sender, e) =>
			{
				e.Cancel = !cancelled;
				cancelled = true;
			};
			photos.Upload();

			// With its local copy gone, the photo's file is fetched from the store.
			File.Delete(sea);
			Task download = Task.Run(() => photos.Download());

			// The wait is limited, so a download that never ends fails the test instead of hanging
			// it: Wait then returns false and throws nothing.
			AggregateException error = Assert.Throws<AggregateException>(() => download.Wait(TimeSpan.FromSeconds(20)));
			Assert.IsType<IOException>(error.InnerException);
			// Neither the photo nor the part of it downloaded is left in its folder.
			Assert.Empty(Directory.GetFiles(_folder));
		}
	}
}
