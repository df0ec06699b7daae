/*
 * Builds local file paths for downloaded photos inside a Photos folder under the storage path. It
 * also holds album and photo datasets that the static constructor creates once per process.
 */
using System.Data;
using System.IO;

using Normero.Lab.Entity;
using Normero.Lab.Integration;
using Normero.Platform;
using Normero.Platform.IO;
using Normero.Storage.IO;
using Normero.Storage.Proxy;
using Normero.Storage.WSPhoto;
using My = Normero.Platform.My;

namespace Normero.Storage
{
    public class PhotoStore
    {
        static PhotoStore()
        {
            _albumData = new AlbumDataSet();
            _photoData = new PhotoDataSet();
        }

        private static AlbumDataSet _albumData;
        private static PhotoDataSet _photoData;

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private PhotoStore()
        {
        }

        public static Photo GetPhoto(EntityKey photoId)
        {
            return null;
        }

        public static Photo[] GetAlbumPhotos(EntityKey albumId)
        {
            return null;
        }

        public static void DeletePhoto(EntityKey photoId)
        {
        }

        public static string GetPhotoFileName(PhotoDataSet.PhotoRow photo, int size)
        {
            string extension = Path.GetExtension(photo.Filename);
            // The size appears twice: photo 42, size 800 and file beach.jpg give 42_800_800.jpg.
            string newFileName = string.Format("{0}_{1}_{1}{2}", photo.idPhoto, size, extension);
            string newFullPath = Path.Combine(DownloadLocation, newFileName);
            return newFullPath;
        }

        #region Properties
        public static string DownloadLocation
        {
            get
            {
                string photoPath = My.FileSystem.Combine(My.FileSystem.StoragePath, "Photos");
                // Ends with a separator so the result names a directory when it is joined or
                // concatenated.
                return photoPath + Path.DirectorySeparatorChar;
            }
        }
        #endregion
    }
}
