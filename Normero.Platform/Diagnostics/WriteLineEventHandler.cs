namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Represents the method that will handle the WriteLine event of a Publisher.
	/// </summary>
	public delegate void WriteLineEventHandler(string message);
}
