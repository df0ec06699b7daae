using System;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The reader of the photos' EXIF and IPTC data (the imaging library), made ready at startup.
	/// </summary>
	public class ImageMetaData
	{
		/// <summary>
		/// Opens the imaging library once, so that the first photo read does not wait for it;
		/// whether it could be opened is logged.
		/// </summary>
		public static void Initialize()
		{
			bool available = Poly.GetLibrary() != null;
			Log.Trace("Image metadata reader " + (available ? "ready" : "not available"));
		}
	}
}
