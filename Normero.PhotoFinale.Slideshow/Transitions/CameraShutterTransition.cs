/*
 * Draws a camera-shutter effect over a photo change. Frames before the middle show the first photo
 * and later frames show the second. On every frame between the ends, a black ring with a scalloped
 * inner edge and four grey blades are drawn on top; they close as the frame nears the middle and
 * open after it. The blade buffers are built once when the transition starts and moved in place
 * each frame, while the ring buffer is built and released per frame. ClearVertexBuffers releases
 * the blades together with the base buffers, and Dispose relies on it.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Normero.PhotoFinale.Slideshow.Transitions
{
    public class CameraShutterTransition : SimpleDXTransition
    {
        /// <summary>
        /// Four blades, one per quarter turn, each a 100-vertex strip; created in InitTransition
        /// and shifted frame by frame in RenderShutter.
        /// </summary>
        private VertexBuffer[] m_vbShutter = new VertexBuffer[4];

        public CameraShutterTransition()
            : base()
        {
            m_trans = TransitionType.CameraShutter;
            m_strTransitionName = "Camera Shutter";
        }

        public override void Dispose()
        {
            ClearVertexBuffers();
            base.Dispose();
        }

        protected override void ClearVertexBuffers()
        {
            base.ClearVertexBuffers();
            for (int i=0; i<4; i++)
            {
                if (m_vbShutter[i] != null)
                {
                    m_vbShutter[i].Dispose();
                    m_vbShutter[i] = null;
                }
            }

        }

        private void RenderShutter(Rectangle rcBound, int nFrame, int nFrameCount)
        {
            // Per-frame blade step: with a largest side of 800 and 40 frames, each blade moves 20
            // units, inward up to the middle frame and outward after it, where x turns negative.
            float x = (float)Math.Max(rcBound.Width, rcBound.Height) / nFrameCount;
            if (nFrame > nFrameCount / 2)
                x = -x;
            VertexBuffer vb = null;

            // Folds later frames onto earlier ones so the ring opens the way it closed: frame 30
            // of 40 builds the same ring as frame 10.
            if (nFrame > nFrameCount / 2)
                nFrame = nFrameCount - nFrame;

            // 720 vertices in a strip give 718 triangles; the buffer is released right after
            // drawing.
            vb = new VertexBuffer(typeof(CustomVertex.PositionColored), 2 * 360, m_device, Usage.None, CustomVertex.PositionColored.Format, Pool.Managed);
            InitVertexBufferShutter(vb, rcBound, 720, nFrame, nFrameCount);

            m_device.SetTexture(0, null);
            m_device.VertexFormat = CustomVertex.PositionColored.Format;
            m_device.SetStreamSource(0, vb, 0);

            m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 360 * 2 - 2);
            if (vb != null)
                vb.Dispose();

            for (int j = 0; j < 4; j++)
            {
                // Lock hands back the stored vertices and Unlock writes the moved ones back, so
                // shifts add up over calls and blade positions depend on frames being rendered one
                // after another in order.
                CustomVertex.PositionColored[] vtx = (CustomVertex.PositionColored[])m_vbShutter[j].Lock(0, LockFlags.None);

                Matrix mtxTrans = Matrix.Identity;
                switch (j)
                {
                    case 0:
                        mtxTrans = Matrix.Translation(x, 0, 0);
                        break;
                    case 1:
                        mtxTrans = Matrix.Translation(0, x, 0);
                        break;
                    case 2:
                        mtxTrans = Matrix.Translation(-x, 0, 0);
                        break;
                    case 3:
                        mtxTrans = Matrix.Translation(0, -x, 0);
                        break;
                }
                for (int i = 0; i < 100; i++)
                {
                    Vector3 v3Pos = vtx[i].Position;
                    v3Pos.TransformCoordinate(mtxTrans);
                    vtx[i].Position = v3Pos;
                }
                m_vbShutter[j].Unlock();

                m_device.SetStreamSource(0, m_vbShutter[j], 0);

                // 100 strip vertices make 98 triangles.
                m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 98);
            }
        }

        /// <summary>
        /// Even vertices follow one curve and odd vertices another, so the strip fills the band
        /// between them. Each blade is then rotated by k quarter turns to place the four copies
        /// around the centre. For L the largest side, the vertex at i = 0 sits at (-L/2, 0).
        /// </summary>
        private void InitVertexBufferShutter(RectangleF rc)
        {
            // the shutters initially cover one quarter of the screen,
            // I implement this by initializing a square 
            float fSquareLength = Math.Max(rc.Width, rc.Height);

            for (int k = 0; k < 4; k++)
            {
                m_vbShutter[k] = new VertexBuffer(typeof(CustomVertex.PositionColored), 100, m_device, Usage.None, CustomVertex.PositionColored.Format, Pool.Managed);
                CustomVertex.PositionColored[] vtx = new CustomVertex.PositionColored[100];
                Matrix mtxRot = Matrix.RotationZ((float)(k * Math.PI / 2));
                for (int i = 0; i < 100; i++)
                {
                    if (i % 2 == 0)
                    {
                        vtx[i].X = -fSquareLength / 2 * (i / 99f) - fSquareLength / 2;
                        vtx[i].Y = (fSquareLength/1.5f) / (i / 10f + 1) - fSquareLength/1.5f;
                    }
                    else
                    {
                        vtx[i].X = fSquareLength / 3 * (i / 99f) - fSquareLength / 2;
                        vtx[i].Y = -fSquareLength / 1.5f * (float)Math.Pow(i / 100f, 2);
                    }
                    vtx[i].Z = 0;
                    Vector3 v3 = vtx[i].Position;
                    v3.TransformCoordinate(mtxRot);
                    vtx[i].Position = v3;
                    vtx[i].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                m_vbShutter[k].SetData(vtx, 0, LockFlags.None);
            }
        }

        private void InitVertexBufferShutter(VertexBuffer vb, RectangleF rc, int nPoints, int nFrame, int nFrameCount)
        {
            // points around, resulting nPoints-2 triangles
            CustomVertex.PositionColored[] vtxArray = new CustomVertex.PositionColored[nPoints];

            float SquareLength = Math.Max(rc.Width, rc.Height) / 2f;

            // The inner radius shrinks linearly with the folded frame: for a largest side of 800
            // and 40 frames it is 400 at frame 0 and 400 * (1 - 1980/2000) = 4 at frame 20, almost
            // closed.
            SquareLength *= (1 - 99 * nFrame / 50.0f /(float)nFrameCount);
            System.Drawing.Color backColor = System.Drawing.Color.Black;

            for (int i = 0; i < nPoints / 2; i++)
            {
                // Spreads the pairs over nPoints/2 - 1 intervals so the last pair lands back at
                // 360 degrees and closes the ring; outer vertices use radii Width and Height.
                float f = 360f * i / (nPoints / 2 - 1);
                f = (float)(f * Math.PI / 180);
                vtxArray[2 * i].Position = new Vector3(rc.Width * (float)Math.Cos(f),
                    rc.Height * (float)Math.Sin(f), 0);
                vtxArray[2 * i].Color = backColor.ToArgb();

                // The inner edge dips by up to a fifth of the radius as i % 36 * 5 sweeps 0 to 175
                // degrees, giving ten scallops over the 360 pairs.
                vtxArray[2 * i + 1].Position = new Vector3(
                    (SquareLength - (float)Math.Sin(i % 36 * 5 * Math.PI / 180) * SquareLength / 5) * (float)Math.Cos(f),
                    (SquareLength - (float)Math.Sin(i % 36 * 5 * Math.PI / 180) * SquareLength / 5) * (float)Math.Sin(f), 0);
                vtxArray[2 * i + 1].Color = backColor.ToArgb();
            }
            vb.SetData(vtxArray, 0, LockFlags.None);
        }

        protected override void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
        {
            // set up the camera
            m_device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 2, rcBound.Width / (float)rcBound.Height, 1, 3000);
            m_device.Transform.World = Matrix.Identity;
            m_device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -rcBound.Height / 2), new Vector3(0, 0, 0), new Vector3(0, 1, 0)) * m_mtxKenBurns * m_mtxPreZoom;

            m_device.TextureState[0].ColorOperation = TextureOperation.SelectArg1;
            m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
            m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
            m_device.TextureState[0].AlphaOperation = TextureOperation.Disable;

            // The photos swap at the middle frame, when the shutter is nearly shut.
            if (nFrame < nFrameCount / 2)
            {
                DrawTexturesArray(m_arrTexFirst, m_arrVbFirst);
            }
            else
            {
                DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);
            }

            if (nFrame > 0 && nFrame < nFrameCount)
            {
                // The shutter is drawn without the Ken Burns matrix so it stays still on screen
                // while the photo moves.
                m_device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -rcBound.Height / 2), new Vector3(0, 0, 0), new Vector3(0, 1, 0)) * m_mtxPreZoom;
                RenderShutter(rcBound, nFrame, nFrameCount);
            }
        }

        protected override bool InitTransition(Rectangle rcBound, Surface surf1, Surface surf2)
        {
            // Blades are built after the base set-up; if building throws, all buffers are released
            // and false is returned.
            base.InitTransition(rcBound, surf1, surf2);
            try
            {
                InitVertexBufferShutter(rcBound);
            }
            catch
            {
                ClearVertexBuffers();
                return false;
            }
            return true;
        }
    }
}
