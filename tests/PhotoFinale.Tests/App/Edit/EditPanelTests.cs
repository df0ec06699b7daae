using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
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
	/// The Edit menu's panels beside the viewer: crop, red eye, straighten, add text, clip art and
	/// picture in picture, each on a photo made here and through the command it runs.
	/// </summary>
	[Collection("PhotoArchive")]
	public class EditPanelTests : IDisposable
	{
		private readonly string dir = TestPhotos.NewDirectory("edit");
		private readonly Form window = new Form();
		private readonly Form tools = new Form();
		private readonly bool designMode = ControlSystem.DesignMode;

		public EditPanelTests()
		{
			// Run time, as the program's start sets it (AppSystem.InitializePart1): only then do
			// the panels fill their lists (the text colours).
			ControlSystem.DesignMode = false;
			Config.Initialize(Path.Combine(dir, "data"));
			PhotoArchive.Initialize(Path.Combine(dir, "archive"));
			AppCommand.AppDataBase = PFApp.Data;
			CommandStack.Clear();
		}

		public void Dispose()
		{
			CommandStack.Clear();
			tools.Dispose();
			window.Dispose();
			Directory.Delete(dir, true);
			ControlSystem.DesignMode = designMode;
		}

		private void Host(Control panel)
		{
			tools.ClientSize = new Size(panel.Width, 600);
			tools.Controls.Add(panel);
			tools.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// An 800x600 photo in the viewer with the crop panel open on it, its selection shown.
		/// </summary>
		private CropPanel ShowCropPanel(out Viewer viewer)
		{
			string path = Photo(dir, "beach.jpg", 800, 600, g => g.Clear(Color.SteelBlue));
			viewer = ShowInViewer(window, path, 400, 300);
			CropPanel panel = new CropPanel(viewer);
			Host(panel);
			panel.ShowSelection();
			return panel;
		}

		/// <summary>
		/// Empties the tool's selection and presses the panel's OK, which must warn that the
		/// selection cannot be zero; the warning is answered.
		/// </summary>
		private static void PressOkOnAnEmptySelection(Control panel, SelectionTool tool)
		{
			tool.SelectionRectangleScreen = new RectangleF(100, 100, 0, 0);
			using (ShareTestSupport.Answers answers = new ShareTestSupport.Answers(form => ShareTestSupport.AnswerMessageBox(form, DialogResult.OK)))
			{
				Click(Find<Control>(panel, "ok"));
				Assert.Contains("cannot be zero", answers.Messages[0]);
			}
		}

		/// <summary>
		/// Job: crop to a chosen size. Picking 6" x 4" makes a selection of that shape over the
		/// photo (450 x 300 pixels of it); OK crops the photo in the viewer to it, its right and
		/// bottom edge kept (ImageOperations.Crop).
		/// </summary>
		[Fact]
		public void CropsThePhotoToTheSizeChosen()
		{
			Viewer viewer;
			CropPanel panel = ShowCropPanel(out viewer);

			ListView sizes = Find<ListView>(panel, "cropSizeList");
			sizes.SelectedItems.Clear();
			foreach (ListViewItem item in sizes.Items)
			{
				item.Selected = item.Text == "6\" x 4\"";
			}
			Click(Find<Control>(panel, "ok"));

			Assert.Equal(new Size(451, 301), new Size(viewer.PFImage.Width, viewer.PFImage.Height));
			Assert.Equal(1, CommandStack.UndoLevelsAvailable);
		}

		/// <summary>
		/// Job: crop, with OK pressed on an empty selection: the warning is shown, the photo stays
		/// as it is and the selection stays on it, for the user to draw one.
		/// </summary>
		[Fact]
		public void AnEmptyCropSelectionIsRefusedAndTheSelectionStays()
		{
			Viewer viewer;
			CropPanel panel = ShowCropPanel(out viewer);
			SelectionTool tool = (SelectionTool)Field(panel, "selectionTool");
			PressOkOnAnEmptySelection(panel, tool);

			Assert.True(tool.Visible);
			Assert.Equal(new Size(800, 600), new Size(viewer.PFImage.Width, viewer.PFImage.Height));
			Assert.Equal(0, CommandStack.UndoLevelsAvailable);
		}

		/// <summary>
		/// 240x180 of skin with a dark iris and a red pupil about (65, 55).
		/// </summary>
		private string Eye()
		{
			return Photo(dir, "eye.png", 240, 180, g =>
			{
				g.Clear(Color.FromArgb(224, 172, 140));
				g.FillEllipse(new SolidBrush(Color.FromArgb(70, 50, 40)), 52, 42, 26, 26);
				g.FillEllipse(new SolidBrush(Color.FromArgb(210, 30, 35)), 58, 48, 14, 14);
			});
		}

		private static bool Red(Color c)
		{
			return c.R >= 2 * Math.Max(c.G, c.B);
		}

		/// <summary>
		/// Job: remove red eye automatically. Opening the panel finds the red pupil and takes the
		/// red out.
		/// </summary>
		[Fact]
		public void RedEyePanelRemovesTheRedAutomatically()
		{
			Viewer viewer = ShowInViewer(window, Eye(), 240, 180);
			Assert.True(Red(At(viewer.PFImage, 65, 55)));

			RedEyePanel panel = new RedEyePanel(viewer);
			Host(panel);

			Color pupil = At(viewer.PFImage, 65, 55);
			Assert.False(Red(pupil), "pupil " + pupil);
			panel.Dispose();
		}

		/// <summary>
		/// Job: remove red eye at a clicked spot. Where automatic removal is not in the edition,
		/// the panel says so, and a click on the pupil brushes the red away.
		/// </summary>
		[Fact]
		public void RedEyePanelBrushesTheRedAwayWhereClicked()
		{
			Package package = PFApp.Data.Package;
			PFApp.Data.Package = Package.QuickStart;
			try
			{
				Viewer viewer = ShowInViewer(window, Eye(), 240, 180);
				RedEyePanel panel = new RedEyePanel(viewer);
				Host(panel);
				Assert.True(Red(At(viewer.PFImage, 65, 55)));
				Assert.EndsWith("*", Find<Control>(panel, "fixMore").Text);

				Find<HSkinnedSlider>(panel, "redeyeStrengthSlider").Value = 10;
				RectangleF area = viewer.ViewerDisplayArea;
				Stroke(viewer, new Point((int)(area.X + 65 * viewer.Zoom), (int)(area.Y + 55 * viewer.Zoom)));

				Color pupil = At(viewer.PFImage, 65, 55);
				Assert.False(Red(pupil), "pupil " + pupil);
				Assert.Equal(Color.FromArgb(224, 172, 140), At(viewer.PFImage, 10, 10));
				panel.Dispose();
			}
			finally
			{
				PFApp.Data.Package = package;
			}
		}

		/// <summary>
		/// Job: straighten by an angle. A level horizon turned by the 10 degrees entered rises on
		/// the left and falls on the right; the photo keeps its size.
		/// </summary>
		[Fact]
		public void StraightenPanelTurnsThePhotoByTheAngleEntered()
		{
			string path = Photo(dir, "horizon.png", 200, 100, g =>
			{
				g.Clear(Color.White);
				g.FillRectangle(Brushes.Black, 0, 50, 200, 50);
			});
			Viewer viewer = ShowInViewer(window, path, 200, 100);
			StraightenPanel panel = new StraightenPanel(viewer);
			Host(panel);
			panel.ShowSelection();

			Find<NumericUpDown>(panel, "numericAngle").Value = 10;
			Click(Find<Control>(panel, "done"));

			Assert.Equal(new Size(200, 100), new Size(viewer.PFImage.Width, viewer.PFImage.Height));
			Assert.True(At(viewer.PFImage, 10, 40).GetBrightness() < 0.3f, "left " + At(viewer.PFImage, 10, 40));
			Assert.True(At(viewer.PFImage, 190, 60).GetBrightness() > 0.7f, "right " + At(viewer.PFImage, 190, 60));
			panel.Dispose();
		}

		/// <summary>
		/// Job: add text. The text typed is drawn on the photo in the colour chosen, inside the
		/// selection, and nowhere else.
		/// </summary>
		[Fact]
		public void AddTextPanelDrawsTheTextOnThePhoto()
		{
			string path = Photo(dir, "night.png", 400, 300, g => g.Clear(Color.Black));
			Viewer viewer = ShowInViewer(window, path, 400, 300);
			AddTextPanel panel = new AddTextPanel(viewer);
			Host(panel);

			Find<TextBox>(panel, "textBox").Text = "Hello";
			Rectangle area = ((SelectionTool)Field(panel, "_selectionTool")).SelectionRectangleImage;
			Click(Find<Control>(panel, "ok"));

			int yellow = 0;
			for (int y = area.Top; y < area.Bottom; y++)
			{
				for (int x = area.Left; x < area.Right; x++)
				{
					Color c = At(viewer.PFImage, x, y);
					if (c.R > 150 && c.G > 150 && c.B < 100)
					{
						yellow++;
					}
				}
			}
			Assert.True(yellow > 20, "yellow pixels " + yellow + " in " + area);
			Assert.Equal(Color.FromArgb(0, 0, 0), At(viewer.PFImage, 5, 5));
			panel.Dispose();
		}

		/// <summary>
		/// Jobs: add clip art and a picture in picture. Each panel lays its picture over the middle
		/// of the photo, where the selection stands, when OK is clicked.
		/// </summary>
		[Fact]
		public void ClipArtAndPictureInPicturePanelsLayTheirPictureOnThePhoto()
		{
			string path = Photo(dir, "wall.png", 400, 300, g => g.Clear(Color.White));
			Viewer viewer = ShowInViewer(window, path, 400, 300);
			using (Bitmap clipArt = new Bitmap(40, 40))
			using (Bitmap inset = new Bitmap(40, 40))
			{
				using (Graphics g = Graphics.FromImage(clipArt))
				{
					g.Clear(Color.Red);
				}
				using (Graphics g = Graphics.FromImage(inset))
				{
					g.Clear(Color.Lime);
				}

				AddClipArtPanel clipArtPanel = new AddClipArtPanel(viewer, clipArt);
				Host(clipArtPanel);
				Click(Find<Control>(clipArtPanel, "ok"));
				tools.Controls.Remove(clipArtPanel);
				clipArtPanel.Dispose();
				Assert.Equal(Color.FromArgb(255, 0, 0), At(viewer.PFImage, 200, 150));
				Assert.Equal(Color.FromArgb(255, 255, 255), At(viewer.PFImage, 20, 20));

				AddPictureInPicturePanel insetPanel = new AddPictureInPicturePanel(viewer, inset);
				Host(insetPanel);
				Click(Find<Control>(insetPanel, "ok"));
				insetPanel.Dispose();
				Assert.Equal(Color.FromArgb(0, 255, 0), At(viewer.PFImage, 200, 150));
			}
		}

		/// <summary>
		/// Jobs: add text, clip art and a picture in picture, with OK pressed on an empty
		/// selection: each panel warns, lays nothing on the photo and keeps its selection in use
		/// on the viewer, for the user to place it again.
		/// </summary>
		[Fact]
		public void AnEmptySelectionIsRefusedAndTheSelectionStaysForTextClipArtAndPictureInPicture()
		{
			string path = Photo(dir, "wall.png", 400, 300, g => g.Clear(Color.White));
			Viewer viewer = ShowInViewer(window, path, 400, 300);
			using (Bitmap picture = new Bitmap(40, 40))
			{
				Func<UserControl>[] panels = { () => new AddTextPanel(viewer), () => new AddClipArtPanel(viewer, picture), () => new AddPictureInPicturePanel(viewer, picture) };
				foreach (Func<UserControl> open in panels)
				{
					UserControl panel = open();
					Host(panel);
					SelectionTool tool = (SelectionTool)Field(panel, panel is AddTextPanel ? "_selectionTool" : "selectionTool");
					PressOkOnAnEmptySelection(panel, tool);
					Assert.Contains(tool, (List<Tool>)Field(viewer, "_toolList"));
					tools.Controls.Remove(panel);
					panel.Dispose();
				}
			}
			Assert.Equal(Color.FromArgb(255, 255, 255), At(viewer.PFImage, 100, 100));
			Assert.Equal(0, CommandStack.UndoLevelsAvailable);
		}
	}
}
