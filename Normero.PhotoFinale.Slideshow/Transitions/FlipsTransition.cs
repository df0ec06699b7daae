/*
 * Flips the first image out while the second flips in. The first spins about Y through one full
 * turn and moves diagonally away with a fourth-power ease as the camera backs off. The second
 * spins the opposite way from a diagonal offset into place. Frame 0 draws only the first image and
 * the last frame only the second, and a cosine sign test picks textured or untextured tiles for
 * each image.
 */
namespace Normero.PhotoFinale.Slideshow.Transitions
{
	using System;
	using Microsoft.DirectX.Direct3D;
	using System.Drawing;	
	using Microsoft.DirectX;

	public class FlipsTransition : SimpleDXTransition
	{
		public FlipsTransition()
		{
			m_trans = TransitionType.Flips;
			m_strTransitionName = "Flips";
		}


		#region BaseDXTransition Member
		protected override void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
		{
			// Rotation angle in radians.
			float fDegreeY = (float)(2 * nFrame * (float)Math.PI / (float)nFrameCount);
			// The pixel colour comes from the texture alone; the vertex diffuse in argument 2 is
			// not selected.
			m_device.TextureState[0].ColorOperation = TextureOperation.SelectArg1;
			m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
			m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
			m_device.TextureState[0].AlphaOperation = TextureOperation.Disable;

			// A 90-degree vertical field of view, so a camera H/2 from the origin sees exactly H
			// units of height there.
			m_device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 2), (float)rcBound.Width / (float)rcBound.Height, 1f, 3000f);

            // Reference direction rotated opposite to the first image; it is compared below with
            // each image's position to choose which side shows.
            Vector3 vNorm = new Vector3(0, 0, -rcBound.Height / 2f);
            vNorm.TransformCoordinate(Matrix.RotationY(-fDegreeY));
			if (nFrame < nFrameCount) // show first image
			{
				// The offset grows as t to the fourth power. At t = 0.5 with an 800-wide bound it
				// is 2 * 800 * 0.0625 = 100 units, and at t = 1 it is 1600.
				m_device.Transform.World = Matrix.RotationY(fDegreeY) * 
					Matrix.Translation(2 * rcBound.Width * (float)Math.Pow((float)nFrame / nFrameCount, 4), 
						2 * rcBound.Width * (float)Math.Pow((float)nFrame / nFrameCount, 4) , 0);

				m_device.Transform.View = Matrix.LookAtLH(		
					new Vector3(0, 0, -rcBound.Height / 2f - 1.5f * rcBound.Height * nFrame / nFrameCount), 
					new Vector3(0, 0, 0),		
					new Vector3(0f,1f,0f)) * m_mtxKenBurns * m_mtxPreZoom;

				Vector3 v0 = new Vector3(0, 0, 0);
				v0.TransformCoordinate(Matrix.Translation(
					2 * rcBound.Width * (float)Math.Pow((float)nFrame / nFrameCount, 4), 
					0, 
					-rcBound.Height / 2f - 1.5f * rcBound.Height * nFrame / nFrameCount));

				// Cosine of the angle between vNorm and v0; only its sign is used.
				double fAngle = (double)(Vector3.Dot(vNorm, v0) / vNorm.Length() / v0.Length());
				for(int i = 0; i < m_arrTexFirst.Length; ++i)
				{
					if (fAngle >= 0)
					{
						m_device.SetTexture(0, m_arrTexFirst[i]);
					}
					else
					{
						m_device.SetTexture(0, null);
					}
					m_device.SetStreamSource(0, m_arrVbFirst[i], 0);
					m_device.VertexFormat = CustomVertex.PositionColoredTextured.Format;
					m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 2);
				}
			}

			if (nFrame > 0) // show second image
			{
				// The offset runs linearly from -2W at frame 0 to 0 at the last frame, while the
				// camera moves in from 2.5H to 0.5H in front.
				m_device.Transform.World = Matrix.RotationY(-fDegreeY) * 
					Matrix.Translation(2 * rcBound.Width * (float)(nFrame - nFrameCount) / nFrameCount, 
						2 * rcBound.Width * (float)(nFrame - nFrameCount) / nFrameCount, 0);
				m_device.Transform.View = Matrix.LookAtLH(		
					new Vector3(0, 0, -5 * rcBound.Height / 2f + (float)(2 * rcBound.Height * nFrame) / (float)nFrameCount), 
					new Vector3(0, 0, 0),
					new Vector3(0f,1f,0f)) * m_mtxKenBurns * m_mtxPreZoom;


				Vector3 v0 = new Vector3(0, 0, 0);
				v0.TransformCoordinate(Matrix.Translation(2 * rcBound.Width * (float)(nFrame - nFrameCount) / nFrameCount, 
					0,
					5 * rcBound.Height / 2f - (float)(2 * rcBound.Height * nFrame) / (float)nFrameCount));
		
				double fAngle = (double)(Vector3.Dot(vNorm, v0) / vNorm.Length() / v0.Length());
				for(int i = 0; i < m_arrTexSecond.Length; ++i)
				{
					if (fAngle < 0)
					{
						m_device.SetTexture(0, m_arrTexSecond[i]);
					}
					else
					{
						m_device.SetTexture(0, null);
					}
					m_device.SetStreamSource(0, m_arrVbSecond[i], 0);
					m_device.VertexFormat = CustomVertex.PositionColoredTextured.Format;
					m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 2);
				}
			}
		}

		#endregion

	}
}
