/*
 * Keeps one shared table of registered commands and runs a chosen list of them over several
 * photos. ExecuteBatch checks every command first, copies each photo to a temporary file, applies
 * each command in turn to every copy, and saves only after the last command, prompting before
 * overwriting. SaveFinalResult copies a finished file to its destination and carries the temp
 * copy's catalogue fields over; the finally block then removes the temp folders and their
 * catalogue entries.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for CommandManager.
	/// </summary>
	public class CommandManager
	{
		public CommandManager()
		{
		}

		/// <summary>
		/// Static, so every CommandManager shares the same registrations.
		/// </summary>
		private static Hashtable commandList = new Hashtable(100);

		public void Register(AppCommand command)
		{
			// Keyed by MenuName, which falls back to DisplayName; Hashtable.Add throws on a name
			// already registered.
			commandList.Add(command.MenuName, command);
		}

		public AppCommand FromMenuText(string menuText)
		{
			// Unknown menu text yields null.
			AppCommand command = (AppCommand)commandList[menuText];
			return command;
		}

		public List<AppCommand> GetBatchCommands()
		{
			List<AppCommand> commands = new List<AppCommand>();
			foreach (AppCommand command in commandList.Values)
			{
				if (command.Batchable)
				{
					// Fresh copies from CreateInstance are returned rather than the registered
					// instances, in Hashtable order.
					commands.Add(command.CreateInstance());
				}
			}
			return commands;
		}

		public virtual BatchResult ExecuteBatch(List<AppCommand> commands, AppDataBase appDataBase, PhotoCollection selectedPhotos, int package, string targetFolder)
		{
			BatchResult result;

			// Both checks run over the whole list before any file is copied, so a bad command
			// fails the batch with nothing touched.
			foreach (AppCommand pfCommand in commands)
			{
				if (!pfCommand.IsAvailable(package))
				{
					throw new CommandNotAvailableException(pfCommand.DisplayName, "This feature requires an upgraded version of the product.");
				}
			}

			foreach (AppCommand pfCommand in commands)
			{
				if (pfCommand.RequiresUserInput && !pfCommand.UserInitialized)
				{
					throw new System.ApplicationException(pfCommand.DisplayName + " - command arguments have been been specified.");
				}
			}
			
			BusyProgressForm busyForm = null;
			Hashtable originalPhotoTemps = new Hashtable();

			bool useTargetFolder = targetFolder!= null;
			bool multipleSelectedPhotos = selectedPhotos.Count>1;

			try
			{
				busyForm = new BusyProgressForm("Preparing to work on multiple files", appDataBase.ParentForm);
				busyForm.Show();
				Application.DoEvents();
			
				//Create a temp copy of each file so we won't modify the originals
				int fileCounter = 1;
				foreach (PhotoInfo photoInfo in selectedPhotos)
				{
					string tempFolder = IOUtil.GetTempFolder();
					string tempFile = tempFolder + photoInfo.FileName;
					originalPhotoTemps.Add(photoInfo, tempFile);
					File.Copy(photoInfo.FileInfo.FullName, tempFile);
					File.SetAttributes(tempFile, FileAttributes.Normal);
					// The copy's catalogue record starts as the photo's, so on save it differs only
					// in what the batch set.
					new PhotoInfo(tempFile, photoInfo);
					busyForm.Message = "Preparing " + fileCounter + " of " + selectedPhotos.Count;
					Application.DoEvents();
					++fileCounter;
					if (busyForm.DialogResult == DialogResult.Abort)
					{
						return BatchResult.UserCancelled;
					}
				}

				int commandCounter = 1;
				bool stopPrompting = false;
				foreach (AppCommand pfCommand in commands)
				{
					fileCounter = 1;
					// The keys are copied because the loop reassigns map entries, and changing a
					// Hashtable while enumerating its keys throws.
					foreach (PhotoInfo photoInfo in new ArrayList(originalPhotoTemps.Keys))
					{
						FileInfo fileInfo = new FileInfo((string)originalPhotoTemps[photoInfo]);

						busyForm.BringToFront();
						busyForm.Message = pfCommand.DisplayName + " - working on " + fileCounter + " of " + selectedPhotos.Count + "  (" + photoInfo.FileName + ")";
						// Fraction of command-file steps already done. Example: 2 commands and 3
						// photos, second command on its third file: (1*3 + 2) / 6 = 0.83.
						busyForm.Progress = ((commandCounter-1) * selectedPhotos.Count + (fileCounter -1))
							/ ((float)commands.Count * selectedPhotos.Count);
						Application.DoEvents();
						if (busyForm.DialogResult == DialogResult.Abort)
						{
							return BatchResult.UserCancelled;
						}
						++fileCounter;

						pfCommand.FileInfo = fileInfo;
						pfCommand.Action();
						
						// Action must set OutputFileInfo. When a command writes a file under
						// another name, the map follows it so the next command and the save use
						// the new file.
						if (pfCommand.OutputFileInfo.Name != fileInfo.Name)
						{
							fileInfo = pfCommand.OutputFileInfo;
							originalPhotoTemps[photoInfo] = fileInfo.FullName;
						}

						string destFile;
						// Construct target file path
						if (!useTargetFolder)
						{
							destFile = Path.GetDirectoryName(photoInfo.FileInfo.FullName) + "\\" + fileInfo.Name;
						}
						else
						{
							// targetFolder is joined without a separator, so it must end with one.
							destFile = targetFolder + fileInfo.Name;
						}

						// Save results of command.
						// Is this the last command for this file?
						if (commandCounter == commands.Count)	// yes
						{
							// Check for target file existance
							if (File.Exists(destFile) && !stopPrompting)
							{
								// Warn that file already exists, prompt to overwrite
								OverwritePrompt overwritePrompt = new OverwritePrompt();
								overwritePrompt.FileLabel = destFile;
								// fileCounter was already advanced for this file, so the count
								// covers this file and the rest: with 5 photos, the second file
								// gives 5 - 3 + 2 = 4.
								overwritePrompt.YesToAllLabel = "Overwrite remaining " + (selectedPhotos.Count - fileCounter + 2).ToString() + " files";
						
								DialogResult overwriteResult = overwritePrompt.ShowDialog(appDataBase.ParentForm);

								if (overwriteResult == DialogResult.Yes)
								{
									// After Yes to all, later existing files are overwritten with
									// no prompt; any answer other than Yes or Cancel leaves this
									// file unsaved.
									stopPrompting = overwritePrompt.OverwriteAll;
									SaveFinalResult(fileInfo.FullName, destFile, photoInfo);
								}
								if (overwriteResult == DialogResult.Cancel)
								{
									// This leaves the file loop; as this is the last command, the
									// batch ends with Success and later files are not saved.
									break;
								}
							}
							else
							{
								SaveFinalResult(fileInfo.FullName, destFile, photoInfo);
							}
						}
					}

					++commandCounter;
				}

				result = BatchResult.Success;
			}
			finally
			{
				// Each temp copy lives in its own folder, so the whole folder is removed, on
				// success, cancel or exception, and the catalogue forgets its files.
				foreach (PhotoInfo info in new ArrayList(originalPhotoTemps.Keys))
				{
					// The folder is taken from the file's latest path in the map.
					FileInfo file = new FileInfo((string)originalPhotoTemps[info]);
					IOUtil.DeleteDirectoryAndContents(Path.GetDirectoryName(file.FullName));
					foreach (string path in PhotoArchive.PhotoPathsIn(file.DirectoryName + Path.DirectorySeparatorChar))
					{
						PhotoArchive.RemovePhoto(new PhotoInfo(path));
					}
				}
				if (busyForm !=null)
				{
					busyForm.Close();
				}
			}
			// Reached only on success; each abort returns UserCancelled from inside the try, after
			// the same cleanup.
			return result;
		}

		protected virtual void SaveFinalResult(string sourceFile, string targetFile, PhotoInfo originalPhotoInfo)
		{
			if (File.Exists(targetFile))
			{
				FileAttributes fileAttributes = File.GetAttributes(targetFile);
				// The comparison is zero only when the ReadOnly bit is set; it is cleared so
				// File.Copy can overwrite the file.
				if(FileAttributes.ReadOnly.CompareTo(FileAttributes.ReadOnly&fileAttributes) == 0)
				{
					File.SetAttributes(targetFile, fileAttributes&~FileAttributes.ReadOnly);
				}
			}
			File.Copy(sourceFile, targetFile, true);
			PhotoInfo finalPhoto = new PhotoInfo(targetFile, originalPhotoInfo);
			PhotoArchive.AddPhoto(finalPhoto);
			// A batch's caption, description and date taken stand in the catalogue record of the temp
			// copy (which started as the photo's); they go with the saved file.
			System.Data.DataRow tempRow = PhotoArchive.FindPhotoRow(sourceFile);
			// The temp row is still present here because the batch removes temp records only after
			// every save.
			if (tempRow != null)
			{
				if (!tempRow.IsNull("Title")) finalPhoto.Title = (string)tempRow["Title"];
				if (!tempRow.IsNull("Description")) finalPhoto.Description = (string)tempRow["Description"];
				if (!tempRow.IsNull("DateTaken")) finalPhoto.DateTaken = (System.DateTime)tempRow["DateTaken"];
			}
		}
	}
}
