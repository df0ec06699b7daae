using System;
using System.Data;
using Normero.Platform;

namespace Normero.Lab.Entity
{
	/// <summary>
	/// Static factories for album rows; each row returned belongs to a new AlbumDataSet of its own,
	/// so changes to it never touch rows held elsewhere.
	/// </summary>
	public class Entity
	{
		// This class only contains static factory methods and should not be instantiable
		private Entity()
		{
		}
		
		/// <summary>
		/// Copies an AlbumRow so a client can modify it without affecting the original
		/// (the client can then use UpdateAlbumRow to make the changes to the original)
		/// </summary>
		/// <param name="album">The AlbumRow to be copied</param>
		/// <returns>The copy (an AlbumRow linked to an independent AlbumDataSet)</returns>
		public static AlbumDataSet.AlbumRow CopyAlbumRow(AlbumDataSet.AlbumRow album)
		{
			// Nullable flags read as false when null; only ShowPhotoProperties falls back to true
			// instead.
			bool shared = !album.IsSharedNull() && album.Shared;
			bool allowAdd = !album.IsAllowAddNull() && album.AllowAdd;
			bool allowComments = !album.IsAllowCommentsNull() && album.AllowComments;
			bool allowOrder = !album.IsAllowOrderNull() && album.AllowOrder;
			bool allowRatings = !album.IsAllowRatingsNull() && album.AllowRatings;

			bool hiResDownload = !album.IsHiResDownloadNull() && album.HiResDownload;
			String password = album.IsPasswordNull() ? null : album.Password;
			// 150 and 600 mirror the sizes CreateAlbumRow writes first, so a null size copies as
			// the same value a new album gets.
			int thumbnailSize = album.IsThumbnailSizeNull()? 150 : album.ThumbnailSize;
			int viewingSize = album.IsViewingSizeNull()? 600 : album.ViewingSize;
			String watermarkFontFace = album.IsWatermarkFontFaceNull()? null : album.WatermarkFontFace;
			String watermarkText = album.IsWatermarkTextNull()? null : album.WatermarkText;
			bool showPhotoProperties = album.IsShowPhotoPropertiesNull() ? true : album.ShowPhotoProperties;
			EntityKey coverPhotoKey = null;
			EntityKey watermarkColor = null;
			EntityKey watermarkFontSize = null;
			// Photo IDs are always integers in this implementation,
			// but the interface is intended to support other implementations which might not be
			if (!album.IsidCoverPhotoNull())
			{
				// The cast turns the stored int into an EntityKey so the copy goes through the
				// same overload as any caller.
				coverPhotoKey = (EntityKey) album.idCoverPhoto;
			}
			if (!album.IsWatermarkColorNull())
			{
				watermarkColor = (EntityKey) album.WatermarkColor;
			}
			if (!album.IsWatermarkFontSizeNull())
			{
				watermarkFontSize = (EntityKey) album.WatermarkFontSize;
			}
			// Id, the two -1 columns and both timestamps are not carried over; the copy gets new
			// values from CreateAlbumRow.
			AlbumDataSet.AlbumRow copy = CreateAlbumRow(album.Name, album.Description,
				coverPhotoKey, password, shared, hiResDownload, allowComments,
				allowOrder, allowAdd, allowRatings, (EntityKey) thumbnailSize,
				(EntityKey) viewingSize, showPhotoProperties, watermarkColor,
				watermarkText, watermarkFontSize, watermarkFontFace);
			return copy;
		}

		/// <summary>
		/// Creates a new AlbumRow
		/// </summary>
		/// <param name="name">The name</param>
		/// <param name="description">The description</param>
		/// <returns>The new album</returns>
		public static AlbumDataSet.AlbumRow CreateAlbumRow(String name, String description)
		{
			// Defaults: not shared, no hi-res download, comments, ordering and ratings on, adding
			// off, photo properties shown, no cover or watermark settings.
			return CreateAlbumRow(name, description,
				null, null, false, false, true, true, false, true,
				null, null, true, null, null, null, null);
		}

		/// <summary>
		/// Creates a new AlbumRow
		/// </summary>
		/// <param name="name">The name</param>
		/// <param name="description">The description</param>
		/// <param name="coverPhotoKey">The key of the cover photo</param>
		/// <param name="password">The password</param>
		/// <param name="shared">True iff the album is shared</param>
		/// <param name="hiResDownload">True iff the images are available for hi res download</param>
		/// <param name="allowComments">True iff comments are allowed</param>
		/// <param name="allowOrder">True iff ordering is allowed</param>
		/// <param name="allowAdd">True iff photos can be added to this album</param>
		/// <param name="allowRatings">True iff ratings are allowed</param>
		/// <param name="thumbnailSize">The size in pixels of the longer dimension of the thumbnail</param>
		/// <param name="viewingSize">The size in pixels of the longer dimension of the viewing image</param>
		/// <param name="showPhotoProperties">True iff photo properties should be displayed with each photo</param>
		/// <param name="watermarkColor">The color of the watermark</param>
		/// <param name="watermarkText">The watermark text</param>
		/// <param name="watermarkFontSize">The size of the font used for the watermark text</param>
		/// <param name="watermarkFontFace">The name of the font used for the watermark text</param>
		/// <returns>The new album</returns>
		public static AlbumDataSet.AlbumRow CreateAlbumRow(
			String name, String description,
			EntityKey coverPhotoKey, String password, bool shared,
			bool hiResDownload, bool allowComments, bool allowOrder, bool allowAdd,
			bool allowRatings, EntityKey thumbnailSize, EntityKey viewingSize,
			bool showPhotoProperties, EntityKey watermarkColor, String watermarkText,
			EntityKey watermarkFontSize, String watermarkFontFace)
		{
			// A fresh DataSet per call keeps every returned row independent of any other row.
			AlbumDataSet ds = new AlbumDataSet();
			// -1 stands in for the id and two other int columns until set; 150 and 600 are the
			// thumbnail and viewing sizes used when no size key is passed.
			AlbumDataSet.AlbumRow album = ds.Album.AddAlbumRow(-1, name, description,
				password, shared, hiResDownload, watermarkText, -1, -1, watermarkFontFace,
				allowComments, allowOrder, allowAdd, allowRatings,
				150, 600, showPhotoProperties, DateTime.Now, DateTime.Now, 0, null);
			if (coverPhotoKey != null)
			{
				// Keys must hold integers here; the (int) cast depends on that.
				album.idCoverPhoto = (int) coverPhotoKey;
			}
			else
			{
				// Without this the column would keep the value set when the row was added, so a
				// null key must clear it explicitly.
				album.SetidCoverPhotoNull();
			}
			if (watermarkColor != null)
			{
				album.WatermarkColor = (int) watermarkColor;
			}
			else
			{
				album.SetWatermarkColorNull();
			}
			if (watermarkFontSize != null)
			{
				album.WatermarkFontSize = (int) watermarkFontSize;
			}
			else
			{
				album.SetWatermarkFontSizeNull();
			}
			// Unlike the keys above, a null size leaves the value set at row creation (150 or 600)
			// instead of storing null.
			if (thumbnailSize != null)
			{
				album.ThumbnailSize = (int) thumbnailSize;
			}
			if (viewingSize != null)
			{
				album.ViewingSize = (int) viewingSize;
			}
			return album;
		}
	}
}
