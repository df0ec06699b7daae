namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Represents the method that will handle the Write event of a publisher.
	/// </summary>
	public delegate void WriteEventHandler(string message);
}
