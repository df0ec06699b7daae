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
using Normero.Security;
using Normero.Storage;
using Normero.Storage.Agent;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Services;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;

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
	}
}
