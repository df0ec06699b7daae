using System;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// One file type the program knows: its extension, description, image format and what may be
	/// done with it.
	/// </summary>
	public class FileFormatInfo
	{
		private string _extension;
		private string _description;
		private ImageFileFormat _imageFileFormat;
		private bool _readable;
		private bool _writable;
		private bool _orderable;
		private bool _shareable;

		public FileFormatInfo(string extension, string description, ImageFileFormat imageFileFormat, bool readable, bool writable, bool orderable, bool shareable)
		{
			_extension = extension;
			_description = description;
			_imageFileFormat = imageFileFormat;
			_readable = readable;
			_writable = writable;
			_orderable = orderable;
			_shareable = shareable;
		}

		/// <summary>
		/// The extension, lower case with its leading dot (".jpg").
		/// </summary>
		public string Extension
		{
			get { return _extension; }
		}

		public string Description
		{
			get { return _description; }
		}

		public ImageFileFormat ImageFileFormat
		{
			get { return _imageFileFormat; }
			set { _imageFileFormat = value; }
		}

		/// <summary>
		/// The program can open the file.
		/// </summary>
		public bool Readable
		{
			get { return _readable; }
		}

		/// <summary>
		/// The program can save photos in this format.
		/// </summary>
		public bool Writable
		{
			get { return _writable; }
		}

		/// <summary>
		/// The lab accepts prints ordered from files of this format.
		/// </summary>
		public bool Orderable
		{
			get { return _orderable; }
		}

		/// <summary>
		/// Files of this format may be shared to web albums.
		/// </summary>
		public bool Shareable
		{
			get { return _shareable; }
		}

		/// <summary>
		/// A movie rather than a still photo (formats 100 to 199).
		/// </summary>
		public bool Video
		{
			get { return (int)_imageFileFormat >= 100 && (int)_imageFileFormat < 200; }
		}

		/// <summary>
		/// The file dialog filter for this one format ("JPEG Image (*.jpg)|*.jpg").
		/// </summary>
		public string Filter
		{
			get { return _description + " (*" + _extension + ")|*" + _extension; }
		}

		public FileFormatInfo Clone()
		{
			return (FileFormatInfo)MemberwiseClone();
		}
	}
}
