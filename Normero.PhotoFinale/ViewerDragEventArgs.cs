/*
 * Handles data dropped or pasted into the viewer. OperationAllowed accepts three kinds of content:
 * a file list, a bitmap, or a file descriptor paired with file contents. Paste turns whichever of
 * these is present into a file path. It saves bitmaps and attachment bytes into the My Pictures
 * folder, then adds the photo to the archive, shows it in the viewer and syncs its folder. Either
 * constructor supplies the data object, but only the drag one computes a drop location.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Imaging;

namespace Normero.PhotoFinale
{
	class ViewerDragEventArgs
	{
		public Point Location;

		protected Viewer _viewer;
		protected IDataObject _dataObject;
		protected DragEventArgs _dragEventArgs;

		public ViewerDragEventArgs(Viewer viewer, DragEventArgs e)
		{
			_viewer = viewer;
			_dragEventArgs = e;
			_dataObject = _dragEventArgs.Data;

			Location = _viewer.PointToClient(new Point(e.X, e.Y));
		}

		/// <summary>
		/// With this constructor, Location stays at its default of (0,0) and _dragEventArgs stays
		/// null, so only members that read _dataObject are meaningful.
		/// </summary>
		public ViewerDragEventArgs(Viewer viewer, IDataObject dataObject)
		{
			_viewer = viewer;
			_dataObject = dataObject;
		}

		// what happens when you drag a photo into the Viewer
		public DragDropEffects OperationAllowed
		{
			get
			{
				DragDropEffects dde = DragDropEffects.None;
				// If probing the data object throws, the exception is logged and the result stays
				// None.
				try
				{
					if (_dataObject.GetDataPresent(DataFormats.FileDrop))
					{
						dde = DragDropEffects.Copy;
					}
						// for when you drag an image from outlook or gimp
					else if (_dataObject.GetDataPresent(DataFormats.Bitmap))
					{
						dde = DragDropEffects.Copy;
					}

					// for email attachments from Outlook drag & drop
					else if (_dataObject.GetDataPresent("FileGroupDescriptor", false) && _dataObject.GetDataPresent("FileContents", false))
					{
						dde = DragDropEffects.Copy;
					}
					else
					{
						dde = DragDropEffects.None;
					}
				}
				catch (Exception ex)
				{
					Log.Exception(ex);
				}
				return dde;
			}
		}


		public void Paste()
		{
			FileStream dest = null;
			MemoryStream dataStreamFile = null;
			MemoryStream dataStreamContents = null;
			Bitmap bitmap = null;
			try
			{
				if (OperationAllowed == DragDropEffects.None)
				{
					return;
				}

				string f;
				string fileName;

				string destinationFile = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\";

				if (_dataObject.GetDataPresent(DataFormats.FileDrop))
				{
					// Only the first dropped file is used, and it is opened where it lies rather
					// than copied.
					fileName = ((string[])_dataObject.GetData(DataFormats.FileDrop))[0];
				}
				else if (_dataObject.GetDataPresent(DataFormats.Bitmap))
				{
					fileName = destinationFile + "Clipboard.png";
					fileName = DefaultFile.GetIncrementedName(fileName);
					bitmap = (Bitmap)_dataObject.GetData(DataFormats.Bitmap);
					Directory.CreateDirectory(destinationFile);
					bitmap.Save(Path.GetFullPath(fileName), System.Drawing.Imaging.ImageFormat.Png);
					bitmap.Dispose();
				}
				else if (_dataObject.GetDataPresent("FileGroupDescriptor", false) && _dataObject.GetDataPresent("FileContents", false))
				{
					dataStreamFile = (MemoryStream)_dataObject.GetData("FileGroupDescriptor", true);

					// The file name is read from offset 76 as single-byte characters up to a zero
					// terminator.
					dataStreamFile.Seek(76, 0);
					f = "";
					while (true)
					{
						int i = dataStreamFile.ReadByte();
						if (i == 0)
						{
							break;
						}

						f = f + Convert.ToChar(i);
					}

					// GetFileName strips any directory part, so "sub\photo.jpg" becomes
					// "photo.jpg". The check below then rejects an empty name or any path that
					// resolves outside the destination folder.
					f = Path.GetFileName(f);
					fileName = destinationFile + f;
					if (f.Length == 0 || !Path.GetFullPath(fileName).StartsWith(Path.GetFullPath(destinationFile), StringComparison.OrdinalIgnoreCase))
					{
						throw (new ApplicationException("Unexpected Viewer Error."));
					}
					fileName = DefaultFile.GetIncrementedName(fileName);

					dataStreamContents = (MemoryStream)_dataObject.GetData("FileContents", true);

					Byte[] fileBytes = new Byte[dataStreamContents.Length];
					dataStreamContents.Position = 0;
					dataStreamContents.Read(fileBytes, 0, (int)dataStreamContents.Length);

					dest = new FileStream(fileName, FileMode.Create);
					dest.Write(fileBytes, 0, (int)dataStreamContents.Length);
					dest.Close();
				}
				else
				{
					throw (new ApplicationException("Unexpected Viewer Error."));
				}

				PhotoInfo temp = new PhotoInfo(fileName);
				PhotoArchive.AddPhoto(temp);

				PhotoFolder photoFolder = PhotoArchive.FindFolder(temp);

				App.Data.MainForm.SetViewerPhoto(temp, false, false);

				photoFolder.Sync(photoFolder.Directory, false);
			}
			catch (Exception ex)
			{
				// Errors are logged and shown to the user, and Paste does not rethrow them.
				Log.Exception(("Viewer Error - " + ex.ToString()));
				MessageBox.Show("Viewer Error - " + ex.Message, Application.ProductName);
			}
			finally
			{
				// This releases whatever was created even when an exception interrupted Paste.
				// Closing or disposing again on the success path has no further effect.
				if (dest != null) { dest.Close(); }
				if (dataStreamFile != null) { dataStreamFile.Close(); }
				if (dataStreamContents != null) { dataStreamContents.Close(); }
				if (bitmap != null) { bitmap.Dispose(); }
			}
		}
	}
}
