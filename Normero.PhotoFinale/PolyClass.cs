using System;

using AxPolyImageProLib;
using PolyImageProLib;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The image box of an AxImageBox2 control seen as an IImageBox2, so that
	/// AdjustColorCommand.AdjustColor can change the picture a control shows (the Light and Color
	/// preview) with the same steps it runs on a photo. The colour and light operations go to the
	/// control, which shows their result.
	/// </summary>
	public class PolyClass : ImageBox2Class
	{
		private AxImageBox2 _control;

		public PolyClass(AxImageBox2 control)
		{
			_control = control;
		}

		public override void OpBrightness(short Percent)
		{
			_control.OpBrightness(Percent);
		}

		public override void OpContrast(short Percent)
		{
			_control.OpContrast(Percent);
		}

		public override void OpHSVAdjust(short PercentHue, short PercentSaturation, short PercentValue)
		{
			_control.OpHSVAdjust(PercentHue, PercentSaturation, PercentValue);
		}

		public override void OpRGBAdjust(short PercentRed, short PercentGreen, short PercentBlue)
		{
			_control.OpRGBAdjust(PercentRed, PercentGreen, PercentBlue);
		}

		public override bool OpSetColorPoint(ColorPointType ColorPoint, short Red, short Green, short Blue)
		{
			return _control.OpSetColorPoint(ColorPoint, Red, Green, Blue);
		}

		public override void OpUnsharpMaskEx(double Radius, short Percentage, short Threshold)
		{
			_control.OpUnsharpMaskEx(Radius, Percentage, Threshold);
		}

		public override void OpBlur(short PercentBlur)
		{
			_control.OpBlur(PercentBlur);
		}
	}
}
