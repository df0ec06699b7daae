#region

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// A brush that paints on the viewer's image with the BrushTool. Each stroke, from mouse down
	/// to mouse up, is one step on the CommandStack: a fresh instance of the brush's command, which
	/// keeps the 128x128 tiles the stroke touches so that Undo can put them back. Points are in
	/// image pixels.
	/// </summary>
	public abstract class PhotoBrush
	{
		/// <summary>
		/// The image painted on, in place: the one the viewer shows.
		/// </summary>
		protected PFImage _image;
		/// <summary>
		/// The image as it was before any painting, read back by partial undo.
		/// </summary>
		protected PFImage _originalImage;
		/// <summary>
		/// The command each stroke is recorded as; every stroke gets its own instance of it.
		/// </summary>
		protected GridCommand _command;
		protected GridCommand _strokeCommand;
		protected Point _dragStartLocation;

		protected PhotoBrush(PFImage originalImage, PFImage image, GridCommand command)
		{
			_originalImage = originalImage;
			_image = image;
			_command = command;
		}

		/// <summary>
		/// Where the mouse went down for the current stroke, in image pixels.
		/// </summary>
		public Point DragStartLocation
		{
			get { return _dragStartLocation; }
			set { _dragStartLocation = value; }
		}

		/// <summary>
		/// Starts a stroke: a new instance of the command goes on the CommandStack.
		/// </summary>
		public virtual void StartStroke(Point location, MouseEventArgs e, Keys keys)
		{
			_strokeCommand = (GridCommand)_command.CreateInstance();
			_strokeCommand.Image = _image;
			CommandStack.Add(_strokeCommand);
		}

		/// <summary>
		/// Paints one dab at location.
		/// </summary>
		public abstract void Draw(Point location, MouseEventArgs e, Keys keys);

		/// <summary>
		/// Ends the stroke; the next dab belongs to a new one.
		/// </summary>
		public virtual void EndStroke(Point location, MouseEventArgs e, Keys keys)
		{
			_strokeCommand = null;
		}

		/// <summary>
		/// The viewer shows another image: the brush paints on that one from now on. When the size
		/// changed, the untouched copy no longer fits and is taken again from the new image.
		/// </summary>
		public virtual void ImageChanged(PFImage pfImage, bool newSize)
		{
			_image = pfImage;
			if (newSize)
			{
				if (_originalImage != null)
					_originalImage.Dispose();
				_originalImage = new PFImage(pfImage);
			}
		}

		/// <summary>
		/// Saves, for the current stroke's undo, the tiles under the square from topLeft to
		/// bottomRight before it is painted; a dab outside a stroke saves nothing.
		/// </summary>
		protected void SaveUndoArea(Point topLeft, Point bottomRight)
		{
			if (_strokeCommand == null)
				return;
			topLeft.X = System.Math.Max(0, topLeft.X);
			topLeft.Y = System.Math.Max(0, topLeft.Y);
			bottomRight.X = System.Math.Min(_image.Width - 1, bottomRight.X);
			bottomRight.Y = System.Math.Min(_image.Height - 1, bottomRight.Y);
			_strokeCommand.AddUndoRegion(topLeft, bottomRight, _image);
		}

		/// <summary>
		/// Releases the untouched copy, which the brush owns; the painted image stays the viewer's.
		/// </summary>
		public virtual void Dispose()
		{
			if (_originalImage != null)
			{
				_originalImage.Dispose();
				_originalImage = null;
			}
		}
	}
}
