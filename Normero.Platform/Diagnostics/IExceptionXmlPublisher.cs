using System.Xml;
using System.Collections.Specialized;

namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Specifies an exception publisher that can handle the xml information about a given exception.
	/// </summary>
	public interface IExceptionXmlPublisher
	{
		/// <summary>
		/// Receives the exception already rendered as XML rather than the exception object.
		/// </summary>
		void Publish(XmlDocument exceptionInfo, NameValueCollection configSettings);
	}
}
