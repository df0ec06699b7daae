/*
 * An empty class that has only a parameterless constructor and holds no data.
 */
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base.Classes
{
	public class MultiMap
	{
		public MultiMap()
		{

		}

	}
}
