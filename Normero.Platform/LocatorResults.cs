/*
 * Read-only holder pairing the locations from a locator search with an optional map image; the
 * one-argument constructor leaves Map null.
 */
using System.Drawing;
using System.Collections.Generic;
using Normero.Platform.WSLocator;

namespace Normero.Platform
{
	public class LocatorResults
	{
		#region Fields List
		private Location[] _locations;
		private Image _map;
		#endregion
		
		#region Construction/Deconstruction
		public LocatorResults(Location[] locations) : this(locations, null)
		{
			
		}
		
		public LocatorResults(Location[] locations, Image map)
		{
			_locations = locations;
			_map = map;
		}
		#endregion

		#region Properties List
		public Location[] Locations
		{
			get { return _locations; }
		}
		
		public Image Map
		{
			get { return _map; }
		}
		#endregion
	}
}
