namespace Normero.Platform.Threading
{
	/// <summary>
	/// Represents the method that will handle any exceptions that occur within a method executing asynchronously.
	/// </summary>
	public delegate void ExecuteFailureEventHandler(object sender, ExecuteFailureEventArgs e);
}
