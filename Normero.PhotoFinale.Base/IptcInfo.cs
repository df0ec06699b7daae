/*
 * Copies every value the imaging library's IPTC object yields into lists keyed by dataset number,
 * then serves them through read-only properties. A single-valued property returns the first value
 * stored for its number, or "" when there is none. A list property returns every value, in the
 * order read, or null when there is none. Because both kinds read the same dictionary, a number
 * can be read either way, as 122 is by Writer_Editor and WriterEditor2List.
 */
using System;
using System.Collections.Generic;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Flat copy of a photo's IPTC record (the IIM application record, number 2). A field the
	/// photo lacks is empty; a repeating field it lacks is null.
	/// </summary>
	[Serializable()]
	public class IptcInfo
	{
		/// <summary>
		/// Dataset number to its values in read order; each list holds at least one entry, since a
		/// list is only created just before a value is added to it.
		/// </summary>
		private Dictionary<int, List<string>> _records = new Dictionary<int, List<string>>();

		/// <summary>
		/// Reads the record through the library's IPTC object, by position until there are no more;
		/// null when there is no object or it holds nothing.
		/// </summary>
		public static IptcInfo FromPoly(PolyImageProLib.IPTC_ObjectInfo iptcInfo)
		{
			if (iptcInfo == null)
			{
				return null;
			}
			IptcInfo info = new IptcInfo();
			// The index is a short because the library call takes one; the loop normally ends by
			// the break below, short.MaxValue only bounds it.
			for (short index = 0; index < short.MaxValue; index++)
			{
				short recordNumber;
				string value;
				try
				{
					iptcInfo.GetExtendedRecord(index, out recordNumber, out value);
				}
				catch (Exception)
				{
					// Any exception from the library is taken as the end of the records; values
					// read before it are kept.
					break;
				}
				// A number may come with its record ("2:120" as 0x0278).
				int dataSet = recordNumber > 0xFF ? recordNumber & 0xFF : recordNumber;
				List<string> values;
				if (!info._records.TryGetValue(dataSet, out values))
				{
					values = new List<string>();
					info._records[dataSet] = values;
				}
				// A null value is stored as "", so Field never returns null for a dataset that was
				// read.
				values.Add(value == null ? "" : value);
			}
			// An object that yields no records gives null, the same as no object.
			return info._records.Count == 0 ? null : info;
		}

		private string Field(int dataSet)
		{
			List<string> values;
			// A repeated dataset returns only its first value here.
			return _records.TryGetValue(dataSet, out values) ? values[0] : "";
		}

		private List<string> List(int dataSet)
		{
			List<string> values;
			// The stored list itself is returned, so a caller that changes it changes this
			// object's record.
			return _records.TryGetValue(dataSet, out values) ? values : null;
		}

		public string ObjectType { get { return Field(3); } }
		public string ObjectName { get { return Field(5); } }
		public string EditStatus { get { return Field(7); } }
		public string EditorialUpdate { get { return Field(8); } }
		public string Urgency { get { return Field(10); } }
		public string Category { get { return Field(15); } }
		public string FixtureIdentifier { get { return Field(22); } }
		public string ReleaseDate { get { return Field(30); } }
		public string ReleaseTime { get { return Field(35); } }
		public string ExpirationDate { get { return Field(37); } }
		public string ExpirationTime { get { return Field(38); } }
		public string SpecialInstructions { get { return Field(40); } }
		public string ActionAdvised { get { return Field(42); } }
		public string DateCreated { get { return Field(55); } }
		public string TimeCreated { get { return Field(60); } }
		public string DigitalCreationDate { get { return Field(62); } }
		public string DigitalCreationTime { get { return Field(63); } }
		public string OriginatingProgram { get { return Field(65); } }
		public string ProgramVersion { get { return Field(70); } }
		public string ObjectCycle { get { return Field(75); } }
		public string City { get { return Field(90); } }
		public string SubLocation { get { return Field(92); } }
		public string Province_State { get { return Field(95); } }
		public string Country_Primary_LocationCode { get { return Field(100); } }
		public string Country_Primary_LocationName { get { return Field(101); } }
		public string OriginalTransmissionReference { get { return Field(103); } }
		public string Headline { get { return Field(105); } }
		public string Credit { get { return Field(110); } }
		public string Source { get { return Field(115); } }
		public string CopyrightNotice { get { return Field(116); } }
		public string Caption_Abstract { get { return Field(120); } }
		public string Writer_Editor { get { return Field(122); } }
		public string ImageType { get { return Field(130); } }
		public string ImageOrientation { get { return Field(131); } }
		public string LanguageIdentifier { get { return Field(135); } }
		public string History { get { return Field(231); } }

		public List<string> ObjectAttributeList { get { return List(4); } }
		public List<string> SubjectReferenceList { get { return List(12); } }
		public List<string> SupplementalCategoryList { get { return List(20); } }
		public List<string> KeywordList { get { return List(25); } }
		public List<string> LocationCodeList { get { return List(26); } }
		public List<string> LocationNameList { get { return List(27); } }
		public List<string> ReferenceServiceList { get { return List(45); } }
		public List<string> ReferenceDateList { get { return List(47); } }
		public List<string> ReferenceNumberList { get { return List(50); } }
		public List<string> ByLineList { get { return List(80); } }
		public List<string> ByLineTitleList { get { return List(85); } }
		public List<string> ContactList { get { return List(118); } }
		public List<string> WriterEditor2List { get { return List(122); } }
	}
}
