using System;
using System.Collections.Specialized;

namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Specifies an exception publisher that can process any exception.
	/// </summary>
	public interface IExceptionPublisher
	{
		/// <summary>
		/// Config settings carry the publisher's own options, separate from per-exception data.
		/// </summary>
		void Publish(Exception exception, NameValueCollection additionalInfo, NameValueCollection configSettings);
	}
}
