// Stand-in for DirectShow Editing Services' media detector (DexterLib.MediaDetClass, a COM class;
// no DirectShow on Linux): it opens a media file and its stream, but has no video decoder, so
// grabbing a frame fails as it does on a machine without the file's codec.
using System;
using System.IO;

namespace DexterLib
{
	public class MediaDetClass
	{
		private string m_filename;

		public string Filename
		{
			get { return m_filename; }
			set
			{
				if (!File.Exists(value))
				{
					throw new FileNotFoundException("The media file was not found.", value);
				}
				m_filename = value;
			}
		}

		public int CurrentStream { get; set; }

		/// <summary>
		/// Would write the frame at streamTime seconds as a bitmap file of the given size; no
		/// decoder is at hand, so it fails.
		/// </summary>
		public void WriteBitmapBits(double streamTime, int width, int height, string filename)
		{
			throw new NotSupportedException("No video decoder is available to read a frame of " + m_filename + ".");
		}
	}
}
