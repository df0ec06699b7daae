/*
 * Slides the second photo in over the first. It starts offset right and down by the larger of its
 * own size and the bound's size, then moves linearly up and left until it sits at the origin on
 * the last frame.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Normero.PhotoFinale.Slideshow.Transitions
{
    public class CoverRightUpTransition : SimpleDXTransition
    {
        public CoverRightUpTransition()
            : base()
        {
            m_trans = TransitionType.CoverRightUp;
            m_strTransitionName = "Cover Right Up";
        }

        protected override void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
        {
            // Set up
            m_device.TextureState[0].ColorOperation = TextureOperation.SelectArg1;
            m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
            m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
            m_device.TextureState[0].AlphaOperation = TextureOperation.Disable;
            // set up the camera
            m_device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 2, rcBound.Width / (float)rcBound.Height, 1, 3000);
            m_device.Transform.World = Matrix.Identity;
            m_device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -rcBound.Height / 2), new Vector3(0, 0, 0), new Vector3(0, 1, 0)) * m_mtxKenBurns * m_mtxPreZoom;

            // The first photo is skipped only on the last frame, once the second has reached its
            // place.
            if (nFrame < nFrameCount)
            {
                DrawTexturesArray(m_arrTexFirst, m_arrVbFirst);
            }

            // The offset scales with 1 - nFrame/nFrameCount: for an 800 by 600 bound and a second
            // photo no larger, frame 20 of 40 draws it 400 right and 300 down.
            m_device.Transform.World = Matrix.Translation(Math.Max(m_rcSecond.Width, rcBound.Width) * (1 - nFrame / (float)nFrameCount), -Math.Max(m_rcSecond.Height, rcBound.Height) * (1 - nFrame / (float)nFrameCount), 0);
            DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);
        }
    }
}
