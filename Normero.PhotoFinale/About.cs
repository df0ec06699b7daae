/*
 * Shows the program's About dialog. The constructor fills the labels from App.Data in three
 * sections: the title, then dealer branding with the processor count, then version details. Click
 * handlers open the vendor or dealer link through Process.Start and log any failure, and
 * mouse-move handlers set the link cursor. The homeUrl field is shared: the constructor may
 * replace it with the brand web site, and both dealer click handlers open it. A one-second timer
 * adds up the files waiting in the newfiles folder and shows the downloaded size, unless an update
 * is already ready.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;
using System.Threading;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// About box.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{

		#region Designer Code
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label normeroURL;
		private System.Windows.Forms.Label version;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox coBrandLogo;
		private System.Windows.Forms.Label coBrandURL;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lastUpdated;
		private System.Windows.Forms.Label updateReady;
		private System.Windows.Forms.Label brandName;
		private System.Windows.Forms.Label brandEMail;
		private System.Windows.Forms.Label credit;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label credits;
    private System.Windows.Forms.Label cpus;
		#endregion

		#region Variables
    /// <summary>
    /// Loaded once in the constructor and used by all three mouse-move handlers.
    /// </summary>
    private Cursor webLinkCursor;
		/// <summary>
		/// Default dealer link. The constructor replaces it with the brand web site unless the
		/// account name is "9998". Both coBrandURL_Click and coBrandLogo_Click open whatever value
		/// it holds.
		/// </summary>
		private string homeUrl = "www.vendor-home.example";
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="About"/> class.
		/// </summary>
		public About()
		{
			// This must run first, because every section below writes to controls that it creates.
			InitializeComponent();

			// Each section has its own try block, so a failure in one still lets the dialog fill
			// in the others.
			try
			{
				// Load the web cursor
				webLinkCursor = ResourceUtil.GetCursor("Normero.PhotoFinale.Images.H_POINT.CUR");

				// Build the main title
				string title = System.Windows.Forms.Application.ProductName;

        // Quick Start builds show the product name with " Quick Start" appended, for example
        // "Photo Finale Quick Start".
        if (App.Data.Package == Package.QuickStart)
        {
          title = title + " Quick Start";
        }

				this.Text = title;
			}
			catch(Exception ex)
			{
        Log.Exception(ex);
			}

			// Handle Brand Logo	
			try	
			{
        // Dealer branding is shown only when a lab dealer exists; otherwise the logo and dealer
        // link are hidden.
        if (App.Data.Brand.PFLabDealer != null)
        {
					// The banner is preferred at 240 wide, matching the designer size; the medium
					// logo gets 92. Height stays 80, the same as the header panel.
					if (App.Data.Brand.LogoBanner != null)
					{
						this.coBrandLogo.Image = App.Data.Brand.LogoBanner;
						this.coBrandLogo.Width = 240;
					}
					else
					{
						this.coBrandLogo.Image = App.Data.Brand.LogoMedium;
						this.coBrandLogo.Width = 92;
					}
					
					this.coBrandLogo.Height = 80;

          // For account name "9998" the default home URL is kept and the company name is left as
          // designed.
          if (App.Data.Brand.AccountName != "9998")
          {
            homeUrl = App.Data.Brand.WebSite;
          }

					// The label only displays homeUrl. The click handlers open the field, not the
					// label text.
					this.coBrandURL.Text = homeUrl;

					if (this.coBrandURL.Text.StartsWith("http://"))
					{
						this.coBrandURL.Text = this.coBrandURL.Text.Replace("http://", "");
					}

					// With an empty company name, the designer text "Normero, Ltd." stays and no
					// e-mail is shown.
					if (App.Data.Brand.AccountName != "9998" && App.Data.Brand.CompanyName != "")
					{
            this.brandName.Text = App.Data.Brand.CompanyName;
            if (App.Data.Brand.PFLabDealer != null)
            {
              this.brandEMail.Text = App.Data.Brand.PFLabDealer.Brand.EMail;
            }
					}
        }
        else
        {
					// homeUrl keeps its default here, and the hidden controls cannot be clicked.
					this.coBrandLogo.Visible = false;
					this.coBrandURL.Visible = false;
        }

        // System information
        Win32.SYSTEM_INFO sysinfo = new Win32.SYSTEM_INFO();
        // GetSystemInfo fills the struct passed by ref; only the processor count is used.
        Win32.GetSystemInfo(ref sysinfo);
        // This sits inside the branding try block, so an error in branding leaves the processor
        // label blank.
        cpus.Text = "Processors: " + sysinfo.dwNumberOfProcessors;

      }
			catch(Exception ex)
			{
        Log.Exception(ex);
			}

			// Handle version information
			try
			{
        this.lastUpdated.Text = "Last updated " + App.Data.LastUpdated;

				version.Text = "Version: " + App.Data.VersionString;
        // Differing version strings mean a newer version is waiting on disk.
        if (App.Data.VersionString != App.Data.VersionStringFromFile)
        {
          updateReady.ForeColor = Color.DarkGreen;
          updateReady.Text = "Update ready: " + App.Data.VersionStringFromFile;
        }
			}
			catch(Exception ex)
			{
        Log.Exception(ex);
			}
		}

    /// <summary>
    /// Releases all resources used by this <see cref="T:Normero.PhotoFinale.About"/> class.
    /// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer1, so disposing it also stops the update timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
			this.label1 = new System.Windows.Forms.Label();
			this.OK = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.version = new System.Windows.Forms.Label();
			this.normeroURL = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.coBrandLogo = new System.Windows.Forms.PictureBox();
			this.coBrandURL = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
      this.lastUpdated = new System.Windows.Forms.Label();
      this.updateReady = new System.Windows.Forms.Label();
			this.credit = new System.Windows.Forms.Label();
			this.brandName = new System.Windows.Forms.Label();
			this.brandEMail = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.credits = new System.Windows.Forms.Label();
			this.cpus = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coBrandLogo)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(16, 194);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Copyright © 2002-2006";
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(408, 225);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(69, 23);
			this.OK.TabIndex = 3;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = false;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 172);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(117, 17);
			this.label9.TabIndex = 7;
			this.label9.Text = "Normero, Ltd.";
			// 
			// version
			// 
			this.version.Location = new System.Drawing.Point(16, 90);
			this.version.Name = "version";
			this.version.Size = new System.Drawing.Size(116, 13);
			this.version.TabIndex = 12;
			this.version.Text = "Version:";
			// 
			// normeroURL
			// 
			this.normeroURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.normeroURL.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.normeroURL.Location = new System.Drawing.Point(16, 237);
			this.normeroURL.Name = "normeroURL";
			this.normeroURL.Size = new System.Drawing.Size(146, 20);
			this.normeroURL.TabIndex = 13;
			this.normeroURL.Text = "www.product-site.example";
			this.normeroURL.Click += new System.EventHandler(this.normeroURL_Click);
			this.normeroURL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.normeroURL_MouseMove);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(235, 75);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			
			// 
			// coBrandLogo
			// 
			this.coBrandLogo.BackColor = System.Drawing.Color.Transparent;
			this.coBrandLogo.Dock = System.Windows.Forms.DockStyle.Right;
			this.coBrandLogo.Location = new System.Drawing.Point(252, 0);
			this.coBrandLogo.Name = "coBrandLogo";
			this.coBrandLogo.Size = new System.Drawing.Size(240, 80);
			this.coBrandLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.coBrandLogo.TabIndex = 15;
			this.coBrandLogo.TabStop = false;
			this.coBrandLogo.Click += new System.EventHandler(this.coBrandLogo_Click);
			this.coBrandLogo.MouseMove += new MouseEventHandler(this.coBrandLogoMouseOver_Click);
			// 
			// coBrandURL
			// 
			this.coBrandURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.coBrandURL.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.coBrandURL.Location = new System.Drawing.Point(243, 158);
			this.coBrandURL.Name = "coBrandURL";
			this.coBrandURL.Size = new System.Drawing.Size(337, 18);
			this.coBrandURL.TabIndex = 13;
			this.coBrandURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.coBrandURL.Click += new System.EventHandler(this.coBrandURL_Click);
			this.coBrandURL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coBrandURL_MouseMove);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.coBrandLogo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(492, 80);
			this.panel1.TabIndex = 16;
			// 
			// lastUpdated
			// 
			this.lastUpdated.BackColor = System.Drawing.Color.Transparent;
      this.lastUpdated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lastUpdated.ForeColor = System.Drawing.Color.Black;
			this.lastUpdated.Location = new System.Drawing.Point(16, 112);
			this.lastUpdated.Name = "lastUpdated";
			this.lastUpdated.Size = new System.Drawing.Size(169, 18);
			this.lastUpdated.TabIndex = 17;
			this.lastUpdated.Text = "Last Updated:";
			// 
			// updateReady
			// 
      this.updateReady.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.updateReady.ForeColor = System.Drawing.Color.DarkGreen;
			this.updateReady.Location = new System.Drawing.Point(16, 134);
			this.updateReady.Name = "updateReady";
			this.updateReady.Size = new System.Drawing.Size(172, 18);
			this.updateReady.TabIndex = 18;
			// 
			// credit
			// 
			this.credit.BackColor = System.Drawing.Color.Transparent;
			this.credit.Location = new System.Drawing.Point(243, 110);
			this.credit.Name = "credit";
			this.credit.Size = new System.Drawing.Size(261, 18);
			this.credit.TabIndex = 6;
			this.credit.Text = "Photo Finale has been brought to you by";
			// 
			// brandName
			// 
			this.brandName.BackColor = System.Drawing.Color.Transparent;
			this.brandName.Location = new System.Drawing.Point(243, 134);
			this.brandName.Name = "brandName";
			this.brandName.Size = new System.Drawing.Size(337, 18);
			this.brandName.TabIndex = 6;
			this.brandName.Text = "Normero, Ltd.";
			// 
			// brandEMail
			// 
			this.brandEMail.BackColor = System.Drawing.Color.Transparent;
			this.brandEMail.Location = new System.Drawing.Point(243, 182);
			this.brandEMail.Name = "brandEMail";
			this.brandEMail.Size = new System.Drawing.Size(337, 18);
			this.brandEMail.TabIndex = 6;

			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// credits
			// 
			this.credits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.credits.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.credits.Location = new System.Drawing.Point(16, 216);
			this.credits.Name = "credits";
			this.credits.Size = new System.Drawing.Size(146, 20);
			this.credits.TabIndex = 13;
			this.credits.Text = "Credits and copyrights";
			this.credits.Click += new System.EventHandler(this.credits_Click);
			// 
			// cpus
			// 
			this.cpus.Location = new System.Drawing.Point(243, 237);
			this.cpus.Name = "cpus";
			this.cpus.Size = new System.Drawing.Size(121, 17);
			this.cpus.TabIndex = 7;

			// 
			// About
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.OK;
			this.ClientSize = new System.Drawing.Size(492, 259);
			this.Controls.Add(this.lastUpdated);
			this.Controls.Add(this.updateReady);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.coBrandURL);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.normeroURL);
			this.Controls.Add(this.version);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.credit);
			this.Controls.Add(this.brandName);
			this.Controls.Add(this.brandEMail);
			this.Controls.Add(this.credits);
			this.Controls.Add(this.cpus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " About Photo Finale";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coBrandLogo)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Control Event Handling
		private void normeroURL_Click(object sender, System.EventArgs e)
		{

			try
      {
				// Opens the label's own text, so editing that text in the designer also changes
				// where the link goes.
				System.Diagnostics.Process.Start(normeroURL.Text);
      }
			catch(Exception ex)
			{
        Log.Exception(ex);
			}


		}

		private void coBrandLogoMouseOver_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Cursor.Current reverts after the message, so it is set again on every mouse move.
			Cursor.Current = this.webLinkCursor;
		}


		private void coBrandURL_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string url = this.homeUrl;

				if (this.homeUrl.StartsWith("secure.dealer-site.example"))
				{
					url = this.homeUrl.Replace("secure.dealer-site.example", "http://secure.dealer-site.example");
				}
				System.Diagnostics.Process.Start(url);
			}
			catch(Exception ex)
			{
        Log.Exception(ex);
			}


		}

		/// <summary>
		/// Uses the same URL logic as coBrandURL_Click, so the two must be changed together.
		/// </summary>
		private void coBrandLogo_Click(object sender, System.EventArgs e)
		{
			try
			{
				string url = this.homeUrl;

				if (this.homeUrl.StartsWith("secure.dealer-site.example"))
				{
					url = this.homeUrl.Replace("secure.dealer-site.example", "http://secure.dealer-site.example");
				}
				System.Diagnostics.Process.Start(url);
			}
			catch(Exception ex)
			{
        Log.Exception(ex);
      }
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same target as normeroURL_Click: the banner and the link open one address.
				System.Diagnostics.Process.Start(normeroURL.Text);
			}
			catch(Exception ex)
			{
        Log.Exception(ex);
			}
		}

		private void normeroURL_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set again on every move for the same reason as in the logo handler.
			Cursor.Current = this.webLinkCursor;
		}

		private void coBrandURL_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor.Current = this.webLinkCursor;
		}
		#endregion

		/// <summary>
		/// Runs every second while the dialog is open. Any error is ignored and the next tick tries
		/// again.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Get a listing of the files in the update directory
				string updatePath = AppLocation.Directory + @"\newfiles\";
				
				// If the folder is missing, the label keeps its earlier text, which is blank
				// unless an update is ready.
				if (Directory.Exists(updatePath))
				{
					long size = 0;
					// Only files directly in the folder are counted; subfolders are not included.
					string[] files = Directory.GetFiles(updatePath);
					foreach(string file in files)
					{
						FileInfo f = new FileInfo(file);
						// The total is a long, so sizes over 2 GB do not overflow.
						size += f.Length;
					}

					this.updateReady.ForeColor = Color.OrangeRed;
					// Bytes to megabytes. 524,288 bytes gives 0.5, shown as ".5 MB", because
					// "####.0" prints no leading zero.
					float sizeInMeg = (float)size/(float)(1024*1024);
					// 3,145,728 bytes gives 3.0 and shows "3.0 MB". An empty folder gives 0 and
					// shows ".0 MB".
					this.updateReady.Text = "Downloaded: " + sizeInMeg.ToString("####.0") + " MB";
				}

        // Now check for the update process initialization
        if (App.Data.VersionString != App.Data.VersionStringFromFile)
        {
          // This is set after the download size, so the ready message wins whenever the versions
          // differ.
          this.updateReady.ForeColor = Color.DarkGreen;
          this.updateReady.Text = "Update ready: " + App.Data.VersionStringFromFile;
        }
      }
      catch
			{
			}
		}

    private void credits_Click(object sender, System.EventArgs e)
    {
      // A new Credits window is created on each click.
      Credits credits = new Credits();
      // Modal and owned by this dialog.
      credits.ShowDialog(this);
    }
  }
}
