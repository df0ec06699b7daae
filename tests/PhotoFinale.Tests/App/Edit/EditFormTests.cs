using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AxPolyImageProLib;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Share;
using SharpLibrary.WinControls;
using Xunit;
using static PhotoFinale.Tests.Edit.EditTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Edit
{
	/// <summary>
	/// The Edit menu's dialogs: light and colour, resize and save as, rename many, caption, date
	/// taken and description, the batch wizard and the save prompt, each on photos made here and
	/// through the command it fills in.
	/// </summary>
	[Collection("PhotoArchive")]
	public class EditFormTests : IDisposable
	{
		private readonly string dir = TestPhotos.NewDirectory("edit");

		public EditFormTests()
		{
			Config.Initialize(Path.Combine(dir, "data"));
			PhotoArchive.Initialize(Path.Combine(dir, "archive"));
			AppCommand.AppDataBase = PFApp.Data;
			CommandStack.Clear();
		}

		public void Dispose()
		{
			CommandStack.Clear();
			Directory.Delete(dir, true);
		}

		private string Grey(string name)
		{
			return Photo(dir, name, 80, 60, g => g.Clear(Color.FromArgb(100, 100, 100)));
		}

		private PhotoCollection InCatalogue(params string[] paths)
		{
			PhotoArchive.AddFolder(new PhotoFolder(dir));
			PhotoCollection photos = new PhotoCollection();
			foreach (string path in paths)
			{
				photos.Add(new PhotoInfo(path));
			}
			return photos;
		}

		private static long Sum(byte[] dib)
		{
			long sum = 0;
			for (int i = 40; i < dib.Length; i++)
			{
				sum += dib[i];
			}
			return sum;
		}

		/// <summary>
		/// The colours of one column of the control as it draws itself.
		/// </summary>
		private static string Column(Control control, int x)
		{
			using (Bitmap drawn = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(drawn, new Rectangle(Point.Empty, control.Size));
				string column = "";
				for (int y = 0; y < drawn.Height; y++)
				{
					column += drawn.GetPixel(x, y).ToArgb() + " ";
				}
				return column;
			}
		}

		/// <summary>
		/// Job: light and colour with preview and original side by side. The brightness slider
		/// is drawn (its skin images are blank placeholders) and dragged with the mouse, its
		/// tracker following; it brightens the preview only; OK hands the setting to the command,
		/// which brightens the whole photo, its last row and column too.
		/// </summary>
		[Fact]
		public void LightColorPreviewsBesideTheOriginalAndOkBrightensThePhoto()
		{
			AdjustColorCommand command = new AdjustColorCommand();
			command.Image = new PFImage(Grey("grey.png"));
			using (LightColor form = new LightColor(PFApp.Data, command))
			{
				form.Show();
				Application.DoEvents();
				AxImageBox2 preview = Find<AxImageBox2>(form, "preview");
				AxImageBox2 original = Find<AxImageBox2>(form, "original");
				Assert.True(preview.Right <= original.Left && preview.Top == original.Top);

				HSkinnedSlider brightness = Find<HSkinnedSlider>(form, "brightness1");
				int x = brightness.Width * 3 / 4;
				string column = Column(brightness, x);
				Stroke(brightness, new Point(x, brightness.Height / 2));

				Assert.NotEqual(column, Column(brightness, x));
				Assert.True(Sum((byte[])preview.GetDIB()) > Sum((byte[])original.GetDIB()));
				Click(Find<Button>(form, "ok"));
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(brightness.Value - 50, command.Brightness);
			}
			Assert.True(command.Brightness > 15);

			command.Do();

			Assert.True(At(command.OutputImage, 40, 30).R > 100);
			Assert.True(At(command.OutputImage, 79, 59).R > 100, "last pixel " + At(command.OutputImage, 79, 59));
		}

		/// <summary>
		/// Job: resize and save as another format. Resize at 50 % halves the photo; Save As under a
		/// .png name writes a PNG of it and puts it in the catalogue.
		/// </summary>
		[Fact]
		public void ResizeHalvesThePhotoAndSaveAsWritesItAsPng()
		{
			string path = Photo(dir, "beach.jpg", 800, 600, g => g.Clear(Color.SteelBlue));
			ResizeCommand command = new ResizeCommand();
			command.InitialSize = new Size(800, 600);
			using (ResizeForm form = new ResizeForm(PFApp.Data, command))
			{
				form.Show();
				Find<RadioButton>(form, "radioPercent").Checked = true;
				Find<NumericUpDown>(form, "percent").Value = 50;
				Click(Find<Button>(form, "OK"));
			}
			command.Image = new PFImage(path);
			command.Do();
			Assert.Equal(new Size(400, 300), new Size(command.OutputImage.Width, command.OutputImage.Height));

			string target = Path.Combine(dir, "beach small.png");
			SaveAs saveAs = new SaveAs(new PhotoInfo(path), command.OutputImage);
			DialogResult result = ShowDialog<Normero.PhotoFinale.Controls.SaveFileDialog>(() => saveAs.ShowDialog(null), dialog =>
			{
				dialog.FileName = target;
				Click(Find<Button>(dialog, "save"));
			});

			Assert.Equal(DialogResult.OK, result);
			using (Image saved = Image.FromFile(target))
			{
				Assert.Equal(ImageFormat.Png, saved.RawFormat);
				Assert.Equal(new Size(400, 300), saved.Size);
			}
			Assert.Equal(target, saveAs.PhotoInfo.FileInfo.FullName);
			Assert.NotNull(PhotoArchive.FindFolder(saveAs.PhotoInfo));
		}

		/// <summary>
		/// A Save As that cannot write (the folder named is a file) says so and answers Cancel, so
		/// the edits do not count as saved.
		/// </summary>
		[Fact]
		public void SaveAsThatCannotWriteAnswersCancel()
		{
			string path = Grey("beach.jpg");
			SaveAs saveAs = new SaveAs(new PhotoInfo(path), new PFImage(path));
			using (ShareTestSupport.Answers answers = new ShareTestSupport.Answers(window => ShareTestSupport.AnswerMessageBox(window, DialogResult.OK)))
			{
				DialogResult result = ShowDialog<Normero.PhotoFinale.Controls.SaveFileDialog>(() => saveAs.ShowDialog(null), dialog =>
				{
					dialog.FileName = Path.Combine(path, "beach.png");
					Click(Find<Button>(dialog, "save"));
				});

				Assert.Equal(new[] { "A error occurred while saving the file." }, answers.Messages);
				Assert.Equal(DialogResult.Cancel, result);
			}
		}

		/// <summary>
		/// Job: rename several photos by a pattern. They take the name and a number in turn, and
		/// what the catalogue knew of each goes with it.
		/// </summary>
		[Fact]
		public void RenameMultipleFilesNamesThePhotosByThePattern()
		{
			string a = Grey("a.jpg"), b = Grey("b.jpg"), c = Grey("c.jpg");
			PhotoCollection photos = InCatalogue(a, b, c);
			new PhotoInfo(b).Title = "Sunset";

			using (RenameMultipleFiles form = new RenameMultipleFiles(photos))
			{
				form.Show();
				Find<TextBox>(form, "baseName").Text = "Beach";
				Click(Find<Button>(form, "ok"));
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}

			Assert.False(File.Exists(a) || File.Exists(b) || File.Exists(c));
			Assert.True(File.Exists(Path.Combine(dir, "Beach 1.jpg")) && File.Exists(Path.Combine(dir, "Beach 3.jpg")));
			Assert.Equal("Sunset", new PhotoInfo(Path.Combine(dir, "Beach 2.jpg")).Title);
		}

		/// <summary>
		/// A name another file already has is not taken over: the photo gets the name with a number
		/// in brackets.
		/// </summary>
		[Fact]
		public void RenameMultipleFilesLeavesAFileWithTheNewNameAlone()
		{
			string a = Grey("a.jpg");
			string taken = Photo(dir, "Beach 1.jpg", 10, 10, g => g.Clear(Color.Red));
			PhotoCollection photos = InCatalogue(a);

			using (RenameMultipleFiles form = new RenameMultipleFiles(photos))
			{
				form.Show();
				Find<TextBox>(form, "baseName").Text = "Beach";
				Click(Find<Button>(form, "ok"));
			}

			using (Image image = Image.FromFile(taken))
			{
				Assert.Equal(new Size(10, 10), image.Size);
			}
			Assert.True(File.Exists(Path.Combine(dir, "Beach 1 (2).jpg")));
		}

		/// <summary>
		/// Job: set caption, date taken and description for several photos. The three dialogs fill
		/// in their commands, and the batch run gives every photo all three.
		/// </summary>
		[Fact]
		public void CaptionDateAndDescriptionGoOnEveryPhotoOfTheBatch()
		{
			string a = Grey("a.jpg"), b = Grey("b.jpg");
			PhotoCollection photos = InCatalogue(a, b);
			string output = Path.Combine(dir, "out");
			Directory.CreateDirectory(output);

			SetCaptionCommand caption = new SetCaptionCommand();
			caption.FileInfo = new FileInfo(a);
			using (SetCaption form = new SetCaption(PFApp.Data, caption))
			{
				form.Show();
				Find<TextBox>(form, "caption").Text = "Holiday";
				Click(Find<Button>(form, "ok"));
			}
			SetDateTakenCommand date = new SetDateTakenCommand();
			date.FileInfo = new FileInfo(a);
			using (SetDateTaken form = new SetDateTaken(PFApp.Data, date))
			{
				form.Show();
				Find<DateTimePicker>(form, "date").Value = new DateTime(2005, 7, 14);
				Find<DateTimePicker>(form, "time").Value = new DateTime(2005, 7, 14, 15, 30, 0);
				Click(Find<Button>(form, "ok"));
			}
			SetDescriptionCommand description = new SetDescriptionCommand();
			description.FileInfo = new FileInfo(a);
			using (SetDescription form = new SetDescription(PFApp.Data, description))
			{
				form.Show();
				Find<TextBox>(form, "description").Text = "Two weeks by the sea";
				Click(Find<Button>(form, "ok"));
			}

			BatchResult result = PFApp.Command.ExecuteBatch(new List<AppCommand> { caption, date, description }, PFApp.Data, photos, (int)PFApp.Data.Package, output + Path.DirectorySeparatorChar);

			Assert.Equal(BatchResult.Success, result);
			foreach (string name in new string[] { "a.jpg", "b.jpg" })
			{
				PhotoInfo photo = new PhotoInfo(Path.Combine(output, name));
				Assert.Equal("Holiday", photo.Title);
				Assert.Equal(new DateTime(2005, 7, 14, 15, 30, 0), photo.DateTaken);
				Assert.Equal("Two weeks by the sea", photo.Description);
			}
		}

		private static Button WizardButton(Control wizard, string text)
		{
			foreach (Control control in wizard.Controls)
			{
				if (control is Button && control.Text == text)
				{
					return (Button)control;
				}
			}
			throw new InvalidOperationException(text);
		}

		/// <summary>
		/// Job: a batch of commands over several photos with its summary. The wizard goes through
		/// its pages to a summary of the photos, actions and folder; the batch it hands on turns
		/// every photo into the folder chosen.
		/// </summary>
		[Fact]
		public void BatchWizardSumsUpAndItsBatchWorksOnEveryPhoto()
		{
			string a = Grey("a.jpg"), b = Grey("b.jpg");
			PhotoCollection photos = InCatalogue(a, b);
			string output = Path.Combine(dir, "out");
			Directory.CreateDirectory(output);
			Config.SetValue("Batch Output Directory", output);

			using (BatchWizard wizard = new BatchWizard(photos, new RotateRightCommand()))
			{
				wizard.Show();
				Application.DoEvents();
				Control pages = Find<Control>(wizard, "wizard");
				Click(WizardButton(pages, "Next >"));
				Click(WizardButton(pages, "Next >"));
				Find<CheckBox>(wizard, "saveToOriginalLocation").Checked = false;
				Click(WizardButton(pages, "Next >"));

				Assert.Equal("2", Find<Label>(wizard, "summaryPhotoCount").Text);
				Assert.Equal("Rotate Right", Find<Label>(wizard, "summaryActionList").Text);
				Assert.Equal(wizard.OutputFolder, Find<Label>(wizard, "summarySaveLocation").Text);

				Click(WizardButton(pages, "Finish"));
				Assert.Equal(DialogResult.OK, wizard.DialogResult);

				BatchResult result = PFApp.Command.ExecuteBatch(wizard.CommandList, PFApp.Data, wizard.SelectedPhotos, (int)PFApp.Data.Package, wizard.OutputFolder);
				Assert.Equal(BatchResult.Success, result);
			}
			foreach (string name in new string[] { "a.jpg", "b.jpg" })
			{
				using (Image turned = Image.FromFile(Path.Combine(output, name)))
				{
					Assert.Equal(new Size(60, 80), turned.Size);
				}
			}
		}

		/// <summary>
		/// Job: an unsaved change prompts before another photo is shown. Save writes the changed
		/// photo beside the original, with " changed" in its name, and answers OK.
		/// </summary>
		[Fact]
		public void SaveImageConfirmSavesTheChangesBesideTheOriginal()
		{
			string path = Photo(dir, "beach.png", 40, 20, g =>
			{
				g.FillRectangle(Brushes.Red, 0, 0, 20, 20);
				g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
			});
			PFImage changed = ImageOperations.Mirror(new PFImage(path));

			DialogResult result = ShowDialog<SaveImageConfirm>(() => new SaveImageConfirm(new PhotoInfo(path), changed).ShowDialog(), form => Click(Find<Button>(form, "save")));

			Assert.Equal(DialogResult.OK, result);
			string saved = Path.Combine(dir, "beach changed.png");
			Assert.Equal(Color.FromArgb(0, 0, 255), At(new PFImage(saved), 5, 5));
			Assert.Equal(Color.FromArgb(255, 0, 0), At(new PFImage(path), 5, 5));
		}

		/// <summary>
		/// Don't Save answers No and writes nothing.
		/// </summary>
		[Fact]
		public void SaveImageConfirmDontSaveWritesNothing()
		{
			string path = Grey("grey.png");

			DialogResult result = ShowDialog<SaveImageConfirm>(() => new SaveImageConfirm(new PhotoInfo(path), new PFImage(path)).ShowDialog(), form => Click(Find<Button>(form, "dontSave")));

			Assert.Equal(DialogResult.No, result);
			Assert.Single(Directory.GetFiles(dir, "*.png"));
		}
	}
}
