/*
 * Slides the first image to the right while the second follows in from the left. The camera sits
 * H/2 in front, so the image plane shows the bound's height. Each image's shift is at least the
 * bound's width and scales linearly with the frame.
 */
namespace Normero.PhotoFinale.Slideshow.Transitions
{
	using System;
	using Microsoft.DirectX.Direct3D;
	using System.Drawing;	
	using Microsoft.DirectX;

	public class PushRightTransition : SimpleDXTransition
	{
		public PushRightTransition()
		{
			m_trans = TransitionType.PushRight;
			m_strTransitionName = "Push Right";
		}

		#region BaseDXTransition Member
		protected override void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
		{
			m_device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 2), (float)rcBound.Width / (float)rcBound.Height, 1f, 3000f);

			m_device.Transform.World = Matrix.Identity;
			
			m_device.Transform.View = Matrix.LookAtLH(		
				new Vector3(0, 0, -rcBound.Height / 2), 
				new Vector3(0, 0, 0),		
				new Vector3(0f,1f,0f)) * m_mtxKenBurns * m_mtxPreZoom;
			m_device.TextureState[0].ColorOperation = TextureOperation.SelectArg1;
			m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
			m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
			m_device.TextureState[0].AlphaOperation = TextureOperation.Disable;

			// Example: with a first width of 1365, a bound of 800 and frame 4 of 10, the first
			// image moves 546 right and the second sits 819 left. At the last frame the first is
			// skipped and the second reaches 0.
			m_device.Transform.World = Matrix.Translation(Math.Max(m_rcFirst.Width, rcBound.Width) * nFrame / nFrameCount, 
				0, 0);
			if (nFrame < nFrameCount) // show first image
				DrawTexturesArray(m_arrTexFirst, m_arrVbFirst);

			m_device.Transform.World = Matrix.Translation(-Math.Max(m_rcSecond.Width, rcBound.Width) * (1 - (float)nFrame / nFrameCount), 
				0, 0);
			DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);
		}
		#endregion
	}
}
