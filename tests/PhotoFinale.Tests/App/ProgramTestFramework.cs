using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("PhotoFinale.Tests.ProgramTestFramework", "PhotoFinale.Tests")]

namespace PhotoFinale.Tests
{
	/// <summary>
	/// xunit as it is, with what the whole run shares set up before any test: the program's
	/// configuration, which the agents (the services' addresses, the security provider) read once
	/// and keep, whichever test comes first; and the window thread (OrganiseApp), which makes the
	/// run's first control, since Mono's WinForms context hands every post in the process to the
	/// thread that did, as the program's one window thread. Every test runs on that thread, as
	/// the program runs all its windows on one: Mono's X11 driver hangs when a second thread
	/// scrolls a window while the first reads the X events.
	/// </summary>
	public class ProgramTestFramework : XunitTestFramework
	{
		public ProgramTestFramework(IMessageSink messageSink) : base(messageSink)
		{
			UseProgramConfiguration();
			Organise.OrganiseApp.StartThread();
		}

		protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
		{
			return new WindowThreadExecutor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
		}

		private class WindowThreadExecutor : XunitTestFrameworkExecutor
		{
			public WindowThreadExecutor(AssemblyName assemblyName, ISourceInformationProvider sourceInformationProvider, IMessageSink diagnosticMessageSink)
				: base(assemblyName, sourceInformationProvider, diagnosticMessageSink)
			{
			}

			protected override void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
			{
				Organise.OrganiseApp.Post(async delegate
				{
					// the runner's awaits come back to this thread through its message loop
					SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
					using (XunitTestAssemblyRunner runner = new XunitTestAssemblyRunner(TestAssembly, testCases, DiagnosticMessageSink, executionMessageSink, executionOptions))
					{
						await runner.RunAsync();
					}
				});
			}
		}

		/// <summary>
		/// The test host runs on its own configuration file; the agents read the services' addresses (and
		/// the security provider) from the program's, PhotoFinale.exe.config beside the tests. The domain is
		/// pointed at that file and Mono's configuration system made anew on it, before any agent reads it.
		/// </summary>
		private static void UseProgramConfiguration()
		{
			string file = typeof(Normero.Platform.AgentBase).Assembly.Location + ".config";
			if (AppDomain.CurrentDomain.SetupInformation.ConfigurationFile == file)
				return;
			// The first SOAP call puts System.Web's configuration system in place, which reads the
			// configuration of the entry assembly (the test host); it is put in place first, then replaced.
			object webServices = System.Web.Services.Configuration.WebServicesSection.Current;
			PropertyInfo setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
			((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain)).ConfigurationFile = file;
			Type manager = typeof(ConfigurationManager);
			object system = Activator.CreateInstance(manager.Assembly.GetType("System.Configuration.ClientConfigurationSystem", true), true);
			manager.GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { system });
		}
	}
}
