using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using PhotoFinale.Tests.Organise;
using Xunit;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Share > Set as Desktop Wallpaper, in the main window (the desktop's stand-in writes the
	/// wallpaper it is given into the file PF_WALLPAPER_FILE names).
	/// </summary>
	[Collection("PhotoArchive")]
	public class WallpaperTests
	{
		/// <summary>
		/// Job: the photo in the viewer (b.jpg, 30 x 25), fitted into the screen, is saved as the wallpaper bitmap
		/// of the program's data folder and handed to the desktop once the user agrees.
		/// </summary>
		[Fact]
		public void SetsThePhotoAsTheDesktopWallpaper()
		{
			string record = Path.Combine(Path.GetTempPath(), "pf-wallpaper-" + Guid.NewGuid().ToString("N") + ".txt");
			Environment.SetEnvironmentVariable("PF_WALLPAPER_FILE", record);
			try
			{
				Size screen = Size.Empty;
				OrganiseApp.Run(delegate
				{
					MainForm mainForm = OrganiseApp.Fresh();
					PhotoFolder folder = OrganiseApp.AddFolder("wallpaper", 2);
					mainForm._thumbBrowser.SetSingleSelectedPhoto(OrganiseApp.Photo(folder, "b.jpg"));
					screen = Screen.PrimaryScreen.Bounds.Size;

					OrganiseApp.AnswerMessageBox(DialogResult.OK);
					OrganiseApp.Click(mainForm, "menuItem_SetWallpaper");
				});

				string wallpaper = File.ReadAllText(record);
				Assert.Equal(PFApp.Data.ApplicationDataDirectory + "\\WallPaper.bmp", wallpaper);
				using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(wallpaper))))
				{
					Assert.Equal(ImageUtil.FitRectangleInside(screen, new Size(30, 25)), image.Size);
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("PF_WALLPAPER_FILE", null);
				File.Delete(record);
			}
		}
	}
}
