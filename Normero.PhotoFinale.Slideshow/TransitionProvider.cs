using Normero.PhotoFinale.Slideshow.Transitions;

namespace Normero.PhotoFinale.Slideshow
{
    /// <summary>
    /// Makes the transition object for a transition type; every call gives a new object, which
    /// its user disposes.
    /// </summary>
    public class TransitionProvider
    {
        /// <summary>
        /// Types without a transition of their own (News Flash, Revolving Cube, Counter Rotating
        /// Panels) get the default transition, Fade Smoothly.
        /// </summary>
        public IPhotoTransition GetTransition(TransitionType transitionType)
        {
            switch (transitionType)
            {
                case TransitionType.BoxOut:
                    return new BoxOutTransition();
                case TransitionType.CoverRightUp:
                    return new CoverRightUpTransition();
                case TransitionType.PushRight:
                    return new PushRightTransition();
                case TransitionType.Flips:
                    return new FlipsTransition();
                case TransitionType.CameraShutter:
                    return new CameraShutterTransition();
                case TransitionType.DissolvingFlyThrough:
                    return new DissolvingFlyThroughTransition();
                case TransitionType.TurningPage:
                    return new TurningPageTransition();
                default:
                    return new FadeSmoothlyTransition();
            }
        }
    }
}
