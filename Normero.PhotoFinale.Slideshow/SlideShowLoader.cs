/*
 * Turns the photos of a SlideShowData into an array of slides, each pairing a photo with a
 * transition type, and exposes fixed playback constants and indexed access to those slides.
 */
using System;
using System.Drawing;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Slideshow {
	public class SlideShowLoader {
		private SlideInfo[] m_arrSlideInfo=null;
		public SlideShowData SlideShowData = null;

		public SlideShowLoader(SlideShowData slideShowData) {
		
			this.SlideShowData = slideShowData;

			// Throwing here means every loader that gets built holds at least one slide.
			if(slideShowData.PhotoCollection == null || slideShowData.PhotoCollection.Count == 0) {
				throw new ApplicationException("No slides found for playback");
			}

			m_arrSlideInfo=new SlideInfo[slideShowData.PhotoCollection.Count];

			int i=0;
			TransitionType trans;
			foreach(PhotoInfo photo in slideShowData.PhotoCollection) {

				if(slideShowData.Transition == TransitionType.Random) {
					// Each photo gets its own draw, so with Random the slides can carry different
					// transitions.
					trans = (TransitionType)NumUtil.Random.Next(1, 11);
				} else {
					trans=slideShowData.Transition;
				}

				SlideInfo slide=new SlideInfo(trans, photo);
				m_arrSlideInfo[i++]=slide;
			}
		}

		public string Title {
			get {
				return "Slide show description";
			}
		}

		public int FrameCount {
			get {
				return 45;
			}
		}

		public int AnimateDelay {
			get {
				return 1;
			}
		}


		public int Count {
			get {
				return SlideShowData.PhotoCollection.Count;
			}
		}

		public Color PhotoBackColor {
			get {
				return Color.Gray;
			}
		}

		/// <summary>
		/// An index outside the array gives null rather than an exception, so callers must check
		/// the result.
		/// </summary>
		public SlideInfo this[int nIndex] {
			get {
				if(nIndex>=0 && nIndex<m_arrSlideInfo.Length)
					return m_arrSlideInfo[nIndex];
				else
                    return null;
			}
		}
	}
}
