/*
 * Draws one frame of a two-image transition with Direct3D: the second image's textures are drawn
 * from a fixed camera, then the first image's textures are alpha-blended over them from a camera
 * that moves toward the origin as the frame number grows. Both passes use the same projection and
 * identity world matrix. Each view is combined with the shared Ken Burns and pre-zoom matrices.
 * The base class supplies the device, the texture and vertex-buffer arrays and DrawTexturesArray.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System;
using System.Drawing;

namespace Normero.PhotoFinale.Slideshow.Transitions
{
	/// <summary>
	/// We fly towards the next image while fading it in.
	/// </summary>
	public class DissolvingFlyThroughTransition : SimpleDXTransition
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DissolvingFlyThroughTransition()
		{
			// Sets the transition's type and display name.
			m_trans = TransitionType.DissolvingFlyThrough;
			m_strTransitionName = "Dissolving Fly Through";
		}

		/// <summary>
		/// Here is the transition code that does all the interesting work.
		/// </summary>
		/// <param name="rcBound">Specifies the image size.</param>
		/// <param name="nFrame">Specifies the current frame.</param>
		/// <param name="nFrameCount">Specifies the total number of frames.</param>
		protected override void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
		{
			// White color with alpha byte 0x44, used as the texture factor that stages 0 and 1
			// take their alpha from.
			uint m_nTexFactor = unchecked((uint)0x44FFFFFF);
			// projection matrix
			BaseDXTransition.m_device.Transform.Projection =
							Matrix.PerspectiveFovLH(
					(float)(Math.PI / 2),
					(float)rcBound.Width / rcBound.Height, 1, 3000);

			// world matrix
			BaseDXTransition.m_device.Transform.World = Matrix.Identity;
			// view matrix
			BaseDXTransition.m_device.Transform.View = Matrix.LookAtLH(
				new Vector3(0, 0, (float)(-rcBound.Height / 2)),
				new Vector3(0, 0, 0),
				new Vector3(0, 1, 0)) *
				BaseDXTransition.m_mtxKenBurns * BaseDXTransition.m_mtxPreZoom;

			// Stage 0 outputs only the texture color and computes no alpha for the second image's
			// pass.
			BaseDXTransition.m_device.TextureState[0].ColorOperation = TextureOperation.SelectArg1;
			BaseDXTransition.m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
			BaseDXTransition.m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
			BaseDXTransition.m_device.TextureState[0].AlphaOperation = TextureOperation.Disable;

			DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);

			BaseDXTransition.m_device.RenderState.AlphaBlendEnable = true;
			// Weights the incoming color by one minus its alpha and the already drawn second image
			// by that alpha.
			BaseDXTransition.m_device.RenderState.SourceBlend = Blend.InvSourceAlpha;
			BaseDXTransition.m_device.RenderState.DestinationBlend = Blend.SourceAlpha;

			// view matrix
			BaseDXTransition.m_device.Transform.View = Matrix.LookAtLH(
				new Vector3(0, 0,
				-rcBound.Height / 2 + ((float)(rcBound.Height * nFrame)) / nFrameCount / 2),
				new Vector3(0, 0, 0),
				new Vector3(0, 1, 0)) *
				BaseDXTransition.m_mtxKenBurns * BaseDXTransition.m_mtxPreZoom;

			BaseDXTransition.m_device.RenderState.TextureFactor = (int)(m_nTexFactor);
			BaseDXTransition.m_device.TextureState[0].ColorOperation =
				TextureOperation.SelectArg1;
			BaseDXTransition.m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
			BaseDXTransition.m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
			BaseDXTransition.m_device.TextureState[0].AlphaOperation = TextureOperation.SelectArg1;
			BaseDXTransition.m_device.TextureState[0].AlphaArgument1 = TextureArgument.TFactor;
			BaseDXTransition.m_device.TextureState[1].AlphaOperation = TextureOperation.Modulate;
			BaseDXTransition.m_device.TextureState[1].AlphaArgument1 = TextureArgument.Current;
			BaseDXTransition.m_device.TextureState[1].AlphaArgument2 = TextureArgument.TFactor;

			DrawTexturesArray(m_arrTexFirst, m_arrVbFirst);

			// Turns blending back off so that later drawing on the shared device is not blended.
			BaseDXTransition.m_device.RenderState.AlphaBlendEnable = false;
		}
	}
}
