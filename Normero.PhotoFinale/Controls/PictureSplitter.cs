using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// A splitter drawn with pictures: Image fills it (tiled) and HandleImage, the grip, sits in
	/// its middle.
	/// </summary>
	public class PictureSplitter : Splitter
	{
		private Image _image;
		private Image _handleImage;

		public PictureSplitter()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// The picture the splitter is filled with, repeated along it.
		/// </summary>
		public Image Image
		{
			get { return _image; }
			set
			{
				_image = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The grip drawn in the middle of the splitter.
		/// </summary>
		public Image HandleImage
		{
			get { return _handleImage; }
			set
			{
				_handleImage = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (_image != null)
			{
				using (TextureBrush brush = new TextureBrush(_image))
				{
					e.Graphics.FillRectangle(brush, ClientRectangle);
				}
			}

			if (_handleImage != null)
			{
				int x = (ClientSize.Width - _handleImage.Width) / 2;
				int y = (ClientSize.Height - _handleImage.Height) / 2;
				e.Graphics.DrawImage(_handleImage, x, y, _handleImage.Width, _handleImage.Height);
			}
		}
	}
}
