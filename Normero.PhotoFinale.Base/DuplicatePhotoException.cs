using System;

namespace Normero.PhotoFinale.Base
{
    /// <summary>
    /// Specialized Exception raised for Duplicate Photo.
    /// </summary>
    public class DuplicatePhotoException : ApplicationException
    {
        /// <summary>
        /// A default constructor.
        /// </summary>
        public DuplicatePhotoException()
        {
        }
        /// <summary>
        /// A parametrized constructor.
        /// </summary>
        /// <param name="message">This is the error report message.</param>
        public DuplicatePhotoException(string message) : base(message)
        {
        }
        /// <summary>
        /// A parametrized constructor.
        /// </summary>
        /// <param name="message">This is the error report message.</param>
        /// <param name="inner">This is an exception.</param>
        public DuplicatePhotoException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
