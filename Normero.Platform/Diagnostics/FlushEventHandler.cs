namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Represents the method that will handle the Flush event of a Publisher.
	/// </summary>
	public delegate void FlushEventHandler();
}
