using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using QuareTor;

namespace PhotoFinale.Tests.Edit
{
	/// <summary>
	/// Photos, a viewer in a window, and the clicks and mouse strokes a user makes, for the tests
	/// of the Edit menu's screens.
	/// </summary>
	internal static unsafe class EditTestSupport
	{
		public static string Photo(string directory, string name, int width, int height, Action<Graphics> draw)
		{
			string path = Path.Combine(directory, name);
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					draw(g);
				}
				bitmap.Save(path, name.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>
		/// A window of the given client size holding a viewer that shows the photo.
		/// </summary>
		public static Viewer ShowInViewer(Form form, string path, int width, int height)
		{
			form.ClientSize = new Size(width, height);
			Viewer viewer = new Viewer();
			viewer.Dock = DockStyle.Fill;
			form.Controls.Add(viewer);
			form.Show();
			Application.DoEvents();
			viewer.LoadImage(new PhotoInfo(path), new PFImage(path));
			Application.DoEvents();
			return viewer;
		}

		public static Color At(PFImage image, int x, int y)
		{
			PixelData* p = image.PixelAt(x, y);
			return Color.FromArgb(p->Red, p->Green, p->Blue);
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		public static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Clicks a button (any control) as the user does.
		/// </summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>
		/// Presses, moves and releases the left mouse button on the control (the viewer, a slider)
		/// at a point of it.
		/// </summary>
		public static void Stroke(Control control, Point at)
		{
			foreach (string handler in new string[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
			{
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
				typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Shows a form modally, as the program does; once it is up, act runs on it (to fill it in
		/// and click a button that closes it).
		/// </summary>
		public static DialogResult ShowDialog<T>(Func<DialogResult> show, Action<T> act) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					T form = open as T;
					if (form != null && form.Visible)
					{
						timer.Stop();
						act(form);
						return;
					}
				}
			};
			timer.Start();
			try
			{
				return show();
			}
			finally
			{
				timer.Dispose();
			}
		}
	}
}
