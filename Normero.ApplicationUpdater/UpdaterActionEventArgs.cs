using System;

namespace Normero.ApplicationUpdater
{
	/// <summary>
	/// What the update manager found: the manifest the update service offered.
	/// </summary>
	public class UpdaterActionEventArgs : EventArgs
	{
		private ServerApplicationInfo _serverInformation;

		public UpdaterActionEventArgs(ServerApplicationInfo serverInformation)
		{
			_serverInformation = serverInformation;
		}

		public ServerApplicationInfo ServerInformation
		{
			get { return _serverInformation; }
		}
	}
}
