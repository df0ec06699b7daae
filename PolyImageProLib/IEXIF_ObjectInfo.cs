/*
 * Declares the dual COM interface that EXIF_ObjectInfoClass implements, so code can hold the EXIF
 * object by interface and still reach the same component. The order of declaration sets the vtable
 * slots that follow IDispatch. Inserting, removing or reordering a member shifts every later slot
 * and sends early-bound calls to the wrong member. DispIds serve late-bound callers and must stay
 * equal to those in the class. Strings cross as BSTRs and untyped values as VARIANTs. Because
 * PreserveSig is not set, a failing HRESULT becomes a COMException instead of a return value.
 */
namespace PolyImageProLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual with FDispatchable allows both vtable and IDispatch binding. FNonExtensible says the
    /// dispatch interface exposes only these members.
    /// </summary>
    [Guid("27EABB57-9A41-4B55-A7EA-0E9F268B8999"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IEXIF_ObjectInfo
    {
        /// <summary>
        /// The return MarshalAs turns the component's BSTR result into a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x4b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAsString([MarshalAs(UnmanagedType.BStr), In] string NameSeparator, [In, MarshalAs(UnmanagedType.BStr)] string ItemSeparator);
        /// <summary>
        /// Each GPS Get and Put pair shares the order degrees, minutes, seconds, so a triple that
        /// was read can be passed straight back to the Put method.
        /// </summary>
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void GetGPSLatitude(out double Degrees, out double Minutes, out double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(80)]
        void PutGPSLatitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x52)]
        void GetGPSLongitude(out double Degrees, out double Minutes, out double Seconds);
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x53)]
        void PutGPSLongitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        /// <summary>
        /// Hours, minutes and seconds are doubles, in the same order that PutGPSTimeStamp takes.
        /// </summary>
        [DebuggerHidden, DispId(0x56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetGPSTimeStamp(out double Hours, out double Minutes, out double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x57)]
        void PutGPSTimeStamp([In] double Hours, [In] double Minutes, [In] double Seconds);
        /// <summary>
        /// The destination pairs use the same three-part layout as the current-position pairs but
        /// have separate DispIds.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void GetGPSDestLatitude(out double Degrees, out double Minutes, out double Seconds);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void PutGPSDestLatitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x67)]
        void GetGPSDestLongitude(out double Degrees, out double Minutes, out double Seconds);
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void PutGPSDestLongitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        /// <summary>
        /// RecordValue is marked Out and Struct, so the component fills a VARIANT that arrives as
        /// an object; Tag and Type tell how to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x71)]
        void GetExtendedRecord([In] short Index, out int Tag, out EXIFRecordType Type, [Out, MarshalAs(UnmanagedType.Struct)] out object RecordValue);
        /// <summary>
        /// The bool is the component's retval. A failure reported through an HRESULT throws instead
        /// of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x72)]
        bool PutExtendedRecord([In] int Tag, [In] EXIFRecordType Type, [In, MarshalAs(UnmanagedType.Struct)] object RecordValue);
        /// <summary>
        /// Every subject area setter takes shorts, which caps each coordinate and size at 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x7e)]
        void PutSubjectAreaCoords([In] short X, [In] short Y);
        [DebuggerHidden, DispId(0x7f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PutSubjectAreaCircle([In] short X, [In] short Y, [In] short Diameter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x80), DebuggerHidden]
        void PutSubjectAreaRect([In] short CenterX, [In] short CenterY, [In] short Width, [In] short Height);
        /// <summary>
        /// Returns X then Y, the same order that PutWhitePoint takes.
        /// </summary>
        [DispId(0x81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void GetWhitePoint(out double X, out double Y);
        [DispId(130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void PutWhitePoint([In] double X, [In] double Y);
        /// <summary>
        /// Outputs run red, green, blue, with X before Y for each; PutPrimaryChromaticities takes
        /// the same order.
        /// </summary>
        [DebuggerHidden, DispId(0x83), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPrimaryChromaticities(out double RedX, out double RedY, out double GreenX, out double GreenY, out double BlueX, out double BlueY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x84), DebuggerHidden]
        void PutPrimaryChromaticities([In] double RedX, [In] double RedY, [In] double GreenX, [In] double GreenY, [In] double BlueX, [In] double BlueY);
        /// <summary>
        /// Three coefficients C1 to C3, in the same order that PutYCbCrCoefficients takes.
        /// </summary>
        [DispId(0x85), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        void GetYCbCrCoefficients(out double C1, out double C2, out double C3);
        [DispId(0x86), DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PutYCbCrCoefficients([In] double C1, [In] double C2, [In] double C3);
        /// <summary>
        /// Declared last, so a method appended after it keeps every earlier vtable slot unchanged.
        /// </summary>
        [DispId(0x88), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        int GetJPEGBlockSize();
    }
}
