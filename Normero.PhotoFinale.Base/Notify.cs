using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// A short message that shows for a few seconds in the lower right corner of the screen,
	/// without taking the focus, and then closes by itself (or when clicked).
	/// </summary>
	public class Notify
	{
		private const int DisplayMilliseconds = 6000;

		private string _message = "";

		public Notify()
		{
		}

		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// Shows the message; call it on the user interface thread.
		/// </summary>
		public void Display()
		{
			NotifyWindow window = new NotifyWindow(_message);
			window.Show();
		}

		private class NotifyWindow : Form
		{
			private Timer _timer = new Timer();

			public NotifyWindow(string message)
			{
				FormBorderStyle = FormBorderStyle.FixedSingle;
				ControlBox = false;
				ShowInTaskbar = false;
				TopMost = true;
				StartPosition = FormStartPosition.Manual;
				BackColor = Color.LightSteelBlue;
				Text = Application.ProductName;

				Label label = new Label();
				label.Text = message;
				label.Dock = DockStyle.Fill;
				label.Padding = new Padding(10);
				label.TextAlign = ContentAlignment.MiddleLeft;
				label.Click += new EventHandler(Window_Click);
				Controls.Add(label);

				ClientSize = new Size(300, 110);
				Rectangle area = Screen.PrimaryScreen.WorkingArea;
				Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);

				_timer.Interval = DisplayMilliseconds;
				_timer.Tick += new EventHandler(Window_Click);
				_timer.Start();
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			/// <summary>
			/// Disposed rather than closed: under Mono a close is ignored while a modal dialog is open.
			/// </summary>
			private void Window_Click(object sender, EventArgs e)
			{
				_timer.Stop();
				_timer.Dispose();
				Dispose();
			}
		}
	}
}
