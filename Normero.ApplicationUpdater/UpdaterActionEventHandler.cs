/*
 * Delegate signature for handlers taking the sender and UpdaterActionEventArgs.
 */
namespace Normero.ApplicationUpdater
{
	public delegate void UpdaterActionEventHandler(object sender, UpdaterActionEventArgs e);
}
