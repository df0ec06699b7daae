using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Organise;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// Back up to DVD or CD, and an order written to a disc, through the disc writer (its
	/// stand-in writes each disc into a folder "Disc N" of the folder PF_DISC_FOLDER names). The
	/// dialogs run on the window thread, as in the program: the writer reports to the context of
	/// the thread that starts it, and in Mono WinForms' context is that thread's.
	/// </summary>
	public class DiscTests : IDisposable
	{
		private readonly string dir = NewDirectory("disc");
		private readonly string discs;

		public DiscTests()
		{
			OrderUser.StartProgramData(dir);
			discs = Path.Combine(dir, "discs");
			Environment.SetEnvironmentVariable("PF_DISC_FOLDER", discs);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PF_DISC_FOLDER", null);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Job: back up the catalogue's photos. The dialog counts them and the discs they need; OK
		/// writes them on the disc, stamps each photo and the settings with the backup's time and
		/// tells the user when the disc is done.
		/// </summary>
		[Fact]
		public void BacksUpThePhotosToADisc()
		{
			string photos = Path.Combine(dir, "photos");
			Directory.CreateDirectory(photos);
			foreach (string name in new[] { "a.jpg", "b.jpg", "c.jpg" })
			{
				Jpeg(photos, name, 60, 40, Color.Orange);
			}
			PhotoArchive.AddFolder(new PhotoFolder(photos));
			DateTime before = DateTime.Now.AddSeconds(-1);

			OrganiseApp.OnWindowThread(delegate
			{
				using (Form owner = new Form())
				{
					owner.Show();
					using (CreateDVD form = new CreateDVD(owner, PhotoArchive.AllPhotos))
					{
						Assert.Equal("3", OrderUser.Field<Label>(form, "photoCountLabel").Text);
						Assert.Equal("1", OrderUser.Field<Label>(form, "discCountLabel").Text);
						using (Answers answers = new Answers(window =>
						{
							if (window == form)
							{
								Click(form, "ok");
							}
							AnswerMessageBox(window, DialogResult.OK);
						}))
						{
							form.ShowDialog(owner);
							Assert.Single(answers.Messages);
							Assert.StartsWith("The disc has been successfully written (3 items", answers.Messages[0]);
						}
					}
				}
			});

			string disc = Path.Combine(discs, "Disc 1");
			Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Directory.GetFiles(disc).Select(Path.GetFileName).OrderBy(n => n));
			Assert.True((DateTime)Config.GetValue("Last Successul Backup") >= before);
			Assert.All(PhotoArchive.AllPhotos, photo => Assert.True(photo.LastBackup >= before));
		}

		/// <summary>
		/// A backup that failed to write (a file stands where the disc's folder goes) is written
		/// when OK is clicked again in the same dialog.
		/// </summary>
		[Fact]
		public void ABackupRetriedAfterAWriteErrorIsWritten()
		{
			string photos = Path.Combine(dir, "photos");
			Directory.CreateDirectory(photos);
			Jpeg(photos, "a.jpg", 60, 40, Color.Orange);
			PhotoArchive.AddFolder(new PhotoFolder(photos));
			string disc = Path.Combine(discs, "Disc 1");

			OrganiseApp.OnWindowThread(delegate
			{
				using (Form owner = new Form())
				{
					owner.Show();
					using (CreateDVD form = new CreateDVD(owner, PhotoArchive.AllPhotos))
					{
						// The message boxes are answered apart from the user's clicks, which wait for them.
						using (Answers answers = new Answers(window => AnswerMessageBox(window, DialogResult.OK)))
						using (Answers user = new Answers(window =>
						{
							if (window != form)
							{
								return;
							}
							Directory.CreateDirectory(discs);
							File.WriteAllText(disc, "");
							Click(form, "ok");
							OrderUser.WaitFor(() => answers.Messages.Count == 1, 20);
							File.Delete(disc);
							Click(form, "ok");
							if (!OrderUser.WaitFor(() => answers.Messages.Count == 2, 20))
							{
								form.Close();
							}
						}))
						{
							form.ShowDialog(owner);
							Assert.Equal(2, answers.Messages.Count);
							Assert.StartsWith("There was an error writing this disc", answers.Messages[0]);
							Assert.StartsWith("The disc has been successfully written (1 items", answers.Messages[1]);
						}
					}
				}
			});

			Assert.Equal(new[] { "a.jpg" }, Directory.GetFiles(disc).Select(Path.GetFileName));
		}

		/// <summary>
		/// Job: order a DVD. The order folder the order wizard made, with its sub folders, is
		/// written on a disc, and the dialog closes when the disc is done.
		/// </summary>
		[Fact]
		public void WritesTheOrderOnADisc()
		{
			string order = Path.Combine(dir, "order");
			Directory.CreateDirectory(Path.Combine(order, "Photos"));
			File.WriteAllText(Path.Combine(order, "order.xml"), "<Order />");
			Jpeg(Path.Combine(order, "Photos"), "print.jpg", 60, 40, Color.Teal);

			OrganiseApp.OnWindowThread(delegate
			{
				using (CreateOrderDVD form = new CreateOrderDVD(order))
				{
					using (Answers answers = new Answers(window =>
					{
						if (window == form)
						{
							Click(form, "start");
						}
						AnswerMessageBox(window, DialogResult.OK);
					}))
					{
						form.ShowDialog();
						Assert.Equal(new[] { "The disc has been successfully written." }, answers.Messages);
					}
				}
			});

			string disc = Path.Combine(discs, "Disc 1");
			Assert.Equal("<Order />", File.ReadAllText(Path.Combine(disc, "order.xml")));
			Assert.True(File.Exists(Path.Combine(disc, "Photos", "print.jpg")));
		}
	}
}
