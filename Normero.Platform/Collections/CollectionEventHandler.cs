namespace Normero.Platform.Collections
{
	/// <summary>
	/// Represents an event handler for a collection class.
	/// </summary>
	/// <param name="source">The source object of the event.</param>
	/// <param name="args">The arguments of the event.</param>
	public delegate void CollectionEventHandler(object source, CollectionEventArgs args);
}
