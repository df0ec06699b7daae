/*
 * Renders one frame of a box-out change between two photos with Direct3D. The first photo is drawn
 * whole. The second is then drawn through four clip planes that form a centred box, which grows
 * with the frame number. On the last frame the second photo is drawn with no clipping. The device,
 * textures, vertex buffers and the Ken Burns and pre-zoom matrices are inherited from
 * SimpleDXTransition; this class only sets render state, camera and clipping.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Drawing;

namespace Normero.PhotoFinale.Slideshow.Transitions
{
    public class BoxOutTransition : SimpleDXTransition
    {
        public BoxOutTransition()
            : base()
        {
            m_trans = TransitionType.BoxOut;
            m_strTransitionName = "Box-out";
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
            // With a 90 degree field of view and the camera Height/2 in front of the origin, the
            // plane z = 0 shows exactly the bound's height: for a height of 600 the camera sits at
            // z = -300 and sees y from -300 to 300.
            m_device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -rcBound.Height / 2), new Vector3(0, 0, 0), new Vector3(0, 1, 0)) * m_mtxKenBurns * m_mtxPreZoom;

            if (nFrame < nFrameCount)
            {
                m_device.ClipPlanes.DisableAll();
                DrawTexturesArray(m_arrTexFirst, m_arrVbFirst);
            }

            // Frame 0 shows only the first photo, since the box would have zero size.
            if (nFrame > 0 && nFrame < nFrameCount)
            {
                /*
                 * +y    x
                 *   ----->
                 *   |
                 *   |
                 *   |
                 *   v
                 * y+z
                 * 
                 * 0 --- 1
                 * |  2  |
                 * 3 --- 4
                 *      
                 */

                float fPortionX = (rcBound.Width * (float)nFrame / nFrameCount);
                float fPortionY = (rcBound.Height * (float)nFrame / nFrameCount);

                // The corners lie at z = Height/2, twice as far from the camera as z = 0, so the
                // box seen at z = 0 has half these extents: for a 600-high bound at frame 30 of
                // 60, fPortionY is 300 and the box reaches 150 above and below the centre.
                Vector3 v3Cam = new Vector3(0, 0, -rcBound.Height / 2);
                Vector3 v0 = new Vector3(-fPortionX, fPortionY, -v3Cam.Z);
                Vector3 v1 = new Vector3(fPortionX, fPortionY, -v3Cam.Z);
                Vector3 v3 = new Vector3(-fPortionX, -fPortionY, -v3Cam.Z);
                Vector3 v4 = new Vector3(fPortionX, -fPortionY, -v3Cam.Z);

                // clip the outer image
                m_device.ClipPlanes[0].Plane = Plane.FromPoints(v1, v0, v3Cam);
                // Each plane passes through the camera and two neighbouring corners, so the four
                // planes form a pyramid and only the part of the second photo inside it is drawn.
                m_device.ClipPlanes[1].Plane = Plane.FromPoints(v4, v1, v3Cam);
                m_device.ClipPlanes[2].Plane = Plane.FromPoints(v3, v4, v3Cam);
                m_device.ClipPlanes[3].Plane = Plane.FromPoints(v0, v3, v3Cam);
                m_device.ClipPlanes.EnableAll();

                DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);
            }

            if (nFrame == nFrameCount)
            {
                m_device.ClipPlanes.DisableAll();
                DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);
            }

            // Leaves clipping off so the planes do not cut whatever the device draws next.
            m_device.ClipPlanes.DisableAll();
        }
    }
}
