// Stands in for the PolyImageProLib EXIF_ObjectInfo COM class (no COM under Mono): a photo's
// EXIF record, read from the property items System.Drawing gives for the file, and for a JPEG
// its EXIF segment as it stands, which MergeMetadata writes into another file.
namespace PolyImageProLib
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using System.Text;

	[ClassInterface(ClassInterfaceType.None)]
	public class EXIF_ObjectInfoClass : IEXIF_ObjectInfo, EXIF_ObjectInfo
	{
		private readonly Dictionary<int, PropertyItem> _items = new Dictionary<int, PropertyItem>();
		private readonly List<int> _order = new List<int>();
		private readonly bool _bigEndian;

		/// <summary>
		/// The file's EXIF segment (marker and length included), when it is a JPEG that has one.
		/// </summary>
		internal readonly byte[] Segment;

		public EXIF_ObjectInfoClass()
		{
		}

		internal EXIF_ObjectInfoClass(Image image, byte[] segment, bool bigEndianFile)
		{
			foreach (PropertyItem item in image.PropertyItems)
			{
				if (!_items.ContainsKey(item.Id))
					_order.Add(item.Id);
				_items[item.Id] = item;
			}
			Segment = segment;
			// On Windows GDI+ hands every value over little-endian; Mono's hands it over in the
			// byte order of the file.
			_bigEndian = bigEndianFile && Type.GetType("Mono.Runtime") != null;
		}

		/// <summary>
		/// Whether the file holds an EXIF record: an EXIF segment, or camera, date, EXIF or GPS
		/// tags among its property items.
		/// </summary>
		internal bool HasRecord
		{
			get
			{
				if (Segment != null)
					return true;
				foreach (int id in _items.Keys)
					if (id <= 0x1F || id == 0x10F || id == 0x110 || id == 0x132 || (id >= 0x829A && id <= 0xA4FF))
						return true;
				return false;
			}
		}

		private uint UInt32(byte[] value, int offset)
		{
			if (_bigEndian)
				return (uint)((value[offset] << 24) | (value[offset + 1] << 16) | (value[offset + 2] << 8) | value[offset + 3]);
			return BitConverter.ToUInt32(value, offset);
		}

		private ushort UInt16(byte[] value, int offset)
		{
			if (_bigEndian)
				return (ushort)((value[offset] << 8) | value[offset + 1]);
			return BitConverter.ToUInt16(value, offset);
		}

		/// <summary>
		/// The text of an ASCII tag; null when the photo lacks it.
		/// </summary>
		internal string Text(int id)
		{
			PropertyItem item;
			if (!_items.TryGetValue(id, out item) || item.Value == null)
				return null;
			return Encoding.ASCII.GetString(item.Value).TrimEnd('\0', ' ');
		}

		/// <summary>
		/// The index-th number of a tag (rationals divided out); 0 when the photo lacks it.
		/// </summary>
		private double Number(int id, int index)
		{
			PropertyItem item;
			if (!_items.TryGetValue(id, out item) || item.Value == null)
				return 0;
			switch (item.Type)
			{
				case 1:
				case 7:
					return index < item.Value.Length ? item.Value[index] : 0;
				case 3:
					return index * 2 + 2 <= item.Value.Length ? UInt16(item.Value, index * 2) : 0;
				case 4:
					return index * 4 + 4 <= item.Value.Length ? UInt32(item.Value, index * 4) : 0;
				case 9:
					return index * 4 + 4 <= item.Value.Length ? (int)UInt32(item.Value, index * 4) : 0;
				case 5:
				case 10:
					if (index * 8 + 8 > item.Value.Length)
						return 0;
					double numerator = item.Type == 5 ? (double)UInt32(item.Value, index * 8) : (int)UInt32(item.Value, index * 8);
					double denominator = item.Type == 5 ? (double)UInt32(item.Value, index * 8 + 4) : (int)UInt32(item.Value, index * 8 + 4);
					return denominator == 0 ? 0 : numerator / denominator;
			}
			return 0;
		}

		private void Triple(int id, out double first, out double second, out double third)
		{
			first = Number(id, 0);
			second = Number(id, 1);
			third = Number(id, 2);
		}

		public string GPSVersion
		{
			get
			{
				PropertyItem item;
				if (!_items.TryGetValue(0x0, out item) || item.Value == null)
					return null;
				StringBuilder version = new StringBuilder();
				foreach (byte b in item.Value)
					version.Append(b);
				return version.ToString();
			}
		}

		public string GPSLatitudeRef { get { return Text(0x1); } }
		public string GPSLongitudeRef { get { return Text(0x3); } }
		public int GPSAltitudeRef { get { return (int)Number(0x5, 0); } }
		public double GPSAltitude { get { return Number(0x6, 0); } }
		public string GPSSatellites { get { return Text(0x8); } }
		public string GPSStatus { get { return Text(0x9); } }
		public string GPSMeasureMode { get { return Text(0xA); } }
		public double GPSDOP { get { return Number(0xB, 0); } }
		public string GPSSpeedRef { get { return Text(0xC); } }
		public double GPSSpeed { get { return Number(0xD, 0); } }
		public string GPSTrackRef { get { return Text(0xE); } }
		public double GPSTrack { get { return Number(0xF, 0); } }
		public double GPSImgDirection { get { return Number(0x11, 0); } }
		public string GPSMapDatum { get { return Text(0x12); } }
		public string GPSDestLatitudeRef { get { return Text(0x13); } }
		public string GPSDestLongitudeRef { get { return Text(0x15); } }
		public string GPSDestBearingRef { get { return Text(0x17); } }
		public double GPSDestBearing { get { return Number(0x18, 0); } }
		public string GPSDestDistanceRef { get { return Text(0x19); } }
		public double GPSDestDistance { get { return Number(0x1A, 0); } }
		public string GPSDateStamp { get { return Text(0x1D); } }
		public int GPSDifferential { get { return (int)Number(0x1E, 0); } }

		public virtual void GetGPSLatitude(out double Degrees, out double Minutes, out double Seconds)
		{
			Triple(0x2, out Degrees, out Minutes, out Seconds);
		}

		public virtual void GetGPSLongitude(out double Degrees, out double Minutes, out double Seconds)
		{
			Triple(0x4, out Degrees, out Minutes, out Seconds);
		}

		public virtual void GetGPSTimeStamp(out double Hours, out double Minutes, out double Seconds)
		{
			Triple(0x7, out Hours, out Minutes, out Seconds);
		}

		public virtual string GetAsString(string NameSeparator, string ItemSeparator) { throw new NotSupportedException(); }
		public virtual void PutGPSLatitude(double Degrees, double Minutes, double Seconds) { throw new NotSupportedException(); }
		public virtual void PutGPSLongitude(double Degrees, double Minutes, double Seconds) { throw new NotSupportedException(); }
		public virtual void PutGPSTimeStamp(double Hours, double Minutes, double Seconds) { throw new NotSupportedException(); }
		public virtual void GetGPSDestLatitude(out double Degrees, out double Minutes, out double Seconds) { throw new NotSupportedException(); }
		public virtual void PutGPSDestLatitude(double Degrees, double Minutes, double Seconds) { throw new NotSupportedException(); }
		public virtual void GetGPSDestLongitude(out double Degrees, out double Minutes, out double Seconds) { throw new NotSupportedException(); }
		public virtual void PutGPSDestLongitude(double Degrees, double Minutes, double Seconds) { throw new NotSupportedException(); }
		/// <summary>
		/// The Index-th record of the photo, in the file's order: text as a string, undefined bytes
		/// as a byte array, rationals as a double, other numbers as an int. Past the last record it
		/// throws.
		/// </summary>
		public virtual void GetExtendedRecord(short Index, out int Tag, out EXIFRecordType Type, out object RecordValue)
		{
			if (Index < 0 || Index >= _order.Count)
				throw new ArgumentOutOfRangeException("Index");
			PropertyItem item = _items[_order[Index]];
			Tag = item.Id;
			Type = (EXIFRecordType)item.Type;
			switch (item.Type)
			{
				case 2:
					RecordValue = Text(item.Id);
					break;
				case 7:
					RecordValue = item.Value;
					break;
				case 5:
				case 10:
					RecordValue = Number(item.Id, 0);
					break;
				default:
					RecordValue = (int)Number(item.Id, 0);
					break;
			}
		}
		public virtual bool PutExtendedRecord(int Tag, EXIFRecordType Type, object RecordValue) { throw new NotSupportedException(); }
		public virtual void PutSubjectAreaCoords(short X, short Y) { throw new NotSupportedException(); }
		public virtual void PutSubjectAreaCircle(short X, short Y, short Diameter) { throw new NotSupportedException(); }
		public virtual void PutSubjectAreaRect(short CenterX, short CenterY, short Width, short Height) { throw new NotSupportedException(); }
		public virtual void GetWhitePoint(out double X, out double Y) { throw new NotSupportedException(); }
		public virtual void PutWhitePoint(double X, double Y) { throw new NotSupportedException(); }
		public virtual void GetPrimaryChromaticities(out double RedX, out double RedY, out double GreenX, out double GreenY, out double BlueX, out double BlueY) { throw new NotSupportedException(); }
		public virtual void PutPrimaryChromaticities(double RedX, double RedY, double GreenX, double GreenY, double BlueX, double BlueY) { throw new NotSupportedException(); }
		public virtual void GetYCbCrCoefficients(out double C1, out double C2, out double C3) { throw new NotSupportedException(); }
		public virtual void PutYCbCrCoefficients(double C1, double C2, double C3) { throw new NotSupportedException(); }
		public virtual int GetJPEGBlockSize() { throw new NotSupportedException(); }
	}
}
