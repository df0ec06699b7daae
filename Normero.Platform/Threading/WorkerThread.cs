using System;
using System.Threading;
using Normero.Platform.Diagnostics;

namespace Normero.Platform.Threading
{
	/// <summary>
	/// Runs the Execute handlers on a thread of its own. An exception they throw is handed to the
	/// ExecuteFailure handlers on that thread instead of ending the process.
	/// </summary>
	public class WorkerThread : DisposableObject
	{
		private Thread _thread;
		private object _state;

		/// <summary>
		/// The work to do on the thread.
		/// </summary>
		public event ExecuteEventHandler Execute;

		/// <summary>
		/// Told of an exception thrown by the work.
		/// </summary>
		public event ExecuteFailureEventHandler ExecuteFailure;

		public WorkerThread()
		{
		}

		/// <summary>
		/// Gets or sets an object the work reads, e.g. its input.
		/// </summary>
		public object State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Starts the thread.
		/// </summary>
		/// <param name="isBackground">A background thread does not keep the process alive.</param>
		/// <param name="priority">The thread's scheduling priority.</param>
		public void Start(bool isBackground, ThreadPriority priority)
		{
			_thread = new Thread(new ThreadStart(Run));
			_thread.IsBackground = isBackground;
			_thread.Priority = priority;
			_thread.Start();
		}

		private void Run()
		{
			try
			{
				ExecuteEventHandler execute = Execute;
				if (execute != null)
					execute();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				ExecuteFailureEventHandler failure = ExecuteFailure;
				if (failure != null)
					failure(this, new ExecuteFailureEventArgs(ex));
			}
		}
	}
}
