using System;

namespace Normero.Platform.Collections
{
	/// <summary>
	/// Provides data for a change to a collection.
	/// </summary>
	public class CollectionEventArgs : EventArgs
	{
	}
}
