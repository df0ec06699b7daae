using System;

namespace Normero.ApplicationUpdater
{
	/// <summary>
	/// An update check or download that failed, with its error.
	/// </summary>
	public class UpdateFailedEventArgs : EventArgs
	{
		private Exception _exception;

		public UpdateFailedEventArgs(Exception exception)
		{
			_exception = exception;
		}

		public Exception Exception
		{
			get { return _exception; }
		}
	}
}
