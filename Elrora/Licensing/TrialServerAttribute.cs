/*
 * Assembly-level attribute that stores a server URL and an optional extra string as read-only
 * values, set only through its constructors; more than one may be applied to the same assembly.
 */
using System;

namespace Elrora.Licensing
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class TrialServerAttribute : Attribute
    {
        #region Constructors

        /// <summary>
        /// Leaves both ServerUrl and Extra null.
        /// </summary>
        public TrialServerAttribute()
        {
        }

        /// <summary>
        /// Extra stays null when only the URL is supplied.
        /// </summary>
        public TrialServerAttribute(string serverUrl)
        {
            this._serverUrl = serverUrl;
        }

        public TrialServerAttribute(string serverUrl, string extra)
        {
            this._serverUrl = serverUrl;
            this._extra = extra;
        }

        #endregion
        #region Private Fields

        private string _serverUrl;
        private string _extra;

        #endregion
        #region Public Properties

        public string ServerUrl
        {
            get
            {
                return this._serverUrl;
            }
        }

        public string Extra
        {
            get
            {
                return this._extra;
            }
        }

        #endregion
    }
}
