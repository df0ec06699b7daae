/*
 * A Windows Forms dialog that edits slide show settings held in a SlideShowData object. The
 * parameterless constructor seeds that object from Config; the other builds it from an existing
 * slideshow and relabels the buttons. Both then call InitializeOptions, which fills the music and
 * transition lists and selects the entries that match the data. Start_Click writes the control
 * values back into the data and Config, saves settings and closes with OK. Cancel_Click sets the
 * data to null. musicBrowse_Click adds a picked file to the music list and copies it into the
 * music directory.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Slideshow;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Summary description for SlideShowOptions.
	/// </summary>
	public class SlideShowOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Start;

		private System.Windows.Forms.Label label1;
		
		private System.Windows.Forms.Button musicBrowse;
		
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown delaySeconds;
		private System.Windows.Forms.CheckBox showControls;
		private Normero.PhotoFinale.Controls.DataComboBox musicList;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Normero.PhotoFinale.Controls.DataComboBox transitionList;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox kenBurns;

		private SlideShowData _slideShowData;

		public SlideShowOptions()
		{
			InitializeComponent();

			_slideShowData=new SlideShowData();

			// Delay is kept in milliseconds; InitializeOptions divides it by 1000 for the seconds
			// control.
			_slideShowData.Delay			= (int)Config.GetValue("Slideshow Delay");
			_slideShowData.FullScreen		= (bool)Config.GetValue("Slideshow Show FullScreen");
			_slideShowData.Loop				= (bool)Config.GetValue("Slideshow Loop");
			_slideShowData.KenBurnsEffect	= (bool)Config.GetValue("Slideshow Ken Burns");
			string musicFile				= (string)Config.GetValue("Slideshow Music");
			// An empty string means no music, so MusicFiles stays empty and InitializeOptions
			// selects the "No Music" entry.
			if(musicFile!="")
			{
				_slideShowData.MusicFiles.Add(musicFile);
			}

			_slideShowData.Transition=(TransitionType)((int)Config.GetValue("Slideshow Transition"));
			
			InitializeOptions();
		}

		/// <summary>
		/// Constructor to display options of existing slideshow
		/// </summary>
		/// <param name="options"></param>
		public SlideShowOptions(SlideShowData options)
		{
			InitializeComponent();
			_slideShowData=new SlideShowData(options);
			// With these labels the same Start_Click and Cancel_Click handlers act as Apply and No
			// Change.
			Start.Text="&Apply";
			Cancel.Text="&No Change";
			this.InitializeOptions();
		}

		private void InitializeOptions()
		{
			int pageIndex;
			string musicDir = App.Data.MusicDirectory;
			// Folder files are added before "No Music", so "No Music" is always the last item,
			// which the Count-1 selection below relies on.
			AddFolderMusic(musicDir);
			Log.Trace("AddFolderMusic" + musicDir);
			musicList.AddUserDataItem("No Music","");
			// Each entry's user data is the int value of a TransitionType that Start_Click casts
			// back. The list shows entries in this order, with index 0 as "Fade Smoothly".
			transitionList.AddUserDataItem("Fade Smoothly",4);
			transitionList.AddUserDataItem("Random",11);
			transitionList.AddUserDataItem("News Flash",5);
			transitionList.AddUserDataItem("Turning Page",99);
			transitionList.AddUserDataItem("Camera Shutter",9);
			transitionList.AddUserDataItem("Counter Rotating Panels",7);
			transitionList.AddUserDataItem("Dissolving Fly Through ",10);
			transitionList.AddUserDataItem("Flips",8);
			transitionList.AddUserDataItem("Revolving Cube",6);
			transitionList.AddUserDataItem("Push Right",3);
			transitionList.AddUserDataItem("Cover Up Right",2);
			transitionList.AddUserDataItem("Box Out",1);

			
			if(_slideShowData.MusicFiles.Count==0)
			{
				pageIndex=musicList.Items.Count-1;
			}
			else
			{
				// FindString matches the first item whose text starts with the given name,
				// ignoring case. For example, a stored "Song" would select an earlier "Song Two".
				// If nothing matches, the music is cleared and index 0, the first listed item, is
				// selected.
				pageIndex=musicList.FindString(Path.GetFileNameWithoutExtension(_slideShowData.MusicFiles[0]));
				if(pageIndex==-1)
				{
					_slideShowData.MusicFiles.Clear();
					pageIndex=0;
				}
			}

			if(musicList.Items.Count>0)
			{
				musicList.SelectedIndex=pageIndex;
			}
			
			// The transition is looked up by its int value. An unknown value falls back to index
			// 0, the first list entry.
			pageIndex=transitionList.IndexOfUserData((int)_slideShowData.Transition);
			if(pageIndex==-1)
			{
				_slideShowData.Transition=TransitionType.CounterRotatingPanels;
				pageIndex=0;
			}

			if(transitionList.Items.Count>0)
			{
				transitionList.SelectedIndex=pageIndex;
			}
			
			
			// For example, 4000 ms shows as 4. The control's range is 1 to 60, and setting Value
			// outside it throws, so Delay must lie between 1000 and 60000.
			delaySeconds.Value=(decimal)(_slideShowData.Delay/1000f);
			// The checkbox is the inverse of FullScreen: "Display controls" checked means not full
			// screen.
			showControls.Checked=!_slideShowData.FullScreen;
			kenBurns.Checked=_slideShowData.KenBurnsEffect;

			
		}

		/// <summary>
		/// Adds files in groups by extension (mp3, mid, wma, wav), showing each name without its
		/// extension and storing the full path as user data. A missing directory adds nothing.
		/// </summary>
		protected void AddFolderMusic(string dir)
		{
			if(!Directory.Exists(dir))
			{
				return;
			}

			DirectoryInfo di=new DirectoryInfo(dir);

			FileInfo[] files=di.GetFiles("*.mp3");
			foreach(FileInfo file in files)
			{
				musicList.AddUserDataItem(Path.GetFileNameWithoutExtension(file.Name),file.FullName);
			}

			files=di.GetFiles("*.mid");
			foreach(FileInfo file in files)
			{
				musicList.AddUserDataItem(Path.GetFileNameWithoutExtension(file.Name),file.FullName);
			}

			files=di.GetFiles("*.wma");
			foreach(FileInfo file in files)
			{
				musicList.AddUserDataItem(Path.GetFileNameWithoutExtension(file.Name),file.FullName);
			}

			files=di.GetFiles("*.wav");
			foreach(FileInfo file in files)
			{
				musicList.AddUserDataItem(Path.GetFileNameWithoutExtension(file.Name),file.FullName);
			}
		}

		/// <summary>
		/// Returns null after Cancel_Click has run.
		/// </summary>
		public SlideShowData SlideShowData
		{
			get
			{
				return _slideShowData;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources=new System.Resources.ResourceManager(typeof(SlideShowOptions));
			this.Cancel=new System.Windows.Forms.Button();
			this.Start=new System.Windows.Forms.Button();
			this.label1=new System.Windows.Forms.Label();
			this.musicBrowse=new System.Windows.Forms.Button();
			this.delaySeconds=new System.Windows.Forms.NumericUpDown();
			this.label3=new System.Windows.Forms.Label();
			this.showControls=new System.Windows.Forms.CheckBox();
			this.musicList=new Normero.PhotoFinale.Controls.DataComboBox();
			this.kenBurns=new System.Windows.Forms.CheckBox();
			this.pictureBox1=new System.Windows.Forms.PictureBox();
			this.transitionList=new Normero.PhotoFinale.Controls.DataComboBox();
			this.label2=new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.delaySeconds)).BeginInit();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.BackColor=System.Drawing.SystemColors.Control;
			this.Cancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.Cancel.Location=new System.Drawing.Point(375, 211);
			this.Cancel.Name="Cancel";
			this.Cancel.Size=new System.Drawing.Size(86, 24);
			this.Cancel.TabIndex=1;
			this.Cancel.Text="&Cancel";
			this.Cancel.Click+=new System.EventHandler(this.Cancel_Click);
			// 
			// Start
			// 
			this.Start.BackColor=System.Drawing.SystemColors.Control;
			this.Start.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.Start.Location=new System.Drawing.Point(374, 179);
			this.Start.Name="Start";
			this.Start.Size=new System.Drawing.Size(87, 24);
			this.Start.TabIndex=0;
			this.Start.Text="&Start";
			this.Start.Click+=new System.EventHandler(this.Start_Click);
			// 
			// label1
			// 
			this.label1.Location=new System.Drawing.Point(19, 22);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(70, 18);
			this.label1.TabIndex=3;
			this.label1.Text="&Music:";
			// 
			// musicBrowse
			// 
			this.musicBrowse.BackColor=System.Drawing.SystemColors.Control;
			this.musicBrowse.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.musicBrowse.Location=new System.Drawing.Point(246, 39);
			this.musicBrowse.Name="musicBrowse";
			this.musicBrowse.Size=new System.Drawing.Size(76, 22);
			this.musicBrowse.TabIndex=5;
			this.musicBrowse.Text="&Browse...";
			this.musicBrowse.Click+=new System.EventHandler(this.musicBrowse_Click);
			// 
			// delaySeconds
			// 
			this.delaySeconds.Location=new System.Drawing.Point(19, 149);
			this.delaySeconds.Maximum=new System.Decimal(new int[] {
            60,
            0,
            0,
            0});
			this.delaySeconds.Minimum=new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.delaySeconds.Name="delaySeconds";
			this.delaySeconds.Size=new System.Drawing.Size(47, 20);
			this.delaySeconds.TabIndex=6;
			this.delaySeconds.Value=new System.Decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.Location=new System.Drawing.Point(19, 132);
			this.label3.Name="label3";
			this.label3.Size=new System.Drawing.Size(203, 18);
			this.label3.TabIndex=7;
			this.label3.Text="Seconds to display each photo:";
			// 
			// showControls
			// 
			this.showControls.Checked=true;
			this.showControls.CheckState=System.Windows.Forms.CheckState.Checked;
			this.showControls.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.showControls.Location=new System.Drawing.Point(19, 216);
			this.showControls.Name="showControls";
			this.showControls.Size=new System.Drawing.Size(152, 17);
			this.showControls.TabIndex=8;
			this.showControls.Text="&Display controls";
			// 
			// musicList
			// 
			this.musicList.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.musicList.DropDownWidth=250;
			this.musicList.ItemHeight=13;
			this.musicList.Location=new System.Drawing.Point(19, 39);
			this.musicList.Name="musicList";
			this.musicList.Size=new System.Drawing.Size(220, 21);
			this.musicList.TabIndex=9;
			// 
			// kenBurns
			// 
			this.kenBurns.Checked=true;
			this.kenBurns.CheckState=System.Windows.Forms.CheckState.Checked;
			this.kenBurns.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.kenBurns.Location=new System.Drawing.Point(19, 192);
			this.kenBurns.Name="kenBurns";
			this.kenBurns.Size=new System.Drawing.Size(152, 19);
			this.kenBurns.TabIndex=8;
			this.kenBurns.Text="Ken Burns Effect";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image=((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location=new System.Drawing.Point(393, 13);
			this.pictureBox1.Name="pictureBox1";
			this.pictureBox1.Size=new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode=System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex=10;
			this.pictureBox1.TabStop=false;
			// 
			// transitionList
			// 
			this.transitionList.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.transitionList.ItemHeight=13;
			this.transitionList.Location=new System.Drawing.Point(19, 91);
			this.transitionList.Name="transitionList";
			this.transitionList.Size=new System.Drawing.Size(135, 21);
			this.transitionList.TabIndex=9;
			// 
			// label2
			// 
			this.label2.Location=new System.Drawing.Point(19, 74);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(105, 18);
			this.label2.TabIndex=3;
			this.label2.Text="&Transitions:";
			// 
			// SlideShowOptions
			// 
			this.AcceptButton=this.Start;
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize=new System.Drawing.Size(5, 13);
			this.BackColor=System.Drawing.Color.LightSteelBlue;
			this.CancelButton=this.Cancel;
			this.ClientSize=new System.Drawing.Size(477, 250);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.musicList);
			this.Controls.Add(this.showControls);
			this.Controls.Add(this.kenBurns);
			this.Controls.Add(this.delaySeconds);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.musicBrowse);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Start);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.transitionList);
			this.Controls.Add(this.label2);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="SlideShowOptions";
			this.SizeGripStyle=System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="Slide Show Options";
			this.HelpRequested+=new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
			((System.ComponentModel.ISupportInitialize)(this.delaySeconds)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void HelpRequested_Click(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			QuickHelp.ShowTopic("SlideShow");
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
			_slideShowData=null;
			Close();
		}

		private void Start_Click(object sender, System.EventArgs e)
		{
			AdvancedSlideshowCommand cmd=new AdvancedSlideshowCommand();
			// When the command is unavailable, the dialog stays open and nothing is saved.
			if (!App.Command.Available(cmd))
			{
				return;
			}

			if(musicList.SelectedItem!=null)
			{
				int index=musicList.SelectedIndex;
				// The "No Music" entry yields "", which clears MusicFiles and stores "" so the
				// next dialog also starts with no music.
				string musicFile=(string)musicList.GetUserData(index);
				_slideShowData.MusicFiles.Clear();
				if(musicFile!="")
				{
					_slideShowData.MusicFiles.Add(musicFile);
				}
				Config.SetValue("Slideshow Music",musicFile);
			}

			if(transitionList.SelectedItem!=null)
			{
				int index=transitionList.SelectedIndex;
				TransitionType tt=(TransitionType)transitionList.GetUserData(index);
				_slideShowData.Transition=tt;
				Config.SetValue("Slideshow Transition",(int)tt);
			}
			
			// Seconds become milliseconds, so 4 becomes 4000.
			_slideShowData.Delay=(int)(delaySeconds.Value*1000);
			Config.SetValue("Slideshow Delay",_slideShowData.Delay);

			_slideShowData.FullScreen=!showControls.Checked;
			Config.SetValue("Slideshow Show FullScreen",_slideShowData.FullScreen);

			// Loop is always set to true, whatever its earlier value.
			_slideShowData.Loop=true;
			Config.SetValue("Slideshow Loop",_slideShowData.Loop);

			_slideShowData.KenBurnsEffect=kenBurns.Checked;
			Config.SetValue("Slideshow Ken Burns",_slideShowData.KenBurnsEffect);

			// Settings are saved once, after all SetValue calls.
			Config.SaveSettings();
			DialogResult=DialogResult.OK;
			Close();
		}

		private void musicBrowse_Click(object sender, System.EventArgs e)
		{
			string defaultDir=(string)Config.GetValue("Music Directory");
			// open a file dialog to browse for the music file
			OpenFileDialog dlg=new OpenFileDialog();
			dlg.Title="Select slide show music";
			dlg.ValidateNames=true;
			dlg.AddExtension=true;
			dlg.CheckFileExists=true;
			dlg.CheckPathExists=true;
			dlg.InitialDirectory=defaultDir;
			string filter="";
			// Each filter is a description|pattern pair, and the final pair shows all files.
			filter+="MP3 (*.mp3)|*.mp3;|";
			filter+="Windows Media (*.wma)|*.wma;|";
			filter+="Midi (*.mid)|*.mid;|";
			filter+="Wave (*.wav)|*.wav;|";
			filter+="All files (*.*)|*.*";
			dlg.Filter=filter;
			if(DialogResult.OK==dlg.ShowDialog())
			{
				try
				{
					// Copy the file to the music folder
					musicList.AddUserDataItem(Path.GetFileNameWithoutExtension(dlg.FileName),dlg.FileName);
					// Because this is a prefix match, an earlier item with the same or a longer
					// name may be selected instead of the one just added.
					int index=musicList.FindString(Path.GetFileNameWithoutExtension(dlg.FileName));
					musicList.SelectedIndex=index;

					// The path is built by plain concatenation, so MusicDirectory must end with a
					// separator.
					string newFile=App.Data.MusicDirectory + Path.GetFileName(dlg.FileName);
					// File.Copy does not overwrite, so an existing file of that name throws an
					// IOException, which is logged. The list entry is already added and points at
					// the original path.
					System.IO.File.Copy(dlg.FileName,newFile);
					defaultDir=Path.GetDirectoryName(dlg.FileName)+"\\";
					// Music Directory is updated only when the copy succeeds; it is stored with a
					// trailing backslash.
					Config.SetValue("Music Directory",defaultDir);
				} 
				catch (System.IO.IOException exc)
				{
					Log.Exception(exc);
				} 
			} // if DialogResult
		} // musicBrowse_Click
	} // Class SlideShowOptions
}
