/*
 * Blends GraphicImage over Image at GraphicPosition with AlphaBlend, through the same
 * ImageOperations.AddGraphic call the clip-art command makes. Do saves the covered area as an undo
 * region and pushes itself onto CommandStack before Action runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for AddTextCommand.
	/// </summary>
	public class AddTextCommand : GridCommand
	{
		public float AlphaBlend;
		public Image GraphicImage;
		public Rectangle GraphicPosition;

		public AddTextCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "AddText";
			this.DisplayName = "Add Text";
			this.MenuName = "Add &Text...";
		}

		public override AppCommand CreateInstance()
		{
			return new AddTextCommand();
		}

		public override void Do()
		{
			// The corner points are Location and (Right, Bottom), so the saved region spans
			// exactly Width by Height pixels.
			AddUndoRegion(GraphicPosition.Location, new Point(GraphicPosition.Right, GraphicPosition.Bottom), Image);
			CommandStack.Add(this);
			Action();
		}

		public override void Action()
		{
			this.OutputImage = ImageOperations.AddGraphic(this.Image, this.GraphicImage, this.AlphaBlend, this.GraphicPosition);
		}

	}
}
