/*
 * Pairs a PhotoInfo with its file info captured at construction, which the <File> rename token
 * reads.
 */
namespace Normero.PhotoFinale.Base
{
	using System.IO;

	public class RenamePhotoInfo
	{

		public FileInfo			OriginalFileInfo;
		public PhotoInfo		PhotoInfo;


		public RenamePhotoInfo()
		{
		}


		public RenamePhotoInfo(PhotoInfo photoInfo)
		{
			PhotoInfo = photoInfo;
			OriginalFileInfo = photoInfo.FileInfo;
		}
	}
}
