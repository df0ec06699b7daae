// Stands in for Atalasoft DotTwain's acquire arguments: a page handed over as an image.
namespace Atalasoft.Twain
{
	using System;
	using System.Drawing;

	public class AcquireEventArgs : EventArgs
	{
		private readonly Image _image;

		public AcquireEventArgs(Image image)
		{
			_image = image;
		}

		public Image Image
		{
			get { return _image; }
		}
	}
}
