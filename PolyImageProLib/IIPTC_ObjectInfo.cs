/*
 * Declares the managed view of a COM interface through which .NET code reads and writes indexed
 * text values held by a native object; the runtime builds every call from the attributes here, so
 * no managed code runs inside these members. Each value is exposed as a get_/set_ pair that shares
 * one dispatch id and takes a 16-bit Index, and all strings cross the boundary as BSTRs. Two
 * further methods read and write extended records by number, and one turns two caller-given
 * separator strings into a single returned string. Callers get the interface by casting a COM
 * object to it, and every call then goes to the native implementation.
 */
namespace PolyImageProLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport makes the runtime treat this as an existing COM interface instead of one defined
    /// in .NET, and the Guid is the interface id used in QueryInterface when a COM object is cast
    /// to this type; if it is changed, that cast throws InvalidCastException. With no InterfaceType
    /// attribute the interface defaults to dual, so early-bound calls go through the vtable in
    /// declaration order. Reordering, inserting or removing members therefore shifts every later
    /// slot and sends calls to the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("A90D14A9-0202-49F3-B0DD-EE6B59F22632")]
    public interface IIPTC_ObjectInfo {
        
        /// <summary>
        /// Getter half of an indexed property, kept in the same dispatch id as set_SubjectReference
        /// just below it so late-bound callers see one property with an Index argument. The
        /// returned BSTR is converted to a managed string and freed by the marshaller. No
        /// PreserveSig is set, so a failing HRESULT from the native side arrives as an exception
        /// and not as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_SubjectReference(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Setter paired with the getter above through the shared dispatch id 8; the Index comes
        /// first and the new value last, matching the parameter order of a property put. The
        /// managed string is copied into a BSTR for the call, so the native side never holds a
        /// reference to the .NET string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_SubjectReference(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Index is a short, so only values from -32768 to 32767 can be passed; which of these the
        /// native object accepts is decided on its side, and a rejected index surfaces as an
        /// exception through the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_SupplementalCategory(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Shares dispatch id 11 with get_SupplementalCategory; if either id is changed alone,
        /// late-bound callers no longer see a single property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_SupplementalCategory(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Same indexed-getter pattern as the members above, under dispatch id 14. The ids across
        /// the interface are not consecutive, so a new member must not reuse a number that is
        /// already taken.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_Keyword(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one Keyword entry at the given Index; the value is passed in only, and nothing
        /// comes back beyond the HRESULT check done by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_Keyword(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one LocationCode entry, dispatch id 16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_LocationCode(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Setter half of LocationCode; it must keep the same id as its getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_LocationCode(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one LocationName entry under dispatch id 18, returned as a newly marshalled
        /// managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_LocationName(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one LocationName entry; the BStr marshalling on pVal must match the native
        /// parameter type, or the native side reads the wrong memory layout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_LocationName(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one ReferenceService entry, dispatch id 26; this follows the same getter shape as
        /// the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_ReferenceService(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one ReferenceService entry at Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_ReferenceService(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// ReferenceDate is typed as a string here, not DateTime, so any formatting or parsing of
        /// the value is left to the caller and the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_ReferenceDate(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one ReferenceDate entry as text; the marshaller does not check the string's
        /// format.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_ReferenceDate(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one ReferenceNumber entry; despite the name, the value crosses as a BSTR and is
        /// not a number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_ReferenceNumber(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one ReferenceNumber entry as text under dispatch id 30.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_ReferenceNumber(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one ByLine entry, dispatch id 39.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_ByLine(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one ByLine entry at the given Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_ByLine(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one ByLineTitle entry, dispatch id 41.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_ByLineTitle(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one ByLineTitle entry; it keeps id 41 so that it pairs with the getter above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_ByLineTitle(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Reads one Contact entry, dispatch id 53.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_Contact(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one Contact entry at the given Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_Contact(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Both separators go in as BSTRs and the combined result comes back as one new BSTR, which
        /// the marshaller converts and then frees. How the separators are used to build the result
        /// is decided by the native implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string GetAsString(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NameSeparator, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ItemSeparator);
        
        /// <summary>
        /// Unlike the property getters, this returns two values through out parameters: the
        /// marshaller passes pointers to native storage, then copies the record number and converts
        /// and frees the returned BSTR after the call. Index selects the record to read, so the
        /// number that comes back may differ from Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetExtendedRecord(
                    [System.Runtime.InteropServices.InAttribute()] short Index, out short RecordNumber, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string RecordValue);
        
        /// <summary>
        /// Takes a record number instead of an Index, the reverse of GetExtendedRecord, and reports
        /// its outcome as a bool result. Because PreserveSig is not set, that bool is the native
        /// retval, and a failing HRESULT still throws instead of yielding false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool PutExtendedRecord(
                    [System.Runtime.InteropServices.InAttribute()] short RecordNumber, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RecordValue);
        
        /// <summary>
        /// Reads one Writer_Editor2 entry under dispatch id 67, which is the highest id declared in
        /// this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_Writer_Editor2(
                    [System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes one Writer_Editor2 entry; as the last member it sits in the final vtable slot, so
        /// any member added after it must also be added at the end of the native interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void set_Writer_Editor2(
                    [System.Runtime.InteropServices.InAttribute()] short Index, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
    }
}
