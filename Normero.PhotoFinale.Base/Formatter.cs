/*
 * Expands rename templates for photos. EvaluateFormatString scans a pattern for angle-bracket
 * tokens and passes each token's name and comma-separated arguments to EvaluateFormatVariable,
 * then puts the returned text back into the pattern. EvaluateFormatVariable builds each value from
 * the PhotoInfo inside a RenamePhotoInfo, or from the original file name. The Dates and Values
 * tables hold ready-made format strings and templates, each with a display name and a description.
 * One instance keeps an auto-number counter across calls, so a batch shares one sequence until
 * ResetAutoCount is called.
 */
namespace Normero.PhotoFinale.Base {
	using System;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.IO;

	public class Formatter {
		/// <summary>
		/// Column indexes into each row of Dates and Values: the display name, the format text
		/// itself, and a description.
		/// </summary>
		public const int Name = 0;
		public const int String = 1;
		public const int Description = 2;
		/// <summary>
		/// The second column of each row is a .NET DateTime format string, either a standard single
		/// letter or a custom pattern, usable as the format argument of a DateTimePictureTaken or
		/// DateTime token.
		/// </summary>
		public string[][] Dates = new string[18][] {		new string[] { "Short Date", "d", "Short date using your locale's format" },
																															 new string[] { "General Date", "G", "Date and/or time, only the parts that exist will be displayed" },
																															 new string[] { "Long Date", "D", "Long date according to your locale's format" },
																															 new string[] { "Long Time", "T", "Long time using your locale's format; includes hours, minutes, seconds" },
																															 new string[] { "Short Time", "t", "Time using the 24-hour format" },
																															 new string[] { "Long Date and Short Time", "f", "Long date and short time according to your locale's format" },
																															 new string[] { "Long Date and Long Time", "F", "Long date and long time according to your locale's format" },
																															 new string[] { "Short Date and Short Time", "g", "Short date and short time according to your locale's format" },
																															 new string[] { "Month and Day", "M", "Month and the day of a date" },
																															 new string[] { "GMT Date and Time", "R", "Date and time as Greenwich Mean Time (GMT)" },
																															 new string[] { "Sortable Date and Time", "s", "Date and time as a sortable index" },
																															 new string[] { "GMT Sortable Date and Time", "u", "Date and time as a GMT sortable index" },
																															 new string[] { "GMT Long Time and Date", "U", "Date and time with the long date and long time as GMT" },
																															 new string[] { "Year and Month", "y", "Date as the year and month" },
																															 new string[] { "Uniform Date", "MM-dd-yy", "Date padded with zeros to keep all filenames the same size" },
																															 new string[] { "Custom Date 1", "M-d-yy", "Example 1 - Custom date format" },
																															 new string[] { "Custom Date 2", "d-MMM", "Example 2 - Custom date format" },
																															 new string[] { "Custom Date 3", "d-MMMM-yy", "Example 3 - Custom date format" }
																													};
		/// <summary>
		/// The second column of each row is a template whose tokens EvaluateFormatVariable
		/// recognises; &lt;File&gt; maps to the original file name without its extension.
		/// </summary>
		public string[][] Values = new string[14][] {			new string[] { "Print Size", "Printable at <PrintWidth>'' x <PrintHeight>''", "Largest Printable Size in Inches" },
																														new string[] { "Dimensions", "<Width> x <Height>", "Width and Height in Pixels" },
																														new string[] { "Dots Per Inch", "<DPI>", "Resolution in Dots Per Inch" },
																														new string[] { "Megapixels", "<Megapixels>", "Resolution in Megapixels" },
																														new string[] { "Camera Model", "<CameraModel>", "Camera Model"},
																														new string[] { "Camera Manufacturer", "<CameraManufacturer>", "Camera Manufacturer"},
																														new string[] { "Exposure Time", "<ExposureTime>", "Exposure Time" },
																														new string[] { "F Number", "<FNumber>", "F Number" },
																														new string[] { "ISO Speed", "<ISOSpeed>", "ISO Speed" },
																														new string[] { "Focal Length", "<FocalLength>", "Focal Length" },
																														new string[] { "Flash Fired", "<FlashFired>", "Flash Fired" },
																														new string[] { "Color Space", "<ColorSpace>", "The original color space used by the camera to encode the photo" },
																														new string[] { "Orientation", "<Orientation>", "Orientation of photo" },
																														new string[] { "File", "<File>", "Original file name" }
																												};
		/// <summary>
		/// Counts the tokens in the last EvaluateFormatString call that produced non-empty text;
		/// unknown token names yield an empty string and are not counted.
		/// </summary>
		private int variablesReplaced;
		private bool filenameCompatible = false;
		/// <summary>
		/// -1 means unseeded: the next AutoNumber token takes its start value from its own
		/// argument.
		/// </summary>
		private int autoIncrement = -1;

		public Formatter() {
		}

		/// <summary>
		/// Call this between batches so numbering restarts from the next AutoNumber token's
		/// argument.
		/// </summary>
		public void ResetAutoCount() {
			autoIncrement = -1;
		}

		/// <summary>
		/// When set, EvaluateFormatString runs after substitution and replaces / * ? : " &lt; &gt;
		/// | with a hyphen and each comma with a space.
		/// </summary>
		public bool FilenameCompatible {
			get {
				return filenameCompatible;
			}
			set {
				filenameCompatible = value;
			}
		}

		public int VariablesReplaced {
			get {
				return variablesReplaced;
			}
		}

