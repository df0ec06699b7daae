using System;
using System.Drawing;
using System.IO;
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Storage.Agent;

namespace Normero.Storage
{
    /// <summary>
    /// A photo of the remote store, at one size. Its file is fetched through the transfer provider
    /// on Download, or when Image is first read.
    /// </summary>
    public class Photo : IDisposable
    {
        private EntityKey _key;
        private int _size;
        private IFileTransferProvider _transferProvider;
        private Image _image;
        private static readonly object _downloadLock = new object();

        /// <summary>
        /// The photo as it was uploaded.
        /// </summary>
        public Photo(EntityKey key)
            : this(key, 0)
        {
        }

        /// <summary>
        /// The photo fitted to size by size pixels; 0 is the photo as it was uploaded.
        /// </summary>
        public Photo(EntityKey key, int size)
        {
            _key = key;
            _size = size;
        }

        public IFileTransferProvider TransferProvider
        {
            get
            {
                if (_transferProvider == null)
                {
                    _transferProvider = CreateTransferProvider();
                }
                return _transferProvider;
            }
        }

        /// <summary>
        /// Fetches the photo's file, unless the provider keeps a valid local copy, and returns its
        /// local path.
        /// </summary>
        public string Download()
        {
            // One download at a time: two threads fetching the same file (the thumb drawer and
            // the window asking a remote photo's size) would race on its temporary copy.
            lock (_downloadLock)
            {
                using (PhotoAgent agent = new PhotoAgent())
                {
                    PhotoDataSet photoData = agent.GetPhoto(_key, _size);
                    return agent.DownloadPhotos(photoData, TransferProvider)[0];
                }
            }
        }

        /// <summary>
        /// The photo's picture, read once from the downloaded file; the file is not kept open.
        /// </summary>
        public Image Image
        {
            get
            {
                if (_image == null)
                {
                    _image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Download())));
                }
                return _image;
            }
        }

        public static IFileTransferProvider CreateTransferProvider()
        {
            return new DefaultFileTransferProvider();
        }

        /// <summary>
        /// Adds a row for the local file at path: named after the file, not yet stored remotely.
        /// </summary>
        public static PhotoDataSet.PhotoRow AddPhotoRow(PhotoDataSet photoData, string path)
        {
            PhotoDataSet.PhotoRow photo = photoData.Photo.AddPhotoRow(Path.GetFileName(path), path, path, -1, null);
            photo.SetidFileNull();
            return photo;
        }

        public void Dispose()
        {
            if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
        }
    }
}
