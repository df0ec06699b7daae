/*
 * Delegate signature for handlers taking the sender and UpdateFailedEventArgs.
 */
namespace Normero.ApplicationUpdater
{
	public delegate void UpdateFailedEventHandler(object sender, UpdateFailedEventArgs e);
}
