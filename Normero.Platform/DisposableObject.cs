using System;
using Normero.Platform.Diagnostics;

namespace Normero.Platform {
	/// <summary>
	/// Provides abstract base functionality for the Dispose() method.
	/// </summary>
	public abstract class DisposableObject : IDisposable {
		private bool _isDisposing;
		private bool _isDisposed;
		/// <summary>
		/// Notifies subscribers of the dispose mode.
		/// </summary>
		public event EventHandler Disposing;

		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		public DisposableObject() {
		}

		/// <summary>
		/// Gets wether or not this object is currently dispsing.
		/// </summary>
		public bool IsDisposing {
			get { return _isDisposing; }
		}

		/// <summary>
		/// Gets wether or not this object is currently disposed.
		/// </summary>
		public bool IsDisposed {
			get { return _isDisposed; }
		}

		#region IDisposable Members

		/// <summary>
		/// Releases the resources used by an instance of a class that 
		/// implements the IDisposable interface.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			// The finalizer is no longer needed once Dispose has run.
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// Releases system resources used by an instance of a class that
		/// implements the System.IDisposable interface.
		/// </summary>
		/// <param name="disposing">If true, managed resources should be disposed, otherwise false.</param>
		protected virtual void Dispose(bool disposing) {
			// Disposing is raised only on explicit disposal; the finalizer path skips it because
			// handlers may reference objects already finalized.
			if(disposing) {
				_isDisposing = true;
				EventUtil.DispatchEvent(Disposing, this, EventArgs.Empty);
				_isDisposing = false;
			}

			// Set on both paths. Overrides that do not call the base method never raise Disposing
			// or set IsDisposed.
			_isDisposed = true;
		}

		~DisposableObject() {
			Dispose(false);
		}
	}
}
