/*
 * Represents an inclusive span of IP addresses whose ends are ordered and compared by the numeric
 * values Limit.ParseIPAddress gives them. The two-address constructors reject a span whose first
 * end is greater than its last. The setters of First and Last refuse changes once the owning
 * collection reports read-only.
 */
using System;
using System.Net;
using System.ComponentModel;
using Elrora.Licensing;


namespace Elrora.Licensing
{
	[Serializable]
	internal class IPRange
	{
		private IPAddress _first;
		private IPAddress _last;

		private IPRangeCollection _collection;

		public IPRange() : base()
		{
		}

		public IPRange (string first, string last) : base()
		{
			_first = IPAddress.Parse(first);
			_last = IPAddress.Parse(last);

			// Ordering is checked on numeric values, so an equal first and last is accepted as a
			// one-address range.
			if (Limit.ParseIPAddress(_first) > Limit.ParseIPAddress(_last))
			{
				throw new ExtendedLicenseException("E_FirstIPRange");
			}
		}

		public IPRange (IPAddress first, IPAddress last) : base()
		{
			_first = first;
			_last = last;

			if (Limit.ParseIPAddress(_first) > Limit.ParseIPAddress(_last))
			{
				throw new ExtendedLicenseException("E_FirstIPRange");
			}
		}

		internal IPRangeCollection Collection
		{
			get
			{
				return _collection;
			}
			set
			{
				_collection = value;
			}
		}

		public IPAddress First
		{
			get
			{
				return _first;
			}
			set
			{
				// Only a range attached to a collection can be locked; a range with no collection
				// accepts any value here.
				if (Collection != null && Collection.IsReadOnly)
				{
					throw new ExtendedLicenseException("E_LicenseReadOnly");
				}

				_first = value;
			}
		}

		public IPAddress Last
		{
			get
			{
				return _last;
			}
			set
			{
				if (Collection != null && Collection.IsReadOnly)
				{
					throw new ExtendedLicenseException("E_LicenseReadOnly");
				}

				_last = value;
			}
		}

		[Browsable(false)]
		public long Count
		{
			get
			{
				// Both ends count, so a range whose first and last are equal yields 1.
				return (Limit.ParseIPAddress(_last) - Limit.ParseIPAddress(_first) +1);
			}
		}

		public bool Contains(IPAddress address)
		{
			// check for @address within the range
			if ( Limit.ParseIPAddress(address)>= Limit.ParseIPAddress(First) && Limit.ParseIPAddress(address)<= Limit.ParseIPAddress(Last)) 
				return true;
			else
				return false;

		}

		/// <summary>
		/// IPAddress.Parse throws on text that is not a valid address, before any range check runs.
		/// </summary>
		public bool Contains(string address)
		{
			return Contains( IPAddress.Parse(address));
		}

		public override string ToString()
		{
			// The parameterless constructor leaves both ends null, so this falls back to the type
			// name until both are set.
			if (First!=null && Last!=null)
				return First.ToString() + " - " + Last.ToString();

			return base.ToString();
		}
		
	}
}
