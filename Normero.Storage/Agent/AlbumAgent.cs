using System;
using System.Collections;
using System.Data;
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Storage.WSAlbum;

namespace Normero.Storage.Agent
{
    /// <summary>
    /// Calls the album service for the signed-on user. An agent keeps one proxy until it is disposed.
    /// Albums and album photos read through the agents are kept in memory for DefaultAlbumExpiration
    /// and dropped whenever an album or photo is changed.
    /// </summary>
    public class AlbumAgent : AgentBase, IDisposable
    {
        private static TimeSpan _defaultAlbumExpiration = TimeSpan.Zero;
        private static Hashtable _cache = new Hashtable();
        private AlbumServiceWse _service;

        public AlbumAgent()
            : base() { }

        /// <summary>
        /// How long data read from the service is reused; TimeSpan.Zero, the default, reuses none.
        /// </summary>
        public static TimeSpan DefaultAlbumExpiration
        {
            get
            {
                return _defaultAlbumExpiration;
            }
            set
            {
                _defaultAlbumExpiration = value;
            }
        }

        private AlbumServiceWse Service
        {
            get
            {
                if (_service == null)
                {
                    _service = (AlbumServiceWse)GetProxy(MessageOptions.Authenticated);
                }
                return _service;
            }
        }

        /// <summary>
        /// The album with the given id; the data set has no album row when there is none.
        /// </summary>
        public AlbumDataSet GetAlbum(int albumId)
        {
            GetAlbumsRequest request = new GetAlbumsRequest();
            request.AlbumIds = new int[] { albumId };
            GetAlbumsResponse response = Service.GetAlbums(request);
            return (AlbumDataSet)DeserializeDataSet(typeof(AlbumDataSet), response.Albums);
        }

        public AlbumDataSet GetUserAlbums(EntityKey userId)
        {
            string key = "UserAlbums-" + (int)userId;
            AlbumDataSet albumData = (AlbumDataSet)GetCachedData(key);
            if (albumData == null)
            {
                GetUserAlbumsRequest request = new GetUserAlbumsRequest();
                request.UserId = userId;
                GetUserAlbumsResponse response = Service.GetUserAlbums(request);
                albumData = (AlbumDataSet)DeserializeDataSet(typeof(AlbumDataSet), response.Albums);
                SetCachedData(key, albumData);
            }
            return albumData;
        }

        /// <summary>
        /// Creates the new albums of the data set, and their photo lists, for the user; returns them
        /// as the service saved them.
        /// </summary>
        public AlbumDataSet CreateUserAlbums(AlbumDataSet albumData, EntityKey userId)
        {
            CreateUserAlbumsRequest request = new CreateUserAlbumsRequest();
            request.UserId = userId;
            request.Albums = SerializeDataSet(albumData);
            CreateUserAlbumsResponse response = Service.CreateUserAlbums(request);
            ClearCachedData();
            return (AlbumDataSet)DeserializeDataSet(typeof(AlbumDataSet), response.Albums);
        }

        /// <summary>
        /// Sends the changes of the data set (new, changed and deleted albums and album photos);
        /// the rows of the data set then hold what the service saved.
        /// </summary>
        public void SaveAlbums(AlbumDataSet albumData)
        {
            UpdateAlbumsRequest request = new UpdateAlbumsRequest();
            request.Albums = SerializeDataSet(albumData);
            UpdateAlbumsResponse response = Service.UpdateAlbums(request);
            ClearCachedData();
            SavedData.Accept(albumData, DeserializeDataSet(typeof(AlbumDataSet), response.Albums));
        }

        public void DeleteAlbums(int[] albumIds)
        {
            DeleteAlbumsRequest request = new DeleteAlbumsRequest();
            request.AlbumIds = albumIds;
            Service.DeleteAlbums(request);
            ClearCachedData();
        }

        /// <summary>
        /// Has the service e-mail the album's address to the recipients, and to the user when
        /// sendCopy is set; returns whether it was sent.
        /// </summary>
        public bool SendAlbumShareEmail(EntityKey albumId, string[] to, bool sendCopy, string subject, string message)
        {
            SendAlbumShareEmailRequest request = new SendAlbumShareEmailRequest();
            request.AlbumId = albumId;
            request.To = to;
            request.SendCopy = sendCopy;
            request.Subject = subject;
            request.Message = message;
            SendAlbumShareEmailResponse response = Service.SendAlbumShareEmail(request);
            return response.Sent;
        }

        #region Cache

        /// <summary>
        /// A copy of the data kept under the key, or null when there is none or it is older than
        /// DefaultAlbumExpiration.
        /// </summary>
        internal static DataSet GetCachedData(string key)
        {
            lock (_cache.SyncRoot)
            {
                CachedData cached = (CachedData)_cache[key];
                if (cached == null || cached.Stored.Add(_defaultAlbumExpiration) <= DateTime.Now)
                {
                    return null;
                }
                return cached.Data.Copy();
            }
        }

        internal static void SetCachedData(string key, DataSet data)
        {
            lock (_cache.SyncRoot)
            {
                _cache[key] = new CachedData(data.Copy());
            }
        }

        internal static void ClearCachedData()
        {
            lock (_cache.SyncRoot)
            {
                _cache.Clear();
            }
        }

        private class CachedData
        {
            public readonly DataSet Data;
            public readonly DateTime Stored;

            public CachedData(DataSet data)
            {
                Data = data;
                Stored = DateTime.Now;
            }
        }

        #endregion

        public void Dispose()
        {
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
        }
    }
}
