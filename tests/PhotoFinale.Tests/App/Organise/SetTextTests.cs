using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using Xunit;
using static PhotoFinale.Tests.Edit.EditTestSupport;
using static PhotoFinale.Tests.Share.ShareTestSupport;
using PFApp = Normero.PhotoFinale.App;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class SetTextTests
	{
		/// <summary>
		/// Job: Edit > Set Text > Set Description on several photos of the library, saved where
		/// they are (the batch wizard). Their description is set and their captions stay; the
		/// batch ends without a message, and the catalogue keeps no record of the copies it
		/// worked on.
		/// </summary>
		[Fact]
		public void ADescriptionOfSeveralPhotosChangesOnlyTheirDescription()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = OrganiseApp.AddFolder("set-text", 2);
				PhotoInfo a = OrganiseApp.Photo(folder, "a.jpg");
				PhotoInfo b = OrganiseApp.Photo(folder, "b.jpg");
				a.Title = "Beach";
				b.Title = "Tower";
				mainForm._thumbBrowser.SetSingleSelectedPhoto(a, false);
				OrganiseApp.Call(mainForm._thumbBrowser, "AddPhotoToSelection", b);

				using (Answers answers = new Answers(delegate(Form window)
				{
					if (window is BatchWizard)
					{
						// the photos, the actions (the description is asked for), where to save, the summary
						window.BeginInvoke(new MethodInvoker(delegate
						{
							Control pages = OrderUser.Field<Control>(window, "wizard");
							foreach (string button in new[] { "Next >", "Next >", "Next >", "Finish" })
							{
								Click(pages.Controls.Cast<Control>().First(control => control.Text == button));
							}
						}));
					}
					else if (window is SetDescription)
					{
						OrderUser.Field<TextBox>(window, "description").Text = "By the sea";
						Click(OrderUser.Field<Button>(window, "ok"));
					}
					else if (window is OverwritePrompt)
					{
						Click(OrderUser.Field<Button>(window, "yesToAll"));
					}
				}))
				{
					OrganiseApp.Click(mainForm, "menuItem_SetDescriptionMainMenu");
					Assert.Empty(answers.Messages);
				}

				Assert.Equal(new[] { "By the sea", "By the sea" }, new[] { a.Description, b.Description });
				Assert.Equal(new[] { "Beach", "Tower" }, new[] { a.Title, b.Title });
				string archive = File.ReadAllText(Path.Combine(PFApp.Data.ArchiveDataDirectory, "Archive.xml"));
				Assert.DoesNotContain(Path.Combine(Path.GetTempPath(), "PhotoFinale") + Path.DirectorySeparatorChar, archive);
			});
		}
	}
}
