using System;

namespace Normero.Platform.Threading
{
	/// <summary>
	/// Provides data for the ExecuteFailure event: the exception the background method threw.
	/// </summary>
	public class ExecuteFailureEventArgs : EventArgs
	{
		private Exception _exception;

		public ExecuteFailureEventArgs(Exception exception)
		{
			_exception = exception;
		}

		public Exception Exception
		{
			get { return _exception; }
		}
	}
}
