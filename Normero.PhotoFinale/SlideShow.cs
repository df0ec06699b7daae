/*
 * Runs a photo slideshow in a borderless, maximized window, choosing between a DirectX-based show
 * and this form's own timer-driven show. For the timer path, Start builds a SlideShow, hands it
 * the chosen SlideShowData and shows it modally; Load then starts background music and two
 * thread-pool timers. One timer calls AdvanceSlide, which shows the photo at frame and steps it
 * forward, loading the image on the UI thread through Invoke; the other recalculates the seconds
 * left from the shared start timestamp. Pause, keys, buttons and the setup dialog all steer the
 * same frame index and timers. The file also declares several menu commands that carry only their
 * names and required feature package.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Utility;

///<summary>
///PhotoFinale Slideshow
///-free version of Pro V3 Slideshow as part of PhotoFinale's Pro features
///</summary>

namespace Normero.PhotoFinale
{
    public class SlideShow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Signature used to marshal an image change from a timer thread onto the image control's
		/// UI thread.
		/// </summary>
		public delegate void AdvanceSlideControlDelegate(PhotoInfo photoInfo, int displayFrame);

        /// <summary>
        /// Signature used to marshal the countdown text update onto the time label's UI thread.
        /// </summary>
        public delegate void CountDownUpdateDelegate(float timeRemaining) ;

		private System.Windows.Forms.Button prev;
		private System.Windows.Forms.Button next;
		private System.Windows.Forms.CheckBox pause;
		private System.Windows.Forms.Label time;
		private System.Windows.Forms.Label textArea;
		private System.Windows.Forms.Label index;
		private System.Windows.Forms.Panel textPanel;
		private System.Windows.Forms.Panel backPanel;

        private PhotoCollection _photoCollection;
		private SlideShowData _slideShowData = new SlideShowData();
		
        private PhotoInfo photoInfo;

		/// <summary>
		/// Index of the next photo AdvanceSlide will show, so the photo on screen is normally frame
		/// - 1.
		/// </summary>
		private int frame;
		/// <summary>
		/// Photos shown are the half-open range [first, last); the constructor sets first to 0 and
		/// last to the collection count.
		/// </summary>
		private int first, last;
		/// <summary>
		/// Interval for the countdown timer, so the remaining-time label refreshes about 20 times a
		/// second.
		/// </summary>
		private int delaytick = 50; // default to 50ms
		private long elapsed;
		/// <summary>
		/// DateTime ticks (100 ns units) taken when the current slide was shown; CountDown measures
		/// elapsed time from here.
		/// </summary>
		private long start;
		private System.Threading.Timer advanceframe;
		private System.Windows.Forms.Button setup;
		private System.Windows.Forms.Button exit;
		private System.Threading.Timer countdown;
		private bool musicPlaying = false;
		private AxPolyImageProLib.AxImageBox2 axImageBox22;
		private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;

		/// <summary>
		/// Set while AdvanceSlide runs, so a timer tick or a Next click arriving mid-slide returns
		/// at once instead of overlapping.
		/// </summary>
		private bool advanceFrameEntered = false;

        ///<summary>
        ///Constructor of SlideShow
        ///</summary>
        ///<param name="photoCollection">Collection of photos to show</param>
		public SlideShow(PhotoCollection photoCollection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.axImageBox22.ImageComments = "POLYIMAGEPRO_LICENSE_KEY";
			this.axImageBox22.LoadInProgressString = "";
			this.axImageBox22.MouseFunction = PolyImageProLib.MouseFunctionType.DisplayOnly;
			
            _photoCollection = photoCollection;
            // With first fixed at 0, the index label reads "1 of N" until the first slide replaces
            // it.
            first = 0;
			last = _photoCollection.Count;
			index.Text = "1 of " + _photoCollection.Count.ToString();
		}

        ///<summary>
        ///Start the slide show
        ///</summary>
		public static void Start(System.Windows.Forms.Form parentForm, PhotoCollection photoCollection)
		{
            // Unless the user chose to remember the choice, the chooser dialog runs first, and
            // Cancel aborts the whole show.
            if (!((bool)Config.GetValue("Remember Slideshow Option")))
            {
                SlideShowChoose s = new SlideShowChoose();
                if (s.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }

            if ((bool)Config.GetValue("Slideshow Use DirectX"))
            {
                // The DirectX path works on a copy holding only JPEGs. Removal happens on the copy
                // while iterating the original, so the loop's enumerator is not disturbed.
                PhotoCollection jpegsOnly = new PhotoCollection(photoCollection);
                foreach (PhotoInfo pi in photoCollection)
                {
                    if (pi.Format != ImageFileFormat.Jpeg)
                        jpegsOnly.Remove(pi, false);
                }
                // With no JPEG left there is nothing to show, so the user is told and the show is
                // not started.
                if (jpegsOnly.Count == 0)
                {
                    MessageBox.Show("Please make sure at least one photo (jpg only) is visible to run the slide show.", 
                        Application.ProductName);
                    return;
                }

                SlideShowOptions sso = new SlideShowOptions();
                sso.SlideShowData.PhotoCollection = jpegsOnly;
                sso.SlideShowData.ParentForm = parentForm;
                sso.ShowDialog();
                if (sso.DialogResult != DialogResult.OK)
                    return;

                Normero.PhotoFinale.Slideshow.SlideShowLoader ssl;
                Normero.PhotoFinale.Slideshow.SlideShowForm ssf;

                // Failures building or running the DirectX show are logged and reported to the
                // user instead of propagating to the caller.
                try
                {
                    ssl = new Normero.PhotoFinale.Slideshow.SlideShowLoader(sso.SlideShowData);
                    ssf = new Normero.PhotoFinale.Slideshow.SlideShowForm(ssl);
                    ssf.ShowDialog();
                }
                catch (Exception exc)
                {
                    Log.Exception(exc);
                    MessageBox.Show("An error occurred while starting the slideshow.\r\n\r\n" + exc.ToString(),
                        Application.ProductName);
                    return;
                }
            }
            else
            {
                SlideShowOptionsOld sso = new SlideShowOptionsOld();
                sso.SlideShowData.PhotoCollection = photoCollection;
                sso.SlideShowData.ParentForm = parentForm;
                sso.ShowDialog();
                if (sso.DialogResult != DialogResult.OK)
                    return;

                // The form is built with the full collection, and its data is replaced before
                // ShowDialog, so Load already sees the options the user picked.
                SlideShow sss = new SlideShow(photoCollection);
                sss._slideShowData = sso.SlideShowData;
                sss.ShowDialog();
                sss.Dispose();
            }
		}

        ///<summary>
        ///Slide show is loaded
        ///</summary>
		private void SlideShow_Load(object sender, System.EventArgs e)
		{
            // Only the first music file is played; if the player throws, the show runs silently
            // with musicPlaying left false.
            if (_slideShowData.MusicFiles.Count > 0)
			{
			    try
				{
					mediaPlayer.settings.volume = 100;
				    mediaPlayer.URL = _slideShowData.MusicFiles[0];
					mediaPlayer.Ctlcontrols.play();
					musicPlaying = true;
				}
				catch (Exception exc)
				{
				    Log.Exception(exc);
				}
			}
			else
				musicPlaying = false;

            if (_slideShowData.FullScreen)
                this.textPanel.Hide();

            // Both timers fire immediately (due time 0), so the first slide and countdown appear
            // at once, then repeat every Delay ms and every 50 ms respectively.
            frame = first;
            System.Threading.TimerCallback ta = new System.Threading.TimerCallback(AdvanceSlide);
            advanceframe = new System.Threading.Timer(ta, null, 0, _slideShowData.Delay);
            System.Threading.TimerCallback ts = new System.Threading.TimerCallback(CountDown);
            countdown = new System.Threading.Timer(ts, null, 0, delaytick);
        }

        ///<summary>
        ///Keyboard shortcut for slideshow
        ///</summary>
		private void SlideShow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every key is marked handled, including keys that no case below acts on.
			e.Handled = true;

			switch (e.KeyCode)
			{
				// Escape was pressed. Quit the show
				case Keys.Escape:
					Close();
					break;
				// End was pressed. Show the last image
				case Keys.End:
					// Setting pause.Checked fires pause_CheckedChanged, which stops both timers
					// and pauses the music before the jump.
					this.pause.Checked = true;
					this.pause.Refresh();
					DisplaySlide(last-1);
					DisplayText(null);
					// frame is set one past the shown index, so resuming either ends the show or,
					// when looping, wraps to first.
					frame = last;
					break;
				// Home was pressed. Show the first image
				case Keys.Home:
					this.pause.Checked = true;
					this.pause.Refresh();
					DisplaySlide(0);
					DisplayText(null);
					// frame is 1 because photo 0 is now on screen, so the next advance shows photo
					// 1.
					frame = 1;
					break;
				// spacebar was pressed. Pause slideshow
				case Keys.Space:
					// Toggling Checked drives pause_CheckedChanged, which does the actual stop or
					// resume.
					if (this.pause.Checked)
					{
						this.pause.Checked = false;
						this.pause.Refresh();
					}
					else
					{
						this.pause.Checked = true;
						this.pause.Refresh();
					}
					break;
				// Fullscreen mode
				case Keys.C:
					if (!_slideShowData.FullScreen)
                        _slideShowData.FullScreen = true;
					else
                        _slideShowData.FullScreen = false;

                    // The bottom panel is shown only when not in full-screen mode.
                    this.textPanel.Visible = !_slideShowData.FullScreen;
					break;
                case Keys.PageUp:
                case Keys.PageDown:
                    break;
            }
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Left and Right are reported as input keys, so they reach key handling instead of
			// being used to move focus between controls.
			if (keyData == Keys.Left || keyData == Keys.Right)
				return true;
			else
				return base.IsInputKey(keyData);
		}

        ///<summary>
        ///Advance to the next slide
        ///</summary>
		public void AdvanceSlide(object state)
		{
            // Runs on a thread-pool thread from the timer and on the UI thread from the Next
            // button; the flag makes overlapping calls skip rather than wait.
            if (advanceFrameEntered)
            {
                return;
            }
            else
            {
                advanceFrameEntered = true;
            }

            try
            {
                // if frame is greater or equal than the last pic and we are not looping, fade out
                if ((frame >= last) && _slideShowData.Loop == false)
                {
                    // FadeOut blocks the calling thread for about five seconds before the form is
                    // closed through UIThread.
                    FadeOut();
                    UIThread.CloseForm(this);
                    return;
                }
                else if ((frame >= last) && _slideShowData.Loop == true)
                {
                    // When looping, going past the end wraps back to the first photo, e.g. with 3
                    // photos frame goes 0,1,2 then back to 0.
                    frame = first;
                }

                DisplaySlide(frame);
                frame++;
            }
            finally
            {
                // Cleared in finally, so even the early return after the fade-out leaves the flag
                // reset.
                advanceFrameEntered = false;
            }
		}

        ///<summary>
        ///Fade out music
        ///</summary>
		private void FadeOut()
		{
            try
            {
                // First phase: 30 steps of 100 ms, lowering the volume by 2 each step, so from the
                // 100 set in Load it reaches 40 after three seconds.
                for (int i = 0; i < 30; i++)
                {
                    Thread.Sleep(100);
                    if (musicPlaying)
                    {
                        mediaPlayer.settings.volume -= 2;
                    }
                }
                // Second phase: up to 20 more steps of 100 ms, lowering by 3 while above 2, so 40
                // drops to 1 after 13 steps and then only sleeps.
                for (int i = 0; i < 20; i++)
                {
                    if (musicPlaying && mediaPlayer.settings.volume > 2)
                    {
                        mediaPlayer.settings.volume -= 3;
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception exc)
            {
                Log.Exception(exc);
            }
		}

		private void DisplaySlide(int displayFrame)
		{
            try
            {
                // An index outside the collection throws here and is only logged, leaving the
                // previous slide on screen.
                photoInfo = _photoCollection[displayFrame];

                object[] delArgs = { photoInfo, displayFrame };
                // Invoke runs AdvanceSlideControl on the thread that owns the image control and
                // waits for it, because timer callbacks cannot touch controls directly.
                axImageBox22.Invoke(new AdvanceSlideControlDelegate(AdvanceSlideControl), delArgs);

                // The countdown restarts only after the new image has been loaded and displayed.
                start = System.DateTime.Now.Ticks;
            }
            catch (Exception exc)
            {
                Log.Exception(exc);
            }
		}

		public void AdvanceSlideControl(PhotoInfo photoInfo, int displayFrame)
		{
			try
			{
				string imageFilePath;

                // Remote photos are first downloaded to a local file path; local photos use their
                // file's full path.
                if (photoInfo.Remote)
                {
                    imageFilePath = photoInfo.DownloadRemoteImage(800);
                }
                else
                {
                    imageFilePath = photoInfo.FileInfo.FullName;
                }

                axImageBox22.Load(imageFilePath, (short)0);
				axImageBox22.DisplayWithEffect((PolyImageProLib.TransitionEffectType)_slideShowData.TransitionOld, (short)50, false);

				// Label is 1-based relative to first, e.g. displayFrame 4 with 10 photos reads "5
				// of 10".
				index.Text = (displayFrame - first + 1).ToString() + // number of images in our display so far
					" of " + (last-first).ToString(); // number of images to show all together

				// Refreshing the panel raises its Paint event, which redraws the title and date
				// for the new photoInfo.
				textPanel.Refresh();
			}
			catch
			{
			}
		}

		public void CountDown(object state)
		{
			try
			{
                // Ticks are 100 ns units, so dividing by 1e7 gives seconds. For example, with
                // Delay 3000 ms and 12,000,000 ticks elapsed, the result is 3.0 - 1.2 = 1.8
                // seconds.
                elapsed = System.DateTime.Now.Ticks - start;
				float timeRemaining = ((float)_slideShowData.Delay/1000f - (float)elapsed/1e7f);

				// Clamped at zero so the label never shows a negative time while waiting for the
				// next tick.
				if (timeRemaining < 0) timeRemaining = 0;
                object[] delArgs = { timeRemaining };
                // Errors such as invoking after the label's handle is gone are swallowed by the
                // empty catch below.
                time.Invoke(new CountDownUpdateDelegate(CountDownUpdate), delArgs);
            }
			catch
			{
            }
        }

        public void CountDownUpdate(float timeRemaining)
        {
            try
            {
                // One decimal place, e.g. 1.8; the designer default of "2.0" shows until the first
                // update.
                time.Text = timeRemaining.ToString("0.0");
            }
            catch
            {
            }
		}

		private void textPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DisplayText(e.Graphics);
		}

		private void DisplayText(Graphics g)
		{
			// Nothing is drawn until a slide has been shown, since title and date come from
			// photoInfo.
			if (photoInfo == null)
				return;

			Graphics gfx;
			// With no Graphics supplied (key and button handlers pass null), a temporary one is
			// created on the panel and disposed at the end; a Paint-supplied one is left to its
			// owner.
			if (g == null)
				gfx = textPanel.CreateGraphics();
			else
				gfx = g;

			SolidBrush sb = new SolidBrush(Color.LightSteelBlue);
			Font titleFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold, GraphicsUnit.Point);
			Font dateFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold, GraphicsUnit.Point);
			int x;
			int y;
            string filename = StringUtil.ToNiceCasing(photoInfo.FileName);
            string dateTaken = photoInfo.DateTakenString;
            SizeF titleSize = gfx.MeasureString(filename, titleFont);
			SizeF dateSize = gfx.MeasureString(dateTaken, dateFont);

			x = 20; // start left text margin
			// determine starting height based on current height the group of text
			y = (int)((textArea.Height - titleSize.Height) / 2);
			y--; // move it up one pixel
            // Start drawing
            gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            gfx.DrawString(filename, titleFont, sb, x, y);
			// The date starts 35 px right of the title and is bottom-aligned with it by offsetting
			// y by the height difference.
			gfx.DrawString(dateTaken, dateFont, sb, x + titleSize.Width + 35, y + titleSize.Height - dateSize.Height);

			sb.Dispose();
			titleFont.Dispose();
			dateFont.Dispose();
			if (g == null)
				gfx.Dispose();
		}

		private void pause_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.pause.Checked)
			{
				if (musicPlaying)
				{
					try
					{
						mediaPlayer.Ctlcontrols.pause();
					}
					catch (Exception exc)
					{
					    Log.Exception(exc);
					}
				}
				// A due time of -1 stops both timers without disposing them, so they can be
				// restarted below.
				advanceframe.Change(-1, 0);
                countdown.Change(-1, 0);
            }
			else
			{
				if (musicPlaying)
				{
					try
					{
						mediaPlayer.Ctlcontrols.play();
					}
					catch (Exception exc)
					{
					    Log.Exception(exc);
					}
				}
				// A due time of 0 makes resuming advance to the next slide immediately, rather
				// than after a full Delay.
				advanceframe.Change(0, _slideShowData.Delay);
                countdown.Change(0, delaytick);
            }
		}

        ///<summary>
        ///Display previous slide
        ///</summary>
        private void prev_Click(object sender, System.EventArgs e)
        {
            // Since frame points one past the shown photo, stepping back once and showing frame -
            // 1 goes back one slide, e.g. frame 3 (photo 2 shown) becomes 2 and shows photo 1.
            frame--;
            if (frame < 1)
            {
                // At the start, the show stays on photo 0 with frame kept at 1 so the next advance
                // shows photo 1.
                frame = 1;
                DisplaySlide(0);
                DisplayText(null);
            }
            else
            {
                DisplaySlide(frame - 1);
                DisplayText(null);
            }
        }

        ///<summary>
        ///Display next slide
        ///</summary>
        private void next_Click(object sender, System.EventArgs e)
        {
            // Runs the same path as a timer tick, including the end-of-show fade-out and close
            // when not looping.
            AdvanceSlide(null);
        }

		protected override void Dispose(bool disposing)
		{
			// The timers are disposed and cleared before the form's controls, so their callbacks
			// stop being scheduled during teardown.
			if (advanceframe != null)
			{
				advanceframe.Dispose();
				advanceframe = null;
			}

			if (countdown != null)
			{
				countdown.Dispose();
				countdown = null;
			}

			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideShow));
			this.setup = new System.Windows.Forms.Button();
			this.prev = new System.Windows.Forms.Button();
			this.next = new System.Windows.Forms.Button();
			this.pause = new System.Windows.Forms.CheckBox();
			this.time = new System.Windows.Forms.Label();
			this.textArea = new System.Windows.Forms.Label();
			this.index = new System.Windows.Forms.Label();
			this.textPanel = new System.Windows.Forms.Panel();
			this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
			this.exit = new System.Windows.Forms.Button();
			this.backPanel = new System.Windows.Forms.Panel();
			this.axImageBox22 = new AxPolyImageProLib.AxImageBox2();
			this.textPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
			this.backPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axImageBox22)).BeginInit();
			this.SuspendLayout();
			// 
			// setup
			// 
			this.setup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.setup.BackColor = System.Drawing.Color.DimGray;
			this.setup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.setup.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.setup.Location = new System.Drawing.Point(417, 9);
			this.setup.Name = "setup";
			this.setup.Size = new System.Drawing.Size(53, 22);
			this.setup.TabIndex = 6;
			this.setup.Text = "Setup...";
			this.setup.UseVisualStyleBackColor = false;
			this.setup.Click += new System.EventHandler(this.setup_Click);
			// 
			// prev
			// 
			this.prev.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.prev.BackColor = System.Drawing.Color.DimGray;
			this.prev.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.prev.Location = new System.Drawing.Point(490, 9);
			this.prev.Name = "prev";
			this.prev.Size = new System.Drawing.Size(28, 22);
			this.prev.TabIndex = 5;
			this.prev.Text = "<";
			this.prev.UseVisualStyleBackColor = false;
			this.prev.Click += new System.EventHandler(this.prev_Click);
			// 
			// next
			// 
			this.next.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.next.BackColor = System.Drawing.Color.DimGray;
			this.next.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.next.Location = new System.Drawing.Point(523, 9);
			this.next.Name = "next";
			this.next.Size = new System.Drawing.Size(29, 22);
			this.next.TabIndex = 4;
			this.next.Text = ">";
			this.next.UseVisualStyleBackColor = false;
			this.next.Click += new System.EventHandler(this.next_Click);
			// 
			// pause
			// 
			this.pause.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pause.Appearance = System.Windows.Forms.Appearance.Button;
			this.pause.BackColor = System.Drawing.Color.DimGray;
			this.pause.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pause.Location = new System.Drawing.Point(564, 9);
			this.pause.Name = "pause";
			this.pause.Size = new System.Drawing.Size(29, 22);
			this.pause.TabIndex = 3;
			this.pause.Text = "||";
			this.pause.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pause.UseVisualStyleBackColor = false;
			this.pause.CheckedChanged += new System.EventHandler(this.pause_CheckedChanged);
			// 
			// time
			// 
			this.time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.time.BackColor = System.Drawing.Color.Transparent;
			this.time.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.time.Location = new System.Drawing.Point(598, 11);
			this.time.Name = "time";
			this.time.Size = new System.Drawing.Size(29, 16);
			this.time.TabIndex = 2;
			this.time.Text = "2.0";
			this.time.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textArea
			// 
			this.textArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textArea.BackColor = System.Drawing.Color.Transparent;
			this.textArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textArea.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.textArea.Location = new System.Drawing.Point(0, 0);
			this.textArea.Name = "textArea";
			this.textArea.Size = new System.Drawing.Size(352, 40);
			this.textArea.TabIndex = 1;
			this.textArea.Text = "Picture Title and Date";
			this.textArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textArea.Visible = false;
			// 
			// index
			// 
			this.index.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.index.BackColor = System.Drawing.Color.Transparent;
			this.index.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.index.Location = new System.Drawing.Point(634, 11);
			this.index.Name = "index";
			this.index.Size = new System.Drawing.Size(67, 16);
			this.index.TabIndex = 0;
			this.index.Text = "293 of 293";
			this.index.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textPanel
			// 
			this.textPanel.BackColor = System.Drawing.Color.Black;
			this.textPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textPanel.BackgroundImage")));
			this.textPanel.Controls.Add(this.mediaPlayer);
			this.textPanel.Controls.Add(this.exit);
			this.textPanel.Controls.Add(this.setup);
			this.textPanel.Controls.Add(this.prev);
			this.textPanel.Controls.Add(this.next);
			this.textPanel.Controls.Add(this.pause);
			this.textPanel.Controls.Add(this.time);
			this.textPanel.Controls.Add(this.textArea);
			this.textPanel.Controls.Add(this.index);
			this.textPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textPanel.Location = new System.Drawing.Point(0, 426);
			this.textPanel.Name = "textPanel";
			this.textPanel.Size = new System.Drawing.Size(701, 40);
			this.textPanel.TabIndex = 1;
			this.textPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.textPanel_Paint);
			// 
			// mediaPlayer
			// 
			this.mediaPlayer.Enabled = true;
			this.mediaPlayer.Location = new System.Drawing.Point(233, 7);
			this.mediaPlayer.Name = "mediaPlayer";
			this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
			this.mediaPlayer.Size = new System.Drawing.Size(1, 1);
			this.mediaPlayer.TabIndex = 10;
			this.mediaPlayer.Visible = false;
			this.mediaPlayer.EndOfStream += new AxWMPLib._WMPOCXEvents_EndOfStreamEventHandler(this.mediaPlayer_EndOfStream);
			// 
			// exit
			// 
			this.exit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.exit.BackColor = System.Drawing.Color.DimGray;
			this.exit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.exit.Location = new System.Drawing.Point(359, 9);
			this.exit.Name = "exit";
			this.exit.Size = new System.Drawing.Size(53, 22);
			this.exit.TabIndex = 8;
			this.exit.Text = "Exit";
			this.exit.UseVisualStyleBackColor = false;
			this.exit.Click += new System.EventHandler(this.exit_Click);
			// 
			// backPanel
			// 
			this.backPanel.BackColor = System.Drawing.Color.Transparent;
			this.backPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.backPanel.CausesValidation = false;
			this.backPanel.Controls.Add(this.axImageBox22);
			this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backPanel.Location = new System.Drawing.Point(0, 0);
			this.backPanel.Name = "backPanel";
			this.backPanel.Size = new System.Drawing.Size(701, 426);
			this.backPanel.TabIndex = 0;
			// 
			// axImageBox22
			// 
			this.axImageBox22.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axImageBox22.Location = new System.Drawing.Point(0, 0);
			this.axImageBox22.Name = "axImageBox22";
			this.axImageBox22.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axImageBox22.OcxState")));
			this.axImageBox22.Size = new System.Drawing.Size(699, 424);
			this.axImageBox22.TabIndex = 0;
			this.axImageBox22.TabStop = false;
			// 
			// SlideShow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(701, 466);
			this.ControlBox = false;
			this.Controls.Add(this.backPanel);
			this.Controls.Add(this.textPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SlideShow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SlideShow";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SlideShow_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SlideShow_KeyDown);
			this.Load += new System.EventHandler(this.SlideShow_Load);
			this.textPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
			this.backPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axImageBox22)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

		private void HelpRequested_Click(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Opens the help topic for the slideshow when the form's help is requested.
			QuickHelp.ShowTopic("SlideShow");
		}

		private void setup_Click(object sender, System.EventArgs e)
		{
			// Pausing first stops both timers and the music while the options dialog is open.
			this.pause.Checked = true;
			SlideShowOptions sso = new SlideShowOptions(_slideShowData);
			sso.ShowDialog();
			if (sso.DialogResult == DialogResult.OK)
			{
                this.textPanel.Visible = !sso.SlideShowData.FullScreen;

                // Only when the first music file changed and music is already playing is the
                // player stopped and pointed at the new file.
                if (_slideShowData.MusicFiles.Count > 0 &&
                    _slideShowData.MusicFiles[0] != sso.SlideShowData.MusicFiles[0] &&
                    musicPlaying)
                {
                    try
					{
						mediaPlayer.Ctlcontrols.stop();
					    mediaPlayer.URL = sso.SlideShowData.MusicFiles[0];
					}
					catch (Exception exc)
					{
					    Log.Exception(exc);
					}
				}
                // The edited options replace the current ones, so Delay, Loop, transition and
                // full-screen take effect from the next slide.
                _slideShowData = sso.SlideShowData;
			}
			// Unchecking resumes the timers and music, and this runs whether the dialog was
			// accepted or cancelled.
			this.pause.Checked = false;		
		}

        private void exit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        
        private void mediaPlayer_EndOfStream(object sender, AxWMPLib._WMPOCXEvents_EndOfStreamEvent e)
		{
			try
			{
				// When a stream ends with result 0, playback restarts, so the background music
				// repeats for the whole show.
				if (e.result == 0)
				{
					mediaPlayer.Ctlcontrols.play();
                    musicPlaying = true;
				}
			}
			catch (Exception exc)
			{
                Log.Exception(exc);
			}
		}

		private void SlideShow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
			    // Music is stopped on every close path, including Escape, Exit and the automatic
			    // close after fade-out.
			    mediaPlayer.Ctlcontrols.stop();
			}
			catch (Exception exc)
			{
			    Log.Exception(exc);
			}
		}

	}


    ///<summary>
    ///Auto Find Command
    ///</summary>
	public class AutoFindCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			// Each call returns a new, independent command instance.
			return new AutoFindCommand();
		}

        ///<summary>
        ///Constructor of AutoFindCommand
        ///</summary>
		public AutoFindCommand()
		{
			// The command is offered only with the feature package named here; the other names
			// fill its display name and menu entry.
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "AutoFind";
			this.DisplayName = "Automatically Find and Organize Photos";
			this.MenuName = "&Find Photos Automatically...";
		}

        ///<summary>
        ///Action of AutoFindCommand
        ///</summary>
		public override void Action()
		{
		}

        ///<summary>
        ///ShowUI of AutoFindCommand
        ///</summary>
		public override System.Windows.Forms.DialogResult ShowUI(System.Windows.Forms.Form parentForm)
		{
			// The intro dialog gathers options first; only when it returns OK does the AutoFind
			// dialog run with those options.
			AutoFindIntro aut = new AutoFindIntro();
			DialogResult dr = aut.ShowDialog(parentForm);
			if (dr == DialogResult.OK)
			{
				AutoFind autoFindDialog = new AutoFind(aut.AutoFindOptions);
				dr = autoFindDialog.ShowDialog(parentForm);
                // The library view is refreshed after the AutoFind dialog closes, whatever that
                // dialog returned.
                AppData appData = (AppData)(object)AppDataBase;
				appData.MainForm.NavigationControl.UpdateLibraryView();
			}
			// Returns the AutoFind dialog's result when the intro was accepted, otherwise the
			// intro's own result.
			return dr;
		}
	}

    ///<summary>
    ///Batch Wizard Command
    ///</summary>
	public class BatchWizardCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new BatchWizardCommand();
		}

        ///<summary>
        ///Constructor of BatchWizardCommand
        ///</summary>
		public BatchWizardCommand()
		{
			// Same pattern as the other commands: required package, internal name, display name
			// and menu text, with an empty Action.
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "BatchWizard";
			this.DisplayName = "Work on Multiple Photos";
			this.MenuName = "Work on Multiple Photos...";
		}

        ///<summary>
        ///Action of BatchWizardCommand
        ///</summary>
		public override void Action()
		{
		}
	}

    ///<summary>
    ///Search Command
    ///</summary>
	public class AdvancedSearchCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new AdvancedSearchCommand();
		}

        ///<summary>
        ///Constructor of AdvancedSearchCommand
        ///</summary>
		public AdvancedSearchCommand()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "AdvancedSearch";
			this.DisplayName = "Advanced Search";
			this.MenuName = "Search...";
		}

        ///<summary>
        ///Action of AdvancedSearchCommand
        ///</summary>
		public override void Action()
		{
		}
	}

    ///<summary>
    ///Stack Items Command
    ///</summary>
	public class StackItemsCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new StackItemsCommand();
		}

        ///<summary>
        ///Constructor of StackItemsCommand
        ///</summary>
		public StackItemsCommand()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "StackItems";
			this.DisplayName = "Stack Items";
			this.MenuName = "Stack Items...";
		}

        ///<summary>
        ///Action of StackItemsCommand
        ///</summary>
		public override void Action()
		{
		}
	}

    ///<summary>
    ///View Slideshow Command
    ///</summary>
	public class AdvancedSlideshowCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new AdvancedSlideshowCommand();
		}

        ///<summary>
        ///Constructor of AdvancedSlideshowCommand
        ///</summary>
		public AdvancedSlideshowCommand()
		{
			// Requires the standard update package and carries only names; its Action does
			// nothing.
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "AdvancedSlideshow";
			this.DisplayName = "3D Slideshow with Ken Burns Effects";
			this.MenuName = "3D Slideshow...";
		}

        ///<summary>
        ///Action of AdvancedSlideshowCommand
        ///</summary>
		public override void Action()
		{
		}
	}

    ///<summary>
    ///EMail Photo Command
    ///</summary>
	public class EMailPhotoCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new EMailPhotoCommand();
		}

        ///<summary>
        ///Constructor of EMailPhotoCommand
        ///</summary>
		public EMailPhotoCommand()
		{
			// Requires the pro update package; the ampersand in the menu text marks the access
			// key.
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "EMailPhoto";
			this.DisplayName = "E-Mail Photo";
			this.MenuName = "E-&Mail...";
		}

        ///<summary>
        ///Action of EMailPhotoCommand
        ///</summary>
		public override void Action()
		{
		}
	}

    ///<summary>
    ///OpenFile Command
    ///</summary>
	public class OpenFileCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new OpenFileCommand();
		}

        ///<summary>
        ///Constructor of OpenFileCommand
        ///</summary>
		public OpenFileCommand()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "OpenFile";
			this.DisplayName = "Open";
			this.MenuName = "Open...";
		}

        ///<summary>
        ///Action of OpenFileCommand
        ///</summary>
		public override void Action()
		{
		}
	}
}
