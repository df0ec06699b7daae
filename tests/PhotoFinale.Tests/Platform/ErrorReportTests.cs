/*
 * Submits an error report through ErrorReportingService to the services that
 * NormeroServicesFixture runs. It then reads the server's ErrorReport.xml in the fixture's data
 * folder, finds the row by the returned id and compares the stored fields with what was sent.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Normero.Platform.WSErrorReporting;
using PhotoFinale.Tests.Services;
using Xunit;

namespace PhotoFinale.Tests.Platform
{
	[Collection("NormeroServices")]
	public class ErrorReportTests
	{
		private readonly NormeroServicesFixture _services;

		public ErrorReportTests(NormeroServicesFixture services)
		{
			_services = services;
		}

		[Fact]
		public void AnErrorReportIsSentAndKept()
		{
			SubmitErrorReportRequest request = new SubmitErrorReportRequest();
			request.ApplicationName = "Photo Finale";
			request.ApplicationVersion = "3.0";
			request.Report = "System.IO.IOException: The disk is full.";

			SubmitErrorReportResponse response;
			using (ErrorReportingService service = new ErrorReportingService())
			{
				response = service.SubmitErrorReport(request);
			}

			// Single fails the test when no row, or more than one, carries the returned id.
			XElement kept = XElement.Load(Path.Combine(_services.DataFolder, "server", "db", "ErrorReport.xml")).Elements()
				.Single(r => (int)r.Element("idErrorReport") == response.ReportId);
			Assert.Equal("Photo Finale", (string)kept.Element("ApplicationName"));
			Assert.Equal("3.0", (string)kept.Element("ApplicationVersion"));
			Assert.Equal(request.Report, (string)kept.Element("Report"));
		}
	}
}
