namespace Normero.Platform.Diagnostics
{
	/// <summary>
	/// Represents the method that will handle the Close event of a Publisher.
	/// </summary>
	public delegate void CloseEventHandler();
}
