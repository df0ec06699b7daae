/*
 * Checks the settings system end to end. WindowSettings declares a section and two fields with
 * defaults. Each test starts SettingsManager from the same XML section a program run uses, with
 * storage set to a temporary folder. One test saves changed values and starts again to read them
 * back. The other writes an Options.xml whose width cannot become an int and expects the default.
 */
using System;
using System.IO;
using System.Xml;
using Normero.Platform.Configuration;
using Xunit;

namespace PhotoFinale.Tests.Platform
{
	/// <summary>
	/// The section path matches the nested Tests and Window elements of the Options.xml written
	/// below. Width is stored as an attribute there, and title is marked to be kept as an element.
	/// </summary>
	[SettingsSection("Tests\\Window")]
	public class WindowSettings : SettingsObjectBase
	{
		[SettingsProperty("width", 640)]
		public int Width;

		[SettingsProperty("title", "Photos", PersistenceType = PersistenceType.Element)]
		public string Title;

		public WindowSettings() : base()
		{
		}

		public WindowSettings(ConfigurationNode node) : base(node)
		{
		}
	}

	public class SettingsTests : IDisposable
	{
		private readonly string _storage;

		public SettingsTests()
		{
			_storage = Path.Combine(Path.GetTempPath(), "pf-settings-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(_storage);
			// StoragePath is shared static state, so every later settings read and write in this
			// test goes to this folder.
			Normero.Platform.My.FileSystem.StoragePath = _storage;
		}

		public void Dispose()
		{
			Directory.Delete(_storage, true);
		}

		/// <summary>
		/// Starts the settings as a run of the program does: from the "normero.settings" section.
		/// </summary>
		private static void StartRun()
		{
			XmlDocument config = new XmlDocument();
			// The provider names separate options and display files. The second test writes its
			// Options.xml into the storage folder before starting.
			config.LoadXml("<normero.settings><provider name=\"(Default)\" type=\"Normero.Platform.Configuration.DefaultSettingsProvider, PhotoFinale\" optionsFile=\"Options.xml\" displayFile=\"Display.xml\" /></normero.settings>");
			SettingsManager.Initialize(new ConfigurationNode(config.DocumentElement));
		}

		[Fact]
		public void SavedSettingsAreReadBackInTheNextRun()
		{
			StartRun();
			WindowSettings settings = new WindowSettings();
			Assert.Equal(640, settings.Width);
			Assert.Equal("Photos", settings.Title);

			settings.Width = 800;
			settings.Title = "My photos";
			settings.Save();

			// A second Initialize acts as the next run, so the new object's values must come from
			// what Save wrote.
			StartRun();
			WindowSettings next = new WindowSettings();
			Assert.Equal(800, next.Width);
			Assert.Equal("My photos", next.Title);
		}

		[Fact]
		public void AStoredValueThatDoesNotConvertFallsBackToTheDefault()
		{
			File.WriteAllText(Path.Combine(_storage, "Options.xml"),
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><settings><Tests><Window width=\"wide\" /></Tests></settings>");

			StartRun();

			Assert.Equal(640, new WindowSettings().Width);
		}
	}
}
