/*
 * Finds folders of photos under the configured search locations, caches their thumbnails into the
 * archive and saves it, while a progress dialog shows each phase. The first Activated event calls
 * Start, which launches BackgroundThread on a WorkerThread to run FindPhotos, AddPhotos and
 * SaveCatalog in order. The UI thread meanwhile polls the static AutoFindState flags
 * FindingPhotos, AddPhotosDone and SavingFiles to move through its search, catalog and save
 * displays. Exit sets every flag to its finished value and is reached from Continue Later, form
 * closing, worker failure and the worker's finally block. RichTextHelper turns words in the intro
 * text into help links.
 */
namespace Normero.PhotoFinale
{
	using System;
	using System.IO;
	using System.Web;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Threading;
	using System.Diagnostics;

	using Normero.Platform.Threading;
	using Normero.PhotoFinale.Base;
	using Normero.PhotoFinale.Utility;
	using Normero.PhotoFinale.Controls;

	public class AutoFind : System.Windows.Forms.Form
	{
		/// <summary>
		/// Caps the displayed total of files found, and caching stops once FileProcessedCount
		/// exceeds it.
		/// </summary>
		private const int MaxFileCount = 1000000;
		/// <summary>
		/// Caps calls to FindPhotosRecurse, since each call increments ScanCount whether or not the
		/// folder holds photos.
		/// </summary>
		private const int MaxDirCount = 1000000;

		private const string catalogTask = "Cataloging photos:";
		private const string searchTask  = "Searching for photos:";

		private System.Windows.Forms.Label foldersAdded;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button ContinueLater;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label status;
		private System.Windows.Forms.Label status2;
		private System.Windows.Forms.PictureBox previewThumb;
		private Size previewSize = new Size(90, 70);
		private WorkerThread _workerThread = null;
		/// <summary>
		/// Makes sure Start runs only on the first Activated event.
		/// </summary>
		private bool started = false;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RichTextBox richTextBox1;
		/// <summary>
		/// Static so the static worker methods can reach it, and each constructor call replaces it,
		/// so the worker and the form use whichever instance was created last.
		/// </summary>
		private static AutoFindState _autoFindState;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private RichTextHelper _richTextHelper;

