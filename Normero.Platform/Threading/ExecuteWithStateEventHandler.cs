namespace Normero.Platform.Threading
{
	/// <summary>
	/// Represents the method that will inspect a state object passed to a Thread.
	/// </summary>
	public delegate void ExecuteWithStateEventHandler(object state);
}
