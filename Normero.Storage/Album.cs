/*
 * Wraps one album row from an AlbumDataSet and keeps it in step with the server through AlbumAgent
 * and PhotoAgent. An Album built from a key loads nothing at first: the first call to Exists, Row
 * or a property that needs the row makes CheckServer fetch it once, and Refresh fetches it again.
 * An Album built from a row, or returned by Create, counts as already checked. Edits to the row
 * stay local until Save, AddPhotos or RemovePhotos passes a dataset to AlbumAgent.SaveAlbums.
 * SetData is where the row and both existence flags change together, and it also resets the key.
 */
using System;
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Platform.Data;
using Normero.Security;
using Normero.Storage.Agent;

namespace Normero.Storage
{
	/// <summary>
	/// Summary description for Album.
	/// </summary>
	public class Album
	{
        /// <summary>
        /// Null until SetData receives a row, and null again after a server check finds no album.
        /// </summary>
        private AlbumDataSet.AlbumRow _albumRow;
        /// <summary>
        /// Cached photo list; null means the next Photos get fetches it.
        /// </summary>
        private RemotePhotoCollection _photos;
        private EntityKey _key;
        /// <summary>
        /// Mirrors whether _albumRow is set, so Exists needs no null check of its own.
        /// </summary>
        private bool _exists;
        /// <summary>
        /// Stops CheckServer from asking again after a lookup that found nothing, since _albumRow
        /// stays null in that case.
        /// </summary>
        private bool _checkedServer;
        /// <summary>
        /// Passed to PhotoAgent.GetAlbumPhotos; stays 0 unless the photoSize constructor sets it.
        /// </summary>
        private int _photoSize;
        /// <summary>
        /// Static, so one switch governs photo loads of every Album instance.
        /// </summary>
        private static bool _cacheEnabled = true;

        /// <summary>
        /// A key-only album is not looked up here; _checkedServer is false, so the first existence
        /// check goes to the server.
        /// </summary>
        public Album(EntityKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key", "Album key cannot be null.");
            }
            _key = key;
        }

        public Album(AlbumDataSet.AlbumRow albumRow) : this(albumRow, null)
        {
        }

        /// <summary>
        /// Runs the row constructor first, then sets the size that a later lazy Photos load passes
        /// to PhotoAgent.
        /// </summary>
        public Album(AlbumDataSet.AlbumRow albumRow, int photoSize) : this(albumRow, null)
        {
            _photoSize = photoSize;
        }

        /// <summary>
        /// A null photos collection means Photos is fetched on first use; a given one is used as
        /// is. SetData takes the key from the row's idAlbum, so Key is set even though no key is
        /// passed.
        /// </summary>
        public Album(AlbumDataSet.AlbumRow albumRow, RemotePhotoCollection photos)
        {
            if (albumRow == null)
            {
                throw new ArgumentNullException("albumRow", "Album row cannot be null.");
            }
            SetData(albumRow);
            _photos = photos;
        }

        /// <summary>
        /// Read by GetPhotos at load time, so a change affects later photo loads of all albums,
        /// including ones already built.
        /// </summary>
        public static bool CacheEnabled
        {
            get { return _cacheEnabled; }
            set { _cacheEnabled = value;}
        }

        /// <summary>
        /// Needs only Key, so the row is not loaded; the result is whatever the agent reports.
        /// </summary>
        public bool SendAlbumShareEmail(string[] to, bool sendCopy, string subject, string message)
        {
            using (AlbumAgent agent = new AlbumAgent())
            {
                return agent.SendAlbumShareEmail(Key, to, sendCopy, subject, message);
            }
        }

        /// <summary>
        /// Defaults: not shared, no hi-res download, comments off, ordering on, adding off, ratings
        /// off, photo properties shown.
        /// </summary>
        internal static AlbumDataSet.AlbumRow AddAlbumRow(AlbumDataSet albumData, string name, string description)
        {
            return AddAlbumRow(albumData, name, description, false, false, false, true, false, false, true);
        }

