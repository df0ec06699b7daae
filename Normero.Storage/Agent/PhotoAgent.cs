using System;
using System.Collections;
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Storage.WSPhoto;

namespace Normero.Storage.Agent
{
    /// <summary>
    /// Calls the photo service for the signed-on user and moves photo files through a transfer
    /// provider. An agent keeps one proxy until it is disposed.
    /// </summary>
    public class PhotoAgent : AgentBase, IDisposable
    {
        private bool _cacheData;
        private PhotoServiceWse _service;

        public PhotoAgent()
            : base() { }

        /// <summary>
        /// When set, album photos are reused from memory as AlbumAgent keeps them.
        /// </summary>
        public bool CacheData
        {
            get
            {
                return _cacheData;
            }
            set
            {
                _cacheData = value;
            }
        }

        private PhotoServiceWse Service
        {
            get
            {
                if (_service == null)
                {
                    _service = (PhotoServiceWse)GetProxy(MessageOptions.Authenticated);
                }
                return _service;
            }
        }

        /// <summary>
        /// The photos of the album; each row's file holds the photo fitted to size by size pixels
        /// (0: as uploaded).
        /// </summary>
        public PhotoDataSet GetAlbumPhotos(EntityKey albumId, int size)
        {
            string key = string.Format("AlbumPhotos-{0}-{1}", (int)albumId, size);
            PhotoDataSet photoData = _cacheData ? (PhotoDataSet)AlbumAgent.GetCachedData(key) : null;
            if (photoData == null)
            {
                GetAlbumPhotosRequest request = new GetAlbumPhotosRequest();
                request.AlbumId = albumId;
                request.Size = size;
                GetAlbumPhotosResponse response = Service.GetAlbumPhotos(request);
                photoData = ReadPhotos(response.Photos, size);
                if (_cacheData)
                {
                    AlbumAgent.SetCachedData(key, photoData);
                }
            }
            return photoData;
        }

        /// <summary>
        /// The photo, with its file fitted to size by size pixels (0: as uploaded).
        /// </summary>
        public PhotoDataSet GetPhoto(EntityKey photoId, int size)
        {
            GetPhotoRequest request = new GetPhotoRequest();
            request.PhotoId = photoId;
            request.Size = size;
            GetPhotoResponse response = Service.GetPhoto(request);
            return ReadPhotos(response.Photo, size);
        }

        /// <summary>
        /// Each photo is downloaded to a file of its own for the size (see PhotoStore.GetPhotoFileName).
        /// </summary>
        private PhotoDataSet ReadPhotos(byte[] data, int size)
        {
            PhotoDataSet photoData = (PhotoDataSet)DeserializeDataSet(typeof(PhotoDataSet), data);
            foreach (PhotoDataSet.PhotoRow photo in photoData.Photo)
            {
                photo.LocalFileName = PhotoStore.GetPhotoFileName(photo, size);
            }
            photoData.AcceptChanges();
            return photoData;
        }

        public void DeletePhotos(int[] photoIds)
        {
            DeletePhotosRequest request = new DeletePhotosRequest();
            request.PhotoIds = photoIds;
            Service.DeletePhotos(request);
            AlbumAgent.ClearCachedData();
        }

        /// <summary>
        /// Sends the changes of the data set (new, renamed and deleted photos); the rows of the data
        /// set then hold what the service saved, new photos their ids.
        /// </summary>
        public void SavePhotos(PhotoDataSet photoData)
        {
            UpdatePhotosRequest request = new UpdatePhotosRequest();
            request.Photos = SerializeDataSet(photoData);
            UpdatePhotosResponse response = Service.UpdatePhotos(request);
            AlbumAgent.ClearCachedData();
            SavedData.Accept(photoData, DeserializeDataSet(typeof(PhotoDataSet), response.Photos));
        }

        /// <summary>
        /// Sends the local file of each photo to the file store: a photo with no remote file yet gets
        /// a new one, whose id goes into the row; the file of one that has is overwritten. With
        /// dataOnly only the files' names and lengths are sent. Returns true when the transfer was
        /// cancelled.
        /// </summary>
        public bool UploadPhotos(PhotoDataSet photoData, bool dataOnly, IFileTransferProvider transferProvider)
        {
            FileTransferCommandCollection commands = new FileTransferCommandCollection();
            foreach (PhotoDataSet.PhotoRow photo in photoData.Photo)
            {
                if (photo.IsidFileNull())
                {
                    commands.Add(new FileUploadCommand(photo.LocalFileName, photo.Name, photo, dataOnly, new FileCreatedDelegate(OnFileCreated)));
                }
                else
                {
                    commands.Add(new FileOverwriteCommand(photo.idFile, photo.LocalFileName, photo.Name, dataOnly));
                }
            }
            return transferProvider.Upload(commands);
        }

        private void OnFileCreated(int fileId, object state)
        {
            ((PhotoDataSet.PhotoRow)state).idFile = fileId;
        }

        /// <summary>
        /// Fetches the file of each photo to its local file name and returns those names.
        /// </summary>
        public string[] DownloadPhotos(PhotoDataSet photoData, IFileTransferProvider transferProvider)
        {
            FileTransferCommandCollection commands = new FileTransferCommandCollection();
            ArrayList fileNames = new ArrayList();
            foreach (PhotoDataSet.PhotoRow photo in photoData.Photo)
            {
                commands.Add(new FileDownloadCommand(photo.idFile, photo.LocalFileName));
                fileNames.Add(photo.LocalFileName);
            }
            transferProvider.Download(commands);
            return (string[])fileNames.ToArray(typeof(string));
        }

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
