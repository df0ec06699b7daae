using System;

namespace Normero.Platform.Configuration {
	/// <summary>
	/// Describes a web service an agent calls: its proxy class, where it is and how to reach it.
	/// </summary>
	public class ServiceInfo {
		private string _name;
		private Type _proxy;
		private Uri _endPoint;
		private string _username;
		private string _password;
		private Version _version;
		private int _timeout;

		/// <param name="name">The full name of the agent type that calls the service.</param>
		/// <param name="proxy">The proxy class.</param>
		/// <param name="endPoint">The service's URL.</param>
		/// <param name="username">A user name for HTTP authentication, or null.</param>
		/// <param name="password">The password that goes with the user name.</param>
		/// <param name="version">The service version the proxy was made for.</param>
		/// <param name="timeout">The time a call may take, in milliseconds.</param>
		public ServiceInfo(string name, Type proxy, Uri endPoint, string username, string password, Version version, int timeout) {
			_name = name;
			_proxy = proxy;
			_endPoint = endPoint;
			_username = username;
			_password = password;
			_version = version;
			_timeout = timeout;
		}

		public string Name {
			get { return _name; }
		}

		public Type Proxy {
			get { return _proxy; }
		}

		public Uri EndPoint {
			get { return _endPoint; }
		}

		public string Username {
			get { return _username; }
		}

		public string Password {
			get { return _password; }
		}

		public Version Version {
			get { return _version; }
		}

		public int Timeout {
			get { return _timeout; }
		}
	}
}
