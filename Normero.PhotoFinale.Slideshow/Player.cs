/*
 * Plays a slideshow on a control through Direct3D, one slide at a time. DoPlayback blocks its
 * calling thread in a loop: InitializeSlide prepares the current and next transition objects and
 * starts a one-shot timer, whose Elapsed handler draws one frame per tick and sets
 * m_eventSlideCompleted after the last frame. The loop waits on that event, optionally runs a Ken
 * Burns pan, swaps the prepared transition in and steps the slide index. Stop, pause and resume
 * are manual-reset events set from other threads, while NextSlide and PrevSlide only record a
 * direction. Initialize must succeed first, since it creates the device and timer.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Timers;

using Normero.PhotoFinale.Slideshow.Transitions;
using Normero.PhotoFinale.Utility;

using System.IO;


namespace Normero.PhotoFinale.Slideshow
{
    /// Slide show player
    public class Player
    {
        private AxMediaPlayer.AxMediaPlayer _mediaPlayer;

        private Device m_device;
        private SlideShowLoader m_loader;

        private int m_nCurSlide;
        /// <summary>
        /// 0 means a normal step, 1 is set by NextSlide and -1 by PrevSlide; StepToNewSlide
        /// consumes it and puts it back to 0.
        /// </summary>
        private int m_nNextSlideDirection;

        private PresentParameters presentParams = new PresentParameters();

        private SlidePanelControl m_ctrlDest;

        /// <summary>
        /// Nothing in this class resets m_eventStop, so once StopPlayback is called this player
        /// stays stopped; pause and resume are kept opposite by PauseResume.
        /// </summary>
        private ManualResetEvent m_eventStop;
        private ManualResetEvent m_eventPause;
        private ManualResetEvent m_eventResume;
        private ManualResetEvent m_eventSlideCompleted;

        /// <summary>
        /// Paths of the previous and current slide's photos, shifted along by InitializeSlide.
        /// </summary>
        private string m_strFirst;
        private string m_strSecond;

        private int m_nFrameCount;
        /// <summary>
        /// Runs from 0 up to m_nFrameCount inclusive, so a transition draws FrameCount + 1 frames;
        /// with FrameCount 3, frames 0 to 3 are drawn and the tick that finds 4 completes the
        /// slide.
        /// </summary>
        private int m_nCurFrame;

        //special for the timer version
        private System.Timers.Timer timerAnimate;

        //two transition objects
        private IPhotoTransition _photoTransitionCurrent;
        /// <summary>
        /// Built for the following slide while the current one plays, and moved into
        /// _photoTransitionCurrent at the end of each DoPlayback pass.
        /// </summary>
        private IPhotoTransition _photoTransitionNew;

		
        public event SlideEventHandler SlideInitializing;
        public event SlideEventHandler BeginPlayback;
        public event SlideEventHandler EndPlayback;

        private TransitionProvider m_prov = new TransitionProvider();

        public Player(SlideShowLoader loader, SlidePanelControl ctrl, AxMediaPlayer.AxMediaPlayer mediaPlayer)
        {
            _mediaPlayer = mediaPlayer;

            m_loader = loader;
            m_ctrlDest = ctrl;

            m_nCurSlide = 0;
            m_nCurFrame = 0;
            m_nNextSlideDirection = 0;

            m_eventStop = new ManualResetEvent(false);
            m_eventPause = new ManualResetEvent(false);
            m_eventResume = new ManualResetEvent(false);
            m_eventSlideCompleted = new ManualResetEvent(false);

            // Static, so the colour applies to every transition object.
            BaseDXTransition.PhotoBackColor = loader.PhotoBackColor;
        }

        ///
        /// Initialize Direct3D
        ///
        private bool DXInitialize(Control ctrl)
        {
            try
            {
                presentParams.Windowed = true;
                presentParams.SwapEffect = SwapEffect.Discard;
                presentParams.EnableAutoDepthStencil = true;
                presentParams.AutoDepthStencilFormat = DepthFormat.D16;

                // Adapter 0 with hardware rasterizing but software vertex processing, in a
                // windowed discard swap chain with a 16-bit depth buffer.
                m_device = new Device(0, DeviceType.Hardware, ctrl,
                    CreateFlags.SoftwareVertexProcessing,
                    new PresentParameters[] { presentParams }
                    );

                // A device reset drops render states, so OnResetDevice applies the same three
                // settings as below.
                m_device.DeviceReset += new EventHandler(OnResetDevice);

                m_device.RenderState.CullMode = Cull.None;
                m_device.RenderState.Lighting = false;
                m_device.RenderState.ZBufferEnable = true;
            }
            catch (DirectXException ex)
            {
                Log.Exception(ex);
                return false;
            }

            return true;
        }

        public void UnInitialize()
        {
            // Needs a device created by a successful Initialize.
            m_device.Dispose();
        }

        ///
        /// Schedule the next slide
        ///
        private void ScheduleNextSlide(bool bForward)
        {
            if (bForward)
                m_nNextSlideDirection = 1;
            else
                m_nNextSlideDirection = -1;
        }

        ///
        /// Called after finish animation for current slide
        /// 
        private void InitializeSlide()
        {
            try
            {
                SlideInfo si = GetCurrentSlideInfo();
                // Wraps to slide 0 after the last slide.
                SlideInfo siNext = GetNextSlideInfo();

                if (SlideInitializing != null)
                {
                    SlideInitializing(m_nCurSlide, m_loader.Count, si);
                }

                // On the first call both paths are null, so m_strFirst stays null and the branch
                // below builds a transition from no image to the first photo.
                if (m_strSecond != null)
                {
                    m_strFirst = m_strSecond;
                }
                m_strSecond = si.PhotoInfo.FileInfo.FullName;

                // True only for the first slide; later the current transition is the one prepared
                // as new on the previous pass.
                if (m_strFirst == null)
                {
                    _photoTransitionCurrent = m_prov.GetTransition(si.TransitionType);
                    _photoTransitionCurrent.InitTransition(m_ctrlDest.ClientRectangle, m_strFirst, m_strSecond, true);
                }

                _photoTransitionNew = m_prov.GetTransition(siNext.TransitionType);
                _photoTransitionNew.InitTransition(m_ctrlDest.ClientRectangle, m_strSecond, siNext.PhotoInfo.FileInfo.FullName, true);

                m_nCurFrame = 0;

                //WAIT FOR IT TO FINISH
                _photoTransitionCurrent.TransitionWaitHandle.WaitOne(-1, false);

                // Reached only after the current transition's wait handle has signalled, with no
                // timeout.
                if (BeginPlayback != null)
                {
                    BeginPlayback(m_nCurSlide, m_loader.Count, si);
                }

                // No SynchronizingObject is set, so Elapsed runs on a thread-pool thread after
                // AnimateDelay milliseconds.
                timerAnimate.Start();
            }
            catch (System.Exception exc)
            {
                Log.Exception(exc);
                // Marking the slide complete keeps DoPlayback from waiting forever when setup
                // throws.
                m_eventSlideCompleted.Set();
            }
        }

        //Initialize the player; false when the device cannot be created
        public bool Initialize()
        {
            if (!DXInitialize(m_ctrlDest))
            {
                return false;
            }

            // Playback starts in the resumed state.
            m_eventPause.Reset();
            m_eventResume.Set();

            //set up the timer, stop it until its needed
            timerAnimate = new System.Timers.Timer();
            // One-shot timer: Elapsed restarts it after each frame, so frame handlers never
            // overlap.
            timerAnimate.AutoReset = false;
            timerAnimate.Interval = 10;
            timerAnimate.Elapsed += new ElapsedEventHandler(timerAnimate_Elapsed);
            timerAnimate.Interval = m_loader.AnimateDelay;

            BaseDXTransition.BackColor = m_loader.SlideShowData.BackgroundColor;
            m_ctrlDest.BackColor = m_loader.SlideShowData.BackgroundColor;
            m_nFrameCount = m_loader.FrameCount;

            try
            {
                // Only the first music file is played, and only if it exists and a sound card is
                // available.
                if (m_loader.SlideShowData.MusicFiles.Count > 0)
                {
                    if (File.Exists(m_loader.SlideShowData.MusicFiles[0]) && _mediaPlayer.IsSoundCardEnabled())
                    {
                        _mediaPlayer.EndOfStream += new AxMediaPlayer._MediaPlayerEvents_EndOfStreamEventHandler(_mediaPlayer_EndOfStream);

                        _mediaPlayer.Volume = 0;
                        _mediaPlayer.FileName = m_loader.SlideShowData.MusicFiles[0];
                        _mediaPlayer.Play();
                    }
                }

            }
            catch (System.Exception exc)
            {
                // Music failures are logged and do not stop the slideshow.
                Log.Exception(exc);
            }
           
            // Transitions draw through this shared static device.
            BaseDXTransition.DXDevice = m_device;
            return true;
        }

        /// This is where the real work gets done
        private void timerAnimate_Elapsed(object sender, ElapsedEventArgs e)
        {
            //since its more complex, lets put try catch statement around the whole thing
            try
            {
                timerAnimate.Stop();

                //check for ending the loop
                if (m_eventStop.WaitOne(0, false) && m_nCurFrame < m_nFrameCount)
                {
                    m_nCurFrame = m_nFrameCount;
                }

                // With no current transition the slide completes at once.
                if (m_nCurFrame <= m_nFrameCount && _photoTransitionCurrent != null)
                {
                    try
                    {
                        _photoTransitionCurrent.RenderTransitionFrame(m_ctrlDest.ClientRectangle, m_nCurFrame, m_nFrameCount);

                        m_nCurFrame++;
                        // The next frame is scheduled only after this one renders; if rendering
                        // throws, no restart happens and the slide is marked complete instead.
                        timerAnimate.Start();
                    }
                    catch (System.Exception exc)
                    {
                        Log.Exception(exc);
                        m_eventSlideCompleted.Set();
                    }
                }
                else
                {
                    m_eventSlideCompleted.Set();
                }

                // A full collection runs after every frame tick.
                System.GC.Collect();

            }
            catch (System.Exception exc)
            {
                Log.Exception(exc);
                m_eventSlideCompleted.Set();
            }
        }

        ///
        /// Play Ken Burns effect for the given slide
        /// 
        private void PlayKenBurnsEffect()
        {
            (_photoTransitionCurrent as BaseDXTransition).IsKenBurnsPlaying = true;
            (_photoTransitionCurrent as BaseDXTransition).ResetKenBurns();

            DateTime dtStart = DateTime.Now;

            // Keeps panning until the next transition is ready and more than Delay milliseconds
            // have passed; with Delay 3000 it lasts at least three seconds, redrawing without
            // pause.
            while (!_photoTransitionNew.TransitionWaitHandle.WaitOne(0,false) || ((DateTime.Now.Ticks - dtStart.Ticks) / TimeSpan.TicksPerMillisecond) <= m_loader.SlideShowData.Delay)
            {
                //ken burns effect is in the old transition!!!
                (_photoTransitionCurrent as BaseDXTransition).ApplyKenBurns();
                // Draws the final frame (N of N), so the fully shown photo is panned.
                _photoTransitionCurrent.RenderTransitionFrame(m_ctrlDest.ClientRectangle, m_nFrameCount, m_nFrameCount);
            }
            (_photoTransitionCurrent as BaseDXTransition).IsKenBurnsPlaying = false;
        }

        ///
        /// Called by OnPaint event handler
        /// 
        private void RenderCurrentFrame(Graphics gr)
        {
            try
            {
                // m_nCurFrame - 1 is the frame the timer drew last, so a repaint shows it again.
                _photoTransitionCurrent.RenderTransitionFrame(m_ctrlDest.ClientRectangle, m_nCurFrame - 1, m_nFrameCount);
            }
            catch (System.Exception exc)
            {
                Log.Exception(exc);
            }
        }

        ///
        /// Retrieves the current slide information
        /// 
        private SlideInfo GetCurrentSlideInfo()
        {
            return m_loader[m_nCurSlide];
        }

        ///
        /// Retrieves the upcoming slide information
        /// 
        private SlideInfo GetNextSlideInfo()
        {
            int nNextSlide = m_nCurSlide + 1;
            // With 5 slides and the current index 4, the next slide is 0.
            if (nNextSlide >= m_loader.Count)
            {
                nNextSlide = 0;
            }

            return m_loader[nNextSlide];
        }

        ///
        /// Stepping to the next slide based on m_nNextSlideDirection value.
        /// -1 indicates going backward.
        /// 1 indicates step two slides (that is because the next slide is already initialized)
        /// 0 indicates going forward
        ///
        private void StepToNewSlide()
        {
            if (m_nNextSlideDirection == -1)
            {
                m_nCurSlide--;
                // Going back from slide 0 wraps to the last slide.
                if (m_nCurSlide < 0)
                {
                    m_nCurSlide = m_loader.Count - 1;
                }
            }
            else if (m_nNextSlideDirection == 1)
            {
                // The slide after this one is already prepared, so a skip adds 2; an overrun goes
                // to 0, so with 5 slides both 3 and 4 land on 0.
                m_nCurSlide += 2;
                if (m_nCurSlide >= m_loader.Count)
                {
                    m_nCurSlide = 0;
                }
            }
            else
            {
                m_nCurSlide += 1;
                if (m_nCurSlide >= m_loader.Count)
                {
                    m_nCurSlide = 0;
                }
            }

            // Cleared so a NextSlide or PrevSlide request applies to one step only.
            m_nNextSlideDirection = 0;
        }

        ///
        /// Called upon Reset Device event.
        /// Set the render states.
        ///
        public void OnResetDevice(object sender, EventArgs e)
        {
            m_device.RenderState.CullMode = Cull.None;
            m_device.RenderState.Lighting = false;
            m_device.RenderState.ZBufferEnable = true;
        }

        ///
        /// Toggle pause/resume state
        /// 
        public void PauseResume()
        {
            // A signalled resume event means playing, so the call switches to paused, and the
            // reverse.
            if (m_eventResume.WaitOne(0, false))
            {
                m_eventResume.Reset();
                m_eventPause.Set();
            }
            else
            {
                m_eventPause.Reset();
                m_eventResume.Set();
            }
        }

        ///
        /// Break out of the playback
        /// 
        public void StopPlayback()
        {
            m_eventStop.Set();
        }

        ///
        /// Start the playback
        /// 
        public void DoPlayback()
        {
            while (true)
            {
                // Zero timeout polls; WaitAny reports the lowest signalled index, so stop beats
                // pause, and WaitTimeout means neither is set and play goes on.
                int nRet = WaitHandle.WaitAny(new WaitHandle[] { m_eventStop, m_eventPause }, 0, false);

                if (nRet == 1)
                {
                    // While paused, blocks until stop or resume; pause takes effect only between
                    // slides.
                    nRet = WaitHandle.WaitAny(new WaitHandle[] { m_eventStop, m_eventResume }, -1, false);
                }

                if (nRet == 0)
                {
                    //Break out by user
                    break;
                }

                InitializeSlide();


                // Set by the timer handler or an error path, then reset so the next slide waits
                // again.
                m_eventSlideCompleted.WaitOne();

                m_eventSlideCompleted.Reset();

                if (EndPlayback != null)
                {
                    EndPlayback(this.m_nCurSlide, m_loader.Count, null);
                }

                if (m_loader.SlideShowData.KenBurnsEffect)
                {
                    PlayKenBurnsEffect();
                }

                //dispose of the old one, because we made a new transition to replace it
                if (_photoTransitionCurrent != null)
                    ((IDisposable)_photoTransitionCurrent).Dispose();

                _photoTransitionCurrent = _photoTransitionNew;

                // Checked again before stepping so the index stays on the slide last played.
                nRet = WaitHandle.WaitAny(new WaitHandle[] { m_eventStop }, 0, false);
                if (nRet == 0)
                {
                    break;
                }

                StepToNewSlide();
            }
        }

        ///
        /// Go to the next slide
        /// 
        public void NextSlide()
        {
            ScheduleNextSlide(true);
        }

        ///
        /// Go to the previous slide
        /// 
        public void PrevSlide()
        {
            ScheduleNextSlide(false);
        }

        //used to play the sounds repeatedly
        private void _mediaPlayer_EndOfStream(object sender, AxMediaPlayer._MediaPlayerEvents_EndOfStreamEvent e)
        {
            try
            {
                // Replays only when a sound card is enabled and result is 0, which loops the
                // music.
                if(_mediaPlayer.IsSoundCardEnabled() && e.result==0)
                    _mediaPlayer.Play();
            }
            catch (System.Exception exc)
            {
                Log.Exception(exc);
            }
        }


    }
}
