/*
 * Rotates, flips or mirrors an image file in place on disk instead of editing pixels in memory,
 * and is marked non-destructive. Do names the command after its Transform and runs Action under a
 * busy indicator. It pushes itself onto CommandStack only after Action returns, so a transform
 * that throws is never added. Undo applies the opposite transform to the same file and Redo
 * repeats the original one; both then reload the file into OutputImage.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for LosslessTransformCommand.
	/// </summary>
	public class LosslessTransformCommand : AppCommand
	{
		public LosslessTransform Transform;

		public override AppCommand CreateInstance()
		{
			return new LosslessTransformCommand();
		}

		public LosslessTransformCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "LosslessTransform";
			this.DisplayName = "Rotate, Flip, Mirror";
			this.Destructive = false;
		}

		public override void Undo()
		{
			// Flip and Mirror each reverse themselves, a left rotation is reversed by a right one
			// and vice versa. Any other value leaves the file untouched before the reload.
			switch (Transform)
			{
				case LosslessTransform.Flip:
					ImageOperations.LosslessTransform(FileInfo.FullName, LosslessTransform.Flip);
					break;
				case LosslessTransform.Mirror:
					ImageOperations.LosslessTransform(FileInfo.FullName, LosslessTransform.Mirror);
					break;
				case LosslessTransform.RotateLeft:
					ImageOperations.LosslessTransform(FileInfo.FullName, LosslessTransform.RotateRight);
					break;
				case LosslessTransform.RotateRight:
					ImageOperations.LosslessTransform(FileInfo.FullName, LosslessTransform.RotateLeft);
					break;
			}
			this.OutputImage = new PFImage(FileInfo.FullName);
		}

		public override void Redo()
		{
			ImageOperations.LosslessTransform(FileInfo.FullName, Transform);
			this.OutputImage = new PFImage(FileInfo.FullName);
		}


		public override void Do()
		{
			// Both labels come from TransformString: RotateLeft gives "Rotate Left", and an
			// unlisted value gives "operate on".
			this.DisplayName = TransformString(this.Transform);
			this.MenuName = TransformString(this.Transform);
			ShowBusy(this.DisplayName);
			try
			{
				Action();
			}
			finally
			{
				ClearBusy();
			}
			CommandStack.Add(this);
		}

		public static string TransformString(LosslessTransform transform)
		{
			switch (transform)
			{
				case LosslessTransform.Flip:
					return "Flip";
				case LosslessTransform.Mirror:
					return "Mirror";
				case LosslessTransform.RotateLeft:
					return "Rotate Left";
				case LosslessTransform.RotateRight:
					return "Rotate Right";
				default:
					return "operate on";
			}
		}

		public override void Action()
		{
			ImageOperations.LosslessTransform(FileInfo.FullName, Transform);
			OutputFileInfo = FileInfo;
		}

	}
}
