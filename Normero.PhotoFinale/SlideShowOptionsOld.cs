/*
 * Presents a dialog for choosing slide show music, transition, photo delay, looping and whether
 * controls are shown, and carries the choices in a SlideShowData object. The parameterless
 * constructor seeds that object from Config, while the other copies a caller's options and
 * relabels the buttons; both then call InitializeOptions, which fills both combo boxes and selects
 * entries matching the data. Start_Click writes the controls back into the object and Config and
 * saves settings, while Cancel_Click nulls the object. Browsing adds a chosen file to the list and
 * copies it into the music directory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Slide Show options dialog.
	/// </summary>
	public class SlideShowOptionsOld : System.Windows.Forms.Form
	{
		#region Form Designer variables

		private System.Windows.Forms.Button	Cancel;
		private System.Windows.Forms.Button	Start;
		private System.Windows.Forms.Label	label1;
		private System.Windows.Forms.Button musicBrowse;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown	delaySeconds;
		private System.Windows.Forms.CheckBox		showControls;
        private Normero.PhotoFinale.Controls.DataComboBox musicList;
		private System.Windows.Forms.CheckBox loop;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Normero.PhotoFinale.Controls.DataComboBox transitionList;
		private System.Windows.Forms.Label label2;
	
		#endregion

		/// <summary>
		/// Returned by the SlideShowData property; it is null after Cancel is clicked, which tells
		/// callers that nothing was chosen.
		/// </summary>
		private SlideShowData	_slideShowData;

		/// <summary>
		/// Initialize the dialog.
		/// </summary>
		public SlideShowOptionsOld()
		{
			InitializeComponent();

			// Get default parameters from the config 
			_slideShowData = new SlideShowData();

			// Delay is kept in milliseconds, and InitializeOptions divides by 1000 to show
			// seconds.
			_slideShowData.Delay			= (int)Config.GetValue("Slideshow Delay");
			_slideShowData.FullScreen		= (bool)Config.GetValue("Slideshow Show FullScreen");
			_slideShowData.Loop				= (bool)Config.GetValue("Slideshow Loop");
			string musicFile = (string)Config.GetValue("Slideshow Music");
			// An empty setting means no music, so nothing is added and InitializeOptions later
			// selects "No Music".
			if( musicFile != "")
				_slideShowData.MusicFiles.Add(musicFile);
			_slideShowData.TransitionOld		= (int)Config.GetValue("Slideshow Transition Old");

			InitializeOptions();
		}

		/// <summary>
		/// Initialize the dialog from the options passed in.
		/// </summary>
		/// <param name="options"></param>
		public SlideShowOptionsOld(SlideShowData options)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Copy the options passed in
            _slideShowData = new SlideShowData(options as SlideShowData);

            // When existing options are being edited, the buttons apply or keep them instead of
            // starting a show.
            Start.Text = "&Apply";
            Cancel.Text = "&No Change";

			InitializeOptions();
		}

		private void InitializeOptions()
		{
			// add files to the music list
			string musicPath = App.Data.MusicDirectory;
			// Folder files are added before "No Music", so index 0 is the first file found, or "No
			// Music" when the folder has none.
			AddFolderMusic(musicPath);
			Log.Trace("AddFolderMusic"+musicPath);
			
			musicList.AddUserDataItem("No Music","");


			transitionList.AddUserDataItem("Squares",(int)PolyImageProLib.TransitionControl.Squares);
			transitionList.AddUserDataItem("Blinds",(int)PolyImageProLib.TransitionControl.Blinds);
			transitionList.AddUserDataItem("Blocks",(int)PolyImageProLib.TransitionControl.Blocks);
			transitionList.AddUserDataItem("Center",(int)PolyImageProLib.TransitionControl.Center);
			transitionList.AddUserDataItem("Louvres",(int)PolyImageProLib.TransitionControl.Louvers);
			transitionList.AddUserDataItem("Random Blocks",(int)PolyImageProLib.TransitionControl.RandomSquares);
			transitionList.AddUserDataItem("Sprinkle",(int)PolyImageProLib.TransitionControl.Sprinkle);
			transitionList.AddUserDataItem("Wipe Left",(int)PolyImageProLib.TransitionControl.WipeLeft);
			transitionList.AddUserDataItem("Wipe Top",(int)PolyImageProLib.TransitionControl.WipeTop);
			transitionList.AddUserDataItem("ZigZag",(int)PolyImageProLib.TransitionControl.ZigZag);
			transitionList.AddUserDataItem("Random",(int)PolyImageProLib.TransitionControl.Random);


			// Set the options to the current ones
			int i = 0;
			// Only the first music file is matched, and only by its name without extension, the
			// same text AddFolderMusic shows.
			if (_slideShowData.MusicFiles.Count>0)
			{
				i = musicList.FindString(System.IO.Path.GetFileNameWithoutExtension(_slideShowData.MusicFiles[0]));
				// If the file isn't listed, the music is dropped and index 0 is selected, which is
				// the first folder file if there is one.
				if (i==-1)
				{
					_slideShowData.MusicFiles.Clear();
					i = 0;
				}
				musicList.SelectedIndex = i;
			}
			else
			{
				i = musicList.FindString("No Music");
				musicList.SelectedIndex = i;
			}

			// An unknown transition falls back to Squares, the first entry added, so index 0
			// matches it.
			i = transitionList.IndexOfUserData(_slideShowData.TransitionOld);
			if (i==-1)
			{
				_slideShowData.TransitionOld = (int)PolyImageProLib.TransitionControl.Squares;
				i=0;
			}
			if( transitionList.Items.Count > 0 )
				transitionList.SelectedIndex = i;

			// Milliseconds are shown as seconds, so 4000 becomes 4. The control accepts 1 to 60,
			// and setting Value outside that range throws ArgumentOutOfRangeException.
			delaySeconds.Value = (decimal)((float)_slideShowData.Delay/1000.0f);
			// The checkbox is the inverse of FullScreen: controls are shown only when the show
			// isn't full screen.
			showControls.Checked = !_slideShowData.FullScreen;
			loop.Checked = _slideShowData.Loop;
		}


		/// <summary>
		/// Lists files from dir grouped by extension in the order mp3, mid, wma, wav. Each item
		/// shows the name without extension and carries the full path as data. Does nothing if the
		/// folder is missing.
		/// </summary>
		protected void AddFolderMusic(string dir)
		{
			if( !System.IO.Directory.Exists(dir) )
				return;

			System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(dir);
			System.IO.FileInfo[] files = folder.GetFiles("*.mp3");
			foreach( System.IO.FileInfo file in files )
            {
                musicList.AddUserDataItem(System.IO.Path.GetFileNameWithoutExtension(file.Name), file.FullName);
            }
			files = folder.GetFiles("*.mid");
			foreach( System.IO.FileInfo file in files )
            {
                musicList.AddUserDataItem(System.IO.Path.GetFileNameWithoutExtension(file.Name), file.FullName);
            }
			files = folder.GetFiles("*.wma");
			foreach( System.IO.FileInfo file in files )
            {
                musicList.AddUserDataItem(System.IO.Path.GetFileNameWithoutExtension(file.Name), file.FullName);
            }
			files = folder.GetFiles("*.wav");
			foreach( System.IO.FileInfo file in files )
            {
                musicList.AddUserDataItem(System.IO.Path.GetFileNameWithoutExtension(file.Name), file.FullName);
            }
		}


		/// <summary>
		/// Get the currently selected SlideShowData object.
		/// </summary>
		public SlideShowData SlideShowData
		{
			get { return _slideShowData; }
		}


		protected override void Dispose( bool disposing ) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SlideShowOptionsOld));
            this.Cancel = new System.Windows.Forms.Button();
            this.Start = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.musicBrowse = new System.Windows.Forms.Button();
            this.delaySeconds = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.showControls = new System.Windows.Forms.CheckBox();
            this.musicList = new Normero.PhotoFinale.Controls.DataComboBox();
            this.loop = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.transitionList = new Normero.PhotoFinale.Controls.DataComboBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.delaySeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Cancel.Location = new System.Drawing.Point(250, 208);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(72, 24);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "&Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Start
            // 
            this.Start.BackColor = System.Drawing.SystemColors.Control;
            this.Start.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Start.Location = new System.Drawing.Point(251, 176);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(71, 24);
            this.Start.TabIndex = 0;
            this.Start.Text = "&Start";
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "&Music:";
            // 
            // musicBrowse
            // 
            this.musicBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.musicBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.musicBrowse.Location = new System.Drawing.Point(151, 39);
            this.musicBrowse.Name = "musicBrowse";
            this.musicBrowse.Size = new System.Drawing.Size(69, 22);
            this.musicBrowse.TabIndex = 5;
            this.musicBrowse.Text = "&Browse...";
            this.musicBrowse.Click += new System.EventHandler(this.musicBrowse_Click);
            // 
            // delaySeconds
            // 
            this.delaySeconds.Location = new System.Drawing.Point(19, 149);
            this.delaySeconds.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.delaySeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delaySeconds.Name = "delaySeconds";
            this.delaySeconds.Size = new System.Drawing.Size(47, 20);
            this.delaySeconds.TabIndex = 6;
            this.delaySeconds.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(203, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Seconds to display each photo:";
            // 
            // showControls
            // 
            this.showControls.Checked = true;
            this.showControls.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showControls.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.showControls.Location = new System.Drawing.Point(19, 214);
            this.showControls.Name = "showControls";
            this.showControls.Size = new System.Drawing.Size(152, 17);
            this.showControls.TabIndex = 8;
            this.showControls.Text = "&Display controls";
            // 
            // musicList
            // 
            this.musicList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.musicList.DropDownWidth = 250;
            this.musicList.ItemHeight = 13;
            this.musicList.Location = new System.Drawing.Point(19, 39);
            this.musicList.Name = "musicList";
            this.musicList.Size = new System.Drawing.Size(125, 21);
            this.musicList.TabIndex = 9;
            // 
            // loop
            // 
            this.loop.Checked = true;
            this.loop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.loop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.loop.Location = new System.Drawing.Point(19, 192);
            this.loop.Name = "loop";
            this.loop.Size = new System.Drawing.Size(152, 19);
            this.loop.TabIndex = 8;
            this.loop.Text = "&Loop";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(253, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // transitionList
            // 
            this.transitionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.transitionList.ItemHeight = 13;
            this.transitionList.Location = new System.Drawing.Point(19, 91);
            this.transitionList.Name = "transitionList";
            this.transitionList.Size = new System.Drawing.Size(125, 21);
            this.transitionList.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Transitions:";
            // 
            // SlideShowOptionsOld
            // 
            this.AcceptButton = this.Start;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(341, 250);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.musicList);
            this.Controls.Add(this.showControls);
            this.Controls.Add(this.loop);
            this.Controls.Add(this.delaySeconds);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.musicBrowse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.transitionList);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlideShowOptionsOld";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Slide Show Options";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
            ((System.ComponentModel.ISupportInitialize)(this.delaySeconds)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
		private void HelpRequested_Click(object sender, HelpEventArgs hlpevent)
		{
			Base.QuickHelp.ShowTopic("SlideShow");
		}


		private void Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			_slideShowData	= null;
			Close();
		}

		private void Start_Click(object sender, System.EventArgs e)
		{
			// Get the selected music list and save it back as the default
			if( musicList.SelectedItem != null )
			{
				int selected = musicList.SelectedIndex;
				string filename = (string)musicList.GetUserData(selected);
				_slideShowData.MusicFiles.Clear();
				// "No Music" carries an empty path, so it clears MusicFiles, and the empty string
				// is still saved to Config.
				if( filename != "" )
					_slideShowData.MusicFiles.Add(filename);

				Config.SetValue("Slideshow Music", filename);
			}

			// Get the selected transition list and save it back as the default
			if( transitionList.SelectedItem != null )
			{
				int selected = transitionList.SelectedIndex;
				int transition = (int)transitionList.GetUserData(selected);
				_slideShowData.TransitionOld = transition;

				Config.SetValue("Slideshow Transition Old", transition);
			}
			
			// Seconds become milliseconds, so 4 becomes 4000.
			_slideShowData.Delay = (int)(delaySeconds.Value * 1000);
			Config.SetValue("Slideshow Delay", _slideShowData.Delay);

			_slideShowData.FullScreen = !showControls.Checked;
			Config.SetValue("Slideshow Show FullScreen", _slideShowData.FullScreen);

			_slideShowData.Loop = loop.Checked;
			Config.SetValue("Slideshow Loop",_slideShowData.Loop);

			// Settings are written only here, after every value above has been set.
			Config.SaveSettings();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void musicBrowse_Click(object sender, System.EventArgs e)
		{
			// The browse start folder is a separate setting from App.Data.MusicDirectory, and it
			// is updated only after a successful copy.
			string musicDir = (string)Config.GetValue("Music Directory");

			//  Displays an OpenFileDialog so the user can select a music file.
			
			System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			openFileDialog1.Title = "Select slide show music";
			openFileDialog1.ValidateNames = true;
			openFileDialog1.AddExtension = true;
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.InitialDirectory = musicDir;

			string filter = "";
			filter += "MP3 (*.mp3)|*.mp3;|";
			filter += "Windows Media (*.wma)|*.wma;|";
			filter += "Midi (*.mid)|*.mid;|";
			filter += "Wave (*.wav)|*.wav;|";
			filter += "All files (*.*)|*.*";
			openFileDialog1.Filter = filter;

			if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try 
				{
					// have to add first
					musicList.AddUserDataItem(System.IO.Path.GetFileNameWithoutExtension(openFileDialog1.FileName),openFileDialog1.FileName);

					// then can select
					int selected = musicList.FindString(System.IO.Path.GetFileNameWithoutExtension(openFileDialog1.FileName));
					// FindString returns the first item whose text begins with the name, ignoring
					// case.
					musicList.SelectedIndex = selected;

					// then copy to the music directory
					string destination = App.Data.MusicDirectory + System.IO.Path.GetFileName(openFileDialog1.FileName);
					// The destination is built by concatenation, so MusicDirectory must end with a
					// separator. File.Copy doesn't overwrite, so an existing file throws
					// IOException; that leaves the item added and selected but skips updating the
					// directory setting.
					System.IO.File.Copy(openFileDialog1.FileName, destination);

					// save this directory for next time if we can copy
					musicDir = System.IO.Path.GetDirectoryName(openFileDialog1.FileName) + "\\";
					Config.SetValue("Music Directory",musicDir);
				} 
				catch (System.IO.IOException ex)
				{
					// Only IOException is caught here.
					Log.Exception(ex);
				}
			}		
		}

	}
}
