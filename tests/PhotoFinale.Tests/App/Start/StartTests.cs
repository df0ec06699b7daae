using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using Xunit;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Start
{
	/// <summary>
	/// The program's start and the main window's own menus (View, Options, Welcome, About, Help).
	/// The window is the one OrganiseApp starts behind the licence check (QuickStart package).
	/// </summary>
	[Collection("PhotoArchive")]
	public class StartTests
	{
		/// <summary>
		/// Job: the program starts to its main window with its menus, folder tree, thumbnails and
		/// viewer; a photo chosen in the thumbnails shows in the viewer.
		/// </summary>
		[Fact]
		public void MainWindowOpensWithItsMenusFolderTreeThumbnailsAndViewer()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				Assert.True(mainForm.StartupCompleteConstructor);
				Assert.Same(mainForm, PFApp.Data.MainForm);
				string[] menus = new string[mainForm.Menu.MenuItems.Count];
				for (int i = 0; i < menus.Length; i++)
				{
					menus[i] = mainForm.Menu.MenuItems[i].Text.Trim();
				}
				Assert.Equal(new[] { "&File", "&Edit", "&View", "&Organize", "Share", "&Help" }, menus);

				PhotoFolder folder = OrganiseApp.AddFolder("start", 2);
				bool listed = false;
				foreach (ListViewItem item in mainForm.NavigationControl.FolderListView.Items)
				{
					listed |= item.Tag == folder;
				}
				Assert.True(listed, "the folder tree does not list the folder");
				Assert.Equal(2, mainForm._thumbBrowser.Photos.Count);

				PhotoInfo photo = OrganiseApp.Photo(folder, "b.jpg");
				mainForm._thumbBrowser.SetSingleSelectedPhoto(photo);
				Viewer viewer = OrderUser.Field<Viewer>(mainForm, "_viewer");
				Assert.True(viewer.ImageLoaded);
				Assert.Same(photo, viewer.PhotoInfo);
				Assert.Equal(30, viewer.PFImage.Width);
			});
		}

		/// <summary>
		/// Job: started as a user starts it (mono PhotoFinale.exe, no licence installed), the
		/// program stops at the licence check: it ends by itself without opening its window, and
		/// the check's message says why.
		/// </summary>
		[Fact]
		public void StartedAsAUserStartsItTheProgramStopsAtTheLicenceCheck()
		{
			LicenseException refused = Assert.Throws<LicenseException>(delegate { new CoreCheck().GetLicense(); });
			Assert.Contains("No valid license for Normero.PhotoFinale.CoreCheck", refused.Message);

			// This test process holds the program's single-instance name; a second copy would stop
			// there instead, so the name is let go while the copy runs.
			SingleInstanceName.Release();
			try
			{
				ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\"");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				start.RedirectStandardError = true;
				using (Process program = Process.Start(start))
				{
					string output = program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd();
					Assert.True(program.WaitForExit(120000), "the program did not stop");
					Assert.True(program.ExitCode == 0, "the program failed: " + output);
				}
			}
			finally
			{
				SingleInstanceName.Take();
			}
		}

		/// <summary>
		/// A licence file in the program's folder that the maker did not sign grants nothing.
		/// </summary>
		[Fact]
		public void ALicenceFileTheMakerDidNotSignIsRefused()
		{
			string file = Path.Combine(AppLocation.Directory, "Normero.PhotoFinale.DLL.licenses");
			File.WriteAllText(file, "<License serialNumber=\"1234\" trial=\"false\"><Limits><Limit type=\"Runtime\" /></Limits></License>");
			try
			{
				CoreCheck check = new CoreCheck();
				LicenseException refused = Assert.Throws<LicenseException>(delegate { check.GetLicense(); });
				Assert.Contains("does not carry the publisher's signature", refused.Message);
				Assert.True(check.IsTrial);
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// Job: the Welcome screen's choices set the startup action that the main window then
		/// runs (Help > Welcome); Escape leaves it as it was.
		/// </summary>
		[Fact]
		public void WelcomeChoicesSetTheStartupAction()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				string[] buttons = { "getPhotosButton", "viewCDButton", "continueLabel" };
				StartupAction[] actions = { StartupAction.Transfer, StartupAction.ViewCD, StartupAction.None };
				for (int i = 0; i < buttons.Length; i++)
				{
					string button = buttons[i];
					OrganiseApp.WhenShown<Welcome>(delegate(Welcome welcome) { OrganiseApp.Click(welcome, button); });
					Assert.Equal(DialogResult.OK, mainForm.ShowWelcome());
					Assert.Equal(actions[i], PFApp.Data.StartupAction);
				}

				PFApp.Data.StartupAction = StartupAction.Print;
				OrganiseApp.WhenShown<Welcome>(delegate(Welcome welcome)
				{
					OrganiseApp.Call(welcome, "Welcome_KeyDown", welcome, new KeyEventArgs(Keys.Escape));
				});
				Assert.Equal(DialogResult.Cancel, mainForm.ShowWelcome());
				Assert.Equal(StartupAction.Print, PFApp.Data.StartupAction);
				PFApp.Data.StartupAction = StartupAction.None;
			});
		}

		/// <summary>
		/// Job: Options are saved to the settings file and read back.
		/// </summary>
		[Fact]
		public void OptionsAreSavedAndReadBack()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				bool fullPath = (bool)Config.GetValue("Full Path in Titlebar");
				decimal undoLevels = (decimal)Config.GetValue("Undo Levels");
				try
				{
					OrganiseApp.WhenShown<Options>(delegate(Options dialog)
					{
						OrderUser.Field<CheckBox>(dialog, "showFullPath").Checked = !fullPath;
						OrderUser.Field<NumericUpDown>(dialog, "undoLevels").Value = 9;
						OrganiseApp.Click(dialog, "ok");
					});
					OrganiseApp.Click(mainForm, "editMenu_Options");
					Assert.Equal(!fullPath, (bool)Config.GetValue("Full Path in Titlebar"));

					Config.SaveSettings();
					Config.SetValue("Full Path in Titlebar", fullPath);
					Config.SetValue("Undo Levels", undoLevels);
					Config.LoadSettings();
					Assert.Equal(!fullPath, (bool)Config.GetValue("Full Path in Titlebar"));
					Assert.Equal(9m, (decimal)Config.GetValue("Undo Levels"));
					using (Options again = new Options())
					{
						Assert.Equal(!fullPath, OrderUser.Field<CheckBox>(again, "showFullPath").Checked);
						Assert.Equal(9m, OrderUser.Field<NumericUpDown>(again, "undoLevels").Value);
					}
				}
				finally
				{
					Config.SetValue("Full Path in Titlebar", fullPath);
					Config.SetValue("Undo Levels", undoLevels);
					Config.SaveSettings();
				}
			});
		}

		/// <summary>
		/// Job: the toolbar (large, small, hidden) and the navigation (large, small) follow the
		/// View menu, are kept in the settings and checked in the menu.
		/// </summary>
		[Fact]
		public void ToolbarAndNavigationFollowTheViewMenu()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				MainToolPanel toolbar = OrderUser.Field<MainToolPanel>(mainForm, "mainToolPanel");
				Panel container = OrderUser.Field<Panel>(mainForm, "toolPanelContainer");

				OrganiseApp.Click(mainForm, "menuItem_ToolbarSize_Small");
				Assert.Equal(ToolbarDisplay.Small, toolbar.DisplayMode);
				Assert.IsType<MainToolPanelSmall>(toolbar.Controls[0]);
				Assert.Equal(toolbar.Controls[0].Width, container.Width);
				Assert.Equal((int)ToolbarDisplay.Small, (int)Config.GetValue("ToolbarDisplay"));

				OrganiseApp.Click(mainForm, "menuItem_ToolbarSize_Hide");
				Assert.Equal(0, container.Width);
				Assert.Equal(0, toolbar.Controls.Count);

				OrganiseApp.Click(mainForm, "menuItem_ToolbarSize_Large");
				Assert.IsType<MainToolPanelLarge>(toolbar.Controls[0]);
				Assert.Equal(toolbar.Controls[0].Width, container.Width);

				OrganiseApp.Click(mainForm, "menuItem_NavigationPanelSize_Small");
				Assert.Equal(NavigationPanelDisplay.Small, mainForm.NavigationControl.DisplayMode);
				OrganiseApp.Call(mainForm, "ValidateOptionElements");
				Assert.True(OrderUser.Field<MenuItem>(mainForm, "menuItem_NavigationPanelSize_Small").Checked);
				Assert.False(OrderUser.Field<MenuItem>(mainForm, "menuItem_NavigationPanelSize_Large").Checked);
				Assert.True(OrderUser.Field<MenuItem>(mainForm, "menuItem_ToolbarSize_Large").Checked);

				OrganiseApp.Click(mainForm, "menuItem_NavigationPanelSize_Large");
				Assert.Equal((int)NavigationPanelDisplay.Large, (int)Config.GetValue("NavigationPanelDisplay"));
			});
		}

		/// <summary>
		/// Job: About shows the installed version (update.xml beside the program) with the
		/// package's letter.
		/// </summary>
		[Fact]
		public void AboutShowsTheVersion()
		{
			OrganiseApp.Run(delegate
			{
				using (About about = new About())
				{
					Assert.Equal("Version: 4.0.0Q", OrderUser.Field<Label>(about, "version").Text);
					Assert.EndsWith("Quick Start", about.Text);
				}
			});
		}

		/// <summary>
		/// Job: Help's upgrade link names the upgrade page for this dealer, package and version,
		/// and is offered because the copy is not licensed; Make a Suggestion opens its form.
		/// </summary>
		[Fact]
		public void HelpOffersTheUpgradeLinkAndTheSuggestionForm()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				Assert.True(OrderUser.Field<MenuItem>(mainForm, "menuItem_GetPremium").Visible);
				Assert.Equal("http://www.normero.com/upgrade?cobrand=" + PFApp.Data.Brand.AccountName + "&product=PF4&package=QuickStart&version=4.0.0Q", PFApp.Data.UpgradeUrl);

				bool shown = false;
				OrganiseApp.WhenShown<EmailSuggestion>(delegate(EmailSuggestion suggestion)
				{
					shown = true;
					suggestion.Close();
				});
				OrganiseApp.Click(mainForm, "menuItem_Suggestion");
				Assert.True(shown);
			});
		}

		/// <summary>
		/// The program's single-instance name, which AppSystem keeps for the process.
		/// </summary>
		private class SingleInstanceName : AppSystem
		{
			public static void Release()
			{
				spi.Dispose();
			}

			public static void Take()
			{
				spi = new SingleProgramInstance("PhotoFinaleSingleInstance");
			}
		}
	}
}
