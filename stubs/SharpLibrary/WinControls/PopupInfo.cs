// Stand-in for SharpLibrary.WinControls.PopupInfo (SharpLibrary control library, not available):
// a borderless window showing a picture (a tip with an arrow, say) at a point of the screen for a
// while, fading in and out. The picture's key colour is see-through; a click on it raises Click.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class PopupInfo : Form
	{
		private const int FadeSteps = 10;
		private const int FadeInterval = 40;

		private readonly Timer _timer = new Timer();
		private Rectangle _contentRectangle;
		private int _visibleSpan = 5000;
		private PopupInfoAnimationStyle _animationStyle = PopupInfoAnimationStyle.None;
		private int _step;
		private DateTime _hideAt;

		public PopupInfo()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			BackgroundImageLayout = ImageLayout.None;
			_timer.Interval = FadeInterval;
			_timer.Tick += new EventHandler(Timer_Tick);
		}

		/// <summary>
		/// The picture of the popup, and the colour in it that is see-through.
		/// </summary>
		public void SetBackgroundImage(Bitmap image, Color transparentColor)
		{
			BackgroundImage = image;
			BackColor = transparentColor;
			TransparencyKey = transparentColor;
			ClientSize = image.Size;
		}

		/// <summary>
		/// The part of the picture that holds the content.
		/// </summary>
		public Rectangle ContentRectangle
		{
			get { return _contentRectangle; }
			set { _contentRectangle = value; }
		}

		/// <summary>
		/// How long the popup stays, in milliseconds.
		/// </summary>
		public int VisibleSpan
		{
			get { return _visibleSpan; }
			set { _visibleSpan = value; }
		}

		public PopupInfoAnimationStyle AnimationStyle
		{
			get { return _animationStyle; }
			set { _animationStyle = value; }
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// Shows the popup with its top-left corner at a point of the screen.
		/// </summary>
		public void ShowPopup(Point location)
		{
			Location = location;
			_step = 0;
			Opacity = _animationStyle == PopupInfoAnimationStyle.FadeInOut ? 0 : 1;
			_hideAt = DateTime.Now.AddMilliseconds(_visibleSpan);
			Show();
			_timer.Start();
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			bool fade = _animationStyle == PopupInfoAnimationStyle.FadeInOut;
			if (DateTime.Now < _hideAt)
			{
				if (fade && _step < FadeSteps)
				{
					_step++;
					Opacity = (double)_step / FadeSteps;
				}
				return;
			}
			if (fade && _step > 0)
			{
				_step--;
				Opacity = (double)_step / FadeSteps;
				return;
			}
			_timer.Stop();
			Hide();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible)
			{
				_timer.Stop();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
