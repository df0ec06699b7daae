namespace Normero.Platform.Threading
{
	/// <summary>
	/// Represents the method that will receive notification once it is okay to execute.
	/// </summary>
	public delegate void ExecuteEventHandler();
}
