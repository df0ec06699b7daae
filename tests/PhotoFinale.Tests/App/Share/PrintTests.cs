using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Print: the print panel with the print templates that ship with the program, its preview of
	/// the pages, and the pages it prints, caught by a PreviewPrintController (the printing system
	/// still asks for an installed printer: CUPS with its PDF printer serves), or as the printer
	/// gets them, printed to a file and turned into pictures by Ghostscript. One pixel of a page
	/// is a hundredth of an inch. And File &gt; Print Setup in the main window.
	/// </summary>
	[Collection("PhotoArchive")]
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
			foreach (string file in Directory.GetFiles(Path.Combine(RepositoryRoot(), "Normero.PhotoFinale", "data", "Print Templates"), "*.xml"))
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
		/// Prints the preview's pages to the printer, as the Print button does once the printer is
		/// chosen with "Print to file": the PostScript the printer gets, each page a picture.
		/// </summary>
		private Bitmap[] PrinterPages()
		{
			PrintPreview preview = (PrintPreview)viewerPanel.Controls["printPreview"];
			PrintDocument document = new PrintDocument();
			document.PrintController = new StandardPrintController();
			document.PrinterSettings.PrintToFile = true;
			document.PrinterSettings.PrintFileName = Path.Combine(dir, "printed.ps");
			preview.StartPrinting(document);
			ProcessStartInfo gs = new ProcessStartInfo("gs", "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=png16m -r100 -sOutputFile=\"" + Path.Combine(dir, "page-%d.png") + "\" \"" + document.PrinterSettings.PrintFileName + "\"");
			gs.UseShellExecute = false;
			using (Process process = Process.Start(gs))
			{
				process.WaitForExit();
				Assert.Equal(0, process.ExitCode);
			}
			List<Bitmap> pages = new List<Bitmap>();
			for (int i = 1; File.Exists(Path.Combine(dir, "page-" + i + ".png")); i++)
			{
				using (Bitmap page = new Bitmap(Path.Combine(dir, "page-" + i + ".png")))
				{
					pages.Add(new Bitmap(page));
				}
			}
			return pages.ToArray();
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
		/// On the printer: a created page (8.5 x 11, its top left corner marked) on the full page
		/// turned landscape as the panel starts. The sheet is turned, the page upright and whole on
		/// it, and the page fills its 10 x 8 place turned a quarter clockwise, as the preview shows.
		/// </summary>
		[Fact]
		public void PrintsALandscapePageUprightOnTheTurnedSheet()
		{
			string created = Path.Combine(dir, "calendar.jpg");
			using (Bitmap calendar = new Bitmap(850, 1100))
			{
				using (Graphics g = Graphics.FromImage(calendar))
				{
					g.Clear(Color.SkyBlue);
					g.FillRectangle(Brushes.Black, 0, 0, 200, 200);
				}
				calendar.Save(created, ImageFormat.Jpeg);
			}
			panel.AddPreviewPhoto(new PhotoInfo(created));

			Bitmap[] pages = PrinterPages();

			Assert.Single(pages);
			Assert.Equal(new Size(1100, 850), pages[0].Size);
			// the place from 0.5" to 10.5" across and 0.25" to 8.25" down, the page's corner at its top right
			Assert.True(Near(pages[0].GetPixel(1020, 60), Color.Black));
			Assert.True(Near(pages[0].GetPixel(80, 60), Color.SkyBlue));
			Assert.True(Near(pages[0].GetPixel(80, 790), Color.SkyBlue));
			Assert.True(Near(pages[0].GetPixel(1020, 790), Color.SkyBlue));
			Assert.True(Near(pages[0].GetPixel(40, 425), Color.White));
			Assert.True(Near(pages[0].GetPixel(1060, 425), Color.White));
			Assert.True(Near(pages[0].GetPixel(550, 840), Color.White));
		}

		/// <summary>
		/// Job: print setup. File &gt; Print Setup has the shell show the default printer's settings
		/// (the page setup dialog of that printer).
		/// </summary>
		[Fact]
		public void PrintSetupShowsTheDefaultPrintersSettings()
		{
			string shown = null;
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				using (new Answers(form =>
				{
					if (form.GetType().Name == "DialogForm" && OrderUser.Field<CommonDialog>(form, "owner") is PageSetupDialog)
					{
						shown = OrderUser.Field<PageSetupDialog>(form, "owner").PrinterSettings.PrinterName;
						form.DialogResult = DialogResult.Cancel;
					}
				}))
				{
					OrganiseApp.Click(mainForm, "menuItem_PrintSetup");
				}
			});
			Assert.Equal(new PrinterSettings().PrinterName, shown);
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
		/// On the printer: three photos on the 4 x 6 (2 per page) layout come out at their places'
		/// size, a and b on the first page, c on the second.
		/// </summary>
		[Fact]
		public void PrintsEachPhotoAtItsPlacesSizeOnThePrinter()
		{
			ChooseLayout("4 x 6 (2 per page)");
			panel.AddPreviewPhoto(Photo("a.jpg", 1500, 1000, Color.Red));
			panel.AddPreviewPhoto(Photo("b.jpg", 1500, 1000, Color.Green));
			panel.AddPreviewPhoto(Photo("c.jpg", 1500, 1000, Color.Blue));

			Bitmap[] pages = PrinterPages();

			Assert.Equal(2, pages.Length);
			Assert.Equal(new Size(850, 1100), pages[0].Size);
			// the 6 x 4 places at (1.25", 1.25") and (1.25", 5.75")
			Assert.True(Near(pages[0].GetPixel(130, 130), Color.Red));
			Assert.True(Near(pages[0].GetPixel(720, 520), Color.Red));
			Assert.True(Near(pages[0].GetPixel(740, 300), Color.White));
			Assert.True(Near(pages[0].GetPixel(425, 550), Color.White));
			Assert.True(Near(pages[0].GetPixel(130, 580), Color.Green));
			Assert.True(Near(pages[0].GetPixel(720, 970), Color.Green));
			Assert.True(Near(pages[0].GetPixel(425, 990), Color.White));
			Assert.True(Near(pages[1].GetPixel(720, 520), Color.Blue));
			Assert.True(Near(pages[1].GetPixel(740, 300), Color.White));
			Assert.True(Near(pages[1].GetPixel(425, 550), Color.White));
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
