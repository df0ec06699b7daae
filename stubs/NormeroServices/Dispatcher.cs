// Stand-in for the maker's web services (part of stubs/NormeroServices): hands each SOAP call to the handler
// of its action (SOAPAction, or the namespace and name of the body's element), one call at a time, each GET
// to the web pages of the albums and files or to the update service, and each PUT to the update service. A
// call to a licensing or trial server (any address under /NormeroServices/Licensing/) is refused, always.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class Dispatcher
	{
		private const string SoapContentType = "text/xml; charset=utf-8";
		private const string LicensingPath = "/NormeroServices/Licensing/";
		private readonly Store _store;
		private readonly StorageServices _storage;
		private readonly UpdateService _update;
		private readonly Dictionary<string, Func<SoapCall, XElement>> _handlers = new Dictionary<string, Func<SoapCall, XElement>>(StringComparer.Ordinal);

		public Dispatcher(Store store)
		{
			_store = store;
			Accounts accounts = new Accounts(store);
			Mailbox mailbox = new Mailbox(store);
			Catalog catalog = new Catalog(store, accounts);
			_storage = new StorageServices(store, accounts, mailbox);
			_update = new UpdateService(store);

			new LocatorService(catalog).Register(this);
			new ErrorReportingService(store).Register(this);
			new NetworkService().Register(this);
			new SecurityService(store, accounts).Register(this);
			new ClientService(store, accounts, catalog, mailbox, _storage).Register(this);
			_storage.Register(this);
			new MailService(mailbox).Register(this);
		}

		public void Add(string action, Func<SoapCall, XElement> handler)
		{
			_handlers.Add(action, handler);
		}

		public HttpResponse Handle(HttpRequest request)
		{
			if (request.Method == "GET" || request.Method == "HEAD")
			{
				if (request.Path.StartsWith(LicensingPath, StringComparison.OrdinalIgnoreCase))
					return HttpResponse.Text(403, "No licence or trial is granted.");
				HttpResponse page;
				lock (_store.Sync)
				{
					page = _storage.Page(request) ?? _update.Page(request);
				}
				return page ?? HttpResponse.Text(404, "Not found: " + request.Path);
			}
			if (request.Method == "PUT")
			{
				HttpResponse kept;
				lock (_store.Sync)
				{
					kept = _update.Put(request);
				}
				return kept ?? HttpResponse.Text(405, "Only updates are sent by PUT.");
			}
			if (request.Method != "POST")
				return HttpResponse.Text(405, "Only POST (SOAP), GET and PUT (updates) are answered.");

			string action = "?";
			try
			{
				if (request.Path.StartsWith(LicensingPath, StringComparison.OrdinalIgnoreCase))
					throw new SoapFault(SoapNames.Envelope + "Client", "No licence or trial is granted.");
				SoapCall call = SoapCall.Parse(request);
				action = call.Action;
				Func<SoapCall, XElement> handler;
				if (!_handlers.TryGetValue(call.Action, out handler))
					throw SoapFault.Client("Unknown action: " + call.Action);
				XElement answer;
				lock (_store.Sync)
				{
					answer = handler(call);
				}
				Console.WriteLine("{0} {1}", request.Path, call.Operation);
				return new HttpResponse(200, SoapContentType, SoapCall.Envelope(answer));
			}
			catch (SoapFault fault)
			{
				Console.WriteLine("{0} {1}: fault {2}: {3}", request.Path, action, fault.Code.LocalName, fault.Message);
				return new HttpResponse(500, SoapContentType, SoapCall.Fault(fault));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("{0} {1}: {2}", request.Path, action, e);
				return new HttpResponse(500, SoapContentType, SoapCall.Fault(new SoapFault(SoapNames.Envelope + "Server", e.Message)));
			}
		}
	}
}
#endif
