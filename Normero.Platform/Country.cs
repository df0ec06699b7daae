using System;
using System.IO;
using System.Xml;
using System.Collections.Specialized;
using Normero.Platform.Collections;
using Normero.Platform.Configuration;

namespace Normero.Platform
{
	/// <summary>
	/// Represents a collection of country indexed by their ISO 3166 two-letter chartset identifier.  The class is sealed from the public API
	/// as regions should not be used arbitrarily within the platform (and their country codes/names should not be variable), this way, any
	/// changes in the future to this list are centralized.
	/// </summary>
	public class Country
	{
		/// <summary>
		/// Loaded once by the static constructor and only read afterwards; codes are keys and names
		/// are values, kept in resource order.
		/// </summary>
		private static NameValueCollection _countryList;

		/// <summary>
		/// Private constructor in order to prevent creation of a Country instance
		/// </summary>
		private Country()
		{
		}

		/// <summary>
		/// Ensures that the static country list has been initialized
		/// </summary>
		static Country()
		{
			// Runs before first use of any static member; a missing resource or attribute makes
			// the type unusable for the whole process.
			Initialize();
		}

		/// <summary>
		/// Determins whether the specified country code exists in the country code list
		/// </summary>
		/// <param name="code">The two-letter ISO 3166 code representing the country.</param>
		/// <returns>true if the specified code exists; otherwise, false.</returns>
		public static bool Contains(string code)
		{
			// NameValueCollection lookups ignore case, so "us" and "US" both match.
			return (_countryList[code] != null);
		}

		/// <summary>
		/// Returns a country name for the specified country code.
		/// </summary>
		/// <param name="code">The two-letter ISO 3166 code representing the country.</param>
		/// <returns>The name of the country that the provided code represents.  If code is not a valid two-letter ISO 3166 code, the
		/// value of code is returned.</returns>
		public static string Get(string code)
		{
			string name = _countryList[code];

			// An unknown code falls back to the code itself, so callers never receive null for a
			// non-null code.
			if (name == null)
				name = code;

			return name;
		}

		/// <summary>
		/// Returns a country name for the specified country index.
		/// </summary>
		/// <param name="index">The index of the country.</param>
		/// <returns>The name of the county that the provided index represents.</returns>
		public static string Get(int index)
		{
			// Index follows resource order; an index outside 0..Count-1 throws rather than
			// returning null.
			return _countryList[index];
		}

		/// <summary>
		/// Gets all of the country codes and their respective names.
		/// </summary>
		/// <returns>An array of pairs, each containing the country code followed by the name.</returns>
		public static string[][] GetAll()
		{
			int length = _countryList.Count;
			string[][] list = new string[length][];

			// Each pair is [code, name] in resource order, e.g. three entries give a 3-element
			// array of 2-element arrays.
			for(int index = 0; index < length; ++index)
			{
				string[] country = new string[]	{
													  _countryList.GetKey(index),
													  _countryList.Get(index)
												  };

				list[index] = country;
			}

			return list;
		}

		/// <summary>
		/// Initializes this instance of Country.
		/// </summary>
		/// <remarks>
		/// This method will populate a static NameValueCollection with country code and name that can be return via
		/// Get and GetAll.
		/// </remarks>
		private static void Initialize()
		{
			using(Stream stream = typeof(Country).Assembly.GetManifestResourceStream("Normero.Platform.Resources.Country.xml"))
			{
				XmlDocument document = new XmlDocument();
				document.Load(stream);

				XmlNodeList nodes = document.DocumentElement.SelectNodes("add");

				// A duplicate code in the resource appends a second value to the same key, so its
				// name becomes a comma-joined list.
				_countryList = new NameValueCollection(nodes.Count);

				foreach(XmlNode node in nodes)
				{
					// Each add element must carry both code and name attributes or the indexer
					// returns null and Value throws.
					_countryList.Add(node.Attributes["code"].Value, node.Attributes["name"].Value);
				}
			}
		}
	}
}
