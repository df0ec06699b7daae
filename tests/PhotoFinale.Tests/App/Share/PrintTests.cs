using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using PhotoFinale.Tests.Order;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Print: the print panel with the print templates that ship with the program, its preview of
	/// the pages, and the pages it prints, caught by a PreviewPrintController (the printing system
	/// still asks for an installed printer: CUPS with its PDF printer serves). One pixel of a page
	/// is a hundredth of an inch.
	/// </summary>
	public class PrintTests : IDisposable
	{
		private readonly string dir = NewDirectory("print");
		private readonly Form window = new Form();
		private readonly Panel viewerPanel = new Panel();
		private readonly PrintPanel panel;

		public PrintTests()
		{
			OrderUser.StartProgramData(dir);
			string templates = PFApp.Data.ApplicationDataDirectory + @"\Print Templates\";
			Directory.CreateDirectory(templates);
			foreach (string file in Directory.GetFiles(Path.Combine(RepositoryRoot(), "006_Normero", "data", "Print Templates"), "*.xml"))
			{
				File.Copy(file, templates + Path.GetFileName(file), true);
			}
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "printing needs an installed printer (CUPS with printer-driver-cups-pdf)");

			window.ClientSize = new Size(700, 500);
			viewerPanel.Dock = DockStyle.Fill;
			window.Controls.Add(viewerPanel);
			panel = new PrintPanel(viewerPanel, null);
			panel.Dock = DockStyle.Left;
			window.Controls.Add(panel);
			window.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			window.Dispose();
			Directory.Delete(dir, true);
		}

		private static string RepositoryRoot([CallerFilePath] string source = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..", "..", ".."));
		}

		private PhotoInfo Photo(string name, int width, int height, Color color)
		{
			return new PhotoInfo(Jpeg(dir, name, width, height, color));
		}

		private void ChooseLayout(string name)
		{
			DataListView list = OrderUser.Field<DataListView>(panel, "printSizeList");
			foreach (ListViewItem item in list.Items)
			{
				if (item.Text == name)
				{
					item.Selected = true;
					Application.DoEvents();
					return;
				}
			}
			throw new InvalidOperationException("no print size " + name);
		}

		/// <summary>
		/// Prints the preview's pages as the Print button does once the printer is chosen.
		/// </summary>
		private Bitmap[] PrintPages()
		{
			PrintPreview preview = (PrintPreview)viewerPanel.Controls["printPreview"];
			PrintDocument document = new PrintDocument();
			PreviewPrintController controller = new PreviewPrintController();
			document.PrintController = controller;
			preview.StartPrinting(document);
			PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
			Bitmap[] bitmaps = new Bitmap[pages.Length];
			for (int i = 0; i < pages.Length; i++)
			{
				bitmaps[i] = new Bitmap(pages[i].Image);
			}
			return bitmaps;
		}

		/// <summary>
		/// Job: one photo per page. The panel opens on the default paper (8.5" x 11") with its
		/// first size, a full page 8 x 10 turned landscape as the panel starts; two photos print on
		/// two letter pages, each filling the 10 x 8 inches in the middle.
		/// </summary>
		[Fact]
		public void PrintsOnePhotoPerPage()
		{
			panel.AddPreviewPhoto(Photo("red.jpg", 1500, 1200, Color.Red));
			panel.AddPreviewPhoto(Photo("blue.jpg", 1500, 1200, Color.Blue));

			Bitmap[] pages = PrintPages();

			Assert.Equal(2, pages.Length);
			Assert.Equal(new Size(1100, 850), Landscape(pages[0]));
			Assert.True(Near(AtLandscape(pages[0], 550, 425), Color.Red));
			Assert.True(Near(AtLandscape(pages[1], 550, 425), Color.Blue));
			// the photo fills its place, from 0.5" to 10.5" across and 0.25" to 8.25" down
			Assert.True(Near(AtLandscape(pages[0], 55, 30), Color.Red));
			Assert.True(Near(AtLandscape(pages[0], 1045, 820), Color.Red));
			Assert.True(Near(AtLandscape(pages[0], 45, 425), Color.White));
			Assert.True(Near(AtLandscape(pages[0], 550, 835), Color.White));
		}

		/// <summary>
		/// A landscape page's size, whether the printing system turned the sheet (as .NET does) or
		/// left it upright with the page drawn turned on it (as Mono does).
		/// </summary>
		private static Size Landscape(Bitmap page)
		{
			return new Size(Math.Max(page.Width, page.Height), Math.Min(page.Width, page.Height));
		}

		/// <summary>
		/// The pixel at a point of a landscape page; on an upright sheet the page's top runs down
		/// the sheet's right edge.
		/// </summary>
		private static Color AtLandscape(Bitmap page, int x, int y)
		{
			return page.Width >= page.Height ? page.GetPixel(x, y) : page.GetPixel(page.Width - 1 - y, x);
		}

		/// <summary>
		/// Job: several sizes on a page. The 5 x 7 and two 3.5 x 5 layout takes three photos on one
		/// page, each in its place and size; a landscape photo is turned for an upright place.
		/// </summary>
		[Fact]
		public void PrintsSeveralSizesOnAPage()
		{
			ChooseLayout("5 x 7 and 3.5 x 5 (3 per page)");
			panel.AddPreviewPhoto(Photo("red.jpg", 1400, 1000, Color.Red));
			panel.AddPreviewPhoto(Photo("green.jpg", 1400, 1000, Color.Green));
			panel.AddPreviewPhoto(Photo("blue.jpg", 700, 1000, Color.Blue));

			Bitmap[] pages = PrintPages();

			Assert.Single(pages);
			Assert.Equal(new Size(850, 1100), pages[0].Size);
			// the 7 x 5 at (0.75", 0.5"), the 3.5 x 5 places at (0.75", 5.75") and (4.25", 5.75")
			Assert.True(Near(pages[0].GetPixel(425, 300), Color.Red));
			Assert.True(Near(pages[0].GetPixel(80, 55), Color.Red));
			Assert.True(Near(pages[0].GetPixel(770, 545), Color.Red));
			Assert.True(Near(pages[0].GetPixel(250, 825), Color.Green));
			Assert.True(Near(pages[0].GetPixel(600, 825), Color.Blue));
			Assert.True(Near(pages[0].GetPixel(425, 565), Color.White));
			Assert.True(Near(pages[0].GetPixel(425, 1090), Color.White));
		}

		/// <summary>
		/// With "same photo in every print" each photo gets a page of its own, in every place.
		/// </summary>
		[Fact]
		public void SameForAllPutsEachPhotoInEveryPlaceOfItsPage()
		{
			ChooseLayout("5 x 7 and 3.5 x 5 (3 per page)");
			OrderUser.Field<CheckBox>(panel, "printSameForAll").Checked = true;
			panel.AddPreviewPhoto(Photo("red.jpg", 1400, 1000, Color.Red));
			panel.AddPreviewPhoto(Photo("green.jpg", 1400, 1000, Color.Green));

			Bitmap[] pages = PrintPages();

			Assert.Equal(2, pages.Length);
			foreach (Point place in new[] { new Point(425, 300), new Point(250, 825), new Point(600, 825) })
			{
				Assert.True(Near(pages[0].GetPixel(place.X, place.Y), Color.Red));
				Assert.True(Near(pages[1].GetPixel(place.X, place.Y), Color.Green));
			}
		}

		/// <summary>
		/// The orientation buttons turn a layout that allows it; a layout of one orientation keeps
		/// it and turns the buttons off.
		/// </summary>
		[Fact]
		public void OnlyALayoutOfEitherOrientationIsTurned()
		{
			panel.AddPreviewPhoto(Photo("red.jpg", 1200, 1500, Color.Red));
			OrderUser.Field<RadioButton>(panel, "printPortrait").Checked = true;
			Application.DoEvents();
			Assert.Equal(new Size(850, 1100), PrintPages()[0].Size);

			ChooseLayout("4 x 6 (2 per page)");
			Assert.False(OrderUser.Field<RadioButton>(panel, "printLandscape").Enabled);
			OrderUser.Field<RadioButton>(panel, "printLandscape").Checked = true;
			Application.DoEvents();
			Bitmap page = PrintPages()[0];
			Assert.Equal(new Size(850, 1100), page.Size);
			// an upright photo turned for the wide 6 x 4 place at (1.25", 1.25")
			Assert.True(Near(page.GetPixel(425, 325), Color.Red));
			Assert.True(Near(page.GetPixel(425, 775), Color.White));
		}
	}
}
