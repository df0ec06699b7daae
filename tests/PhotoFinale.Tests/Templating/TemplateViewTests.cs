using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;
using Xunit;

namespace PhotoFinale.Tests.Templating
{
	/// <summary>
	/// The Create jobs on the templates that ship in Normero.PhotoFinale.Templating/data.
	/// </summary>
	public class TemplateViewTests
	{
		/// <summary>
		/// Job: a greeting card made from its template with a chosen photo and text, saved as the
		/// JPEG the Create panel saves.
		/// </summary>
		[Fact]
		public void CardWithPhotoAndTextIsSavedAsJpeg()
		{
			string dir = TempDir();
			using (TemplateView view = new TemplateView())
			{
				view.LoadTemplate(Path.Combine(ProjectsDirectory, "Greeting Cards", "Birthday Card_5x7_Portrait.xml"));
				Assert.False(view.UserCompleted);

				view.AddPhoto(SolidJpeg(Path.Combine(dir, "red.jpg"), Color.Red));
				TextContent greeting = Text(view, 0, "Greeting");
				greeting.Text.Value = "Happy 40th, Sam!";
				Assert.True(view.UserCompleted);

				string saved = Path.Combine(dir, "card.jpg");
				view.PhotoSize = PhotoSize.Original;
				view.Render(saved, ImageFormat.Jpeg, 100, true);

				Assert.Contains("Happy 40th, Sam!", view.ToString());
				using (Bitmap card = new Bitmap(saved))
				{
					Assert.Equal(new Size(500, 700), card.Size);
					Color photo = card.GetPixel(250, 260);
					Assert.True(photo.R > 200 && photo.G < 60 && photo.B < 60, "the photo is not in its slot: " + photo);
					Assert.True(CountPixels(card, Inches(greeting.Rectangle, 100), c => c.R > 120 && c.G < 110) > 50, "the greeting is not drawn");
				}
			}
		}

		/// <summary>
		/// Job: the calendar page of a chosen month, with that month's dates and its page number.
		/// </summary>
		[Fact]
		public void CalendarPageOfChosenMonthHasItsDatesAndPageNumber()
		{
			string dir = TempDir();
			using (TemplateView view = new TemplateView())
			{
				view.LoadTemplate(Path.Combine(ProjectsDirectory, "Calendars", "Photo Calendar_8.5x11_Portrait.xml"));
				Assert.Equal(12, view.Template.Page.Count);

				view.CurrentPageIndex = 2;
				Assert.Equal("March 2027", Text(view, 2, "Month").Text.Value);
				string[] weeks = Text(view, 2, "Dates").Text.Value.Split('\n');
				// 1 March 2027 is a Monday, the second column; the month ends on the 31st
				Assert.Equal("      1", weeks[1].Substring(0, 7).TrimEnd());
				Assert.EndsWith(" 31", weeks[weeks.Length - 1]);

				view.AddPhoto(SolidJpeg(Path.Combine(dir, "blue.jpg"), Color.Blue));
				string saved = Path.Combine(dir, "march.png");
				view.Render(saved, ImageFormat.Png, 100, true);
				Rectangle number = Inches(view.Template.PageNumbers.TextContent.Rectangle, 100);
				using (Bitmap page = new Bitmap(saved))
				{
					Assert.Equal(new Size(850, 1100), page.Size);
					Assert.True(CountPixels(page, number, c => c.R < 200) > 5, "the page number is not drawn");
					Assert.True(CountPixels(page, Inches(Text(view, 2, "Dates").Rectangle, 100), c => c.R < 150) > 500, "the dates are not drawn");
				}

				view.Template.PageNumbers.NotVisible = true;
				view.Render(saved, ImageFormat.Png, 100, true);
				using (Bitmap page = new Bitmap(saved))
				{
					Assert.Equal(0, CountPixels(page, number, c => c.R < 200));
				}
			}
		}

		/// <summary>
		/// Job: a text's font, size, style and colour changed as the text style form changes them.
		/// </summary>
		[Fact]
		public void TextFontAndColourChange()
		{
			string dir = TempDir();
			using (TemplateView view = new TemplateView())
			{
				view.LoadTemplate(Path.Combine(ProjectsDirectory, "Greeting Cards", "Birthday Card_5x7_Portrait.xml"));
				TextContent greeting = Text(view, 0, "Greeting");
				Assert.Contains("Courier New", view.GetFontList(greeting));
				Assert.Equal(FontStyle.Bold, view.GetFontStyle(greeting));

				view.SetTextStyle(greeting, "Courier New", 20f, FontStyle.Bold | FontStyle.Italic, Color.FromArgb(0, 0, 255), false);

				TemplateView reread = new TemplateView();
				reread.FromString(view.ToString());
				TextContent changed = Text(reread, 0, "Greeting");
				Assert.Equal("Courier New", changed.Font.Value);
				Assert.Equal(20f, changed.FontSize.Value);
				Assert.Equal(FontStyle.Bold | FontStyle.Italic, reread.GetFontStyle(changed));

				string saved = Path.Combine(dir, "blue.png");
				view.Render(saved, ImageFormat.Png, 100, true);
				using (Bitmap card = new Bitmap(saved))
				{
					Rectangle rect = Inches(greeting.Rectangle, 100);
					Assert.True(CountPixels(card, rect, c => c.B > 150 && c.R < 100 && c.G < 100) > 50, "the greeting is not blue");
					Assert.Equal(0, CountPixels(card, rect, c => c.R > 150 && c.G < 100));
				}
			}
		}

