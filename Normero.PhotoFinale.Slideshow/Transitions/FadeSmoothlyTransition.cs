/*
 * Cross-fades two photos with alpha blending, using a texture factor to carry each photo's alpha.
 * The second photo is drawn first with one weight, and the first photo is drawn over it with the
 * opposite weight. Blending is switched off again at the end.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Normero.PhotoFinale.Slideshow.Transitions
{
    /// <summary>
    /// An alternative Simple Transition, Fade, which fades the two photos slowly
    /// </summary>
    public class FadeSmoothlyTransition : SimpleDXTransition
    {
        public FadeSmoothlyTransition()
            : base()
        {
            m_trans = TransitionType.FadeSmoothly;
            m_strTransitionName = "Fade Smoothly";
        }

        protected override void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
        {
            // The alpha byte falls from 255 at frame 0 to 0 at the last frame, over white; for
            // frame 25 of 50 it is 255 - 6375/50 = 128, giving 0x80FFFFFF.
            UInt32 dwAlpha = (((UInt32)255 - (UInt32)((nFrame * 255) / (UInt32)nFrameCount))) << 24 | 0xffffff;

            m_device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 2, rcBound.Width / (float)rcBound.Height, 1, 3000);
            m_device.Transform.World = Matrix.Identity;
            m_device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -rcBound.Height / 2), new Vector3(0, 0, 0), new Vector3(0, 1, 0)) * m_mtxKenBurns * m_mtxPreZoom;
            m_device.RenderState.AlphaBlendEnable = true;

            m_device.RenderState.SourceBlend = Blend.SourceAlpha;
            m_device.RenderState.DestinationBlend = Blend.InvSourceAlpha;
            // Negating turns alpha a into 255 - a for the second photo's pass: 0x80FFFFFF becomes
            // 0x7F000001, alpha 127, so the two weights add to 255.
            m_device.RenderState.TextureFactor = 0 - (int)dwAlpha;

            m_device.TextureState[0].ColorOperation = TextureOperation.SelectArg1;
            m_device.TextureState[0].ColorArgument1 = TextureArgument.TextureColor;
            m_device.TextureState[0].ColorArgument2 = TextureArgument.Diffuse;
            // Stage 0 takes colour from the texture but alpha only from the factor, so the blend
            // weight ignores any alpha in the photo itself.
            m_device.TextureState[0].AlphaOperation = TextureOperation.SelectArg1;
            m_device.TextureState[0].AlphaArgument1 = TextureArgument.TFactor;

            m_device.TextureState[1].AlphaOperation = TextureOperation.Modulate; // Modulate or BlendCurrentAlpha
            m_device.TextureState[1].AlphaArgument1 = TextureArgument.Current;
            m_device.TextureState[1].AlphaArgument2 = TextureArgument.TFactor;

            DrawTexturesArray(m_arrTexSecond, m_arrVbSecond);


            // Only the factor changes for the first photo's pass; it goes on top with weight a, so
            // at frame 0 it fully covers the second photo.
            m_device.RenderState.TextureFactor = (int)dwAlpha;
            m_device.TextureState[0].AlphaArgument1 = TextureArgument.TFactor;

            m_device.TextureState[1].AlphaOperation = TextureOperation.Modulate; // Modulate or BlendCurrentAlpha
            m_device.TextureState[1].AlphaArgument1 = TextureArgument.Current;
            m_device.TextureState[1].AlphaArgument2 = TextureArgument.TFactor;
            DrawTexturesArray(m_arrTexFirst, m_arrVbFirst);

            // Blending is switched off so later drawing is not mixed.
            m_device.RenderState.AlphaBlendEnable = false;
        }
    }
}
