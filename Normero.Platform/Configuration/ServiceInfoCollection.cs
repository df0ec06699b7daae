/*
 * Keeps ServiceInfo entries in a Hashtable keyed by service name. The private List property
 * creates that table on first use, and lookup, add and enumeration all go through it. Enumerating
 * returns the ServiceInfo values, not the names.
 */
using System;
using System.Collections;

namespace Normero.Platform.Configuration {
	/// <summary>
	/// Summary description for ServiceInfoCollection.
	/// </summary>
	internal class ServiceInfoCollection : IEnumerable {
		Hashtable _list;

		public ServiceInfoCollection() {
		}

		public ServiceInfo this[string name] {
			get { return (ServiceInfo)List[name]; }
		}

		public ServiceInfo Add(string name, Type proxy, Uri endPoint, string username, string password, Version version, int timeout) {
			ServiceInfo serviceInfo = new ServiceInfo(name, proxy, endPoint, username, password, version, timeout);

			Add(serviceInfo);

			return serviceInfo;
		}

		public void Add(ServiceInfo serviceInfo) {
			// Hashtable.Add throws ArgumentException for a name that is already present, so each
			// service name can be added only once.
			List.Add(serviceInfo.Name, serviceInfo);
		}

		public bool Contains(string name) {
			return List.ContainsKey(name);
		}

		private Hashtable List {
			get {
				if(_list == null)
					_list = new Hashtable();

				return _list;
			}
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator() {
			return List.Values.GetEnumerator();
		}

		#endregion
	}
}
