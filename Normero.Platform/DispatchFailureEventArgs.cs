using System;

namespace Normero.Platform
{
	/// <summary>
	/// Provides data for a failure that occurred while dispatching an event to one of its handlers.
	/// </summary>
	public class DispatchFailureEventArgs : EventArgs
	{
		private Delegate _handler;
		private Exception _exception;

		public DispatchFailureEventArgs(Delegate handler, Exception exception)
		{
			_handler = handler;
			_exception = exception;
		}

		/// <summary>
		/// Gets the handler that failed.
		/// </summary>
		public Delegate Handler
		{
			get { return _handler; }
		}

		/// <summary>
		/// Gets the exception the handler threw.
		/// </summary>
		public Exception Exception
		{
			get { return _exception; }
		}
	}
}
