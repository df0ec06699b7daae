// Stands in for the PolyImageProLib IPTC_ObjectInfo COM class (no COM under Mono): a photo's
// IPTC record, kept as the Photoshop segment of its JPEG file, which MergeMetadata writes into
// another file. Its field accessors have no caller and are not supported.
namespace PolyImageProLib
{
	using System;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	public class IPTC_ObjectInfoClass : IIPTC_ObjectInfo, IPTC_ObjectInfo
	{
		/// <summary>
		/// The file's Photoshop (IPTC) segment, marker and length included.
		/// </summary>
		internal readonly byte[] Segment;

		public IPTC_ObjectInfoClass()
		{
		}

		internal IPTC_ObjectInfoClass(byte[] segment)
		{
			Segment = segment;
		}

		public virtual string get_SubjectReference(short Index) { throw new NotSupportedException(); }
		public virtual void set_SubjectReference(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_SupplementalCategory(short Index) { throw new NotSupportedException(); }
		public virtual void set_SupplementalCategory(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_Keyword(short Index) { throw new NotSupportedException(); }
		public virtual void set_Keyword(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_LocationCode(short Index) { throw new NotSupportedException(); }
		public virtual void set_LocationCode(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_LocationName(short Index) { throw new NotSupportedException(); }
		public virtual void set_LocationName(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_ReferenceService(short Index) { throw new NotSupportedException(); }
		public virtual void set_ReferenceService(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_ReferenceDate(short Index) { throw new NotSupportedException(); }
		public virtual void set_ReferenceDate(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_ReferenceNumber(short Index) { throw new NotSupportedException(); }
		public virtual void set_ReferenceNumber(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_ByLine(short Index) { throw new NotSupportedException(); }
		public virtual void set_ByLine(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_ByLineTitle(short Index) { throw new NotSupportedException(); }
		public virtual void set_ByLineTitle(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_Contact(short Index) { throw new NotSupportedException(); }
		public virtual void set_Contact(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string get_Writer_Editor2(short Index) { throw new NotSupportedException(); }
		public virtual void set_Writer_Editor2(short Index, string pVal) { throw new NotSupportedException(); }
		public virtual string GetAsString(string NameSeparator, string ItemSeparator) { throw new NotSupportedException(); }
		public virtual void GetExtendedRecord(short Index, out short RecordNumber, out string RecordValue) { throw new NotSupportedException(); }
		public virtual bool PutExtendedRecord(short RecordNumber, string RecordValue) { throw new NotSupportedException(); }
	}
}
