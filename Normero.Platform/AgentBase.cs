using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security.Tokens;
using Normero.Platform.Configuration;
using Normero.Platform.Data;
using Normero.Platform.Security;

namespace Normero.Platform
{
	/// <summary>
	/// Base of the agents that call the Normero web services. The proxy of an agent comes from the
	/// "normero.services" configuration section, under the agent's full type name. Data sets travel
	/// as XML bytes; the agent keeps copies of data on disk (under the temp path) and objects in
	/// memory for later use.
	/// </summary>
	public abstract class AgentBase
	{
		private static ServiceConfiguration _configuration;

		private Hashtable _items;

		protected AgentBase()
		{
			_items = new Hashtable();
		}

		private static ServiceInfoCollection Services
		{
			get
			{
				if (_configuration == null)
					_configuration = new ServiceConfiguration();
				return _configuration.Services;
			}
		}

		protected object GetProxy()
		{
			return GetProxy(MessageOptions.None);
		}

		/// <summary>
		/// Returns a new proxy for the agent's service, pointed at its configured URL. With any option
		/// set, the proxy carries the token of the signed-on user, when there is one.
		/// </summary>
		protected object GetProxy(MessageOptions options)
		{
			ServiceInfo info = Services[GetType().FullName];
			if (info == null)
			{
				string message = string.Format("No service is configured for agent '{0}'.", GetType().FullName);
				throw new ConfigurationErrorsException(message);
			}

			SoapHttpClientProtocol proxy = (SoapHttpClientProtocol)Activator.CreateInstance(info.Proxy);
			proxy.Url = info.EndPoint.AbsoluteUri;
			proxy.Timeout = info.Timeout;
			if (info.Username != null)
				proxy.Credentials = new NetworkCredential(info.Username, info.Password);

			if (options != MessageOptions.None && proxy is WebServicesClientProtocol)
			{
				SecurityToken token = AuthenticationService.Token;
				if (token != null)
					((WebServicesClientProtocol)proxy).SetClientCredential(token);
			}

			return proxy;
		}

		/// <summary>
		/// The data set as a DiffGram, so the service sees which rows were added, changed or deleted.
		/// </summary>
		protected byte[] SerializeDataSet(DataSet dataSet)
		{
			return DataUtil.SerializeDataSet(dataSet, XmlWriteMode.DiffGram);
		}

		/// <summary>
		/// Reads the bytes a service sent into a new data set of the given type; no bytes give an empty
		/// data set. The rows read count as unchanged.
		/// </summary>
		protected DataSet DeserializeDataSet(Type type, byte[] data)
		{
			DataSet dataSet = (DataSet)Activator.CreateInstance(type);
			if (data != null)
			{
				dataSet.ReadXml(new MemoryStream(data));
				dataSet.AcceptChanges();
			}
			return dataSet;
		}

		private string GetDataFileName(string key)
		{
			return Path.Combine(My.FileSystem.TempPath, My.FileSystem.EnsureValidFileName(key) + ".xml");
		}

		/// <summary>
		/// Keeps a copy of the data set on disk under the key.
		/// </summary>
		protected void WriteData(DataSet dataSet, string key)
		{
			dataSet.WriteXml(GetDataFileName(key), XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// Reads the copy kept under the key into a new data set of the given type, or returns null
		/// when there is none or it is older than the expiration; TimeSpan.Zero never expires.
		/// </summary>
		protected DataSet ReadData(Type type, string key, TimeSpan expiration)
		{
			FileInfo file = new FileInfo(GetDataFileName(key));
			if (!file.Exists)
				return null;
			if (expiration != TimeSpan.Zero && file.LastWriteTime.Add(expiration) <= DateTime.Now)
				return null;

			DataSet dataSet = (DataSet)Activator.CreateInstance(type);
			dataSet.ReadXml(file.FullName, XmlReadMode.IgnoreSchema);
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Returns the object kept in memory under the key, or null when there is none or it is older
		/// than the expiration; TimeSpan.Zero never expires.
		/// </summary>
		protected object GetItem(string key, TimeSpan expiration)
		{
			lock (_items.SyncRoot)
			{
				CacheItem item = (CacheItem)_items[key];
				if (item == null)
					return null;
				if (expiration != TimeSpan.Zero && item.Stored.Add(expiration) <= DateTime.Now)
				{
					_items.Remove(key);
					return null;
				}
				return item.Value;
			}
		}

		/// <summary>
		/// Keeps the object in memory under the key.
		/// </summary>
		protected void SetItem(string key, object value)
		{
			lock (_items.SyncRoot)
			{
				_items[key] = new CacheItem(value);
			}
		}

		private class CacheItem
		{
			public readonly object Value;
			public readonly DateTime Stored;

			public CacheItem(object value)
			{
				Value = value;
				Stored = DateTime.Now;
			}
		}
	}
}
