using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using QuareTor;
using Xunit;

namespace PhotoFinale.Tests.Imaging
{
	/// <summary>
	/// Commands as the program runs them: done on the photo in memory with undo and redo through
	/// the CommandStack, and run as a batch over files by the CommandManager.
	/// </summary>
	[Collection("PhotoArchive")]
	public unsafe class CommandTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pf-commands-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// A quarter turn to the right, in memory or on a file, as the program's rotate command
		/// does it.
		/// </summary>
		private class RotateRight : FullImageCommand
		{
			public RotateRight()
			{
				RequiredPackage = 24;
				Batchable = true;
				DisplayName = "Rotate Right";
			}

			public override void Action()
			{
				if (Image != null)
				{
					OutputImage = ImageOperations.RotateRight90(Image);
				}
				else
				{
					OutputFileInfo = FileInfo;
					PFImage source = new PFImage(FileInfo.FullName);
					OutputImage = ImageOperations.RotateRight90(source);
					OutputImage.Save(FileInfo.FullName);
					source.Dispose();
					OutputImage.Dispose();
				}
			}

			public override AppCommand CreateInstance()
			{
				return new RotateRight();
			}
		}

		/// <summary>
		/// Turns a file into a PNG beside it, as the program's convert command does.
		/// </summary>
		private class ToPng : AppCommand
		{
			public ToPng()
			{
				RequiredPackage = 16;
				DisplayName = "Convert";
			}

			public override void Action()
			{
				OutputFileInfo = new FileInfo(ImageOperations.Convert(FileInfo.FullName, ImageFileFormat.Png, true));
			}

			public override AppCommand CreateInstance()
			{
				return new ToPng();
			}
		}

		public CommandTests()
		{
			Directory.CreateDirectory(dir);
			PhotoArchive.Initialize(Path.Combine(dir, "archive"));
			AppCommand.AppDataBase = new AppDataBase();
			CommandStack.Clear();
		}

		public void Dispose()
		{
			CommandStack.Clear();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// A 40x20 JPEG, red on its left half and blue on its right.
		/// </summary>
		private string PhotoFile(string folder, string name)
		{
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, name);
			using (Bitmap bitmap = new Bitmap(40, 20, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.FillRectangle(Brushes.Red, 0, 0, 20, 20);
					g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
				}
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		private static bool Reddish(PixelData* p)
		{
			return p->Red > 200 && p->Blue < 60;
		}

		/// <summary>
		/// Jobs: undo and redo. Do turns the photo and goes on the stack; Undo gives back the
		/// photo as it was, Redo turns it again.
		/// </summary>
		[Fact]
		public void UndoGivesBackThePhotoAndRedoDoesItAgain()
		{
			PFImage photo = new PFImage(PhotoFile(dir, "photo.jpg"));
			RotateRight command = new RotateRight();
			command.Image = photo;

			command.Do();
			Assert.Equal(new Size(20, 40), new Size(command.OutputImage.Width, command.OutputImage.Height));
			Assert.True(CommandStack.Dirty);

			AppCommandResult undone = CommandStack.Undo(new AppCommandArgs(command.OutputImage));
			Assert.Equal(new Size(40, 20), new Size(undone.PFImage.Width, undone.PFImage.Height));
			Assert.True(Reddish(undone.PFImage.PixelAt(5, 10)));
			Assert.Equal(0, CommandStack.UndoLevelsAvailable);
			Assert.False(CommandStack.Dirty);

			AppCommandResult redone = CommandStack.Redo(new AppCommandArgs(undone.PFImage));
			Assert.Equal(new Size(20, 40), new Size(redone.PFImage.Width, redone.PFImage.Height));
			Assert.True(Reddish(redone.PFImage.PixelAt(10, 5)));
			Assert.Equal(1, CommandStack.UndoLevelsAvailable);
		}

		/// <summary>
		/// Job: a batch. The command runs on a copy of each photo; the results land in the target
		/// folder and in the catalogue, the originals stay as they were. A command that changes
		/// the file's name hands the renamed file to the next command.
		/// </summary>
		[Fact]
		public void BatchRunsTheCommandsOnEveryPhotoIntoTheTargetFolder()
		{
			string source = Path.Combine(dir, "source");
			string target = Path.Combine(dir, "target") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(target);
			PhotoCollection photos = new PhotoCollection();
			photos.Add(new PhotoInfo(PhotoFile(source, "one.jpg")), false, false);
			photos.Add(new PhotoInfo(PhotoFile(source, "two.jpg")), false, false);

			BatchResult result = new CommandManager().ExecuteBatch(new List<AppCommand> { new ToPng(), new RotateRight() }, AppCommand.AppDataBase, photos, 24, target);

			Assert.Equal(BatchResult.Success, result);
			foreach (string name in new string[] { "one", "two" })
			{
				using (Image original = Image.FromFile(Path.Combine(source, name + ".jpg")))
				using (Image done = Image.FromFile(target + name + ".png"))
				{
					Assert.Equal(new Size(40, 20), original.Size);
					Assert.Equal(new Size(20, 40), done.Size);
					Assert.Equal(ImageFormat.Png.Guid, done.RawFormat.Guid);
				}
				Assert.NotNull(PhotoArchive.FindFolder(new PhotoInfo(target + name + ".png")));
			}
			Assert.False(File.Exists(target + "one.jpg"));
		}

		/// <summary>
		/// A batch with a command the package does not include is refused before any file is
		/// touched.
		/// </summary>
		[Fact]
		public void BatchRefusesACommandOutsideThePackage()
		{
			PhotoCollection photos = new PhotoCollection();
			photos.Add(new PhotoInfo(PhotoFile(Path.Combine(dir, "source"), "one.jpg")), false, false);

			CommandNotAvailableException refused = Assert.Throws<CommandNotAvailableException>(() =>
				new CommandManager().ExecuteBatch(new List<AppCommand> { new ToPng(), new RotateRight() }, AppCommand.AppDataBase, photos, 8, null));

			Assert.Equal("Convert", refused.CommandName);
		}
	}
}
