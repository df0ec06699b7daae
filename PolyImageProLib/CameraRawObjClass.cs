/*
 * Exposes a COM component as a .NET class. Each method is extern and runtime-implemented, so it
 * has no managed body and every call goes through COM interop to the component identified by the
 * Guid. The class implements ICameraRawObj, whose DispIds are the same as these, so calls through
 * the class and calls through the interface reach the same component members.
 */
namespace PolyImageProLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with FCanCreate lets `new CameraRawObjClass()` create the component through its
    /// Guid. ClassInterfaceType.None generates no class interface, so members are reached through
    /// the implemented interfaces.
    /// </summary>
    [Guid("F8597785-0B2F-4F7E-BD90-481CF8254512"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CameraRawObjClass : ICameraRawObj, CameraRawObj
    {
        /// <summary>
        /// DispIds here run 2 to 6 and then 8. They must stay equal to those in ICameraRawObj,
        /// because late-bound callers find members by these numbers.
        /// </summary>
        [DebuggerHidden, DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReduceSize([In] short BoxWidth, [In] short BoxHeight);
        /// <summary>
        /// Takes Yb, La and Surround in the same order that GetCIECAM02Params returns them, so a
        /// value that was read can be written back unchanged.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden]
        public virtual extern void SetCIECAM02Params([In] double Yb, [In] double La, [In] CIECAM02_Surround Surround);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), DebuggerHidden]
        public virtual extern void GetCIECAM02Params(out double Yb, out double La, out CIECAM02_Surround Surround);
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void SetContrastAdjustLimits([In] short LowDiscardPercentage, [In] short HighDiscardPercentage, [In] double GammaAdjust);
        [DebuggerHidden, DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetContrastAdjustLimits(out short LowDiscardPercentage, out short HighDiscardPercentage, out double GammaAdjust);
        /// <summary>
        /// The source object crosses as an IDispatch pointer, so the managed side does no type
        /// check on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(8)]
        public virtual extern void CopyRawObjectSettings([In, MarshalAs(UnmanagedType.IDispatch)] object pCameraRawObj);
    }
}
