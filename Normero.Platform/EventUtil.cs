using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Normero.Platform
{
	/// <summary>
	/// Raises events on behalf of the classes that declare them.
	/// </summary>
	public class EventUtil
	{
		/// <summary>
		/// Raised when a handler throws; without subscribers the exception reaches the caller.
		/// </summary>
		public static event DispatchFailureEventHandler DispatchFailure;

		private EventUtil()
		{
		}

		/// <summary>
		/// Calls each handler of the event in turn with the given arguments. A null event (no
		/// subscribers) does nothing.
		/// </summary>
		/// <param name="handler">The event's delegate.</param>
		/// <param name="args">The arguments the handlers take, e.g. the sender and the event args.</param>
		public static void DispatchEvent(Delegate handler, params object[] args)
		{
			if (handler == null)
				return;

			foreach (Delegate target in handler.GetInvocationList())
			{
				try
				{
					target.DynamicInvoke(args);
				}
				catch (TargetInvocationException ex)
				{
					DispatchFailureEventHandler failure = DispatchFailure;
					if (failure == null)
						ExceptionDispatchInfo.Capture(ex.InnerException).Throw();

					failure(new DispatchFailureEventArgs(target, ex.InnerException));
				}
			}
		}
	}
}
