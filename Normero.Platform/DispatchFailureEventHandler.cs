namespace Normero.Platform
{
	/// <summary>
	/// Represents the method that will handle a failure that occurred while dispatching.
	/// </summary>
	public delegate void DispatchFailureEventHandler(DispatchFailureEventArgs e);
}
