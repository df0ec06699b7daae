using System;
using System.IO;
using System.Security.Principal;
using System.Xml.Serialization;

namespace Normero.Platform
{
	/// <summary>
	/// <p> Provides some utility error handling support methods. </p>
	/// </summary>
	public class Error
	{
		/// <summary>
		/// Private so that the class only serves as a holder for static factory methods.
		/// </summary>
		private Error()
		{
		}

		static Error()
		{
		}

		/// <summary>
		/// <p> Returns an <see cref='System.Exception'/> unchanged. </p>
		/// </summary>
		private static Exception Trace(Exception ex)
		{
			// The one point that every built exception passes through before it reaches the
			// caller.
			return ex;
		}

		/// <summary>
		/// <p> Initializes a new instance of the <see cref="System.ArgumentNullException"/> class 
		/// with a specified format string and values. <p>
		/// </summary>
		/// <param name="format">
		/// <p> A <see cref='System.String'/> explaining the nature of the error. </p> 
		/// <p> If <c>null</c> it is replaced with <c>Unspecified error.</c> </ p> 
		/// <p> It may also contain placeholders such as "{0}" that will be replaced
		/// by the corresponding contents of the <c>args</c> array. </p>
		/// </param>
		/// <param name="args"> 
		/// <p> An <see cref='System.Object'/>[] containing information for formatting the <c>format</c> string. </p>
		/// </param>
		/// <returns>
		/// <p> A new <see cref="System.ArgumentNullException"/> exception initialized with the format string and values. </p>
		/// </returns>
		public static Exception ArgumentNull(string format, params object[] args)
		{
			// There is no inner exception here; the text is the message, not the parameter name.
			return (Exception(null, typeof(ArgumentNullException), format, args));
		}

		/// <summary>
		/// <p> Initializes a new instance of the <see cref="System.ArgumentOutOfRangeException"/> class 
		/// with a specified format string and values. <p>
		/// </summary>
		/// <param name="format">
		/// <p> A <see cref='System.String'/> explaining the nature of the error. </p> 
		/// <p> If <c>null</c> it is replaced with <c>Unspecified error.</c> </ p> 
		/// <p> It may also contain placeholders such as <c>{0}</c> that will be replaced
		/// by the corresponding contents of the args array. </p> 
		/// </param>
		/// <param name="args"> 
		/// <p> An <see cref='System.Object'/>[] containing information for formatting the format string. </p> 
		/// </param>
		/// <returns>
		/// <p> A new <see cref="System.ArgumentOutOfRangeException"/> exception initialized with the format string and values. </p>
		/// </returns>
		public static Exception ArgumentOutOfRange(string format, params object[] args)
		{
			return (Exception(null, typeof(ArgumentOutOfRangeException), format, args));
		}

		/// <summary>
		/// <p> Initializes a new instance of the <see cref="System.Exception"/> class with a 
		/// specified format string and values. <p>
		/// </summary>
		/// <param name="innerException">
		/// <p> An <see cref='System.Exception'/> reference. </p> 
		/// <p> If not <c>null</c> is references the inner exception that caused the exception to be raised. </p>
		/// </param>
		///	<param name="type">
		/// <p> The type of the instance (<see cref='System.Exception'/> or derived class) that has to be returned. </p> 
		/// </param>
		/// <param name="format">
		/// <p> A <see cref='System.String'/> explaining the nature of the error. </p> 
		/// <p> If <c>null</c> it is replaced with <c>Unspecified error.</c> </ p> 
		/// <p> It may also contain placeholders such as <c>{0}</c> that will be replaced
		/// by the corresponding contents of the <paramref name="args"/> array. </p> 
		/// </param>
		/// <param name="args"> 
		/// <p> An <see cref='System.Object'/>[] containing information for formatting the format string. </p> 
		/// </param>
		/// <returns>
		/// <p> A new <see cref="System.Exception"/> exception initialized with the format string and values. </p>
		/// </returns>
		private static Exception Exception(Exception innerException, Type type, string format, params object[] args)
		{
			// A null format becomes "Unspecified error." before formatting.
			if (format == null) {
				format = "Unspecified error.";
			}
			// For example, format "File {0} missing" with args "a.txt" gives "File a.txt missing";
			// a placeholder with no matching argument makes string.Format throw FormatException.
			var text = string.Format(format, args);
			// ReSharper disable once AssignNullToNotNullAttribute
			var exception = (Exception)type.GetConstructor(new[] { typeof(string), typeof(Exception) }).Invoke(new object[] { text, innerException });
			// The exception is returned rather than thrown, so callers write "throw
			// Error.IOException(...)" and keep the throw site in their own stack trace.
			return Trace(exception);
		}

		#region I/O errors
		/// <summary>
		/// <p> Initializes a new instance of the <see cref="System.IO.IOException"/> class 
		/// with a specified format string and values. <p>
		/// </summary>
		/// <param name="format">
		/// <c> A <see cref='System.String'/> explaining the nature of the error. </c> 
		/// <p> If <c>null</c> it is replaced with <c>Unspecified error.</c> </ p> 
		/// <p> It may also contain placeholders such as <c>{0}</c> that will be replaced
		/// by the corresponding contents of the <paramref name="args"/> array. </p> 
		/// </param>
		/// <param name="args"> 
		/// <p> An <see cref='System.Object'/>[] containing information for formatting the format string. </p> 
		/// </param>
		/// <returns>
		/// <p> A new <see cref="System.IO.IOException"/> exception initialized with the format string and values. </p>
		/// </returns>
		public static Exception IOException(string format, params object[] args)
		{
			return(IOException(null, format, args));
		}

		/// <summary>
		/// <p> Initializes a new instance of the <see cref="System.IO.IOException"/> class 
		/// with a specified format string and values. <p>
		/// </summary>
		/// <param name="innerException">
		/// <p> An Exception reference. </p> 
		/// <p> If not null is references the inner exception that caused the exception to be raised. </p>
		/// </param>
		/// <param name="format">
		/// <p> A String explaining the nature of the error. </p> 
		/// <p> If null it is replaced with "Unspecified error." </ p> 
		/// <p> It may also contain placeholders such as {0} that will be replaced
		/// by the corresponding contents of the args array. </p> 
		/// </param>
		/// <param name="args"> 
		/// <p> An Object[] containing information for formatting the format string. </p> 
		/// </param>
		/// <returns>
		/// <p> A new IOException exception initialized with the format string and values. </p>
		/// </returns>
		public static Exception IOException(System.Exception innerException, string format, params object[] args)
		{
			// The inner exception, when given, is attached as InnerException of the new
			// IOException.
			return(Exception(innerException, typeof(IOException), format, args));
		}
		#endregion
	}


}
