/*
 * Declares the shared vocabulary of the slideshow: the kinds of transition effect, whether output
 * goes to the screen or to a video file, and named video encoding presets. IPhotoTransition is the
 * contract each transition object meets: it is set up with a bounding rectangle and two image
 * paths, then asked to draw or save frame nFrame of nFrameCount. Player waits on its
 * TransitionWaitHandle before drawing. SlideEventHandler carries a slide index, the slide count
 * and the slide's data to listeners.
 */
using System;
using System.Drawing;
using System.Threading;

namespace Normero.PhotoFinale.Slideshow
{
    ///
    /// Specifies the type of transition effect
    /// 
    public enum TransitionType
    {
        /// <summary>
        /// Numbering starts at 1, so Random is 11 and no member is 0; TurningPage is set apart at
        /// 0x63 (99).
        /// </summary>
        BoxOut = 0x01,
        CoverRightUp,
        PushRight,
        FadeSmoothly,
        NewsFlash,
        RevolvingCube,
        CounterRotatingPanels,
        Flips,
        CameraShutter,
        DissolvingFlyThrough,
        Random,
        TurningPage=0x63
    }


    public enum OutputType
    {
        Display,
        Video
    }
    /// Preset list from Sony
    public enum VideoPresetType
    {
        WindowsMedia9_HD,
        WindowsMedia9_DVD,
        WindowsMedia9_VHS,
        Sony_MP4_SP_320x240_768,
        Sony_MP4_SP_320x240_384,
        Sony_MP4_SP_368x208_768,
        Sony_MP4_SP_368x208_384,
        Sony_MP4_AVC_320x240_768,
        Sony_MP4_AVC_320x240_768_Fast,
        Sony_MP4_AVC_320x240_384,
        Sony_MP4_AVC_320x240_384_Fast,
        Sony_MP4_AVC_368x208_768,
        Sony_MP4_AVC_368x208_768_Fast,
        IPod_MP4_SP_320x240_768,
        IPod_MP4_AVC_320x240_600,
        ThreeGPP_MP4_AMR_128,
        ThreeGPP_MP4_AMR_176,
        MP4_SP_PAL,
        MP4_AVC_PAL,
        MP4_AVC_HD
    }
    ///
    /// Interface used by concrete transition classes that will render individual frames
    /// 
    public interface IPhotoTransition
    {
        /// <summary>
        /// Player passes a null first image for the very first slide and always passes true for
        /// useBackgroundThread.
        /// </summary>
        bool InitTransition(Rectangle rcBound, string strFirstImage, string strSecondImage, bool useBackgroundThread);
        bool SaveTransitionFrame(string strFileName, Rectangle rcBound, int nFrame, int nFrameCount);
        void RenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount);

        TransitionType TransitionType { get; }
        string TransitionName { get; }
        WaitHandle TransitionWaitHandle { get; }
    }

    /// <summary>
    /// nSlide is a zero-based index; Player raises EndPlayback with a null slideInfo.
    /// </summary>
    public delegate void SlideEventHandler(int nSlide,int nSlideCount, SlideInfo slideInfo);
}
