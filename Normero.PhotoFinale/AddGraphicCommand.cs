/*
 * Overlays GraphicImage onto the command's Image at GraphicPosition, blended by AlphaBlend, and
 * stores the result in OutputImage. Do first records the covered area as an undo region. It then
 * pushes itself onto CommandStack and only then runs Action.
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
	/// Summary description for AddGraphicCommand.
	/// </summary>
	public class AddGraphicCommand : GridCommand
	{
		public float AlphaBlend;
		public Image GraphicImage;
		public Rectangle GraphicPosition;

		public AddGraphicCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "AddGraphic";
			this.DisplayName = "Add Clip Art";
			this.MenuName = "Add Clip &Art...";
		}

		public override AppCommand CreateInstance()
		{
			return new AddGraphicCommand();
		}

		public override void Do()
		{
			// The region runs from the top-left corner to (Right, Bottom). A position at (10,20)
			// sized 100x50 gives (10,20) to (110,70).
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
