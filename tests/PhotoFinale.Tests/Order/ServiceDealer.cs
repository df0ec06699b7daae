using System.IO;
using System.Xml.Linq;
using Normero.Lab.Entity;
using Normero.POS;
using PhotoFinale.Tests.Services;

namespace PhotoFinale.Tests.Order
{
	/// <summary>
	/// A dealer at the services' stand-in, set up as its README says: the dealer's definition is made at
	/// its first request and kept in data/dealers/&lt;code&gt;/application-&lt;n&gt;.xml, where it can be edited.
	/// </summary>
	internal static class ServiceDealer
	{
		/// <summary>
		/// The dealer takes payment when the order is picked up or shipped, not before
		/// (PrePaymentRule.RequiredNever).
		/// </summary>
		public static void PayAtPickUp(NormeroServicesFixture services, string dealerCode)
		{
			Change(services, dealerCode, "DealerApplicationDataSet", "DealerApplication", "PrePaymentOption", (int)PrePaymentRule.RequiredNever);
		}

		/// <summary>
		/// Sets the column of every row of the table in the dealer's definition at the service, and has
		/// the program fetch the definition anew.
		/// </summary>
		private static void Change(NormeroServicesFixture services, string dealerCode, string dataSet, string table, string column, object value)
		{
			ClientAgent.Instance.RequestApplicationDefinition(dealerCode, Brand.PhotoFinale, true);

			string file = Path.Combine(services.DataFolder, "server", "dealers", dealerCode, "application-" + Brand.PhotoFinale + ".xml");
			XElement catalog = XElement.Load(file);
			XNamespace ns = "http://www.normero.com/" + dataSet + ".xsd";
			foreach (XElement row in catalog.Element(ns + dataSet).Elements(ns + table))
				row.SetElementValue(ns + column, value is bool ? XmlBool((bool)value) : value);
			catalog.Save(file);

			ClientAgent.Instance.RequestApplicationDefinition(dealerCode, Brand.PhotoFinale, true);
		}

		private static string XmlBool(bool value)
		{
			return value ? "true" : "false";
		}
	}
}
