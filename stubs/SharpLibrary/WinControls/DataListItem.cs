// Stand-in for SharpLibrary.WinControls.DataListItem (SharpLibrary control library, not available):
// an entry of the library's list controls (TextComboBox, CheckedListBoxEx) that carries a value
// beside the text it shows.

namespace SharpLibrary.WinControls
{
	public class DataListItem
	{
		private readonly object _value;
		private readonly string _text;

		public DataListItem(object value, string text)
		{
			_value = value;
			_text = text;
		}

		/// <summary>
		/// An entry with an image; the stand-in lists show no images, so the index is not kept.
		/// </summary>
		public DataListItem(int imageIndex, object value, string text) : this(value, text)
		{
		}

		public object Value
		{
			get { return _value; }
		}

		/// <summary>
		/// The text, which the list controls show.
		/// </summary>
		public override string ToString()
		{
			return _text;
		}
	}
}
