// Stands in for the PolyImageProLib CameraRawObj COM class (no COM under Mono). No caller uses a
// camera raw object, so none of its members is supported.
namespace PolyImageProLib
{
	using System;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	public class CameraRawObjClass : ICameraRawObj, CameraRawObj
	{
		public virtual void ReduceSize(short BoxWidth, short BoxHeight) { throw new NotSupportedException(); }
		public virtual void SetCIECAM02Params(double Yb, double La, CIECAM02_Surround Surround) { throw new NotSupportedException(); }
		public virtual void GetCIECAM02Params(out double Yb, out double La, out CIECAM02_Surround Surround) { throw new NotSupportedException(); }
		public virtual void SetContrastAdjustLimits(short LowDiscardPercentage, short HighDiscardPercentage, double GammaAdjust) { throw new NotSupportedException(); }
		public virtual void GetContrastAdjustLimits(out short LowDiscardPercentage, out short HighDiscardPercentage, out double GammaAdjust) { throw new NotSupportedException(); }
		public virtual void CopyRawObjectSettings(object pCameraRawObj) { throw new NotSupportedException(); }
	}
}
