#region Using Statements
using System;
using System.Web;
using System.Collections;
using Normero.Security;
using Normero.Storage.Agent;
using Normero.Lab.Entity;
using Normero.Platform.Data;
#endregion

namespace Normero.Storage
{
    /// <summary>
    /// Photo rows live in a PhotoDataSet that is created on first use, so a collection built from
    /// paths still gets a data set. Save, Upload and Download each open their own PhotoAgent and
    /// dispose it when the call ends.
    /// </summary>
    public class RemotePhotoCollection : IEnumerable
    {
        private PhotoDataSet _photoData;
        private IFileTransferProvider _transferProvider;


        /// <summary>
        /// Initializes a new instance of the <see cref="RemotePhotoCollection"/> class.
        /// </summary>
        public RemotePhotoCollection() : this(new PhotoDataSet())
        {

        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RemotePhotoCollection"/> class.
        /// </summary>
        /// <param name="paths">The paths.</param>
        public RemotePhotoCollection(string[] paths)
        {
            string msg;
            // Paths are checked in order and the first missing file throws, so no collection is
            // returned if any file is absent. A null array throws when the loop starts.
            foreach (string path in paths)
            {
                if (System.IO.File.Exists(path))
                {
                    Add(path);
                }
                else
                {
                    msg = string.Format("File '{0}' could not be found.", path);
                    throw new System.IO.FileNotFoundException(msg, path);
                }
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RemotePhotoCollection"/> class.
        /// </summary>
        /// <param name="photoData">The photo data.</param>
        public RemotePhotoCollection(PhotoDataSet photoData)
        {
            _photoData = photoData;
        }


        #region Properties



        /// <summary>
        /// Gets the number of photos in the collection.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get { return PhotoData.Photo.Count; }
        }


        #endregion

        #region Methods


        /// <summary>
        /// Adds the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public PhotoDataSet.PhotoRow Add(string path)
        {
            return Photo.AddPhotoRow(PhotoData, path);
        }


        /// <summary>
        /// Adds the specified photo.
        /// </summary>
        /// <param name="photo">The photo.</param>
        public void Add(PhotoDataSet.PhotoRow photo)
        {
            DataUtil.CopyRows(PhotoData, photo);
        }



        /// <summary>
        /// Deletes all images in the collection.
        /// </summary>
        public void Delete()
        {
            // The rows are copied into a list first. Calling Delete while looping over the table
            // itself could change the collection being enumerated.
            ArrayList rows = new ArrayList(Count);
            foreach (PhotoDataSet.PhotoRow photo in this)
                rows.Add(photo);

            foreach (PhotoDataSet.PhotoRow photo in rows)
                photo.Delete();

            // Deletion only marks the rows. Save sends those changes through the agent.
            Save();
        }


        /// <summary>
        /// Removes the specified photo.
        /// </summary>
        /// <param name="photoRow">The photo row.</param>
        public void Remove(PhotoDataSet.PhotoRow photoRow)
        {
            // Unlike Delete, this takes the row out of the table instead of marking it deleted. A
            // later Save therefore carries no deletion for it.
            PhotoData.Photo.RemovePhotoRow(photoRow);
        }


        #endregion

        /// <summary>
        /// Gets or sets the transfer provider.
        /// </summary>
        /// <value>The transfer provider.</value>
        public IFileTransferProvider TransferProvider
        {
            get 
            {
                // The provider is created on first use unless one was set. Setting null makes the
                // next read create a new one.
                if (_transferProvider == null)
                    _transferProvider = Photo.CreateTransferProvider();

                return _transferProvider; 
            }
            set { _transferProvider = value; }
        }


        /// <summary>
        /// Gets the item at the specified index in the collection.
        /// </summary>
        /// <param name="index">The index.</param>
        public PhotoDataSet.PhotoRow GetAt(int index)
        {
            return PhotoData.Photo[index];
        }


        #region Offline Functional Helpers

        /// <summary>
        /// Gets the <see cref="Normero.Storage.RemotePhotoCollection"/> with the specified photo id.
        /// </summary>
        /// <param name="photoId">The photo id.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Invalid photo ID.</exception>
        public PhotoDataSet.PhotoRow this[int photoId]
        {
            get
            {
                PhotoDataSet.PhotoRow photo = PhotoData.Photo.FindByidPhoto(photoId);
                // Lookup is by the table key. A missing id throws instead of returning null.
                if (photo == null)
                    throw new ArgumentOutOfRangeException("photoId", photoId, "Invalid photo ID.");

                return photo;
            }
        }


        /// <summary>
        /// Gets the <see cref="Normero.Storage.RemotePhotoCollection"/> with the specified filename.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        private PhotoDataSet.PhotoRow FindPhotoByFileName(string fileName)
        {
            // The value is compared against each row's Filename, ignoring case. When names repeat,
            // the first matching row wins.
            foreach (PhotoDataSet.PhotoRow photo in PhotoData.Photo)
                if (string.Compare(photo.Filename, fileName, true) == 0)
                    return photo;

            return null;
        }


        /// <summary>
        /// Gets the <see cref="Normero.Storage.RemotePhotoCollection"/> with the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Invalid photo path.</exception>
        public PhotoDataSet.PhotoRow this[string path]
        {
            get
            {
                PhotoDataSet.PhotoRow photo = FindPhotoByFileName(path);
                if (photo == null)
                    throw new ArgumentOutOfRangeException("path", path, "Invalid photo path.");

                return photo;
            }
        }


        /// <summary>
        /// Remote photo data.
        /// </summary>
        /// <returns></returns>
        private PhotoDataSet PhotoData
        {
            get
            {
                // Created lazily so that Count, enumeration and lookups work even when no data set
                // was supplied. An empty set gives Count 0.
                if (_photoData == null)
                    _photoData = new PhotoDataSet();

                return _photoData;
            }
        }

        #endregion

        #region Agent Functional Helpers

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save()
        {
            using (PhotoAgent photoAgent = new PhotoAgent())
                photoAgent.SavePhotos(PhotoData);
        }


        /// <summary>
        /// Uploads this instance.
        /// </summary>
        public void Upload()
        {
            this.Upload(false);
        }


        /// <summary>
        /// Uploads the specified data only.
        /// </summary>
        /// <param name="dataOnly">if set to <c>true</c> [data only].</param>
        public void Upload(bool dataOnly)
        {
            using (PhotoAgent photoAgent = new PhotoAgent())
            {
                bool result = photoAgent.UploadPhotos(PhotoData, dataOnly, TransferProvider);
                // When the upload reports failure, the data set is saved through the same agent
                // instead.
                if (!result)
                    photoAgent.SavePhotos(PhotoData);
            }
        }


        /// <summary>
        /// Downloads this instance.
        /// </summary>
        public string[] Download()
        {
            using (PhotoAgent photoAgent = new PhotoAgent())
                return photoAgent.DownloadPhotos(PhotoData, TransferProvider);
        }

        #endregion
        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return PhotoData.Photo.GetEnumerator();
        }

        #endregion
    }
}
