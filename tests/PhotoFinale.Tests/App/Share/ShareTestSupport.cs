using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using PhotoFinale.Tests.Order;
using Xunit;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Photos, settings and a catalogue of their own, and the clicks and answers a user gives, for
	/// the tests of sharing and output.
	/// </summary>
	internal static class ShareTestSupport
	{
		public static Size ImageSize(string path)
		{
			using (Image image = Image.FromFile(path))
			{
				return image.Size;
			}
		}

		/// <summary>
		/// The colour is about the expected one (JPEG and scaling move it a little).
		/// </summary>
		public static bool Near(Color actual, Color expected)
		{
			return Math.Abs(actual.R - expected.R) < 40 && Math.Abs(actual.G - expected.G) < 40 && Math.Abs(actual.B - expected.B) < 40;
		}

		/// <summary>
		/// Clicks the control the form keeps in the field, as the user does.
		/// </summary>
		public static void Click(object owner, string name)
		{
			Control control = OrderUser.Field<Control>(owner, name);
			Button button = control as Button;
			if (button != null)
			{
				button.PerformClick();
			}
			else
			{
				try
				{
					typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}

		/// <summary>
		/// Answers the windows the program opens while it runs: each shown form (a dialog, or a
		/// message box as "MessageBoxForm") is handed to the answer, once. The texts of the message
		/// boxes are kept in Messages; one the answer leaves open is cancelled, so that the test
		/// fails instead of waiting. Dispose stops answering.
		/// </summary>
		public sealed class Answers : IDisposable
		{
			private readonly Timer _timer = new Timer();
			private readonly List<Form> _answered = new List<Form>();
			public readonly List<string> Messages = new List<string>();

			public Answers(Action<Form> answer)
			{
				_timer.Interval = 50;
				_timer.Tick += delegate
				{
					foreach (Form form in new List<Form>(OpenForms()))
					{
						if (!form.Visible || _answered.Contains(form))
						{
							continue;
						}
						_answered.Add(form);
						if (form.GetType().Name == "MessageBoxForm")
						{
							FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
							Messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
						}
						answer(form);
						if (form.GetType().Name == "MessageBoxForm" && form.DialogResult == DialogResult.None)
						{
							form.DialogResult = DialogResult.Cancel;
						}
					}
				};
				_timer.Start();
			}

			private static IEnumerable<Form> OpenForms()
			{
				foreach (Form form in Application.OpenForms)
				{
					yield return form;
				}
			}

			public void Dispose()
			{
				_timer.Stop();
				_timer.Dispose();
			}
		}

		/// <summary>
		/// The control's text is drawn: dark pixels across its middle, inside its border.
		/// </summary>
		public static bool DrawsText(Control control)
		{
			using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
				for (int x = 6; x < control.Width - 6; x++)
				{
					if (bitmap.GetPixel(x, control.Height / 2).GetBrightness() < 0.3f)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// The dealer's lab definition loaded again, now that the services' stand-in is there, where
		/// what it brings is missing (an earlier load, such as the main window's start in a test of
		/// another collection, may have ended without the stand-in).
		/// </summary>
		public static void LoadLabDefinition(Func<bool> loaded)
		{
			if (!loaded())
			{
				PFApp.Data.Brand.Initialize();
				Assert.True(OrderUser.WaitFor(loaded, 60), "no lab definition came");
			}
		}

		/// <summary>
		/// OK (the first button) for a message box.
		/// </summary>
		public static bool AnswerMessageBox(Form form, DialogResult answer)
		{
			if (form.GetType().Name != "MessageBoxForm")
			{
				return false;
			}
			form.DialogResult = answer;
			return true;
		}
	}
}
