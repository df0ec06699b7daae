using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Order;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Organise
{
	/// <summary>
	/// The main window for the organising tests: built once, behind the licence check (the test
	/// sets the QuickStart package first, as README says), on one thread of its own that runs
	/// the message loop, so that modal dialogs, timers and the window's idle work run as they do
	/// for a user. The tests run on that thread (ProgramTestFramework) and hand their steps to Run.
	/// </summary>
	internal static class OrganiseApp
	{
		private static Thread _uiThread;
		private static Control _invoker;
		private static MainForm _mainForm;
		private static Categories _categories;
		private static System.Collections.Generic.Dictionary<System.Windows.Forms.Timer, string> _unanswered = new System.Collections.Generic.Dictionary<System.Windows.Forms.Timer, string>();

		/// <summary>
		/// Runs the steps with the main window, started on its first use.
		/// </summary>
		public static void Run(Action steps)
		{
			StartThread();
			// The window runs as the edition it started as; the other tests keep theirs.
			Package package = PFApp.Data.Package;
			PFApp.Data.Package = Package.QuickStart;
			try
			{
				if (_mainForm == null)
				{
					Invoke(StartMainForm);
					// The window finishes starting in its idle time, which the message loop gives it
					// between the tests; the first test gives it here.
					for (int i = 0; i < 600 && !_mainForm.StartupCompletePrimaryThread; i++)
					{
						Application.DoEvents();
						Call(_mainForm, "Application_Idle", _mainForm, EventArgs.Empty);
					}
				}
				else
				{
					Invoke(OpenProgramData);
				}
				Invoke(steps);
			}
			finally
			{
				PFApp.Data.Package = package;
			}
		}

		/// <summary>
		/// The window's own settings, catalogue and thumbnails again, as its start opened them
		/// (AppSystem.InitializePart2): the tests between open their own.
		/// </summary>
		private static void OpenProgramData()
		{
			Config.Initialize(PFApp.Data.ApplicationDataDirectory);
			PhotoArchive.Initialize(PFApp.Data.ArchiveDataDirectory);
			ImageCache.Initialize(PFApp.Data.CacheDataDirectory);
			AppCommand.AppDataBase = PFApp.Data;
		}

		/// <summary>
		/// Runs the steps without the main window.
		/// </summary>
		public static void OnWindowThread(Action steps)
		{
			StartThread();
			Invoke(steps);
		}

		/// <summary>
		/// Runs the steps (the tests run on the window thread: ProgramTestFramework). A dialog the
		/// steps waited for and never saw fails the test, and its answer is not left to a later test.
		/// </summary>
		private static void Invoke(Action steps)
		{
			string unanswered;
			try
			{
				steps();
			}
			finally
			{
				unanswered = string.Join(", ", _unanswered.Values);
				foreach (System.Windows.Forms.Timer timer in _unanswered.Keys)
				{
					timer.Dispose();
				}
				_unanswered.Clear();
			}
			if (unanswered.Length > 0)
			{
				throw new InvalidOperationException("never shown: " + unanswered);
			}
		}

		/// <summary>
		/// Hands the work to the window thread's message loop.
		/// </summary>
		public static void Post(MethodInvoker work)
		{
			StartThread();
			_invoker.BeginInvoke(work);
		}

		/// <summary>
		/// The main window, on an empty catalogue (the folders of earlier tests removed), showing
		/// the library panel. Call inside Run.
		/// </summary>
		public static MainForm Fresh()
		{
			if (PhotoArchive.Categories != _categories)
			{
				// Another test opened another catalogue: the tree follows its categories.
				_categories = PhotoArchive.Categories;
				_mainForm.NavigationControl.ResetPhotoData();
			}
			PhotoArchive.Delete();
			_mainForm.NavigationControl.ActiveGroup = _mainForm.NavigationControl.LibraryPanelIndex;
			_mainForm.NavigationControl.SelectAll();
			PhotoArchive.Query();
			return _mainForm;
		}

		private static void StartMainForm()
		{
			PFApp.Data.Package = Package.QuickStart;
			_mainForm = new MainForm();
			Assert(_mainForm.DialogResult != DialogResult.Cancel, "the main window did not start");
			_mainForm.Show();
			_categories = PhotoArchive.Categories;
		}

		/// <summary>
		/// A new folder of JPEG photos (a.jpg, b.jpg, ... of growing sizes) added to the catalogue
		/// and queried into the library.
		/// </summary>
		public static PhotoFolder AddFolder(string name, int photoCount)
		{
			string directory = TestPhotos.NewDirectory(name);
			for (int i = 0; i < photoCount; i++)
			{
				Jpeg(directory, (char)('a' + i) + ".jpg", 20 + 10 * i, 15 + 10 * i, Color.FromArgb(40 * i % 255, 90, 160));
			}
			PhotoFolder folder = new PhotoFolder(directory);
			PhotoArchive.AddFolder(folder);
			PhotoArchive.Query();
			return folder;
		}

		public static string Jpeg(string directory, string name, int width, int height, Color color)
		{
			string path = Path.Combine(directory, name);
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
					g.FillEllipse(Brushes.White, 0, 0, width / 2, height / 2);
				}
				bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>
		/// The photo of the catalogue kept in the file.
		/// </summary>
		public static PhotoInfo Photo(PhotoFolder folder, string fileName)
		{
			foreach (PhotoInfo photoInfo in folder)
			{
				if (photoInfo.FileName == fileName)
				{
					return photoInfo;
				}
			}
			throw new InvalidOperationException(fileName + " is not in the catalogue");
		}

		/// <summary>
		/// Answers the next dialog of type T once it is shown (the dialog's own modal loop runs the
		/// answer); the test fails when the steps end before it was shown.
		/// </summary>
		public static void WhenShown<T>(Action<T> answer) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					T dialog = form as T;
					if (dialog != null && dialog.Visible)
					{
						timer.Stop();
						timer.Dispose();
						_unanswered.Remove(timer);
						answer(dialog);
						return;
					}
				}
			};
			_unanswered[timer] = typeof(T).Name;
			timer.Start();
		}

		/// <summary>
		/// Answers the next message box with the result.
		/// </summary>
		public static void AnswerMessageBox(DialogResult answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name == "MessageBoxForm" && form.Visible)
					{
						timer.Stop();
						timer.Dispose();
						_unanswered.Remove(timer);
						form.DialogResult = answer;
						return;
					}
				}
			};
			_unanswered[timer] = "message box";
			timer.Start();
		}

		public static object Call(object owner, string name, params object[] arguments)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (method.Name == name && method.GetParameters().Length == arguments.Length)
					{
						try
						{
							return method.Invoke(owner, arguments);
						}
						catch (TargetInvocationException e)
						{
							ExceptionDispatchInfo.Capture(e.InnerException).Throw();
						}
					}
				}
			}
			throw new MissingMethodException(owner.GetType().Name, name);
		}

		/// <summary>
		/// Clicks a button or a menu item that the form keeps in a field.
		/// </summary>
		public static void Click(object owner, string name)
		{
			object control = OrderUser.Field<object>(owner, name);
			if (control is Button)
			{
				((Button)control).PerformClick();
			}
			else if (control is MenuItem)
			{
				((MenuItem)control).PerformClick();
			}
			else
			{
				Call(control, "OnClick", EventArgs.Empty);
			}
		}

		private static void Assert(bool condition, string message)
		{
			if (!condition)
			{
				throw new InvalidOperationException(message);
			}
		}

		/// <summary>
		/// The window thread, once: it runs the message loop for the rest of the run.
		/// </summary>
		public static void StartThread()
		{
			lock (typeof(OrganiseApp))
			{
				if (_uiThread != null)
				{
					return;
				}
				ManualResetEvent ready = new ManualResetEvent(false);
				_uiThread = new Thread(delegate()
				{
					_invoker = new Control();
					_invoker.CreateControl();
					IntPtr handle = _invoker.Handle;
					ready.Set();
					Application.Run();
				});
				_uiThread.SetApartmentState(ApartmentState.STA);
				_uiThread.IsBackground = true;
				_uiThread.Start();
				ready.WaitOne();
			}
		}

	}
}
