/*
 * Declares the dual COM interface for the camera raw component. Early-bound calls go through
 * vtable slots, and the order of declaration sets those slots. Late-bound calls go through the
 * DispIds, which must stay in step with CameraRawObjClass. Failing HRESULTs surface as
 * COMException, because PreserveSig is not set.
 */
namespace PolyImageProLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute the interface defaults to dual, which matches FDual.
    /// FNonExtensible says the dispatch interface holds only these members.
    /// </summary>
    [Guid("55C3FCCE-FAF9-4814-911D-5F9362D0EA4E"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ICameraRawObj
    {
        /// <summary>
        /// First slot after those of IDispatch, so moving this member shifts every later slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(2)]
        void ReduceSize([In] short BoxWidth, [In] short BoxHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(3)]
        void SetCIECAM02Params([In] double Yb, [In] double La, [In] CIECAM02_Surround Surround);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(4)]
        void GetCIECAM02Params(out double Yb, out double La, out CIECAM02_Surround Surround);
        /// <summary>
        /// The two percentages are shorts and the gamma is a double, so each percentage is capped
        /// at 32767. GetContrastAdjustLimits returns them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(5)]
        void SetContrastAdjustLimits([In] short LowDiscardPercentage, [In] short HighDiscardPercentage, [In] double GammaAdjust);
        [DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void GetContrastAdjustLimits(out short LowDiscardPercentage, out short HighDiscardPercentage, out double GammaAdjust);
        /// <summary>
        /// Declared last, so a method appended after it leaves every earlier vtable slot unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DebuggerHidden, DispId(8)]
        void CopyRawObjectSettings([In, MarshalAs(UnmanagedType.IDispatch)] object pCameraRawObj);
    }
}