        /// <summary>
        /// Adds the row to albumData's Album table with both dates set to DateTime.Now, then sets
        /// the cover photo, watermark, thumbnail size and viewing size columns to null. Nothing is
        /// sent to the server here.
        /// </summary>
        public static AlbumDataSet.AlbumRow AddAlbumRow(AlbumDataSet albumData, string name, string description, bool shared, bool hiResDownload, bool allowComments, bool allowOrder, bool allowAdd, bool allowRatings, bool showPhotoProperties)
        {
            AlbumDataSet.AlbumRow albumRow = albumData.Album.AddAlbumRow(-1, name, description, null, shared, hiResDownload, null, -1, -1, null, allowComments, allowOrder, allowAdd, allowRatings, -1, -1, showPhotoProperties, DateTime.Now, DateTime.Now, 0, null);
            albumRow.SetidCoverPhotoNull();
            albumRow.SetWatermarkTextNull();
            albumRow.SetWatermarkColorNull();
            albumRow.SetWatermarkFontSizeNull();
            albumRow.SetWatermarkFontFaceNull();
            albumRow.SetThumbnailSizeNull();
            albumRow.SetViewingSizeNull();
            return albumRow;
        }

        #region Properties

        public EntityKey Key
        {
            get
            {
                return _key;
            }
        }

        /// <summary>
        /// Loaded once on first get and then cached; setting null makes the next get fetch again.
        /// AddPhotos and RemovePhotos leave the cached collection as it is.
        /// </summary>
        public RemotePhotoCollection Photos
        {
            get
            {
                if (_photos == null)
                {
                    _photos = GetPhotos();
                }
                return _photos;
            }
            set
            {
                _photos = value;
            }
        }

        private RemotePhotoCollection GetPhotos()
        {
            if (Key != null)
            {
                using (PhotoAgent agent = new PhotoAgent())
                {
                    // CacheData takes the value CacheEnabled has at the moment of this load.
                    agent.CacheData = CacheEnabled;
                    PhotoDataSet photoSet = agent.GetAlbumPhotos(Key, _photoSize);
                    return new RemotePhotoCollection(photoSet);
                }
            }
            else
            {
                return new RemotePhotoCollection();
            }
        }

        public static Album Create(string name, string description, bool shared, bool hiResDownload)
        {
            return Create(name, description, shared, hiResDownload, null, null);
        }

        public static Album Create(string name, string description, bool shared, bool hiResDownload, NormeroUser user)
        {
            return Create(name, description, shared, hiResDownload, null, user);
        }

        public static Album Create(string name, string description, bool shared, bool hiResDownload, RemotePhotoCollection photos)
        {
            return Create(name, description, shared, hiResDownload, photos, null);
        }

        /// <summary>
        /// Builds a one-album dataset, links each given photo and makes the first the cover; for
        /// example photos 7, 9 and 12 give cover 7 and three AlbumPhoto rows. With a user, the
        /// dataset returned by CreateUserAlbums replaces the local one; without, SaveAlbums is
        /// given the local dataset. The new Album wraps the first album row afterwards and keeps
        /// the given photos as its Photos, so no fetch follows.
        /// </summary>
        public static Album Create(string name, string description, bool shared, bool hiResDownload, RemotePhotoCollection photos, NormeroUser user)
        {
            using (AlbumAgent albumAgent = new AlbumAgent())
            {
                AlbumDataSet albumData = new AlbumDataSet();
                // Same defaults as the internal overload, except that shared and hiResDownload
                // come from the caller.
                AlbumDataSet.AlbumRow albumRow = AddAlbumRow(albumData, name, description, shared, hiResDownload, false, true, false, false, true);
                if ((photos != null) && (photos.Count > 0))
                {
                    albumRow.idCoverPhoto = photos.GetAt(0).idPhoto;

                    foreach (PhotoDataSet.PhotoRow photoRow in photos)
                    {
                        albumData.AlbumPhoto.AddAlbumPhotoRow(albumRow, photoRow.idPhoto);
                    }
                }
                if (user != null)
                {
                    albumData = albumAgent.CreateUserAlbums(albumData, (EntityKey)user.UserData.idUser);
                }
                else
                {
                    albumAgent.SaveAlbums(albumData);
                }
                return new Album(albumData.Album[0], photos);
            }
        }

        /// <summary>
        /// Links each photo in the dataset that owns Row and passes that whole dataset to
        /// SaveAlbums, so any other pending changes in it, such as an edited Name, go along. Row
        /// throws InvalidOperationException if the album does not exist.
        /// </summary>
        public void AddPhotos(RemotePhotoCollection photos)
        {
            AlbumDataSet albumData = (AlbumDataSet)Row.Table.DataSet;
            foreach (PhotoDataSet.PhotoRow photoRow in photos)
            {
                albumData.AlbumPhoto.AddAlbumPhotoRow(Row, photoRow.idPhoto);
            }
            using (AlbumAgent agent = new AlbumAgent())
            {
                agent.SaveAlbums(albumData);
            }
        }

