/*
 * Wraps a COM object that holds EXIF metadata. Every method is extern and runtime-implemented, so
 * each call goes through COM interop to the component named by the Guid. GPS positions and times
 * move as three doubles: degrees or hours first, then minutes, then seconds. Each Get method fills
 * out parameters, and its matching Put method takes the same values in the same order. Tags that
 * the fixed methods don't cover travel through GetExtendedRecord and PutExtendedRecord as a tag,
 * an EXIFRecordType and a VARIANT value. The DispIds match those in IEXIF_ObjectInfo, so interface
 * calls and late-bound calls reach the same members.
 */
namespace PolyImageProLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate with ComImport lets `new` create the component through its Guid.
    /// ClassInterfaceType.None generates no class interface, so members are exposed only through
    /// the implemented interfaces.
    /// </summary>
    [Guid("3E112BA2-BAEE-48BE-9DFB-967E366806F2"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class EXIF_ObjectInfoClass : IEXIF_ObjectInfo, EXIF_ObjectInfo
    {
        /// <summary>
        /// Strings cross as BSTRs in both directions. The component builds the text, and the two
        /// separators are only passed through to it.
        /// </summary>
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsString([MarshalAs(UnmanagedType.BStr), In] string NameSeparator, [MarshalAs(UnmanagedType.BStr), In] string ItemSeparator);
        /// <summary>
        /// The signature has no hemisphere or reference parameter, only degrees, minutes and
        /// seconds.
        /// </summary>
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        public virtual extern void GetGPSLatitude(out double Degrees, out double Minutes, out double Seconds);
        /// <summary>
        /// Takes the three parts in the order GetGPSLatitude returns them, so a triple that was
        /// read can be written back as is.
        /// </summary>
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(80)]
        public virtual extern void PutGPSLatitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        public virtual extern void GetGPSLongitude(out double Degrees, out double Minutes, out double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x53)]
        public virtual extern void PutGPSLongitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        /// <summary>
        /// The parts are doubles, so seconds can hold fractions, for example 12, 30, 15.5.
        /// </summary>
        [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        public virtual extern void GetGPSTimeStamp(out double Hours, out double Minutes, out double Seconds);
        [DebuggerHidden, DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutGPSTimeStamp([In] double Hours, [In] double Minutes, [In] double Seconds);
        /// <summary>
        /// Uses the same degrees, minutes and seconds layout as GetGPSLatitude, but under its own
        /// DispIds (100 to 104), apart from the current-position members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(100)]
        public virtual extern void GetGPSDestLatitude(out double Degrees, out double Minutes, out double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65), DebuggerHidden]
        public virtual extern void PutGPSDestLatitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67), DebuggerHidden]
        public virtual extern void GetGPSDestLongitude(out double Degrees, out double Minutes, out double Seconds);
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        public virtual extern void PutGPSDestLongitude([In] double Degrees, [In] double Minutes, [In] double Seconds);
        /// <summary>
        /// Index is a short, so it can reach at most 32767. The value comes back as a VARIANT
        /// marshaled to object, so callers read its runtime type together with Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71), DebuggerHidden]
        public virtual extern void GetExtendedRecord([In] short Index, out int Tag, out EXIFRecordType Type, [MarshalAs(UnmanagedType.Struct)] out object RecordValue);
        /// <summary>
        /// Tag is an int and RecordValue crosses as a VARIANT, so the value must be of a type that
        /// a VARIANT can hold. The bool is the component's own result.
        /// </summary>
        [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        public virtual extern bool PutExtendedRecord([In] int Tag, [In] EXIFRecordType Type, [In, MarshalAs(UnmanagedType.Struct)] object RecordValue);
        /// <summary>
        /// These are three forms of the subject area, all with short arguments: a point, a circle
        /// given by its center and diameter, and a rectangle given by its center and size.
        /// </summary>
        [DebuggerHidden, DispId(0x7e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutSubjectAreaCoords([In] short X, [In] short Y);
        [DebuggerHidden, DispId(0x7f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutSubjectAreaCircle([In] short X, [In] short Y, [In] short Diameter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x80)]
        public virtual extern void PutSubjectAreaRect([In] short CenterX, [In] short CenterY, [In] short Width, [In] short Height);
        /// <summary>
        /// Returns X then Y, the same order that PutWhitePoint takes.
        /// </summary>
        [DebuggerHidden, DispId(0x81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetWhitePoint(out double X, out double Y);
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(130)]
        public virtual extern void PutWhitePoint([In] double X, [In] double Y);
        /// <summary>
        /// Returns six values in red, green, blue order, with X before Y for each.
        /// </summary>
        [DispId(0x83), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        public virtual extern void GetPrimaryChromaticities(out double RedX, out double RedY, out double GreenX, out double GreenY, out double BlueX, out double BlueY);
        [DebuggerHidden, DispId(0x84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PutPrimaryChromaticities([In] double RedX, [In] double RedY, [In] double GreenX, [In] double GreenY, [In] double BlueX, [In] double BlueY);
        /// <summary>
        /// Returns C1, C2 and C3 in the order that PutYCbCrCoefficients accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(0x85)]
        public virtual extern void GetYCbCrCoefficients(out double C1, out double C2, out double C3);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x86), DebuggerHidden]
        public virtual extern void PutYCbCrCoefficients([In] double C1, [In] double C2, [In] double C3);
        /// <summary>
        /// The only member that returns a plain int with no arguments; the value comes directly
        /// from the component.
        /// </summary>
        [DebuggerHidden, DispId(0x88), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetJPEGBlockSize();
    }
}
