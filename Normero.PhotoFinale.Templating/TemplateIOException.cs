using System;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// Represents errors that occur while accessing template store
	/// </summary>
	public class TemplateIOException : ApplicationException
	{
		/// <summary>
		/// Initializes a new TemplateIOException.
		/// </summary>
		public TemplateIOException() {;}

		/// <summary>
		/// Initializes a new TemplateIOException with a message.
		/// </summary>
		/// <param name="message">
		/// </param>
		public TemplateIOException(string message) : base(message) {;}

		/// <summary>
		/// Initializes a new TemplateIOException with a message and an inner exception.
		/// </summary>
		/// <param name="message">
		/// </param>
		/// <param name="inner">
		/// </param>
		public TemplateIOException(string message, Exception inner) : base(message, inner){}
	}
}
