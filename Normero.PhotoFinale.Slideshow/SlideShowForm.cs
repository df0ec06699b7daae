using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Slideshow
{
    /// <summary>
    /// Window of the 3D slide show: plays the loader's slides through a Player on a slide panel
    /// that fills the window, holds each slide for the show's delay, and closes after the last
    /// slide unless the show loops. Escape closes it, Space pauses and resumes, the arrow and page
    /// keys step to the next or previous slide.
    /// </summary>
    public class SlideShowForm : System.Windows.Forms.Form
    {
        private SlideShowLoader m_loader;
        private Player m_player;
        private Thread m_thPlayback;
        private ManualResetEvent m_eventClosing = new ManualResetEvent(false);

        private SlidePanelControl m_ctrlSlide;
        private AxMediaPlayer.AxMediaPlayer m_mediaPlayer;

        public SlideShowForm(SlideShowLoader loader)
        {
            m_loader = loader;

            InitializeComponent();

            this.Text = m_loader.Title;
            this.BackColor = m_loader.SlideShowData.BackgroundColor;
            if (m_loader.SlideShowData.FullScreen)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }
        }

        private void InitializeComponent()
        {
            this.m_ctrlSlide = new SlidePanelControl();
            this.m_mediaPlayer = new AxMediaPlayer.AxMediaPlayer();
            this.SuspendLayout();
            // 
            // m_ctrlSlide
            // 
            this.m_ctrlSlide.Dock = DockStyle.Fill;
            this.m_ctrlSlide.Name = "m_ctrlSlide";
            this.m_ctrlSlide.TabIndex = 0;
            // 
            // m_mediaPlayer
            // 
            this.m_mediaPlayer.Name = "m_mediaPlayer";
            this.m_mediaPlayer.Size = new Size(1, 1);
            this.m_mediaPlayer.Visible = false;
            // 
            // SlideShowForm
            // 
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.m_ctrlSlide);
            this.Controls.Add(this.m_mediaPlayer);
            this.KeyPreview = true;
            this.Name = "SlideShowForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.SlideShowForm_Shown);
            this.KeyDown += new KeyEventHandler(this.SlideShowForm_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.SlideShowForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The player is started once the window has its size, since the slides are drawn to the
        /// size of the slide panel.
        /// </summary>
        private void SlideShowForm_Shown(object sender, EventArgs e)
        {
            m_player = new Player(m_loader, m_ctrlSlide, m_mediaPlayer);
            m_player.BeginPlayback += new SlideEventHandler(OnBeginPlayback);
            m_player.EndPlayback += new SlideEventHandler(OnEndPlayback);
            if (!m_player.Initialize())
            {
                m_player = null;
                MessageBox.Show("An error occurred while starting the slideshow.", Application.ProductName);
                Close();
                return;
            }

            m_thPlayback = new Thread(new ThreadStart(Playback));
            m_thPlayback.IsBackground = true;
            m_thPlayback.Start();
        }

        private void Playback()
        {
            try
            {
                m_player.DoPlayback();
            }
            catch (Exception exc)
            {
                Log.Exception(exc);
            }

            // The show ended by itself: close the window.
            if (!m_eventClosing.WaitOne(0, false))
            {
                BeginInvoke(new MethodInvoker(Close));
            }
        }

        /// <summary>
        /// The window's caption names the slide coming on screen and its place in the show.
        /// </summary>
        private void OnBeginPlayback(int nSlide, int nSlideCount, SlideInfo slideInfo)
        {
            string text = String.Format("{0} - {1} ({2} of {3})", m_loader.Title, slideInfo.PhotoInfo.FileName, nSlide + 1, nSlideCount);
            BeginInvoke(new MethodInvoker(delegate { this.Text = text; }));
        }

        /// <summary>
        /// Called on the playback thread when a slide's transition has finished. Without the Ken
        /// Burns effect, which holds the slide itself, the slide stays for the show's delay; after
        /// the last slide a show that does not loop stops.
        /// </summary>
        private void OnEndPlayback(int nSlide, int nSlideCount, SlideInfo slideInfo)
        {
            if (!m_loader.SlideShowData.KenBurnsEffect)
            {
                m_eventClosing.WaitOne(m_loader.SlideShowData.Delay, false);
            }

            if (nSlide == nSlideCount - 1 && !m_loader.SlideShowData.Loop)
            {
                m_player.StopPlayback();
            }
        }

        private void SlideShowForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
                case Keys.Space:
                    m_player.PauseResume();
                    break;
                case Keys.Right:
                case Keys.PageDown:
                    m_player.NextSlide();
                    break;
                case Keys.Left:
                case Keys.PageUp:
                    m_player.PrevSlide();
                    break;
            }
        }

        /// <summary>
        /// Left and Right reach the form instead of moving the focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Left || keyData == Keys.Right)
                return true;
            else
                return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Stops the show and waits for the playback thread before the device goes away.
        /// </summary>
        private void SlideShowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_eventClosing.Set();
            if (m_player != null)
            {
                m_player.StopPlayback();
                m_thPlayback.Join();
                m_player.UnInitialize();
                m_player = null;
            }
        }
    }
}
