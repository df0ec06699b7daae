/*
 * Queries a locator web service for locations near an address and can fetch a map image for them.
 * The request is filled from the arguments, sent through a proxy from AgentBase, and the
 * response's locations and optional bitmap are returned together as LocatorResults. A shared
 * instance is created once by the static constructor.
 */
using System.Drawing;
using System.Collections.Generic;
using Normero.Platform.WSLocator;

namespace Normero.Platform
{
	public class LocatorAgent : AgentBase
	{
		#region Types List
		private static LocatorAgent _instance;
		#endregion

		#region Construction/Deconstruction
		/// <summary>
		/// The constructor is public, so other instances besides Instance can exist.
		/// </summary>
		static LocatorAgent()
		{
			_instance = new LocatorAgent();
		}
		
		public LocatorAgent()
		{
			
		}
		#endregion
		
		#region Properties List
		public static LocatorAgent Instance
		{
			get { return _instance; }
		}
		#endregion

		#region Methods List
		public LocatorResults FindNearbyLocations(int dealerId, string addressLine, string city, string state, 
			string postalCode, string country, double distance, int limit)
		{
			// This overload never renders a map; Size.Empty sends width and height of 0.
			return FindNearbyLocations(dealerId, addressLine, city, state, 
				postalCode, country, distance,limit, false, Size.Empty);
		}
		
		public LocatorResults FindNearbyLocations(int dealerId, string addressLine, string city, string state, 
			string postalCode, string country, double distance, int limit, bool renderMap, Size mapSize)
		{
			FindNearByLocationsRequest request = new FindNearByLocationsRequest();
			request.DealerId = dealerId;
			request.AddressLine = addressLine;
			request.City = city;
			request.State = state;
			request.PostalCode = postalCode;
			request.Country = country;
			request.Distance = distance;
			request.Limit = limit;
			request.RenderMap = renderMap;
			request.MapWidth = mapSize.Width;
			request.MapHeight = mapSize.Height;
			
			FindNearByLocationsResponse response = null;
			
			// The proxy is disposed right after the call, and the cast assumes GetProxy returns a
			// LocatorService.
			using (LocatorService service = (LocatorService)base.GetProxy())
			{
				response = service.FindNearByLocations(request);
			}
			
			//v2.40 - Generate map bitmap
			Image map = null;
			// The map is downloaded only when there is at least one location, a URL, and renderMap
			// is set; otherwise Map is null.
			if (response.Locations.Length > 0 && response.MapUrl != null)
			{
				if (renderMap)
				{
					System.Net.WebClient client = new System.Net.WebClient();
					byte[] imageBytes = client.DownloadData(response.MapUrl);
					System.IO.MemoryStream stream = new System.IO.MemoryStream(imageBytes.Length);
					stream.Write(imageBytes, 0, imageBytes.Length);
					// The stream is rewound so Bitmap reads the image from its first byte.
					stream.Position = 0;
					map = new Bitmap(stream);
				}
			}
			
			return new LocatorResults(response.Locations, map);
		}
		#endregion
	}
}
