using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;

namespace PhotoFinale.Tests.Order
{
	/// <summary>
	/// What a user does with the order and membership forms: types into their fields, clicks their
	/// buttons and links, presses the wizard's buttons and answers the dialogs and message boxes the
	/// forms open (each answered by the handler given for it; the message boxes' texts are kept).
	/// </summary>
	internal sealed class OrderUser : IDisposable
	{
		private readonly Timer _timer = new Timer();
		private readonly List<Form> _answered = new List<Form>();
		private readonly Dictionary<Type, Action<Form>> _dialogs = new Dictionary<Type, Action<Form>>();
		private readonly Dictionary<Form, DateTime> _waiting = new Dictionary<Form, DateTime>();
		public readonly List<string> Messages = new List<string>();
		private ExceptionDispatchInfo _failure;

		public OrderUser()
		{
			_timer.Interval = 50;
			_timer.Tick += delegate { Answer(); };
			_timer.Start();
		}

		public void Dispose()
		{
			_timer.Stop();
			_timer.Dispose();
		}

		/// <summary>
		/// The user fills in and closes each dialog of type T as the action does, when it opens.
		/// </summary>
		public void OnDialog<T>(Action<T> action) where T : Form
		{
			_dialogs[typeof(T)] = form => action((T)form);
		}

		/// <summary>
		/// A message box is read and closed with OK; a dialog the test has an action for gets it. A
		/// progress window or dialog still open after a minute is cancelled: the user gives up waiting
		/// (for a dialog, Check then fails).
		/// </summary>
		private void Answer()
		{
			List<Form> open = new List<Form>();
			foreach (Form form in Application.OpenForms)
				open.Add(form);
			foreach (Form form in open)
			{
				if ((form is BusyProgressImageForm || form.Modal) && form.Visible)
				{
					if (!_waiting.ContainsKey(form))
						_waiting[form] = DateTime.Now;
					else if (DateTime.Now - _waiting[form] > TimeSpan.FromMinutes(1))
					{
						if (form.Modal && _failure == null)
							_failure = ExceptionDispatchInfo.Capture(new TimeoutException(form.GetType().Name + " was left open."));
						form.DialogResult = DialogResult.Cancel;
					}
				}
				if (!form.Visible || _answered.Contains(form))
					continue;
				Action<Form> action;
				if (form.GetType().Name == "MessageBoxForm")
				{
					_answered.Add(form);
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					Messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
					form.DialogResult = DialogResult.OK;
				}
				else if (form.Modal && _dialogs.TryGetValue(form.GetType(), out action))
				{
					// The user acts once the timer's turn is over: a dialog opened by the action
					// runs a message loop of its own, in which the timer ticks again.
					_answered.Add(form);
					Form dialog = form;
					form.BeginInvoke((MethodInvoker)delegate { Act(dialog, action); });
				}
			}
		}

		/// <summary>
		/// An action that fails (an assertion) is kept for Check and its dialog cancelled, so the
		/// program goes on to the end of what the test started.
		/// </summary>
		private void Act(Form dialog, Action<Form> action)
		{
			try
			{
				action(dialog);
			}
			catch (Exception e)
			{
				if (_failure == null)
					_failure = ExceptionDispatchInfo.Capture(e);
				if (dialog.Visible)
					dialog.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Throws what failed in the user's handling of a dialog.
		/// </summary>
		public void Check()
		{
			if (_failure != null)
				_failure.Throw();
		}

		/// <summary>
		/// The dialogs the user has handled.
		/// </summary>
		public IEnumerable<Form> Dialogs
		{
			get { return _answered.FindAll(form => _dialogs.ContainsKey(form.GetType())); }
		}

		/// <summary>
		/// The last message box shown, or "" when none was.
		/// </summary>
		public string LastMessage
		{
			get { return Messages.Count > 0 ? Messages[Messages.Count - 1] : ""; }
		}

		[DllImport("libX11")]
		private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

		[DllImport("libX11")]
		private static extern int XSync(IntPtr display, bool discard);

		private static IntPtr Display
		{
			get { return (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
		}

		/// <summary>
		/// Makes the form the active one, as a window manager does for the window the user works in
		/// (the tests' display has none, so no form is active there otherwise).
		/// </summary>
		public static void Activate(Form form)
		{
			// RevertToParent: once the form is gone, the focus goes back to the screen
			XSetInputFocus(Display, form.Handle, 2, IntPtr.Zero);
		}

		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>
		/// Types the text into the form's text box.
		/// </summary>
		public static void Type(object form, string textBox, string text)
		{
			Field<TextBox>(form, textBox).Text = text;
		}

		/// <summary>
		/// Sets the form's up-down box to the value and reads it there: its digits are drawn left of
		/// the box's buttons, which lie over its right end.
		/// </summary>
		public static void Choose(object form, string upDown, decimal value)
		{
			NumericUpDown box = Field<NumericUpDown>(form, upDown);
			box.Value = value;
			TextBox text = box.Controls.OfType<TextBox>().Single();
			Control buttons = box.Controls.Cast<Control>().Single(control => control != text);
			using (Bitmap drawn = new Bitmap(text.Width, text.Height))
			{
				text.DrawToBitmap(drawn, new Rectangle(Point.Empty, text.Size));
				int right = -1;
				for (int x = 0; x < drawn.Width; x++)
					for (int y = 0; y < drawn.Height; y++)
						if (drawn.GetPixel(x, y).GetBrightness() < 0.5)
							right = x;
				if (right < 0 || text.Left + right >= buttons.Left)
					throw new InvalidOperationException("The " + upDown + " box's " + value + " is not readable.");
			}
		}

		/// <summary>
		/// Clicks the form's button, check box or link label.
		/// </summary>
		public static void Click(object form, string control)
		{
			Click(Field<Control>(form, control));
		}

		public static void Click(Control control)
		{
			Button button = control as Button;
			if (button != null)
			{
				button.PerformClick();
				return;
			}
			try
			{
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// Presses the wizard's button with the caption ("&lt; Back", "Next &gt;", "Finish", "Cancel"),
		/// which the user sees inside the wizard: where the display has put it, once it has answered
		/// every move the wizard asked of it.
		/// </summary>
		public static void Press(ActiproSoftware.Wizard.Wizard wizard, string caption)
		{
			XSync(Display, false);
			Application.DoEvents();
			foreach (Control control in wizard.Controls)
			{
				Button button = control as Button;
				if (button != null && button.Text == caption)
				{
					if (!button.Enabled)
						throw new InvalidOperationException("The wizard's " + caption + " button is disabled.");
					if (!wizard.ClientRectangle.Contains(button.Bounds))
						throw new InvalidOperationException("The wizard's " + caption + " button lies outside it, at " + button.Bounds + ".");
					button.PerformClick();
					Application.DoEvents();
					return;
				}
			}
			throw new InvalidOperationException("The wizard has no " + caption + " button.");
		}

		/// <summary>
		/// Runs the message loop until the condition holds; false when it did not in the time.
		/// </summary>
		public static bool WaitFor(Func<bool> condition, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>
		/// The program's settings, catalogue and image cache in the folder, as its start makes them.
		/// </summary>
		public static void StartProgramData(string directory)
		{
			Config.Initialize(Path.Combine(directory, "settings"));
			PhotoArchive.Initialize(Path.Combine(directory, "archive"));
			ImageCache.Initialize(Path.Combine(directory, "cache"));
			AppCommand.AppDataBase = App.Data;
		}

		public static string Jpeg(string directory, string name, Color color)
		{
			string path = Path.Combine(directory, name);
			using (Bitmap bitmap = new Bitmap(120, 80))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}
	}
}
