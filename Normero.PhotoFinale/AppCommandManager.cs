/*
 * Registers the application's command set and checks each command against the installed package.
 * Available asks the command whether the current package allows it; App.Data.Package is cast to
 * int for that check. Unless told not to prompt, it shows an upgrade dialog that names the blocked
 * command. If the user accepts the dialog, the URL the dialog returns is launched through the
 * shell. Batch execution is passed straight to the base manager.
 */
using System;
using System.Collections.Generic;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using System.Diagnostics;

namespace Normero.PhotoFinale {
	public class AppCommandManager : CommandManager {
		/// <summary>
		/// Commands are registered during construction, so every instance holds the full set before
		/// any caller can query it.
		/// </summary>
		public AppCommandManager() {
			RegisterCommands();
		}

		protected void RegisterCommands() {
			Register(new AddCategoryCommand());
			Register(new AddGraphicCommand());
			Register(new AddTextCommand());
			Register(new AdjustColorCommand());
			Register(new AutoFixCommand());
			Register(new AutoFindCommand());
			Register(new AutoRedEyeCommand());
			Register(new BatchWizardCommand());
			Register(new ConvertImageFormatCommand());
			Register(new CreateDVDCommand());
			Register(new CropCommand());
			Register(new EditCategoryCommand());
			Register(new EMailPhotoCommand());
			Register(new FileRawCommand());
			Register(new FlipCommand());
			Register(new GrayScaleCommand());
			Register(new LosslessTransformCommand());
			Register(new MirrorCommand());
			Register(new OptimizeJPGCommand());
			Register(new PrintCommand());
			Register(new RedEyeCommand());
			Register(new RemoveNoiseCommand());
			Register(new RenameCommand());
			Register(new RemoveCategoryCommand());
			Register(new ResizeCommand());
			Register(new RotateLeftCommand());
			Register(new RotateRightCommand());
			Register(new ScannerDeviceTransferCommand());
			Register(new SepiaCommand());
			Register(new SetCaptionCommand());
			Register(new SetDateTakenCommand());
			Register(new SetDescriptionCommand());
			Register(new SharpenCommand());
			Register(new SlideShowCommand());
			Register(new SoftFocusCommand());
			Register(new StandardDeviceTransferCommand());			
			Register(new StraightenCommand());			
		}
		/// <summary>
		/// Convenience overload that always prompts the user when the command is unavailable.
		/// </summary>
		public bool Available(AppCommand command) {
			return Available(command, true);
		}
		/// <summary>
		/// The result is the command's own answer, and prompting never changes it, so a false
		/// return after the dialog still means the command must not run.
		/// </summary>
		public bool Available(AppCommand command, bool promptUser) {
			bool available = command.IsAvailable((int)App.Data.Package);
			if (!available) {
				if (promptUser) {
					string message = "Features marked with a star (*) are available in a Photo Finale upgrade.\r\n\r\nBy upgrading Photo Finale you will get access to \"{0}\" and many more powerful and easy to use features.";
					// {0} receives the command's DisplayName, so the dialog names the exact
					// feature that was blocked.
					message = string.Format(message, command.DisplayName);
					ShowUpgrageNotification(message);
				}
			}
		  return available;
		}
		protected void ShowUpgrageNotification(string message) {
			UpgradeNotify form = new UpgradeNotify(message, App.Data.UpgradeUrl, App.Data.LearnMoreUrl);
			// Only an OK result opens the URL; any other dialog result just closes the notice.
			if (System.Windows.Forms.DialogResult.OK == form.ShowDialog()) {
			  try {
			    // A failure to launch the URL is logged and swallowed, so Available still returns
			    // its result instead of throwing.
			    Process.Start(form.Url);
			  } catch (Exception exc) {
			    Log.Exception(exc);
			  }
			}
		}
		public override BatchResult ExecuteBatch(List<AppCommand> commands, AppDataBase appDataBase, PhotoCollection selectedPhotos, int package, string targetFolder) {
			 BatchResult result = base.ExecuteBatch(commands, appDataBase, selectedPhotos, package, targetFolder);
			 return result;
		}
	}
}
