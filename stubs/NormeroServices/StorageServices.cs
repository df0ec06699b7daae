// Stand-in for the maker's storage web services, album, photo and file (part of stubs/NormeroServices): a
// user's web albums and photos (tables Album, AlbumPhoto, Photo, kept with their owner in AlbumOwner and
// PhotoOwner) and the files that hold the photos (table File, the bytes in data/files). A photo asked for
// at a size gets a copy of its file fitted to size by size pixels, made once. An album's address shows it
// as a web page.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class StorageServices
	{
		private const string Ns = "http://photolab.example/PhotoServices/Storage/";
		private const string AlbumPath = "/NormeroServices/Albums/";
		private const string FilePath = "/NormeroServices/Files/";
		private readonly Store _store;
		private readonly Accounts _accounts;
		private readonly Mailbox _mailbox;

		public StorageServices(Store store, Accounts accounts, Mailbox mailbox)
		{
			_store = store;
			_accounts = accounts;
			_mailbox = mailbox;
		}

		private Table Albums { get { return _store.Table("Album"); } }
		private Table AlbumPhotos { get { return _store.Table("AlbumPhoto"); } }
		private Table AlbumOwners { get { return _store.Table("AlbumOwner"); } }
		private Table Photos { get { return _store.Table("Photo"); } }
		private Table PhotoOwners { get { return _store.Table("PhotoOwner"); } }
		private Table Files { get { return _store.Table("File"); } }

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "GetAlbums", GetAlbums);
			dispatcher.Add(Ns + "GetUserAlbums", GetUserAlbums);
			dispatcher.Add(Ns + "CreateUserAlbums", CreateUserAlbums);
			dispatcher.Add(Ns + "UpdateAlbums", UpdateAlbums);
			dispatcher.Add(Ns + "DeleteAlbums", DeleteAlbums);
			dispatcher.Add(Ns + "SendAlbumShareEmail", SendAlbumShareEmail);
			dispatcher.Add(Ns + "GetAlbumPhotos", GetAlbumPhotos);
			dispatcher.Add(Ns + "GetOrderPhotos", GetOrderPhotos);
			dispatcher.Add(Ns + "GetPhoto", GetPhoto);
			dispatcher.Add(Ns + "DeletePhotos", DeletePhotos);
			dispatcher.Add(Ns + "UpdatePhotos", UpdatePhotos);
			dispatcher.Add(Ns + "CreateFile", CreateFile);
			dispatcher.Add(Ns + "GetFileLengths", GetFileLengths);
			dispatcher.Add(Ns + "ReadFile", ReadFile);
			dispatcher.Add(Ns + "WriteFile", WriteFile);
			dispatcher.Add(Ns + "OverwriteFile", OverwriteFile);
		}

		private void SaveAll()
		{
			Albums.Save();
			AlbumPhotos.Save();
			AlbumOwners.Save();
			Photos.Save();
			PhotoOwners.Save();
			Files.Save();
		}

		#region Albums

		private bool Owns(Table owners, string column, int id, int userId)
		{
			return owners.Where(column, id).Any(o => Row.Int(o, "idUser") == userId);
		}

		private XElement OwnAlbum(int albumId, Account account)
		{
			XElement album = Albums.Find(albumId);
			if (album == null || !Owns(AlbumOwners, "idAlbum", albumId, account.UserId))
				throw SoapFault.Client("There is no album " + albumId + " of this user.");
			return album;
		}

		private XElement OwnPhoto(int photoId, Account account)
		{
			XElement photo = Photos.Find(photoId);
			if (photo == null || !Owns(PhotoOwners, "idPhoto", photoId, account.UserId))
				throw SoapFault.Client("There is no photo " + photoId + " of this user.");
			return photo;
		}

		private static string AlbumUrl(SoapCall call, int albumId)
		{
			return "http://" + (call.Http.Header("Host") ?? "localhost") + AlbumPath + albumId;
		}

		/// <summary>
		/// Sets the columns the store keeps for an album: its photo count and address.
		/// </summary>
		private void Refresh(XElement album, SoapCall call)
		{
			int id = Row.Int(album, "idAlbum");
			Row.Set(album, "PhotoCount", AlbumPhotos.Where("idAlbum", id).Count());
			Row.Set(album, "Url", AlbumUrl(call, id));
		}

		/// <summary>
		/// An AlbumDataSet of the albums and their photo lists.
		/// </summary>
		private byte[] AlbumData(IEnumerable<XElement> albums, SoapCall call)
		{
			List<XElement> list = albums.ToList();
			foreach (XElement album in list)
				Refresh(album, call);
			List<XElement> rows = new List<XElement>(list);
			foreach (XElement album in list)
				rows.AddRange(AlbumPhotos.Where("idAlbum", Row.Int(album, "idAlbum")));
			return DataSetXml.Write("AlbumDataSet", rows);
		}

		private XElement GetAlbums(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			IEnumerable<XElement> albums = call.Ints("AlbumIds")
				.Where(id => Albums.Find(id) != null && Owns(AlbumOwners, "idAlbum", id, account.UserId))
				.Select(id => Albums.Find(id));
			return call.Result(call.E("Albums", AlbumData(albums, call)));
		}

		private XElement GetUserAlbums(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			if (call.Int("UserId") != account.UserId)
				throw SoapFault.Client("These are not the albums of the signed-on user.");
			IEnumerable<XElement> albums = AlbumOwners.Where("idUser", account.UserId).Select(o => Albums.Find(Row.Int(o, "idAlbum"))).Where(a => a != null);
			return call.Result(call.E("Albums", AlbumData(albums, call)));
		}

		private XElement InsertAlbum(ChangeSet changes, XElement sent, Account account)
		{
			XElement album = changes.Insert(Albums, sent);
			Row.Set(album, "DateCreated", DateTime.Now);
			Row.Set(album, "DateModified", DateTime.Now);
			AlbumOwners.Add(Row.New("AlbumOwner", "idAlbum", Row.Int(album, "idAlbum"), "idUser", account.UserId));
			return album;
		}

		private XElement AddAlbumPhoto(ChangeSet changes, XElement sent, Account account)
		{
			XElement link = new XElement(sent);
			changes.MapKeys(link);
			OwnAlbum(Row.Int(link, "idAlbum"), account);
			OwnPhoto(Row.Int(link, "idPhoto"), account);
			AlbumPhotos.Add(link);
			return link;
		}

		/// <summary>
		/// The new albums of the data set and their photo lists, made for the user; answers them as kept.
		/// </summary>
		private XElement CreateUserAlbums(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			if (call.Int("UserId") != account.UserId)
				throw SoapFault.Client("Albums can only be made for the signed-on user.");
			ChangeSet changes = new ChangeSet();
			List<XElement> created = new List<XElement>();
			foreach (RowChange change in DataSetXml.Read(call.Bytes("Albums")).Where(c => c.State == RowState.Inserted))
			{
				if (change.Table == "Album")
					created.Add(InsertAlbum(changes, change.Row, account));
				else if (change.Table == "AlbumPhoto")
					AddAlbumPhoto(changes, change.Row, account);
			}
			SaveAll();
			return call.Result(call.E("Albums", AlbumData(created, call)));
		}

		/// <summary>
		/// Saves the new, changed and deleted albums and album photos of the user, and answers the rows that
		/// were sent less the deleted ones, in the same order, as kept.
		/// </summary>
		private XElement UpdateAlbums(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			ChangeSet changes = new ChangeSet();
			List<XElement> answer = new List<XElement>();
			foreach (RowChange change in DataSetXml.Read(call.Bytes("Albums")))
			{
				if (change.Table == "Album")
				{
					switch (change.State)
					{
						case RowState.Inserted:
							answer.Add(InsertAlbum(changes, change.Row, account));
							break;
						case RowState.Modified:
							XElement album = OwnAlbum(Row.Int(change.Before ?? change.Row, "idAlbum"), account);
							changes.Update(Albums, album, change.Row);
							Row.Set(album, "DateModified", DateTime.Now);
							answer.Add(album);
							break;
						case RowState.Unchanged:
							answer.Add(OwnAlbum(Row.Int(change.Row, "idAlbum"), account));
							break;
						case RowState.Deleted:
							RemoveAlbum(OwnAlbum(Row.Int(change.Before, "idAlbum"), account));
							break;
					}
				}
				else if (change.Table == "AlbumPhoto")
				{
					XElement stored = change.Before == null ? null : AlbumPhotos.Rows.FirstOrDefault(r => XNode.DeepEquals(r, change.Before));
					switch (change.State)
					{
						case RowState.Inserted:
							answer.Add(AddAlbumPhoto(changes, change.Row, account));
							break;
						case RowState.Modified:
							if (stored != null)
								AlbumPhotos.Remove(stored);
							answer.Add(AddAlbumPhoto(changes, change.Row, account));
							break;
						case RowState.Unchanged:
							answer.Add(change.Row);
							break;
						case RowState.Deleted:
							if (stored != null && Owns(AlbumOwners, "idAlbum", Row.Int(stored, "idAlbum"), account.UserId))
								AlbumPhotos.Remove(stored);
							break;
					}
				}
			}
			SaveAll();
			foreach (XElement album in answer.Where(r => r.Name.LocalName == "Album"))
				Refresh(album, call);
			return call.Result(call.E("Albums", DataSetXml.Write("AlbumDataSet", answer)));
		}

		private void RemoveAlbum(XElement album)
		{
			int id = Row.Int(album, "idAlbum");
			Albums.Remove(album);
			foreach (XElement link in AlbumPhotos.Where("idAlbum", id))
				AlbumPhotos.Remove(link);
			foreach (XElement owner in AlbumOwners.Where("idAlbum", id))
				AlbumOwners.Remove(owner);
		}

		/// <summary>
		/// Removes the albums and their photo lists; the photos stay.
		/// </summary>
		private XElement DeleteAlbums(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			foreach (int id in call.Ints("AlbumIds"))
				RemoveAlbum(OwnAlbum(id, account));
			SaveAll();
			return call.Void();
		}

		/// <summary>
		/// Mails the album's address with the message to the recipients, and to the user when asked.
		/// </summary>
		private XElement SendAlbumShareEmail(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			XElement album = OwnAlbum(call.Int("AlbumId"), account);
			List<string> to = call.Items("To").Where(s => !string.IsNullOrEmpty(s)).ToList();
			string from = Row.Get(account.Person, "EMail") ?? Row.Get(account.User, "UserName");
			if (call.Bool("SendCopy") && !string.IsNullOrEmpty(from))
				to.Add(from);
			bool sent = to.Count > 0;
			if (sent)
			{
				string body = (call.Text("Message") ?? "") + "\r\n\r\n" + Row.Get(album, "Name") + ": " + AlbumUrl(call, Row.Int(album, "idAlbum"));
				_mailbox.Send(from, to.ToArray(), call.Text("Subject"), body);
			}
			return call.Result(call.E("Sent", sent));
		}

		#endregion

		#region Photos

		/// <summary>
		/// A PhotoDataSet of the photos, each row's file fitted to size by size pixels (0: as sent).
		/// </summary>
		private byte[] PhotoData(IEnumerable<XElement> photos, int size)
		{
			List<XElement> rows = new List<XElement>();
			foreach (XElement photo in photos)
			{
				XElement row = new XElement(photo);
				if (Row.Get(row, "idFile") != null)
					Row.Set(row, "idFile", SizedFile(Row.Int(row, "idFile"), size));
				rows.Add(row);
			}
			return DataSetXml.Write("PhotoDataSet", rows);
		}

		private XElement GetAlbumPhotos(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			XElement album = OwnAlbum(call.Int("AlbumId"), account);
			IEnumerable<XElement> photos = AlbumPhotos.Where("idAlbum", Row.Int(album, "idAlbum"))
				.Select(link => Photos.Find(Row.Int(link, "idPhoto"))).Where(p => p != null).ToList();
			byte[] data = PhotoData(photos, call.Int("Size"));
			Files.Save();
			return call.Result(call.E("Photos", data));
		}

		private XElement GetPhoto(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			XElement photo = OwnPhoto(call.Int("PhotoId"), account);
			byte[] data = PhotoData(new XElement[] { photo }, call.Int("Size"));
			Files.Save();
			return call.Result(call.E("Photo", data));
		}

		/// <summary>
		/// The request and the answer carry nothing.
		/// </summary>
		private XElement GetOrderPhotos(SoapCall call)
		{
			_accounts.Authenticate(call);
			return call.Result();
		}

		private void RemovePhoto(XElement photo)
		{
			int id = Row.Int(photo, "idPhoto");
			Photos.Remove(photo);
			foreach (XElement link in AlbumPhotos.Where("idPhoto", id))
				AlbumPhotos.Remove(link);
			foreach (XElement owner in PhotoOwners.Where("idPhoto", id))
				PhotoOwners.Remove(owner);
			if (Row.Get(photo, "idFile") != null && !Photos.Where("idFile", Row.Int(photo, "idFile")).Any())
				RemoveFile(Row.Int(photo, "idFile"));
		}

		/// <summary>
		/// Removes the photos from the user's albums, with their files.
		/// </summary>
		private XElement DeletePhotos(SoapCall call)
		{
			Account account = _accounts.Authenticate(call);
			foreach (int id in call.Ints("PhotoIds"))
				RemovePhoto(OwnPhoto(id, account));
			SaveAll();
			return call.Result();
		}

		/// <summary>
		/// Saves the new, changed (renamed) and deleted photos of the user, and answers the rows that were
		/// sent less the deleted ones, in the same order, as kept. A call that is not signed (the photos of
		/// a guest's order) may only add photos, which have no owner then.
		/// </summary>
		private XElement UpdatePhotos(SoapCall call)
		{
			Account account = _accounts.AuthenticateIfSigned(call);
			ChangeSet changes = new ChangeSet();
			List<XElement> answer = new List<XElement>();
			foreach (RowChange change in DataSetXml.Read(call.Bytes("Photos")).Where(c => c.Table == "Photo"))
			{
				switch (change.State)
				{
					case RowState.Inserted:
						XElement added = changes.Insert(Photos, change.Row);
						if (account != null)
							PhotoOwners.Add(Row.New("PhotoOwner", "idPhoto", Row.Int(added, "idPhoto"), "idUser", account.UserId));
						answer.Add(added);
						break;
					case RowState.Modified:
						XElement photo = OwnPhoto(Row.Int(change.Before ?? change.Row, "idPhoto"), account ?? _accounts.Authenticate(call));
						changes.Update(Photos, photo, change.Row);
						answer.Add(photo);
						break;
					case RowState.Unchanged:
						answer.Add(OwnPhoto(Row.Int(change.Row, "idPhoto"), account ?? _accounts.Authenticate(call)));
						break;
					case RowState.Deleted:
						RemovePhoto(OwnPhoto(Row.Int(change.Before, "idPhoto"), account ?? _accounts.Authenticate(call)));
						break;
				}
			}
			SaveAll();
			return call.Result(call.E("Photos", DataSetXml.Write("PhotoDataSet", answer)));
		}

		/// <summary>
		/// The bytes of the user's photos' files, and the bytes of them (and of their sized copies) read back.
		/// </summary>
		public void Usage(int userId, out long storage, out long bandwidth)
		{
			storage = 0;
			bandwidth = 0;
			HashSet<int> files = new HashSet<int>();
			foreach (XElement owner in PhotoOwners.Where("idUser", userId))
			{
				XElement photo = Photos.Find(Row.Int(owner, "idPhoto"));
				if (photo != null && Row.Get(photo, "idFile") != null)
					files.Add(Row.Int(photo, "idFile"));
			}
			foreach (XElement file in Files.Rows)
			{
				int id = Row.Int(file, "idFile");
				if (files.Contains(id))
					storage += Row.Long(file, "Length");
				if (files.Contains(id) || files.Contains(Row.Int(file, "idSource")))
					bandwidth += Row.Long(file, "BytesRead");
			}
		}

		#endregion

		#region Files

		private string FileName(int fileId)
		{
			return Path.Combine(_store.Folder("files"), fileId + ".bin");
		}

		private XElement StoredFile(int fileId)
		{
			XElement file = Files.Find(fileId);
			if (file == null)
				throw SoapFault.Client("There is no file " + fileId + ".");
			return file;
		}

		private void RemoveFile(int fileId)
		{
			foreach (XElement copy in Files.Where("idSource", fileId))
				RemoveFile(Row.Int(copy, "idFile"));
			XElement file = Files.Find(fileId);
			if (file != null)
				Files.Remove(file);
			File.Delete(FileName(fileId));
		}

		/// <summary>
		/// The sized copies of a file are dropped when the file changes.
		/// </summary>
		private void DropCopies(int fileId)
		{
			foreach (XElement copy in Files.Where("idSource", fileId))
				RemoveFile(Row.Int(copy, "idFile"));
		}

		/// <summary>
		/// The id of the file's copy fitted to size by size pixels, made on first request; the file's own
		/// id for size 0, for a picture that fits already, and for a file that is no picture (yet).
		/// </summary>
		private int SizedFile(int fileId, int size)
		{
			if (size <= 0 || Files.Find(fileId) == null)
				return fileId;
			XElement copy = Files.Where("idSource", fileId).FirstOrDefault(f => Row.Int(f, "Size") == size);
			if (copy != null)
				return Row.Int(copy, "idFile");

			byte[] data;
			try
			{
				using (Image image = Image.FromFile(FileName(fileId)))
				{
					double scale = Math.Min((double)size / image.Width, (double)size / image.Height);
					if (scale >= 1.0)
						return fileId;
					int width = Math.Max(1, (int)Math.Round(image.Width * scale));
					int height = Math.Max(1, (int)Math.Round(image.Height * scale));
					using (Bitmap fitted = new Bitmap(width, height))
					{
						using (Graphics g = Graphics.FromImage(fitted))
						{
							g.InterpolationMode = InterpolationMode.HighQualityBicubic;
							g.DrawImage(image, 0, 0, width, height);
						}
						MemoryStream stream = new MemoryStream();
						fitted.Save(stream, ImageFormat.Jpeg);
						data = stream.ToArray();
					}
				}
			}
			catch (Exception e)
			{
				if (e is OutOfMemoryException || e is ArgumentException || e is ExternalException || e is IOException)
					return fileId;
				throw;
			}

			XElement source = Files.Find(fileId);
			int id = Files.Insert(Row.New("File", "Name", Path.ChangeExtension(Row.Get(source, "Name") ?? "photo", ".jpg"), "Length", data.LongLength, "idSource", fileId, "Size", size));
			File.WriteAllBytes(FileName(id), data);
			return id;
		}

		private XElement CreateFile(SoapCall call)
		{
			int id = Files.Insert(Row.New("File", "Name", call.Text("Name"), "Length", call.Long("Length")));
			File.WriteAllBytes(FileName(id), call.Bytes("Contents") ?? new byte[0]);
			Files.Save();
			return call.Result(call.E("FileId", id));
		}

		private XElement GetFileLengths(SoapCall call)
		{
			List<long> lengths = call.Ints("FileIds").Select(id => Row.Long(StoredFile(id), "Length")).ToList();
			return call.Result(call.Array("Lengths", "long", lengths));
		}

		/// <summary>
		/// Count bytes from Offset, fewer at the end of the file.
		/// </summary>
		private XElement ReadFile(SoapCall call)
		{
			int id = call.Int("FileId");
			XElement file = StoredFile(id);
			int offset = call.Int("Offset");
			int count = call.Int("Count");
			byte[] data;
			using (FileStream stream = new FileStream(FileName(id), FileMode.Open, FileAccess.Read))
			{
				long available = Math.Max(0, stream.Length - offset);
				data = new byte[(int)Math.Min(available, Math.Max(0, count))];
				stream.Position = Math.Min(offset, stream.Length);
				int done = 0;
				while (done < data.Length)
					done += stream.Read(data, done, data.Length - done);
			}
			Row.Set(file, "BytesRead", Row.Long(file, "BytesRead") + data.Length);
			Files.Save();
			return call.Result(call.E("Contents", data));
		}

		private XElement WriteFile(SoapCall call)
		{
			int id = call.Int("FileId");
			StoredFile(id);
			byte[] data = call.Bytes("Contents") ?? new byte[0];
			using (FileStream stream = new FileStream(FileName(id), FileMode.OpenOrCreate, FileAccess.Write))
			{
				stream.Position = call.Int("Offset");
				stream.Write(data, 0, data.Length);
			}
			DropCopies(id);
			Files.Save();
			return call.Result();
		}

		private XElement OverwriteFile(SoapCall call)
		{
			int id = call.Int("FileId");
			XElement file = StoredFile(id);
			Row.Set(file, "Name", call.Text("Name"));
			Row.Set(file, "Length", call.Long("Length"));
			File.WriteAllBytes(FileName(id), call.Bytes("Contents") ?? new byte[0]);
			DropCopies(id);
			Files.Save();
			return call.Result();
		}

		#endregion

		#region Web pages

		/// <summary>
		/// GET /NormeroServices/Albums/{id}: the album as a page of its photos (an album with a password
		/// asks for it as ?password=); GET /NormeroServices/Files/{id}: a file's bytes. Null for other paths.
		/// </summary>
		public HttpResponse Page(HttpRequest request)
		{
			int id;
			if (request.Path.StartsWith(FilePath, StringComparison.Ordinal) && int.TryParse(request.Path.Substring(FilePath.Length), out id))
			{
				XElement file = Files.Find(id);
				if (file == null)
					return HttpResponse.Text(404, "There is no such file.");
				byte[] data = File.ReadAllBytes(FileName(id));
				XElement source = Files.Find(Row.Int(file, "idSource")) ?? file;
				Row.Set(source, "BytesRead", Row.Long(source, "BytesRead") + data.Length);
				Files.Save();
				return new HttpResponse(200, ContentType(Row.Get(file, "Name")), data);
			}
			if (request.Path.StartsWith(AlbumPath, StringComparison.Ordinal) && int.TryParse(request.Path.Substring(AlbumPath.Length), out id))
			{
				XElement album = Albums.Find(id);
				if (album == null)
					return HttpResponse.Text(404, "There is no such album.");
				string password = Row.Get(album, "Password");
				string given = request.Query.Split('&').Where(p => p.StartsWith("password=", StringComparison.Ordinal))
					.Select(p => Uri.UnescapeDataString(p.Substring(9).Replace('+', ' '))).FirstOrDefault();
				StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>");
				html.Append(WebUtility.HtmlEncode(Row.Get(album, "Name") ?? "")).Append("</title></head><body>\n");
				html.Append("<h1>").Append(WebUtility.HtmlEncode(Row.Get(album, "Name") ?? "")).Append("</h1>\n");
				if (!string.IsNullOrEmpty(password) && given != password)
				{
					html.Append("<form method=\"get\">Password: <input type=\"password\" name=\"password\"> <input type=\"submit\" value=\"Open\"></form>\n</body></html>\n");
					return new HttpResponse(given == null ? 200 : 403, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html.ToString()));
				}
				html.Append("<p>").Append(WebUtility.HtmlEncode(Row.Get(album, "Description") ?? "")).Append("</p>\n");
				int thumbnail = Math.Max(64, Row.Int(album, "ThumbnailSize") > 0 ? Row.Int(album, "ThumbnailSize") : 200);
				foreach (XElement link in AlbumPhotos.Where("idAlbum", id))
				{
					XElement photo = Photos.Find(Row.Int(link, "idPhoto"));
					if (photo == null || Row.Get(photo, "idFile") == null)
						continue;
					int file = Row.Int(photo, "idFile");
					html.AppendFormat("<a href=\"{0}{1}\"><img src=\"{0}{2}\" alt=\"{3}\" title=\"{3}\"></a>\n", FilePath, file, SizedFile(file, thumbnail), WebUtility.HtmlEncode(Row.Get(photo, "Name") ?? ""));
				}
				Files.Save();
				html.Append("</body></html>\n");
				return new HttpResponse(200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html.ToString()));
			}
			return null;
		}

		private static string ContentType(string name)
		{
			switch (Path.GetExtension(name ?? "").ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg":
					return "image/jpeg";
				case ".png":
					return "image/png";
				case ".gif":
					return "image/gif";
				case ".bmp":
					return "image/bmp";
				case ".tif":
				case ".tiff":
					return "image/tiff";
				default:
					return "application/octet-stream";
			}
		}

		#endregion
	}
}
#endif
