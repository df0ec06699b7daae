/*
 * Declares one exception type, derived from System.ApplicationException, whose three constructors
 * forward any message and inner exception to the base class.
 */
using System;

namespace Normero.PhotoFinale.Base
{
    public class UnsupportedEnumUsedException : System.ApplicationException
    {
        public UnsupportedEnumUsedException()
        {
        }

        public UnsupportedEnumUsedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passing the causing exception keeps it reachable as InnerException.
        /// </summary>
        public UnsupportedEnumUsedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

}