		public string EvaluateFormatString(string	input, RenamePhotoInfo renamePhotoInfo) {
			string[]	results;
			string[] d;
			string evaluate;
			string replace;
			string match;
			string result = input;
			string replacement;
			Match m;

			// A token runs from a '<' to the next '>' with no '<' in between, so in "<<Width>"
			// only "<Width>" matches.
			Regex regex = new Regex("<[^<]*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

			variablesReplaced = 0;
			// Matches are taken from the unchanged input, so text inserted by a replacement, such
			// as the literal <DateTaken> fallback, is never scanned again.
			for (m = regex.Match(input); m.Success; m = m.NextMatch()) {
				match = m.Value;
				// Angle brackets and every space are removed, so "<DateTimePictureTaken, MMM d>"
				// becomes "DateTimePictureTaken,MMMd", giving the name DateTimePictureTaken and
				// the arguments ["MMMd"]; spaces inside arguments are lost.
				replace = Regex.Replace(match, @"[<> ]", "");
				d = replace.Split(',');
				evaluate = d[0];
				// A token with no comma yields an empty argument array, and any case that indexes
				// that array falls into its catch block.
				results = new string[d.Length - 1];
				Array.Copy(d, 1, results, 0, d.Length - 1);

				replacement = EvaluateFormatVariable(evaluate, results, renamePhotoInfo);
				// Every occurrence of the token's text is replaced at once, so a repeated token
				// finds nothing left to replace on its later turns but is still evaluated and
				// counted.
				result = Regex.Replace(result, match, replacement);
				if (replacement != "") {
					variablesReplaced++;
				}
			}
			if (filenameCompatible) {
				result = Regex.Replace(result, "[/\\*?:\"<>|]", @"-");
				result = Regex.Replace(result, ",", @" ");
			}
			return result;
		}


		/// <summary>
		/// Maps one token name to its text; names match case-sensitively, and an unknown name
		/// returns an empty string.
		/// </summary>
		private string EvaluateFormatVariable(String	formatCommand, String[] formatArgs, RenamePhotoInfo renamePhotoInfo) {
			string	result = "";
			float mp;
			PhotoInfo	info = renamePhotoInfo.PhotoInfo;
			DateTime dt;

			switch (formatCommand) {

				case "DateTimePictureTaken":
					// A missing or invalid format argument leaves the literal text <DateTaken> in
					// the result, which becomes -DateTaken- when FilenameCompatible is set.
					try {
						result = info.DateTaken.ToString(formatArgs[0]);
					} catch {
						result = "<DateTaken>";
					}
					break;

				case "DateTime":
					// The first argument is parsed as a date, falling back to 1 January 2000; the
					// second is its format, falling back to the short date pattern "d" when it is
					// missing or invalid.
					try {
						dt = DateTime.Parse(formatArgs[0]);
					}
					catch {
						dt = new DateTime(2000, 1, 1);
					}
					try {
						result = dt.ToString(formatArgs[1]);
					}
					catch {
						result = dt.ToString("d");
					}
					break;

				case "AutoNumber":
					// The first AutoNumber token seeds the counter from its argument, or from 1 if
					// the argument is absent or not a number; every later token ignores its
					// argument and adds one.
					if (autoIncrement == -1) {
						try {
							autoIncrement = Convert.ToInt32(formatArgs[0]);
						}
						catch {
							autoIncrement = 1;
						}
					}
					else {
						autoIncrement++;
					}
					// The number is padded to at least three digits: 7 gives "007", and 1234 stays
					// "1234".
					result = autoIncrement.ToString("000");
					break;

				case "PrintWidth":
						// Megapixel bands pick a print size in inches: 3.0 MP gives 8 here and 10
						// from PrintHeight, and anything under 1.0 gives 4 by 6.
						mp = info.MegaPixels;
						if (mp < 1.0F) {
							result = "4";
						} else if (mp < 2.5F) {
							result = "5";
						} else if (mp < 3.5F) {
							result = "8";
						} else if(mp < 4.5F) {
							result = "11";
						} else {
							result = "11";
						}
					break;

				case "PrintHeight":
						mp = info.MegaPixels;
						if (mp < 1.0F) {
							result = "6";
						} else if (mp < 2.5F) {
							result = "7";
						} else if (mp < 3.5F) {
							result = "10";
						} else if(mp < 4.5F) {
							result = "14";
						} else {
							result = "14";
						}
					break;

				case "Width":
					result = info.Width.ToString();
					break;

				case "Height":
					result = info.Height.ToString();
					break;

				case "Megapixels":
					result = Utility.ImageUtil.MegaPixelsString(info.Width, info.Height);
					break;

				case "CameraModel":
					result = info.Model;
					break;

				case "CameraManufacturer":
					result = info.Make;
					break;

				case "ExposureTime":
					result = info.ExposureTimeString;
					break;

				case "ISOSpeed":
					result = info.ISOSpeed.ToString();
					break;

				case "FNumber":
					result = info.FNumberString;
					break;

				case "FlashFired":
					result = info.FlashFiredString;
					break;

				case "DPI":
				case "XResolution":
					result = info.XResolution.ToString();
					break;

				case "YResolution":
					result = info.XResolution.ToString();
					break;

				case "ColorSpace":
					result = info.ColorSpaceString;
					break;

				case "Orientation":
					result = info.OrientationString;
					break;

				case "Filename":
					result = info.FileName;
					break;

				// Reads the name stored in OriginalFileInfo and drops the extension; any
				// exception, including a null OriginalFileInfo, yields an empty string.
				case "File":
					try {
						result = Path.GetFileNameWithoutExtension(renamePhotoInfo.OriginalFileInfo.Name);
					} catch {
						result = "";
					}
					break;

				case "FocalLength":
					result = info.FocalLengthString;
					break;

				default:
					result = "";
					break;
			}
			return result;
		}
	}
}