		/// <summary>
		/// Saving waits for every photo slot and every customer text: an album page with one slot
		/// empty, or with its caption cleared, is not complete.
		/// </summary>
		[Fact]
		public void ProjectIsCompleteOnlyWithEveryPhotoAndText()
		{
			string dir = TempDir();
			string photo = SolidJpeg(Path.Combine(dir, "green.jpg"), Color.Green);
			using (TemplateView view = new TemplateView())
			{
				view.LoadTemplate(Path.Combine(ProjectsDirectory, "Album Pages", "Album Page_8x10_Portrait.xml"));
				for (int i = 0; i < 3; i++)
				{
					view.AddPhoto(photo);
				}
				Assert.Equal(3, view.GetPhotoPaths().Count);
				Assert.False(view.UserCompleted);

				view.AddPhoto(photo);
				Assert.True(view.UserCompleted);

				Text(view, 0, "Caption").Text.Value = "";
				Assert.False(view.UserCompleted);
			}
		}

		/// <summary>
		/// Design text (editable "No") is not the customer's to fill, so the text list leaves it out.
		/// </summary>
		[Fact]
		public void OnlyCustomerTextIsEditable()
		{
			using (TemplateView view = new TemplateView())
			{
				view.LoadTemplate(Path.Combine(ProjectsDirectory, "Certificates", "Certificate of Achievement_11x8.5_Landscape.xml"));
				Assert.False(TemplateView.ItemEditable(Text(view, 0, "Title")));
				Assert.True(TemplateView.ItemEditable(Text(view, 0, "Recipient")));
			}
		}

		/// <summary>
		/// A stored project (the basket keeps it as XML) comes back with its photos; text that is
		/// not a template is refused with TemplateIOException.
		/// </summary>
		[Fact]
		public void ProjectXmlRoundTripsAndBadXmlIsRefused()
		{
			string dir = TempDir();
			string photo = SolidJpeg(Path.Combine(dir, "photo.jpg"), Color.Red);
			using (TemplateView view = new TemplateView())
			using (TemplateView stored = new TemplateView())
			{
				view.LoadTemplate(Path.Combine(ProjectsDirectory, "Frames", "Classic Frame_8x10_Portrait.xml"));
				view.AddPhoto(photo);
				stored.DisableUI = true;
				stored.FromString(view.ToString());
				Assert.Equal(new[] { photo }, stored.GetPhotoPaths().ToArray());
				Assert.True(stored.UserCompleted);

				Assert.Throws<TemplateIOException>(() => stored.FromString("<Order>not a template</Order>"));
			}
		}

		/// <summary>
		/// A template's font and colour lists sort by their fonts, their colour names and their
		/// number of colours.
		/// </summary>
		[Fact]
		public void FontAndColourListsSortByTheirEntries()
		{
			TemplateFontListCollection fonts = new TemplateFontListCollection();
			fonts.Add(new TemplateFontList("Modern", new StringCollection { "Verdana" }));
			fonts.Add(new TemplateFontList("Classic", new StringCollection { "Georgia", "Times New Roman" }));
			Assert.Equal("Classic", fonts.ToSortedCollection(TemplateFontList.GetComparer("Font", false, null))[0].Name);

			TemplateColorListColorCollection two = new TemplateColorListColorCollection();
			two.Add(new TemplateColorListColor(255, 255, 0, 0));
			two.Add(new TemplateColorListColor(255, 255, 128, 0));
			TemplateColorListCollection colours = new TemplateColorListCollection();
			colours.Add(new TemplateColorList("Warm", new StringCollection { "Red", "Orange" }, two));
			colours.Add(new TemplateColorList("Cool", new StringCollection { "Blue" }, new TemplateColorListColorCollection()));
			Assert.Equal("Cool", colours.ToSortedCollection(TemplateColorList.GetComparer("Name", false, null))[0].List);
			Assert.Equal("Cool", colours.ToSortedCollection(TemplateColorList.GetComparer("Color(Length)", false, null))[0].List);
		}

		#region Helpers

		internal static string ProjectsDirectory
		{
			get
			{
				// the repository is three folders above this source file
				string root = Path.GetFullPath(Path.Combine(SourceDirectory(), "..", "..", ".."));
				return Path.Combine(root, "Normero.PhotoFinale.Templating", "data", "Graphics", "Projects");
			}
		}

		private static string SourceDirectory([CallerFilePath] string path = "")
		{
			return Path.GetDirectoryName(path);
		}

		private static string TempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pf-templating-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		private static string SolidJpeg(string path, Color color)
		{
			using (Bitmap bitmap = new Bitmap(320, 240))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		private static TextContent Text(TemplateView view, int page, string name)
		{
			foreach (TextContent textContent in view.Template.Page[page].TextContent)
			{
				if (textContent.Name == name)
				{
					return textContent;
				}
			}
			throw new ArgumentException(name);
		}

		private static Rectangle Inches(TextContentRectangle rect, int dpi)
		{
			return Rectangle.Round(new RectangleF(rect.left * dpi, rect.top * dpi, rect.width * dpi, rect.height * dpi));
		}

		private static int CountPixels(Bitmap bitmap, Rectangle rect, Func<Color, bool> match)
		{
			int count = 0;
			rect.Intersect(new Rectangle(Point.Empty, bitmap.Size));
			for (int y = rect.Top; y < rect.Bottom; y++)
			{
				for (int x = rect.Left; x < rect.Right; x++)
				{
					if (match(bitmap.GetPixel(x, y)))
					{
						count++;
					}
				}
			}
			return count;
		}

		#endregion
	}
}
