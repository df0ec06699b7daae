// Stand-in for Microsoft.Web.Services3.Design.Policy (Web Services Enhancements 3.0, not served): the
// filters a proxy runs on each outgoing message.

using System.Collections.ObjectModel;

namespace Microsoft.Web.Services3.Design
{
	public class Policy
	{
		private Collection<SoapFilter> _outputFilters;

		public Policy()
		{
			_outputFilters = new Collection<SoapFilter>();
		}

		public Collection<SoapFilter> OutputFilters
		{
			get { return _outputFilters; }
		}
	}
}
