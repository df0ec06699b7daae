#pragma warning disable 1591

namespace PolyImageProLib
{
    /// <summary>
    /// ComImport makes the runtime create the registered COM class with this GUID when the type is
    /// instantiated with new, and wrap it, so the GUID must stay exactly as written.
    /// ClassInterfaceType.None means no class interface is produced, so COM and late-bound callers
    /// see only the two implemented interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A90D14AA-0202-49F3-B0DD-EE6B59F22632")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class IPTC_ObjectInfoClass : IIPTC_ObjectInfo, IPTC_ObjectInfo
    {
        /// <summary>
        /// C# cannot declare named indexed properties, so this indexed field appears as get_ and
        /// set_ methods that share DispId 8, and a late-bound caller sees them as one property
        /// taking a parameter. extern with InternalCall leaves the body to the runtime, which
        /// routes the call into the COM object; the returned BSTR is copied into a managed string
        /// and freed by the marshaler.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern string get_SubjectReference([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Writes pVal at position Index. The marshaler builds a BSTR from pVal for the duration of
        /// the call, and the InAttribute on both parameters means nothing is copied back into them
        /// afterward.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void set_SubjectReference([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Getter half of DispId 11. Both halves must keep the same identifier, or late-bound
        /// callers would see the getter and setter as two different members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern string get_SupplementalCategory([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Index is a short, so an int loop counter must be cast, for example (short)i, and values
        /// above 32767 cannot be passed at all.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void set_SupplementalCategory([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the keyword entry at Index through DispId 14. No member of the class exposes an
        /// entry count, so the valid range of Index is set by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern string get_Keyword([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Writes one keyword entry; a failing HRESULT from the COM call is turned into an
        /// exception by the runtime, because these signatures do not preserve the raw result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void set_Keyword([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the location code entry at Index through DispId 16; the code is carried as a plain
        /// string, not a number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern string get_LocationCode([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 16, taking the same Index as the getter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void set_LocationCode([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the location name entry at Index through DispId 18, following the same get_/set_
        /// pattern as the location code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern string get_LocationName([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void set_LocationName([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the reference service entry at Index through DispId 26.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern string get_ReferenceService([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 26.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void set_ReferenceService([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// The reference date comes back as a plain BSTR rather than a DateTime, so any parsing or
        /// formatting of it is left to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern string get_ReferenceDate([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 28; the date is passed as text, so the caller chooses its format
        /// before the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern void set_ReferenceDate([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the reference number entry at Index through DispId 30, returned as a string even
        /// though the field is a number by name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern string get_ReferenceNumber([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 30.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void set_ReferenceNumber([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the by-line entry at Index through DispId 39.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern string get_ByLine([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 39.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern void set_ByLine([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the by-line title entry at Index through DispId 41.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern string get_ByLineTitle([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 41.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern void set_ByLineTitle([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Reads the contact entry at Index through DispId 53.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern string get_Contact([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 53.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern void set_Contact([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Builds one string from the object's fields using the two separators the caller supplies.
        /// Both separators pass through unchanged as BSTRs, and the joining itself is done inside
        /// the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(61)]
        public virtual extern string GetAsString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NameSeparator, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ItemSeparator);

        /// <summary>
        /// Returns both parts of the entry at Index through out parameters rather than a return
        /// value. The marshaler copies the BSTR behind RecordValue into a managed string and frees
        /// it, and because the method returns void, failure can show up only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern void GetExtendedRecord([global::System.Runtime.InteropServices.InAttribute()] short Index, out short RecordNumber, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string RecordValue);

        /// <summary>
        /// Stores RecordValue under RecordNumber and reports success as a bool. Unlike
        /// GetExtendedRecord, it is addressed by record number, the value GetExtendedRecord hands
        /// back with each entry, not by Index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern bool PutExtendedRecord([global::System.Runtime.InteropServices.InAttribute()] short RecordNumber, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string RecordValue);

        /// <summary>
        /// Reads the writer/editor entry at Index through DispId 67, in the same indexed pattern as
        /// the other fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern string get_Writer_Editor2([global::System.Runtime.InteropServices.InAttribute()] short Index);

        /// <summary>
        /// Setter half of DispId 67; it must keep the same DispId as its getter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern void set_Writer_Editor2([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
    }
}
