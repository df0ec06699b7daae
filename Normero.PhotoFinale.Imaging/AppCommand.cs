#region

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for AppCommand.
	/// 
	/// Supports undo of destructive app operations.  When applying the command, you must
	/// call Do() on the command for it to work correctly. Do() keeps a backup of the original image.
	/// Undo() restores the command to the state BEFORE the command was applied.
	/// Redo() applies the command again after an Undo has occurred.
	/// </summary>
	public abstract class AppCommand
	{
		protected static AppDataBase _appDataBase;
		protected PFImage _image;
		protected FileInfo _fileInfo;
		protected PFImage _outputImage;
		protected FileInfo _outputFileInfo;
		protected Size _initialSize;
		protected string _name;
		protected string _displayName;
		protected string _menuName;
		protected bool _destructive = true;
		protected bool _batchable = false;
		protected bool _userInitialized = false;
		protected bool _requiresUserInput = false;
		protected int _requiredPackage;
		private BusyForm busyForm;

		protected AppCommand()
		{
		}

		#region Abstract Methods

		public abstract void Action();
		public abstract AppCommand CreateInstance();

		#endregion
		
		#region Properties

		public static AppDataBase AppDataBase
		{
			get { return _appDataBase; }
            set { _appDataBase = value; }
		}

		/// <summary>
		/// Image, the actual underlying image upon which the command operates (both input and output)
		/// </summary>
		public virtual PFImage Image
		{
			get { return _image; }
            set { _image = value; }
		}

		/// <summary>
		/// FileInfo of non-JPG image, used to create or generate JPG in some situations
		/// </summary>
		public virtual FileInfo FileInfo
		{
			get { return _fileInfo; }
            set { _fileInfo = value; }
		}

		/// <summary>
		/// OutputImage, can be null if the command output is a JPG file
		/// </summary>
		public virtual PFImage OutputImage
		{
			get { return _outputImage; }
            set { _outputImage = value; }
		}

		/// <summary>
		/// OutputFile if the command output is a JPG, otherwise null
		/// </summary>
		public virtual FileInfo OutputFileInfo
		{
			get { return _outputFileInfo; }
            set { _outputFileInfo = value; }
		}

		/// <summary>
		/// InitialSize Size of the image at the time it requests the command.
		/// Analogous to what would appear in the ui.Width and ui.Height text fields. Used
		/// by some commands to set the output image size.
		/// </summary>
		public virtual Size InitialSize
		{
			get { return _initialSize; }
            set { _initialSize = value; }
		}

		/// <summary>
		/// Name
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
            set { _name = value; }
		}

		/// <summary>
		/// DisplayName is actually the logical name of the command and will appear on command button, window title, as a message
		/// when the command does something, etc. In general, user should know what they are doing to the image before they do it.
		/// </summary>
		public virtual string DisplayName
		{
			get { return _displayName; }
            set { _displayName = value; }
		}

		/// <summary>
		/// MenuName
		/// </summary>
		public virtual string MenuName
		{
			get
			{
				if (_menuName == null)
				{
					return DisplayName;
				}
				return _menuName;
			}
            set { _menuName = value; }
		}

		/// <summary>
		/// Destructive
		/// </summary>
		public virtual bool Destructive
		{
			get { return _destructive; }
            set { _destructive = value; }
		}

		/// <summary>
		/// Batchable
		/// </summary>
		public virtual bool Batchable
		{
			get { return _batchable; }
            set { _batchable = value; }
		}

		/// <summary>
		/// UserInitialized
		/// </summary>
		public virtual bool UserInitialized
		{
			get { return _userInitialized; }
            set { _userInitialized = value; }
		}

		/// <summary>
		/// RequiresUserInput
		/// </summary>
		public virtual bool RequiresUserInput
		{
			get { return _requiresUserInput; }
            set { _requiresUserInput = value; }
		}

		/// <summary>
		/// RequiredPackage
		/// </summary>
		public virtual int RequiredPackage
		{
			get { return _requiredPackage; }
            set { _requiredPackage = value; }
		}

		#endregion PROPERTIES
		#region Methods

		/// <summary>
		/// IsAvailable, used for commands that have additional evolutions above and beyond PFPreview
		/// </summary>
		public virtual bool IsAvailable(int package)
		{
			// RequiredPackage and package are bit flags; any shared bit makes the command
			// available. A command with RequiredPackage 0 is never available.
			return ((RequiredPackage & package) > 0);
		}

		/// <summary>
		/// Do, what the command does; it should typically call Action()
		/// </summary>
		public virtual void Do()
		{
		}

		/// <summary>
		/// Undo, reversal of command result (typically by copying the backup image back to this.Image
		/// </summary>
		public virtual void Undo()
		{
		}

		/// <summary>
		/// Redo, reapplication of command (typically by copying this.OutputImage to the appVars.Image)
		/// </summary>
		public virtual void Redo()
		{
		}

		/// <summary>
		/// ShowUI, a user interface to collect data that controls the command operation. Typically
		/// only called by the Commander
		/// </summary>
		public virtual DialogResult ShowUI(Form parentForm)
		{
			return DialogResult.Cancel;
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// DoEvents lets the busy form paint before the long Action blocks the UI thread.
		/// </summary>
		public virtual void ShowBusy(string message)
		{
			busyForm = new BusyForm(message, AppDataBase.ParentForm);
			busyForm.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// busyForm is not reset, so a second ClearBusy disposes the same form again.
		/// </summary>
		public virtual void ClearBusy()
		{
			if (busyForm != null)
			{
				busyForm.Visible = false;
				busyForm.Close();
				busyForm.Dispose();
			}
		}

		#endregion METHODS
	}

	/// <summary>
	/// Keeps a full copy of the input image so Undo can restore it whole; memory grows with image
	/// size per history level.
	/// </summary>
	public abstract class FullImageCommand : AppCommand
	{
		protected PFImage _originalImage;

		/// <summary>
		/// Hands out a fresh copy so the stored original stays intact for a later Undo after Redo.
		/// </summary>
		public override void Undo()
		{
			// this.Image should already be assigned
			OutputImage = new PFImage(_originalImage);
		}

		public override void Redo()
		{
            try
            {
                ShowBusy(this.DisplayName);
                this.Action();
            }
            finally
            {
                ClearBusy();
            }
		}

		/// <summary>
		/// The backup must be taken before Action changes Image, and the command is pushed first so
		/// it is in the history even if Action throws.
		/// </summary>
		public override void Do()
		{
            try
            {
                ShowBusy(this.DisplayName);
                // this.Image should already be assigned
                _originalImage = new PFImage(Image);
                CommandStack.Add(this);
                this.Action();
            }
            finally
            {
                ClearBusy();
            }
		}

		public override void Dispose()
		{
			if (this._originalImage != null)
			{
				this._originalImage.Dispose();
				this._originalImage = null;
			}
		}
	}

	/// <summary>
	/// Saves either the changed rectangle or the untouched strips around it, whichever the command
	/// is going to modify.
	/// </summary>
	public abstract class RegionCommand : AppCommand
	{
		protected System.Collections.Generic.List<ImageRegion> _undoImageRegionList = new System.Collections.Generic.List<ImageRegion>();
		protected System.Collections.Generic.List<ImageRegion> _redoImageRegionList = new System.Collections.Generic.List<ImageRegion>();
		protected Rectangle _modifiedImageRect = new Rectangle(0, 0, 0, 0);
		protected Size _originalImageSize;

		public void AddUndoRegion(Rectangle saveArea, bool saveRegionInterior, PFImage unmodifiedImage)
		{
			_originalImageSize = new Size(unmodifiedImage.Width, unmodifiedImage.Height);
			// If we are going to modify "within" the region, i.e. brightening its interior, we only
			// need to save the interior of the region as our "undo image"
			if (saveRegionInterior)
			{
				// The whole area is saved, so a brightening of the interior can be undone by
				// drawing this copy back at saveArea.
				PFImage rImage = new PFImage(unmodifiedImage,
					saveArea.X,
					saveArea.Y,
					saveArea.Width,
					saveArea.Height);
				_undoImageRegionList.Add(new ImageRegion(saveArea, rImage));
			}
			else // otherwise we save the parts of the image surrounding the region
			{
				// Strips are taken above, below, left and right of saveArea with a one-pixel
				// inclusive edge. Example: 100x80 image, saveArea (10,20,30,40): top 100x20,
				// bottom from y 61 height 19, left 10x41 at y 20, right from x 41 width 59.
				_modifiedImageRect = saveArea;
			
				Rectangle region;
				PFImage rImage;
				if (saveArea.Top>0)
				{
					region = new Rectangle(0, 0, unmodifiedImage.Width, saveArea.Top);
					rImage = new PFImage(unmodifiedImage,
						0, 
						0,
						unmodifiedImage.Width,
						saveArea.Top);
					this._undoImageRegionList.Add(new ImageRegion(region, rImage));
				}
				int bottomRegionY = saveArea.Bottom+1;
				int bottomRegionHeight = unmodifiedImage.Height - (saveArea.Top+saveArea.Height+1);
				if (bottomRegionHeight > 0)
				{
					region = new Rectangle(0, bottomRegionY,
						unmodifiedImage.Width,
						bottomRegionHeight);
					rImage = new PFImage(unmodifiedImage, region.X, region.Y, region.Width, region.Height);
					this._undoImageRegionList.Add(new ImageRegion(region, rImage));
				}
				// left
				if (saveArea.Left > 0)
				{
					region = new Rectangle(0, saveArea.Top, saveArea.Left, saveArea.Height+1);
					rImage = new PFImage(unmodifiedImage, 0, saveArea.Top, saveArea.Left, saveArea.Height+1);
					this._undoImageRegionList.Add(new ImageRegion(region, rImage));
				}
				// right
				int rightRegionX = saveArea.Right+1;
				int rightRegionWidth = unmodifiedImage.Width - (saveArea.Left+saveArea.Width+1);
				if (rightRegionWidth>0)
				{
					region = new Rectangle(rightRegionX, saveArea.Top, rightRegionWidth, saveArea.Height+1);
					rImage = new PFImage(unmodifiedImage, region.X, region.Y, region.Width, region.Height);
					this._undoImageRegionList.Add(new ImageRegion(region, rImage));
				}
			}
		}

		/// <summary>
		/// Saves the full image as one region into the caller's list, for commands that change
		/// everything.
		/// </summary>
		protected void AddUndoRegion(ArrayList regionList, PFImage unmodifiedImage)
		{
			PFImage rImage = new PFImage(unmodifiedImage);
			_originalImageSize = new Size(unmodifiedImage.Width, unmodifiedImage.Height);

			Rectangle region = new Rectangle(0, 
				0, 
				unmodifiedImage.Width,
				unmodifiedImage.Height);
			ImageRegion imgRegion = new ImageRegion(region, rImage);
			regionList.Add(imgRegion);
		}

		/// <summary>
		/// Owns every saved image in both lists and disposes them; the command must not be used
		/// after this.
		/// </summary>
		public override void Dispose() 
		{
			for (int i=0; i<_undoImageRegionList.Count; ++i)
			{
				ImageRegion imgRegion = _undoImageRegionList[i];
				imgRegion.Image.Dispose();
			}
			_undoImageRegionList.Clear();
			
			for (int i=0; i<_redoImageRegionList.Count; ++i)
			{
				ImageRegion imgRegion = _redoImageRegionList[i];
				imgRegion.Image.Dispose();
			}
			_redoImageRegionList.Clear();
		}
	}

	/// <summary>
	/// Saves 128x128 tiles touched by strokes, so undo memory follows the painted area rather than
	/// the image size.
	/// </summary>
	public abstract class GridCommand : AppCommand
	{
		protected System.Collections.Generic.List<GridRegion> _undoGridRegionList = new System.Collections.Generic.List<GridRegion>();
		protected System.Collections.Generic.List<GridRegion> _redoGridRegionList = new System.Collections.Generic.List<GridRegion>();
		protected const int GridRegionSize = 128;

		/// <summary>
		/// Linear scan; each tile is saved only once per list so the first, unpainted copy wins.
		/// </summary>
		protected virtual bool GridRegionExists(System.Collections.Generic.List<GridRegion> regionList, int x, int y)
		{
			// returns true if this grid region has already been processed
			for (int i=0; i<regionList.Count; ++i)
			{
				GridRegion gridRegion = regionList[i];
				if ((gridRegion.X == x) && (gridRegion.Y == y))
				{
					return true;
				}
			}
			return false;
		}

		protected virtual void AddGridRegion(System.Collections.Generic.List<GridRegion> regionList, int x, int y, PFImage unmodifiedImage)
		{
			// make sure grid region hasn't already been processed and saved
			if (GridRegionExists(regionList, x, y)) return;
			
			// Edge tiles ask for a full 128 square even when the image ends sooner; the PFImage
			// constructor must cope with that.
			PFImage rImage = new PFImage(unmodifiedImage,
				x * GridRegionSize,
				y * GridRegionSize,
				GridRegionSize,
				GridRegionSize);
			GridRegion gridRegion = new GridRegion(x, y, rImage);  
			regionList.Add(gridRegion);
		}

		public virtual void AddUndoRegion(Point location, PFImage unmodifiedImage)
		{
			AddUndoRegion(location, location, unmodifiedImage);
		}

		/// <summary>
		/// Saves every tile in the bounding box of the two end points, which covers any straight
		/// segment between them. Example: (100,50) to (300,50) saves tiles (0,0),(1,0),(2,0).
		/// </summary>
		public virtual void AddUndoRegion(Point startLine, Point endLine, PFImage unmodifiedImage)
		{
			int gridX = startLine.X/GridRegionSize;
			int gridY = startLine.Y/GridRegionSize;

			int endGridX = endLine.X/GridRegionSize;
			int endGridY = endLine.Y/GridRegionSize;

			// line never crosses a "grid boundary"
			if ((gridX == endGridX) && (gridY == endGridY))
			{
				AddGridRegion(_undoGridRegionList, gridX, gridY, unmodifiedImage);
			}
			else
			{
				// determine top, left, right and bottom grid rows to copy
				// first sort x positions
				int left = Math.Min(gridX, endGridX);
				int right = Math.Max(gridX, endGridX);
				int top = Math.Min(gridY, endGridY);
				int bottom = Math.Max(gridY, endGridY);
				for (int x=left; x<=right; ++x)
				{
					for (int y=top; y<=bottom; ++y)
					{
						AddGridRegion(_undoGridRegionList, x, y, unmodifiedImage);
					}
				}
			}
		}

		/// <summary>
		/// Before each tile is restored, the current pixels are saved to the redo list, so Redo can
		/// swap them back. Image is edited in place.
		/// </summary>
		public override void Undo()
		{
			Rectangle copyRegion = new Rectangle();
			for (int i=0; i<_undoGridRegionList.Count; ++i)
			{
				GridRegion g = _undoGridRegionList[i];
				AddGridRegion(_redoGridRegionList, g.X, g.Y, this.Image);
				copyRegion.X = g.X * GridRegionSize;
				copyRegion.Y = g.Y * GridRegionSize;
				Image.DrawImage(g.Image, copyRegion.X, copyRegion.Y);
				g.Image.Dispose();
			}
			_undoGridRegionList.Clear();
			// in all likelyhood nothing is targeted toward this.OutputImage, because
			// the operations calling/cross referencing the Command are basically invalidates... so we'll just
			// set the output image to this image, as this command DOES modify the this.Image in place.
			OutputImage = Image;
		}

		/// <summary>
		/// Mirror of Undo: current pixels go back to the undo list before the redo tile is drawn.
		/// </summary>
		public override void Redo()
		{
			Rectangle copyRegion = new Rectangle();
			for (int i=0; i<_redoGridRegionList.Count; ++i)
			{
				GridRegion g = _redoGridRegionList[i];
				AddGridRegion(_undoGridRegionList, g.X, g.Y, Image);
				copyRegion.X = g.X * GridRegionSize;
				copyRegion.Y = g.Y * GridRegionSize;
				Image.DrawImage(g.Image, copyRegion.X, copyRegion.Y);
				g.Image.Dispose();
			}
			_redoGridRegionList.Clear();
			// in all likelyhood nothing is targeted toward this.OutputImage, because
			// the operations calling/cross referencing the Command are basically invalidates... so we'll just
			// set the output image to this image, as this command DOES modify the this.Image in place.
			OutputImage = Image;
		}

		public override void Dispose() 
		{
			for (int i=0; i<_undoGridRegionList.Count; ++i)
			{
				GridRegion g = _undoGridRegionList[i];
				g.Image.Dispose();
			}
			_undoGridRegionList.Clear();
			
			for (int i=0; i<_redoGridRegionList.Count; ++i)
			{
				GridRegion g = _redoGridRegionList[i];
				g.Image.Dispose();
			}
			_redoGridRegionList.Clear();
		}
	}
}
