/*
 * Exception that records which command was unavailable, plus the standard message and
 * inner-exception forms.
 */
using System;

namespace Normero.PhotoFinale.Imaging
{
    public class CommandNotAvailableException : ApplicationException
    {
        public string CommandName;

        public CommandNotAvailableException()
        {
        }

        public CommandNotAvailableException(string commandName,string message) : base(message)
        {
            CommandName = commandName;
        }

        /// <summary>
        /// CommandName stays null here; only the two-string constructor sets it.
        /// </summary>
        public CommandNotAvailableException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
