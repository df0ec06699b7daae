// Stand-in for SharpLibrary.WinControls.ImageListEx (SharpLibrary control library, not available):
// a list of images of one size that TreeViewEx, NavigationBar and the skinned sliders draw from.
// It keeps a System.Windows.Forms.ImageList in step so WinForms controls can show the images.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class ImageListEx : Component
	{
		private readonly ImageList _imageList = new ImageList();
		private readonly ImageCollection _images;
		private Image _image;
		private Orientation _stripOrientation = Orientation.Horizontal;
		private bool _imageSizeSet;

		public ImageListEx()
		{
			_imageList.ColorDepth = ColorDepth.Depth32Bit;
			_images = new ImageCollection(this);
		}

		/// <summary>
		/// The strip image the list was made from; the images themselves are in Images.
		/// </summary>
		public Image Image
		{
			get { return _image; }
			set { _image = value; }
		}

		public ImageCollection Images
		{
			get { return _images; }
		}

		/// <summary>
		/// The size of the images; until it is set, the size of the first image added.
		/// </summary>
		public Size ImageSize
		{
			get { return _imageList.ImageSize; }
			set
			{
				_imageSizeSet = true;
				_imageList.ImageSize = value;
				Rebuild();
			}
		}

		public Orientation StripOrientation
		{
			get { return _stripOrientation; }
			set { _stripOrientation = value; }
		}

		public Color TransparentColor
		{
			get { return _imageList.TransparentColor; }
			set
			{
				_imageList.TransparentColor = value;
				Rebuild();
			}
		}

		/// <summary>
		/// The same images as a WinForms ImageList, for the controls that draw from one.
		/// </summary>
		public ImageList ImageList
		{
			get { return _imageList; }
		}

		internal void Rebuild()
		{
			_imageList.Images.Clear();
			foreach (Image image in _images)
			{
				Append(image);
			}
		}

		internal void Append(Image image)
		{
			if (!_imageSizeSet && image != null && _imageList.Images.Count == 0
				&& image.Width <= 256 && image.Height <= 256)
			{
				_imageList.ImageSize = image.Size;
			}
			// A missing image keeps its place as a blank one, so indexes stay the same.
			_imageList.Images.Add(image ?? new Bitmap(_imageList.ImageSize.Width, _imageList.ImageSize.Height));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_imageList.Dispose();
			}
			base.Dispose(disposing);
		}

		public class ImageCollection : System.Collections.ObjectModel.Collection<Image>
		{
			private readonly ImageListEx _owner;

			internal ImageCollection(ImageListEx owner)
			{
				_owner = owner;
			}

			public new int Add(Image image)
			{
				base.Add(image);
				return Count - 1;
			}

			public void AddRange(Image[] images)
			{
				foreach (Image image in images)
				{
					Items.Add(image);
				}
				_owner.Rebuild();
			}

			protected override void InsertItem(int index, Image item)
			{
				base.InsertItem(index, item);
				if (index == Count - 1)
				{
					_owner.Append(item);
				}
				else
				{
					_owner.Rebuild();
				}
			}

			protected override void SetItem(int index, Image item)
			{
				base.SetItem(index, item);
				_owner.Rebuild();
			}

			protected override void RemoveItem(int index)
			{
				base.RemoveItem(index);
				_owner.Rebuild();
			}

			protected override void ClearItems()
			{
				base.ClearItems();
				_owner.Rebuild();
			}
		}
	}
}
