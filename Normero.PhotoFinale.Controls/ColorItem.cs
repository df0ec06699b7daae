using System.Drawing;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// One entry of the colour palette: the colour, the name shown beside its swatch and the index
	/// of the swatch in ColorSelectorBaseData.ImageList.
	/// </summary>
	public class ColorItem
	{
		private Color _color;
		private string _name;
		private int _imageIndex;

		public ColorItem()
		{
		}

		public Color Color
		{
			get { return _color; }
			set { _color = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}
	}
}
