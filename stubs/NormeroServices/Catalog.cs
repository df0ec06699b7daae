// Stand-in for the maker's web services (part of stubs/NormeroServices): each dealer's application
// definition (products, prices, payment and shipping methods, membership plans, stores, ...), kept in
// data/dealers/<code>/application-<n>.xml as the program's data sets. A dealer's first request makes it
// from the catalogue that ships beside the program (Catalog.xml).
#if NORMERO_SERVICES
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class Catalog
	{
		private readonly Store _store;
		private readonly Accounts _accounts;

		public Catalog(Store store, Accounts accounts)
		{
			_store = store;
			_accounts = accounts;
		}

		private string DealerFolder(string dealerCode)
		{
			StringBuilder name = new StringBuilder();
			foreach (char c in dealerCode.Length == 0 ? "_" : dealerCode)
				name.Append(char.IsLetterOrDigit(c) || c == '-' || c == '.' ? c : '_');
			return _store.Folder("dealers", name.ToString());
		}

		/// <summary>
		/// The dealer's definition of the application: one element per data set, under &lt;Catalog&gt;.
		/// </summary>
		public XElement Application(string dealerCode, int application)
		{
			string file = Path.Combine(DealerFolder(dealerCode), "application-" + application + ".xml");
			if (File.Exists(file))
				return XElement.Load(file);

			XElement catalog;
			using (Stream seed = Assembly.GetExecutingAssembly().GetManifestResourceStream("NormeroServices.Catalog.xml"))
			{
				catalog = XElement.Load(seed);
			}
			int dealerId = _accounts.DealerId(dealerCode);
			foreach (XElement row in Rows(catalog, "DealerApplicationDataSet", "DealerApplication"))
			{
				Row.Set(row, "idApplication", application);
				Row.Set(row, "idDealer", dealerId);
			}
			foreach (XElement row in Rows(catalog, "PaymentMethodDataSet", "PaymentMethod"))
				Row.Set(row, "idDealer", dealerId);

			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				catalog.Save(writer);
			}
			Store.WriteAllBytes(file, stream.ToArray());
			return catalog;
		}

		/// <summary>
		/// Every application definition kept for the dealer.
		/// </summary>
		public IEnumerable<XElement> Applications(int dealerId)
		{
			string code = _accounts.DealerCode(dealerId);
			if (code == null)
				return new XElement[0];
			return Directory.GetFiles(DealerFolder(code), "application-*.xml").Select(f => XElement.Load(f)).ToList();
		}

		public static XElement DataSet(XElement catalog, string dataSetName)
		{
			return catalog.Element(DataSetXml.Namespace(dataSetName) + dataSetName);
		}

		public static IEnumerable<XElement> Rows(XElement catalog, string dataSetName, string table)
		{
			XElement dataSet = DataSet(catalog, dataSetName);
			return dataSet == null ? new XElement[0] : dataSet.Elements(DataSetXml.Namespace(dataSetName) + table);
		}

		/// <summary>
		/// The data set's XML as the program reads it.
		/// </summary>
		public static byte[] Bytes(XElement catalog, string dataSetName)
		{
			XElement dataSet = DataSet(catalog, dataSetName) ?? new XElement(DataSetXml.Namespace(dataSetName) + dataSetName);
			return Encoding.UTF8.GetBytes(dataSet.ToString(SaveOptions.DisableFormatting));
		}
	}
}
#endif
