/*
 * Holds static lookup tables of regions, where each row is a pair of display name and code.
 * FromCountry picks a table by country code, and USAndCanada builds a combined table on first use
 * and then caches it.
 */
namespace Normero.Platform
{
	public class State
	{
		/// <summary>
		/// Built on first access to USAndCanada and reused afterwards.
		/// </summary>
		private static string[][] _usAndCanada;
		
		public static string[][] FromCountry(string countryCode)
		{
			// Matching is exact and case-sensitive, so "us" or an unknown code returns an empty
			// array, never null.
			switch (countryCode)
			{
				case "US":
					return US;
				case "APO":
				case "FPO":
					return ApoFpo;
				case "CA":
					return Canada;
			}
			
			return new string[0][];
		}
		
		public static string[][] USAndCanada
		{
			get
			{
				if (_usAndCanada == null)
				{
					// With 51 US rows and 13 Canadian rows, the combined array holds 64 rows, and
					// Canada starts at index 51.
					_usAndCanada = new string[US.Length + Canada.Length][];
					// CopyTo copies row references, so the combined table shares its inner arrays
					// with US and Canada.
					US.CopyTo(_usAndCanada, 0);
					Canada.CopyTo(_usAndCanada, US.Length);
				}

				return _usAndCanada;
			}
		}
		
		/// <summary>
		/// Public mutable fields: replacing a table after USAndCanada is built leaves the cached
		/// combination unchanged.
		/// </summary>
		public static string[][] Canada = {
			new string[] { "Alberta", "AB"},
			new string[] { "British Columbia", "BC"},
			new string[] { "Manitoba", "MB"},
			new string[] { "New Brunswich", "NB"},
			new string[] { "Newfoundland", "NF"},
			new string[] { "Northwest Territory", "NT"},
			new string[] { "Nova Scotia", "NS"},
			new string[] { "Nunavut Territory", "NU"},
			new string[] { "Ontario", "ON"},
			new string[] { "Prince Edward Island", "PE"},
			new string[] { "Quebec", "QC"},
			new string[] { "Saskatchewan", "SK"},
			new string[] { "Yukon Territory", "YT"}
		};
		
		/// <summary>
		/// Returned for both "APO" and "FPO", so either code gives the same three rows.
		/// </summary>
		public static string[][] ApoFpo = {
			new string[] { "AE - Armed Forces Europe", "AE"},
			new string[] { "AP - Armed Forces Pacific", "AP"},
			new string[] { "AA - Armed Forces Americas", "AA"}
		};
		
		/// <summary>
		/// Includes the District of Columbia, giving 51 rows rather than 50.
		/// </summary>
		public static string[][] US = new string[][] {
			new string[] { "Alabama", "AL" },
			new string[] { "Alaska", "AK" },
			new string[] { "Arizona", "AZ" },
			new string[] { "Arkansas", "AR" },
			new string[] { "California", "CA" },
			new string[] { "Colorado", "CO" },
			new string[] { "Conneticut", "CT" },
			new string[] { "Delaware", "DE" },
			new string[] { "District of Columbia", "DC" },
			new string[] { "Florida", "FL" },
			new string[] { "Georgia", "GA" },
			new string[] { "Hawaii", "HI" },
			new string[] { "Idaho", "ID" },
			new string[] { "Illinois", "IL" },
			new string[] { "Indiana", "IN" },
			new string[] { "Iowa", "IA" },
			new string[] { "Kansas", "KS" },
			new string[] { "Kentucky", "KY" },
			new string[] { "Louisiana", "LA" },
			new string[] { "Maine", "ME" },
			new string[] { "Maryland", "MD" },
			new string[] { "Massachusettes", "MA" },
			new string[] { "Michigan", "MI" },
			new string[] { "Minnesota", "MN" },
			new string[] { "Mississippi", "MS" },
			new string[] { "Missouri", "MO" },
			new string[] { "Montana", "MT" },
			new string[] { "Nebraska", "NE" },
			new string[] { "Nevada", "NV" },
			new string[] { "New Hapshire", "NH" },
			new string[] { "New Jersey", "NJ" },
			new string[] { "New Mexico", "NM" },
			new string[] { "New York", "NY" },
			new string[] { "North Carolina", "NC" },
			new string[] { "North Dakota", "ND" },
			new string[] { "Ohio", "OH" },
			new string[] { "Oklahoma", "OK" },
			new string[] { "Oregon", "OR" },
			new string[] { "Pennsylvania", "PA" },
			new string[] { "Rhode Island", "RI" },
			new string[] { "South Carolina", "SC" },
			new string[] { "South Dakota", "SD" },
			new string[] { "Tennesee", "TN" },
			new string[] { "Texas", "TX" },
			new string[] { "Utah", "UT" },
			new string[] { "Vermont", "VT" },
			new string[] { "Virginia", "VA" },
			new string[] { "Washington", "WA" },
			new string[] { "West Virginia", "WV" },
			new string[] { "Wisconsin", "WI" },
			new string[] { "Wyoming", "WY" }
		};
	}
}