		public AutoFind(AutoFindOptions autoFindOptions)
		{
			InitializeComponent();
			// The state must exist before Activated triggers Start.
			_autoFindState = new AutoFindState();
			_autoFindState.AutoFindOptions = autoFindOptions;

			try
			{
				// AddLink searches richTextBox1's text for each word, so InitializeComponent must
				// have set that text first, and failures here are only logged.
				_richTextHelper = new RichTextHelper(richTextBox1, this.Font);
				_richTextHelper.AddLink("organizing", "OrganizingCategories", RichTextLinkType.HelpTopic);
				_richTextHelper.AddLink("searching", "Search", RichTextLinkType.HelpTopic);
				_richTextHelper.AddLink("calendar", "Calendar", RichTextLinkType.HelpTopic);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Runs on the UI thread and blocks in three polling loops, kept responsive by
		/// Application.DoEvents, then closes the form after the save phase ends.
		/// </summary>
		protected void Start()
		{
			_workerThread = new WorkerThread();
			_workerThread.Execute        += new Normero.Platform.Threading.ExecuteEventHandler(BackgroundThread);
			_workerThread.ExecuteFailure += new Normero.Platform.Threading.ExecuteFailureEventHandler(workerThread_ExecuteFailure);
			_workerThread.Start(true, ThreadPriority.BelowNormal);

			int cnt = 0;
			status.Text = searchTask;

			// cnt cycles from 0 to 8 to draw a growing row of '>' marks, so the fourth pass shows
			// "Searching >>>", with 200 ms between passes.
			while( _autoFindState.FindingPhotos )
			{
				foldersAdded.Text = "Searching ";
				for( int i=0; i<cnt; i++ )
					foldersAdded.Text += ">";

				status2.Text = _autoFindState.CurrentFolder;
				Application.DoEvents();

				cnt++;
				if( cnt > 8 )
					cnt = 0;

				Thread.Sleep(200); 
			}

			cnt = 0;
			// Read once after the search has ended, since FileCount only grows while folders are
			// being found.
			int fileCount = Math.Min(_autoFindState.FileCount, MaxFileCount);
			status2.Text = "Photos found: " + fileCount.ToString();
			status2.Width = this.Width / 2;

			while( !_autoFindState.AddPhotosDone )
			{
				try
				{
					float percentComplete;

					// Guards against dividing by zero when no new folders were found. With 250 of
					// 1000 processed, the bar shows 25 and the label shows "25.00%".
					if( fileCount > 0 )
						percentComplete = (float)_autoFindState.FileProcessedCount / fileCount;
					else 
						percentComplete = 0f;

					progressBar.Value = (int)(100.0f * percentComplete);
				
					// The >= test keeps the label at 100% even if the processed count passes the
					// clamped total, and any exception in one update is swallowed so the loop
					// simply polls again.
					if( percentComplete >= 1.0f )
						status.Text = "Cataloging photos:   100%";
					else
						status.Text = "Cataloging photos:   " + percentComplete.ToString("#0.00%");

					foldersAdded.Text = "Cataloging ";
					for( int i=0; i<cnt; i++ )
						foldersAdded.Text += ">";

					Application.DoEvents();

					cnt++;
					if( cnt > 8 )
						cnt = 0;

					Thread.Sleep(200); 
				}
				catch
				{
				}
			}

			// Set explicitly because AddPhotosDone also turns true when cataloging is stopped
			// early.
			status.Text = "Cataloging photos:   100%";
			cnt = 0;

			while( _autoFindState.SavingFiles )
			{
				foldersAdded.Text = "Saving ";
				for( int i=0; i<cnt; i++ )
					foldersAdded.Text += ">";

				Application.DoEvents();

				cnt++;
				if( cnt > 8 )
					cnt = 0;

				Thread.Sleep(200); 
			}

			// Refreshes the date range and the main window's folder list so new folders appear,
			// and Close then raises FormClosing, which calls Exit again.
			PhotoArchive.InvalidateDateRange();
			App.Data.MainForm.NavigationControl.LoadFolderListView();
			Close();
		}

		/// <summary>
		/// Logs the failure and releases every UI polling loop through Exit.
		/// </summary>
		private void workerThread_ExecuteFailure(object sender, ExecuteFailureEventArgs e)
		{
			Log.Exception(e.Exception);
			AutoFind.Exit(AutoFind._autoFindState);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFind));
			this.ContinueLater = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.status = new System.Windows.Forms.Label();
			this.foldersAdded = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.status2 = new System.Windows.Forms.Label();
			this.previewThumb = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.previewThumb)).BeginInit();
			this.SuspendLayout();
			// 
			// ContinueLater
			// 
			this.ContinueLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ContinueLater.BackColor = System.Drawing.SystemColors.Control;
			this.ContinueLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ContinueLater.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ContinueLater.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ContinueLater.Location = new System.Drawing.Point(403, 292);
			this.ContinueLater.Name = "ContinueLater";
			this.ContinueLater.Size = new System.Drawing.Size(99, 23);
			this.ContinueLater.TabIndex = 2;
			this.ContinueLater.Text = "Continue Later";
			this.ContinueLater.UseVisualStyleBackColor = false;
			this.ContinueLater.Click += new System.EventHandler(this.ContinueLater_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(24, 163);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(474, 15);
			this.progressBar.Step = 5;
			this.progressBar.TabIndex = 11;
			// 
			// status
			// 
			this.status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.status.Location = new System.Drawing.Point(21, 204);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(278, 19);
			this.status.TabIndex = 13;
			this.status.Text = "Cataloging photos:";
			// 
			// foldersAdded
			// 
			this.foldersAdded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.foldersAdded.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.foldersAdded.Location = new System.Drawing.Point(21, 287);
			this.foldersAdded.Name = "foldersAdded";
			this.foldersAdded.Size = new System.Drawing.Size(299, 19);
			this.foldersAdded.TabIndex = 16;
			this.foldersAdded.Text = "Searching";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(21, 143);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(321, 19);
			this.label2.TabIndex = 17;
			this.label2.Text = "Working...";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(402, 183);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(96, 93);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			// 
			// status2
			// 
			this.status2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.status2.Location = new System.Drawing.Point(21, 223);
			this.status2.Name = "status2";
			this.status2.Size = new System.Drawing.Size(357, 57);
			this.status2.TabIndex = 12;
			// 
			// previewThumb
			// 
			this.previewThumb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.previewThumb.Location = new System.Drawing.Point(408, 213);
			this.previewThumb.Name = "previewThumb";
			this.previewThumb.Size = new System.Drawing.Size(90, 70);
			this.previewThumb.TabIndex = 18;
			this.previewThumb.TabStop = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(39, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(462, 50);
			this.label3.TabIndex = 14;
			this.label3.Text = "This takes a while to finish, but once completed you will be able to search and b" +
				"rowse instantly through you entire catalog of photos.";
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location = new System.Drawing.Point(42, 79);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(437, 48);
			this.richTextBox1.TabIndex = 19;
			this.richTextBox1.Text = "While waiting, you can learn more about organizing and searching for photos, and " +
				"browsing using the calendar view.";
			this.richTextBox1.Enter += new System.EventHandler(this.richTextBox1_Enter);
			this.richTextBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseMove);
			this.richTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(13, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 55);
			this.label1.TabIndex = 20;
			this.label1.Text = "·";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(13, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 55);
			this.label4.TabIndex = 21;
			this.label4.Text = "·";
			// 
			// AutoFind
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(516, 327);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ContinueLater);
			this.Controls.Add(this.foldersAdded);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.status);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.status2);
			this.Controls.Add(this.previewThumb);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoFind";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find and Add Photos Automatically";
			this.Activated += new System.EventHandler(this.AutoFind_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoFind_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.previewThumb)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void HelpRequested_Click(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			QuickHelp.ShowTopic("AutoAdd");
		}

		/// <summary>
		/// FindingPhotos false ends the search loop, AddPhotosDone true ends the catalog loop and
		/// SavingFiles false ends the save loop. StopProcessing breaks the scan and caching loops,
		/// and Shutdown skips any BackgroundThread step not yet started.
		/// </summary>
		private static void Exit(AutoFindState autoFindState)
		{
			autoFindState.FindingPhotos = false;
			autoFindState.AddPhotosDone = true;
			autoFindState.SavingFiles   = false;
			autoFindState.StopProcessing = true;
			autoFindState.Shutdown = true;
		}


		/// <summary>
		/// SavingFiles brackets the save so Start shows "Saving", and on an exception Exit clears
		/// it so that loop still ends.
		/// </summary>
		private static void SaveCatalog(AutoFindState autoFindState)
		{
			try
			{
				Log.Trace("AutoFind - Preparing to Save Archive.");

				autoFindState.SavingFiles = true;
				PhotoArchive.SaveFolders();
				ImageCache.Flush();
				autoFindState.SavingFiles = false;

				Log.Trace("AutoFind - Finished.");
			}
			catch( Exception ex )
			{
				Log.Exception(ex);
				Exit(autoFindState);
			}
		}

		private void ContinueLater_Click(object sender, System.EventArgs e)
		{
			Exit(_autoFindState);
		}

		/// <summary>
		/// Shutdown is rechecked before each step, so Continue Later between steps skips the rest,
		/// and the finally block runs Exit so the UI loops end even after an exception.
		/// </summary>
		private static void BackgroundThread()
		{
			try
			{
				if( !_autoFindState.Shutdown )
					FindPhotos(_autoFindState);

				if( !_autoFindState.Shutdown )
					AddPhotos(_autoFindState);

				if( !_autoFindState.Shutdown )
					SaveCatalog(_autoFindState);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}

			finally
			{
				Exit(_autoFindState);
			}
		}

		/// <summary>
		/// FindPhotosRecurse handles its own exceptions, so one bad location does not stop the
		/// others, and the finally block always releases the search loop.
		/// </summary>
		public static void FindPhotos(AutoFindState autoFindState)
		{
			try
			{
				for( int i=0; i<autoFindState.AutoFindOptions.SearchLocations.Count; i++ )
				{
					string path = autoFindState.AutoFindOptions.SearchLocations[i];
					Log.Trace("AutoFind - " + path.ToString());
					FindPhotosRecurse(autoFindState, path);
				}
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				autoFindState.FindingPhotos = false;
			}
		}

		/// <summary>
		/// Depth-first: each subdirectory of startPath is tested and registered, then searched in
		/// turn, while startPath itself is never checked for photos. An exception, for example from
		/// GetDirectories, is logged and skips the rest of that subtree.
		/// </summary>
		public static void FindPhotosRecurse(AutoFindState autoFindState, string startPath)
		{
			try
			{		
				autoFindState.ScanCount++;

				if( autoFindState.ScanCount > MaxDirCount )
					return;

				DirectoryInfo parent = new DirectoryInfo(startPath);
				DirectoryInfo[] dirs = parent.GetDirectories();

				for( int i=0; i<dirs.Length; i++ )
				{
					if( autoFindState.StopProcessing )
						return;

					if( Search.IsValidLocation(dirs[i], autoFindState.AutoFindOptions.ExcludeSystemFolders) )
					{
						autoFindState.CurrentFolder = dirs[i].FullName;

						// if directory contains photos matching the criteria
						long fileSize;
						
						if( Search.ContainsPhotos(dirs[i], autoFindState.AutoFindOptions.SearchFormats, out fileSize) )
						{
							// Only scan photos with > N bytes
							if( fileSize > autoFindState.AutoFindOptions.MinimumImageSize )
							{
								// Folders already in the archive are skipped, so FileCount counts
								// only new work.
								PhotoFolder newPhotoFolder = PhotoArchive.FindFolder(dirs[i].FullName);

								if( newPhotoFolder == null )
								{
									newPhotoFolder = new PhotoFolder(dirs[i].FullName, false);
									autoFindState.FolderList.Add(newPhotoFolder);
									autoFindState.FileCount += newPhotoFolder.Count;
									Log.Trace("AutoFind: Folder added - " + dirs[i].FullName);
								}
								else
									Log.Trace("AutoFind: Folder alread exists - " + dirs[i].FullName);
							}
							else
								Log.Trace("AutoFind: Average size too small - " + dirs[i].FullName);
						}
						else
							Log.Trace("AutoFind: No matching photos - " + dirs[i].FullName);
					}
					else
						Log.Trace("AutoFind: Invalid Location - " + dirs[i].FullName);

					// IsValidLocation is asked again here, and invalid folders are neither added
					// nor descended into.
					if( Search.IsValidLocation(dirs[i], autoFindState.AutoFindOptions.ExcludeSystemFolders) )
						FindPhotosRecurse(autoFindState, dirs[i].FullName);
				}
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// The folder membership check is repeated before caching, and a folder is added only if
		/// CacheThumbnails counted at least one photo. The finally block always ends the catalog
		/// phase.
		/// </summary>
		public static void AddPhotos(AutoFindState autoFindState)
		{
			try
			{
				autoFindState.AddPhotosDone = false;

				for( int i=0; i<autoFindState.FolderList.Count; i++ )
				{
					PhotoFolder photoFolder = autoFindState.FolderList[i];
					
					if( !PhotoArchive.ContainsPhotoFolder(photoFolder) )
					{
						// 9999999 acts as no upper limit because CacheThumbnails clamps it to the
						// folder's Count.
						bool catalogedPhotos = CacheThumbnails(autoFindState, photoFolder, 0, 9999999);

						if( catalogedPhotos )
						{
							Log.Trace("AddFolder - " + photoFolder.Directory.ToString());
							PhotoArchive.AddFolder(photoFolder, false);
						}
						else
							Log.Trace("Folder has no photos - " + photoFolder.Directory.ToString());
					}

					// Checked after each folder, so a folder partly cached before a stop is still
					// added if at least one photo was counted.
					if( autoFindState.StopProcessing )
						break;
				}
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				autoFindState.AddPhotosDone = true;
			}
		}

		/// <summary>
		/// Walks indices from startIndex up to min(lastIndex, Count), so with 40 photos and
		/// lastIndex 9999999 it visits 0 to 39. Already cached photos and photos that throw still
		/// count as processed.
		/// </summary>
		public static bool CacheThumbnails(AutoFindState autoFindState, PhotoFolder newPhotoFolder, int startIndex, int lastIndex)
		{
			int cachedCount = 0;
			int endIndex = Math.Min(lastIndex, newPhotoFolder.Count);
			List<PhotoInfo> deleteList = new List<PhotoInfo>();

			Log.Trace("Cache folder thumbnail count: " + endIndex);

			for( int i = startIndex; i < endIndex; i++ )
			{
				PhotoInfo photoInfo = newPhotoFolder[i];
				Log.Trace("CacheThumb - " + photoInfo.FileInfo.FullName);

				try
				{
					if( !photoInfo.Cached )
					{
						photoInfo.ReadImageAttributes();

						// Unreadable photos are not counted, and they are removed only after the
						// loop so the indices stay stable while iterating.
						if( photoInfo.Width == 0 ) // An error reading photo occurred
						{
							deleteList.Add(photoInfo);
							continue;
						}

						ImageCache.CacheThumbnail(photoInfo);
					}
				}
				catch(Exception ex)
				{
					Log.Trace(ex.ToString());
				}

				cachedCount++;
				autoFindState.FileProcessedCount++;

				if( autoFindState.FileProcessedCount > MaxFileCount )
					autoFindState.StopProcessing = true;	

				if( autoFindState.StopProcessing )
					break;
			}

			foreach( PhotoInfo photoInfo in deleteList )
				newPhotoFolder.Remove(photoInfo);

			// True when at least one photo was counted.
			if( cachedCount > 0 )
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns false if the file's format is not in SearchFormats or its size is below
		/// MinimumImageSize, and an equal size passes. Any exception gives false.
		/// </summary>
		private static bool IsValidPhoto( PhotoInfo photoInfo )
		{
			try
			{
				FileFormatInfo format = FileFormat.FromPath(photoInfo.FileInfo.FullName);

				if( !_autoFindState.AutoFindOptions.SearchFormats.Contains(format) )
					return false;

				if( photoInfo.FileSize < _autoFindState.AutoFindOptions.MinimumImageSize )
					return false;

				return true;
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
				return false;
			}
		}

		/// <summary>
		/// Activated fires whenever the form regains focus. Start runs inside this handler, so the
		/// handler does not return until the form is closing.
		/// </summary>
		private void AutoFind_Activated(object sender, System.EventArgs e)
		{
			if( !started )
			{
				started = true;
				this.Start();
			}
		}

		private void AutoFind_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Just in case the window is closed using Alt-F4
			Exit(_autoFindState);
		}

		private void richTextBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_richTextHelper.Click(new Point(e.X, e.Y));	
		}

		private void richTextBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_richTextHelper.MouseMove(new Point(e.X, e.Y));
		}

		/// <summary>
		/// Moves focus to Continue Later so the rich text box never keeps focus.
		/// </summary>
		private void richTextBox1_Enter(object sender, System.EventArgs e)
		{
			ContinueLater.Focus();
		}
	}

	/// <summary>
	/// Styles chosen words of a RichTextBox as links and maps mouse positions back to those words.
	/// </summary>
	public class RichTextHelper
	{
		private RichTextBox _richTextBox;
		private Font _protoTypeFont;
		private Font _linkFont;
		private List<RichTextLink> _links = new List<RichTextLink>();

		public RichTextHelper(RichTextBox richTextBox, Font protoTypeFont)
		{
			_richTextBox   = richTextBox;
			_protoTypeFont = protoTypeFont;
			_linkFont      = new Font(_protoTypeFont, FontStyle.Underline);
		}

		public void AddLink(string text, string url, RichTextLinkType type )
		{
			RichTextLink richTextLink = new RichTextLink(text, url, type);
			_links.Add(richTextLink);

			// Only the first occurrence of the word is linked. If the word is absent, IndexOf
			// gives -1 and the stored range starts at -1.
			richTextLink.StartPosition = _richTextBox.Text.IndexOf(text);
			richTextLink.EndPosition   = richTextLink.StartPosition + text.Length;

			_richTextBox.SelectionStart   = richTextLink.StartPosition;
			_richTextBox.SelectionLength  = text.Length;
			_richTextBox.SelectionFont    = _linkFont;
			_richTextBox.SelectionColor   = Color.Blue;
		}

		public void MouseMove(Point point)
		{
			RichTextLink richTextLink = LinkFromPoint(point);

			if( richTextLink != null )
				Cursor.Current = Cursors.Arrow;
		}

		/// <summary>
		/// The end test is inclusive, so the character just after a word also matches, and the
		/// earliest added link wins when ranges overlap.
		/// </summary>
		public RichTextLink LinkFromPoint(Point point)
		{
			int index = _richTextBox.GetCharIndexFromPosition(point);

			foreach( RichTextLink richTextLink in _links )
			{
				if( index >= richTextLink.StartPosition && 
					index <= richTextLink.EndPosition )
				{
					return richTextLink;
				}
			}

			return null;
		}

		public void Click(Point point)
		{
			RichTextLink richTextLink = LinkFromPoint(point);

			if( richTextLink != null )
				QuickHelp.ShowTopic(richTextLink.Url);
		}
	}

	public class RichTextLink
	{
		public RichTextLink(string text, string url, RichTextLinkType type)
		{
			Text = text;
			Url  = url;
			Type = type;
		}

		public string Text;
		public string Url;
		public int StartPosition;
		public int EndPosition;
		public RichTextLinkType Type;
	}

	public class AutoFindOptions
	{
		public List<FileFormatInfo> SearchFormats;
		public List<string> SearchLocations = new List<string>();
		public int MinimumImageSize = 0;
		public bool ExcludeSystemFolders = false;
	}

	/// <summary>
	/// Plain fields written by the worker thread and read by the UI polling loop. FindingPhotos
	/// starts true so the first loop waits from the outset.
	/// </summary>
	public class AutoFindState
    {
		public bool FindingPhotos = true;
		public AutoFindOptions AutoFindOptions;
		public List<PhotoFolder> FolderList = new List<PhotoFolder>();
		public int FileCount = 0;
		public int FileProcessedCount = 0;
		public int ScanCount = 0;
		public bool StopProcessing = false;
		public bool AddPhotosDone = false;

		public bool Shutdown = false;
		public bool SavingFiles = false;
		public string CurrentFolder;
		public Image CurrentImage;

		public AutoFindState()
		{
		}
	}
}
