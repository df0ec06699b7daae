using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Slideshow
{
    /// <summary>
    /// One slide of a slide show: the photo shown and the transition that brings it on screen.
    /// </summary>
    public class SlideInfo
    {
        private TransitionType _transitionType;
        private PhotoInfo _photoInfo;

        public SlideInfo(TransitionType transitionType, PhotoInfo photoInfo)
        {
            _transitionType = transitionType;
            _photoInfo = photoInfo;
        }

        public TransitionType TransitionType
        {
            get { return _transitionType; }
        }

        public PhotoInfo PhotoInfo
        {
            get { return _photoInfo; }
        }
    }
}
