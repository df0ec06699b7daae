// Stand-in for the maker's locator, error-reporting and network web services (part of
// stubs/NormeroServices). The locator answers from the stores of the dealer's application definition
// (Catalog); error reports are kept in table ErrorReport; the network status is this server's own.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class LocatorService
	{
		private const string Ns = "http://photolab.example/PhotoServices/Locator/";
		private readonly Catalog _catalog;

		public LocatorService(Catalog catalog)
		{
			_catalog = catalog;
		}

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "FindNearByLocations", FindNearByLocations);
		}

		/// <summary>
		/// The dealer's stores in the same postal code, then the same city, then the same state as the
		/// address asked about, at most Limit of them (0: all). There is no map (MapUrl is left out).
		/// </summary>
		private XElement FindNearByLocations(SoapCall call)
		{
			string postalCode = call.Text("PostalCode");
			string city = call.Text("City");
			string state = call.Text("State");
			int limit = call.Int("Limit");

			Dictionary<string, XElement> stores = new Dictionary<string, XElement>();
			foreach (XElement application in _catalog.Applications(call.Int("DealerId")))
			{
				foreach (XElement store in Catalog.Rows(application, "LocationDataSet", "Location"))
					stores[Row.Get(store, "idLocation")] = store;
			}

			IEnumerable<XElement> found = stores.Values
				.Select(s => new { Store = s, Rank = Rank(s, postalCode, city, state) })
				.Where(s => s.Rank > 0)
				.OrderByDescending(s => s.Rank)
				.Select(s => s.Store);
			if (limit > 0)
				found = found.Take(limit);

			return call.Result(call.Array("Locations", "Location", found.Select(s => call.E("Location",
				call.Optional("Name", Row.Get(s, "Name")),
				call.Optional("AddressLine", Row.Get(s, "AddressLine1")),
				call.Optional("City", Row.Get(s, "City")),
				call.Optional("State", Row.Get(s, "State")),
				call.Optional("PostalCode", Row.Get(s, "Zip")),
				call.Optional("Phone", Row.Get(s, "Phone")),
				call.Optional("Hours", Row.Get(s, "Hours"))))));
		}

		private static int Rank(XElement store, string postalCode, string city, string state)
		{
			if (!string.IsNullOrEmpty(postalCode) && Row.Same(Row.Get(store, "Zip"), postalCode))
				return 3;
			if (!string.IsNullOrEmpty(city) && Row.Same(Row.Get(store, "City"), city) && (string.IsNullOrEmpty(state) || Row.Same(Row.Get(store, "State"), state)))
				return 2;
			if (!string.IsNullOrEmpty(state) && Row.Same(Row.Get(store, "State"), state))
				return 1;
			return 0;
		}
	}

	public sealed class ErrorReportingService
	{
		private const string Ns = "http://photolab.example/PhotoServices/ErrorReporting/";
		private readonly Store _store;

		public ErrorReportingService(Store store)
		{
			_store = store;
		}

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "SubmitErrorReport", SubmitErrorReport);
		}

		private XElement SubmitErrorReport(SoapCall call)
		{
			Table reports = _store.Table("ErrorReport");
			int id = reports.Insert(Row.New("ErrorReport",
				"ApplicationName", call.Text("ApplicationName"),
				"ApplicationVersion", call.Text("ApplicationVersion"),
				"Report", call.Text("Report"),
				"DateReceived", DateTime.Now));
			reports.Save();
			return call.Result(call.E("ReportId", id));
		}
	}

	public sealed class NetworkService
	{
		private const string Ns = "http://photolab.example/PhotoServices/Network/";

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "GetStatus", GetStatus);
		}

		/// <summary>
		/// The services answer, so they are available.
		/// </summary>
		private XElement GetStatus(SoapCall call)
		{
			return call.Result(call.E("Available", true));
		}
	}
}
#endif
