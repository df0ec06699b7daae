/*
 * Holds the GPS fields of a photo's EXIF data as plain serializable values. FromPoly copies them
 * from an imaging library's EXIF object and returns null when no GPS date stamp can be read. Each
 * field is read in its own try, so a failing accessor leaves just that field at its default.
 * Display properties format the version, coordinates and altitude, and Date joins the date stamp
 * with the time-stamp parts.
 */
using System;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Every field is a string, double or int, so the whole object serializes without custom
	/// handling.
	/// </summary>
	[Serializable()] 
	public class GpsInfo
	{
		//Fields
		private string		_gpsVersion;
		private double		_gpsTimeStampHours;
		private double		_gpsTimeStampMinutes;
		private double		_gpsTimeStampSeconds;
		private string		_gpsLatitudeRef;
		private string		_gpsLongitudeRef;
		private double		_gpsLatitudeDegrees;
		private double		_gpsLatitudeMinutes;
		private double		_gpsLatitudeSeconds;
		private double		_gpsLongitudeDegrees;
		private double		_gpsLongitudeMinutes;
		private double		_gpsLongitudeSeconds;
		private int			_gpsAltitudeRef;
		private double		_gpsAltitude;
		private string		_gpsSatellites;
		private string		_gpsStatus;
		private string		_gpsMeasureMode;
		private double		_gpsDOP;
		private string		_gpsSpeedRef;
		private double		_gpsSpeed;
		private string		_gpsTrackRef;
		private double		_gpsTrack;
		private double		_gpsImgDirection;
		private string		_gpsMapDatum;
		private string		_gpsDestLatitudeRef;
		private string		_gpsDestLongitudeRef;
		private string		_gpsDestBearingRef;
		private double		_gpsDestBearing;
		private string		_gpsDestDistanceRef;
		private double		_gpsDestDistance;
		private string		_gpsProcessingMethod;
		private string		_gpsAreaInformation;
		private string		_gpsDateStamp;
		private int			_gpsDifferential;

		// Constructors
		public GpsInfo()
		{
		}

		public static GpsInfo  FromPoly(PolyImageProLib.EXIF_ObjectInfo EXIF_Info)
		{
			GpsInfo gi = new GpsInfo();

			//determine if there is a GPS Component
			bool bGps = true;
			try
			{
				if (EXIF_Info.GPSDateStamp != null)
				{
					gi._gpsDateStamp = EXIF_Info.GPSDateStamp;
					bGps = false;
				}
			}
			catch
			{
			}
            
			// there is no GPS component to this Exif info
			if (bGps)
				return null;

			// copies the Exif Gps info from the complex list to the simple struct
			try
			{
				gi._gpsVersion = EXIF_Info.GPSVersion;
			}
			catch
			{
			}
			try
			{
				gi._gpsLatitudeRef = EXIF_Info.GPSLatitudeRef;
			}
			catch
			{
			}
			try
			{
				// The out arguments write straight into this instance's fields.
				EXIF_Info.GetGPSTimeStamp(out gi._gpsTimeStampHours, out gi._gpsTimeStampMinutes, out gi._gpsTimeStampSeconds);
			}
			catch
			{
			}
			try
			{
				gi._gpsLongitudeRef = EXIF_Info.GPSLongitudeRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsAltitudeRef = EXIF_Info.GPSAltitudeRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsAltitude = EXIF_Info.GPSAltitude;
			}
			catch
			{
			}
			try
			{
				gi._gpsSatellites = EXIF_Info.GPSSatellites;
			}
			catch
			{
			}
			try
			{
				gi._gpsStatus = EXIF_Info.GPSStatus;
			}
			catch
			{
			}
			try
			{
				gi._gpsMeasureMode = EXIF_Info.GPSMeasureMode;
			}
			catch
			{
			}
			try
			{
				gi._gpsDOP = EXIF_Info.GPSDOP;
			}
			catch
			{
			}
			try
			{
				gi._gpsSpeedRef = EXIF_Info.GPSSpeedRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsSpeed = EXIF_Info.GPSSpeed;
			}
			catch
			{
			}
			try
			{
				gi._gpsTrackRef = EXIF_Info.GPSTrackRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsTrack = EXIF_Info.GPSTrack;
			}
			catch
			{
			}
			try
			{
				gi._gpsImgDirection = EXIF_Info.GPSImgDirection;
			}
			catch
			{
			}
			try
			{
				gi._gpsMapDatum = EXIF_Info.GPSMapDatum;
			}
			catch
			{
			}
			try
			{
				gi._gpsDestLatitudeRef = EXIF_Info.GPSDestLatitudeRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsDestLongitudeRef = EXIF_Info.GPSDestLongitudeRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsDestBearingRef = EXIF_Info.GPSDestBearingRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsDestBearing = EXIF_Info.GPSDestBearing;
			}
			catch
			{
			}
			try
			{
				gi._gpsDestDistanceRef = EXIF_Info.GPSDestDistanceRef;
			}
			catch
			{
			}
			try
			{
				gi._gpsDestDistance = EXIF_Info.GPSDestDistance;
			}
			catch
			{
			}
			try
			{
				gi._gpsDifferential = EXIF_Info.GPSDifferential;
			}
			catch
			{
			}
			try
			{
				// Latitude and longitude share one try. If the latitude read throws, longitude is
				// never read and keeps its defaults.
				EXIF_Info.GetGPSLatitude(out gi._gpsLatitudeDegrees, out gi._gpsLatitudeMinutes, out gi._gpsLatitudeSeconds);
				EXIF_Info.GetGPSLongitude(out gi._gpsLongitudeDegrees, out gi._gpsLongitudeMinutes, out gi._gpsLongitudeSeconds);
			}
			catch
			{
			}

			return gi;
		}


		// Properties
		public string  Version
		{
			get{return _gpsVersion;}
			set{_gpsVersion = value;}
		}

		/// <summary>
		/// Strips up to three trailing '0' characters, then puts a dot between the remaining
		/// characters. For example "2200" becomes "22" and then "2.2", and "2000" becomes "2". Null
		/// gives "", and an empty string fails on indexing and also returns "". The setter stores
		/// the raw value.
		/// </summary>
		public string  VersionString
		{
			get
			{
				try
				{
					if (_gpsVersion == null)
						return "";
					
					string v = _gpsVersion;
					if (v[v.Length-1] == '0')
						v = v.Substring(0, v.Length - 1);
					if (v[v.Length-1] == '0')
						v = v.Substring(0, v.Length - 1);
					if (v[v.Length-1] == '0')
						v = v.Substring(0, v.Length - 1);
					
					string n = "";
					for (int i = 0; i < v.Length; i++)
					{
						n += v[i];
						if (i < v.Length - 1)
							n += ".";
					}
					return n;
				}
				catch
				{
					return "";
				}
			}
			set{_gpsVersion=value;}
		}

		public string  LatitudeString
		{
			get
			{
				try
				{
					// Numbers are formatted with the current culture. For example 51, 30, 12.5 and
					// "N" give 51° 30' 12.5" N.
					return _gpsLatitudeDegrees + "° " + _gpsLatitudeMinutes + "' " + _gpsLatitudeSeconds + "\" " + _gpsLatitudeRef;
				}
				catch
				{
					return "";
				}
			}
		}

		public string  LongitudeString
		{
			get
			{
				try
				{
					return _gpsLongitudeDegrees + "° " + _gpsLongitudeMinutes + "' " + _gpsLongitudeSeconds + "\" " + _gpsLongitudeRef;
				}
				catch
				{
					return "";
				}
			}
		}
		
		public int  AltitudeRef
		{
			get{return _gpsAltitudeRef;}
			set{_gpsAltitudeRef=value;}
		}

		public double  Altitude
		{
			get{return _gpsAltitude;}
			set{_gpsAltitude=value;}
		}

		public string AltitudeString
		{
			// "0.#" keeps at most one decimal, so 123.46 gives "123.5 meters" and 100 gives "100
			// meters".
			get{return _gpsAltitude.ToString("0.#") + " meters";}
		}

		public string AltitudeRefString
		{
			// Only 1 means below sea level; 0, the default, and any other value read as above.
			get{return _gpsAltitudeRef == 1 ? "Below sea level" : "Above sea level";}
		}

		public string  Satellites
		{
			get{return _gpsSatellites;}
			set{_gpsSatellites=value;}
		}

		public string  Status
		{
			get{return _gpsStatus;}
			set{_gpsStatus=value;}
		}

		public string  MeasureMode
		{
			get{return _gpsMeasureMode;}
			set{_gpsMeasureMode=value;}
		}

		public double  DOP
		{
			get{return _gpsDOP;}
			set{_gpsDOP=value;}
		}

		public string  SpeedRef
		{
			get{return _gpsSpeedRef;}
			set{_gpsSpeedRef=value;}
		}

		public double  Speed
		{
			get{return _gpsSpeed;}
			set{_gpsSpeed=value;}
		}

		public string  TrackRef
		{
			get{return _gpsTrackRef;}
			set{_gpsTrackRef=value;}
		}

		public double  Track
		{
			get{return _gpsTrack;}
			set{_gpsTrack=value;}
		}

		public double  ImgDirection
		{
			get{return _gpsImgDirection;}
			set{_gpsImgDirection=value;}
		}

		public string  MapDatum
		{
			get{return _gpsMapDatum;}
			set{_gpsMapDatum=value;}
		}

		public string  DestLatitudeRef
		{
			get{return _gpsDestLatitudeRef;}
			set{_gpsDestLatitudeRef=value;}
		}

		public string  DestLongitudeRef
		{
			get{return _gpsDestLongitudeRef;}
			set{_gpsDestLongitudeRef=value;}
		}

		public string  DestBearingRef
		{
			get{return _gpsDestBearingRef;}
			set{_gpsDestBearingRef=value;}
		}

		public double  DestBearing
		{
			get{return _gpsDestBearing;}
			set{_gpsDestBearing=value;}
		}

		public string  DestDistanceRef
		{
			get{return _gpsDestDistanceRef;}
			set{_gpsDestDistanceRef=value;}
		}

		public double  DestDistance
		{
			get{return _gpsDestDistance;}
			set{_gpsDestDistance=value;}
		}

		public string  ProcessingMethod
		{
			get{return _gpsProcessingMethod;}
			set{_gpsProcessingMethod=value;}
		}

		public string  AreaInformation
		{
			get{return _gpsAreaInformation;}
			set{_gpsAreaInformation=value;}
		}

		public DateTime Date
		{
			get
			{
				// The date part comes from the EXIF date stamp, with the current time passed as
				// the second argument; its time of day is discarded.
				DateTime date = Utility.StringUtil.ParseExifDateString(_gpsDateStamp, DateTime.Now);
				// Casting truncates the time parts, so 14, 5 and 59.9 give 14:05:59. An hour of 24
				// or more, or a minute or second of 60 or more, makes this constructor throw
				// ArgumentOutOfRangeException.
				DateTime time = new DateTime(date.Year, date.Month, date.Day, (int)_gpsTimeStampHours, (int)_gpsTimeStampMinutes, (int)_gpsTimeStampSeconds);
				return time;
			}
		}

		public int  Differential
		{
			get{return _gpsDifferential;}
			set{_gpsDifferential=value;}
		}
	}
}
