using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Templating;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Services;
using SharpLibrary.WinControls;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Create: the Create panel over the projects data that ships with the program, for the
	/// dealer whose lab definition the client service's stand-in gives.
	/// </summary>
	[Collection("NormeroServices")]
	public class CreateTests : IDisposable
	{
		private readonly string dir = NewDirectory("create");
		private readonly string creations;

		public CreateTests(NormeroServicesFixture services)
		{
			OrderUser.StartProgramData(dir);
			CopyFolder(Path.Combine(RepositoryRoot(), "Normero.PhotoFinale.Templating", "data", "Graphics", "Projects"), PFApp.Data.ProjectsDataDirectory);
			creations = Path.Combine(dir, "creations") + Path.DirectorySeparatorChar;
			Config.SetValue("User Project Directory", creations);
			LoadLabDefinition(() => PFApp.Data.Brand.PFLabDealer != null);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static string RepositoryRoot([CallerFilePath] string source = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..", "..", ".."));
		}

		private static void CopyFolder(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
			{
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
			}
			foreach (string folder in Directory.GetDirectories(from))
			{
				CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
			}
		}

		/// <summary>
		/// Job: a project listed and made from a template. Opened on greeting cards, the panel
		/// lists the birthday card with its size and loads it; with a photo added, Save asks the
		/// project's name and what to do next, renders the card into the user's projects folder at
		/// 200 dpi, adds it to the catalogue's projects category and tells the main window.
		/// </summary>
		[Fact]
		public void MakesACardFromATemplateAndSavesIt()
		{
			using (Form window = new Form())
			{
				window.ClientSize = new Size(800, 600);
				TemplateView view = new TemplateView();
				view.Dock = DockStyle.Fill;
				window.Controls.Add(view);
				CreatePanel panel = new CreatePanel(view, SpecialProjectCategory.GreetingCards);
				panel.Dock = DockStyle.Left;
				window.Controls.Add(panel);
				window.Show();
				Application.DoEvents();

				MultilineListBox projects = OrderUser.Field<MultilineListBox>(panel, "projectList");
				Assert.Equal(1, projects.Items.Count);
				Assert.Equal("Birthday Card", projects.Items[0].Text);
				Assert.Equal("5x7, Portrait", projects.Items[0].SubItems[0].Text);
				Assert.Equal("Birthday Card", view.Template.Name);

				panel.AddPreviewPhoto(new PhotoInfo(Jpeg(dir, "sam.jpg", 400, 425, Color.Purple)));
				ProjectAction? saved = null;
				panel.ProjectSaved += delegate { saved = panel.ProjectAction; };
				using (new Answers(form =>
				{
					CreateSaveForm save = form as CreateSaveForm;
					if (save != null)
					{
						OrderUser.Field<TextBox>(save, "projectName").Text = "Sam";
						OrderUser.Field<RadioButton>(save, "print").Checked = true;
						Click(save, "ok");
					}
				}))
				{
					Click(panel, "save");
				}

				Assert.Equal(ProjectAction.Print, saved);
				Assert.True(panel.PhotoInfo.HasCategory(105));
				Assert.Equal(creations + "Sam.jpg", panel.PhotoInfo.FileInfo.FullName);
			}

			using (Bitmap card = new Bitmap(creations + "Sam.jpg"))
			{
				Assert.Equal(new Size(1000, 1400), card.Size);
				// the photo's place, 0.5" in, 4" x 4.25"
				Assert.True(Near(card.GetPixel(500, 525), Color.Purple));
				Assert.True(Near(card.GetPixel(50, 50), Color.White));
			}
		}

		/// <summary>
		/// The save dialog refuses a name a project of the folder already has.
		/// </summary>
		[Fact]
		public void TheSaveDialogRefusesANameAlreadyTaken()
		{
			Directory.CreateDirectory(creations);
			File.WriteAllText(creations + "Sam.jpg", "");
			using (TemplateView view = new TemplateView())
			using (CreateSaveForm save = new CreateSaveForm(view))
			{
				save.Show();
				OrderUser.Field<TextBox>(save, "projectName").Text = "Sam";
				using (Answers answers = new Answers(form => AnswerMessageBox(form, DialogResult.OK)))
				{
					Click(save, "ok");
					Assert.Equal(new[] { "A project named \"Sam\" already exists.  Please enter another name." }, answers.Messages);
				}
				Assert.NotEqual(DialogResult.OK, save.DialogResult);
			}
		}
	}
}