        /// <summary>
        /// Asks the server even when a row is held and replaces the row with the result, so edits
        /// made to the old row are no longer reachable. If nothing comes back, the album then
        /// reports that it does not exist.
        /// </summary>
        public void Refresh()
        {
            CheckServer(true);
        }

        /// <summary>
        /// Asks the server at most once for a key-only album; after that, and for albums built from
        /// a row, it returns the cached flag.
        /// </summary>
        public bool Exists
        {
            get 
            {
                CheckServer(false);
                return _exists;
            }
        }

        public void RemovePhotos(int[] photoIds)
        {
            // Only this album's links to the photos are deleted; the photos stay, and so do other
            // albums' links to them.
            AlbumDataSet albumData = (AlbumDataSet)Row.Table.DataSet;
            foreach (AlbumDataSet.AlbumPhotoRow albumPhotoRow in Row.GetAlbumPhotoRows())
            {
                // Array.IndexOf scans photoIds for each link, so duplicate ids do no harm; a null
                // array throws ArgumentNullException.
                if (Array.IndexOf(photoIds, albumPhotoRow.idPhoto) >= 0)
                {
                    // Only marks the link in the local dataset; SaveAlbums below carries the
                    // change.
                    albumPhotoRow.Delete();
                }
            }
            using (AlbumAgent agent = new AlbumAgent())
            {
                agent.SaveAlbums(albumData);
            }
        }

        /// <summary>
        /// Does nothing when no row was ever loaded, because it checks the field rather than Row.
        /// Copies only this row into a fresh dataset, saves that and rebinds the album to the copy,
        /// taking its idAlbum as Key. Row then belongs to the new dataset, which later AddPhotos or
        /// RemovePhotos calls use.
        /// </summary>
        public void Save()
        {
            if (_albumRow != null)
            {
                using (AlbumAgent agent = new AlbumAgent())
                {
                    AlbumDataSet albumData = new AlbumDataSet();
                    DataUtil.CopyRows(albumData, new AlbumDataSet.AlbumRow[]{Row}, false);
                    agent.SaveAlbums(albumData);
                    SetData(albumData.Album[0]);
                }
            }
        }

        public AlbumDataSet.AlbumRow Row
        {
            get
            {
                EnsureExists();
                return _albumRow;
            }
        }

        /// <summary>
        /// Reads the row's PhotoCount column, so no photo list is fetched.
        /// </summary>
        public int PhotoCount
        {
            get
            {
                EnsureExists();
                return Row.PhotoCount;
            }
        }

        private void EnsureExists()
        {
            if (!Exists)
            {
                throw new InvalidOperationException("Album does not exist.");
            }
        }

        /// <summary>
        /// Fetches only when no row is held and no check has run, or when refresh is set. An empty
        /// result clears the row and marks the album as missing, but still records the check, so
        /// Exists stays false without further calls and Key keeps its old value.
        /// </summary>
        private void CheckServer(bool refresh)
        {
            if ((_albumRow == null && !_checkedServer) || refresh)
            {
                AlbumAgent albumAgent = new AlbumAgent();
                // The key is cast to int for the lookup.
                AlbumDataSet albumSet = albumAgent.GetAlbum((int)Key);
                SetData(albumSet.Album.Count > 0 ? albumSet.Album[0] : null);
            }
        }

        /// <summary>
        /// Keeps _exists in step with the row and takes the key from idAlbum, so a row returned by
        /// the server replaces any key the album was built with.
        /// </summary>
        private void SetData(AlbumDataSet.AlbumRow albumRow)
        {
            _albumRow = albumRow;
            _exists = (albumRow != null);
            if (_exists)
            {
                _key = (EntityKey)albumRow.idAlbum;
            }
            _checkedServer = true;
        }

        public DateTime DateCreated 
        {
            get
            {
                EnsureExists();
                return Row.DateCreated;
            }
        }

        public DateTime DateModified
        {
            get
            {
                EnsureExists();
                return Row.DateModified;
            }
        }

        /// <summary>
        /// The setter changes only the local row; the value reaches the server only when Save or
        /// another call passes the row's dataset to SaveAlbums.
        /// </summary>
        public string Name
        {
            get
            {
                EnsureExists();
                return Row.Name;
            }
            set
            {
                EnsureExists();
                Row.Name = value;
            }
        }

        #endregion
    }
}
