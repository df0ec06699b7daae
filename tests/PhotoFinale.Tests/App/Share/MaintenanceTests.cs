using System;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Maintenance (Help > Maintenance): resetting the catalogue and its thumbnails, and the
	/// licence page.
	/// </summary>
	[Collection("PhotoArchive")]
	public class MaintenanceTests
	{
		/// <summary>
		/// Job: maintenance rebuilds the catalogue and thumbnails. "Reset folders and categories",
		/// confirmed, empties the catalogue and the thumbnail cache of the main window (the photo
		/// files stay), and a photo's thumbnail is made anew when it is asked for.
		/// </summary>
		[Fact]
		public void ResetEmptiesTheCatalogueAndItsThumbnails()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("maintenance", 2);
				PhotoInfo photo = OrganiseApp.Photo(folder, "a.jpg");
				ImageCache.CacheThumbnail(photo);
				string cache = PFApp.Data.CacheDataDirectory;
				Assert.NotEmpty(Directory.GetFiles(cache, "*", SearchOption.AllDirectories));

				// clicked from the dialog's own loop, so its message box can be answered in turn
				OrganiseApp.WhenShown<Maintenance>(form => form.BeginInvoke(new MethodInvoker(() => OrganiseApp.Click(form, "reset"))));
				OrganiseApp.AnswerMessageBox(DialogResult.Yes);
				// finding photos again is no part of the QuickStart package: its upgrade note is shown
				OrganiseApp.WhenShown<UpgradeNotify>(form => OrganiseApp.Click(form, "dontUpgrade"));
				OrganiseApp.Call(mainForm, "MaintenanceOptions", MaintenanceMode.General);

				Assert.Empty(PhotoArchive.AllPhotos);
				Assert.Empty(Directory.GetFiles(cache, "*", SearchOption.AllDirectories));
				Assert.True(File.Exists(photo.FileInfo.FullName));
				using (System.Drawing.Bitmap thumbnail = ImageCache.GetThumbnail(new PhotoInfo(photo.FileInfo.FullName)))
				{
					Assert.NotNull(thumbnail);
				}
			});
		}

		/// <summary>
		/// Job: revoking the licence, confirmed, is refused when no licence is installed: nothing
		/// is revoked and no revocation code is given.
		/// </summary>
		[Fact]
		public void RevokingIsRefusedWithoutALicence()
		{
			string dir = NewDirectory("maintenance");
			try
			{
				OrderUser.StartProgramData(dir);
				using (Maintenance form = new Maintenance(MaintenanceMode.License))
				{
					form.Show();
					using (Answers answers = new Answers(window => AnswerMessageBox(window, DialogResult.Yes)))
					{
						Click(form, "revokeLicense");
						Assert.Equal(2, answers.Messages.Count);
						Assert.StartsWith("Are you sure you want to revoke the license", answers.Messages[0]);
						Assert.Equal("Photo Finale registration was not detected on this system.", answers.Messages[1]);
					}
				}
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// Job: direct order settings. OK with a port out of range is refused with a message and
		/// the dialog (shown modally, as the program shows it) stays open, its result still none,
		/// for the port to be put right.
		/// </summary>
		[Fact]
		public void OKWithAPortOutOfRangeKeepsTheDialogOpen()
		{
			string dir = NewDirectory("maintenance");
			try
			{
				OrderUser.StartProgramData(dir);
				DialogResult afterOK = DialogResult.Abort;
				using (Answers answers = new Answers(delegate(Form window)
				{
					if (window is Maintenance)
					{
						window.BeginInvoke(new MethodInvoker(delegate
						{
							OrderUser.Type(window, "directOrderPort", "70000");
							Click(window, "ok");
							afterOK = window.DialogResult;
							Click(window, "cancel");
						}));
					}
					AnswerMessageBox(window, DialogResult.OK);
				}))
				{
					using (Maintenance form = new Maintenance(MaintenanceMode.DirectOrder))
					{
						form.ShowDialog();
					}
					Assert.Equal("Please enter a port number between 0 and 65535.", Assert.Single(answers.Messages));
				}
				Assert.Equal(DialogResult.None, afterOK);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}

	/// <summary>
	/// Maintenance's dealer code (Ctrl+Shift+F7), which brands the program for a dealer at the
	/// services' stand-in.
	/// </summary>
	[Collection("NormeroServices")]
	public class DealerCodeTests : IDisposable
	{
		private readonly string dir = NewDirectory("dealer-code");
		private readonly DealerBrand brand = PFApp.Data.Brand;

		public DealerCodeTests()
		{
			OrderUser.StartProgramData(dir);
			PFApp.Data.Brand = new DealerBrand(dir + Path.DirectorySeparatorChar);
		}

		public void Dispose()
		{
			PFApp.Data.Brand = brand;
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Job: with the default settings (no direct order host) a dealer code of 4 digits is
		/// taken and the program is branded for that dealer; a shorter code is refused.
		/// </summary>
		[Fact]
		public void AFourDigitDealerCodeIsTakenAndAShorterOneRefused()
		{
			Assert.StartsWith("The update could not be completed, please make sure you have entered the right code (a 4 digit number).", EnterDealerCode("12"));
			Assert.Equal(DealerBrand.DefaultAccountName, PFApp.Data.Brand.AccountName);
			Assert.Equal("Photo Finale has been updated to dealer 1234", EnterDealerCode("1234"));
			Assert.Equal("1234", PFApp.Data.Brand.AccountName);
		}

		/// <summary>
		/// Enters the code in Maintenance (shown as the program shows it) and clicks OK; the
		/// message the program gives.
		/// </summary>
		private static string EnterDealerCode(string code)
		{
			using (Answers answers = new Answers(delegate(Form window)
			{
				if (window is Maintenance)
				{
					window.BeginInvoke(new MethodInvoker(delegate
					{
						OrderUser.Field<TextBox>(window, "accountName").Text = code;
						Click(window, "ok");
						window.Close();
					}));
				}
				AnswerMessageBox(window, DialogResult.OK);
			}))
			{
				using (Maintenance form = new Maintenance(MaintenanceMode.DealerCode))
				{
					form.ShowDialog();
				}
				return Assert.Single(answers.Messages);
			}
		}
	}
}
