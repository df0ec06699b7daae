/*
 * Captures the state of a drag over the thumbnail browser. The constructor converts the drop point
 * to client coordinates, reads any photo and category payloads from the drag data, and records the
 * thumbnail under the cursor and the last clicked photo. OperationAllowed then decides from those
 * stored values whether a drop is permitted.
 */
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	class ThumbBrowserDragEventArgs
	{
		public bool DraggingCategory;
		public bool DraggingPhotos;
		public CategoryInfo SourceCategory;
		public System.Drawing.Point Location;
		public ThumbPlacement TargetPhoto;
		public PhotoCollection SourcePhotos;
		public PhotoInfo SourceClickPhoto;

		protected ThumbBrowser _thumbBrowser;


		public ThumbBrowserDragEventArgs(ThumbBrowser thumbBrowser, DragEventArgs e)
		{
			_thumbBrowser = thumbBrowser;

			// Drag event coordinates are in screen space, so they are converted before
			// GetThumbImageAtLocation hit-tests the thumbnails.
			Location = thumbBrowser.PointToClient(new System.Drawing.Point(e.X, e.Y));

			if (e.Data.GetDataPresent(typeof(PhotoCollection).ToString()))
			{
				DraggingPhotos = true;
			}

			if (e.Data.GetDataPresent("PhotoFinale.TreeNode.Category"))
			{
				DraggingCategory = true;
			}

			if (DraggingCategory)
			{
				SourceCategory = (CategoryInfo)e.Data.GetData("PhotoFinale.TreeNode.Category");
			}

			if (DraggingPhotos)
			{
				SourcePhotos = (PhotoCollection)e.Data.GetData(typeof(PhotoCollection).ToString());
			}

			TargetPhoto = _thumbBrowser.GetThumbImageAtLocation(Location.X, Location.Y);

			SourceClickPhoto = _thumbBrowser.LastPhotoClicked;
		}


		public bool OperationAllowed
		{
			get
			{
				if (!DraggingCategory && !DraggingPhotos)
				{
					return false;
				}

				if (DraggingPhotos)
				{
					if (TargetPhoto == null)
					{
						return false;
					}

					// Photos may not be dropped onto the very photo the drag started from,
					// compared by reference with the last clicked photo.
					if (SourceClickPhoto == TargetPhoto.PhotoInfo)
					{
						return false;
					}
				}

				if (DraggingCategory)
				{
					if (SourceCategory.Id == 1)  // if we're dragging the virtual folder
					{
						return false;
					}

					if (SourceCategory.Id == 0)  // if we're dragging the root folder
					{
						return false;
					}

					if (TargetPhoto == null)    // if we're not over any thumbnail
					{
						return false;
					}
				}

				return true;
			}
		}
	}
}
