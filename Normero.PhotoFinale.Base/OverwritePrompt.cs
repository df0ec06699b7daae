/*
 * Asks whether an existing output file should be overwritten. Each button handler sets
 * DialogResult and closes the form, so after showing it the caller reads DialogResult (Yes, No or
 * Cancel) and checks OverwriteAll to tell "Yes to all" apart from a single Yes.
 */
using System; 
using System.Drawing;
using System.IO;
using System.ComponentModel; 
using System.Windows.Forms; 
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The UI class for user prompting when an output file already exists.
	/// </summary>
	public class OverwritePrompt : Form
	{
		private Button no;
		private Button yes;
		private Label fileLabel;
		private Label yesLabel;
		private Label noLabel;
		private Label yesToAllLabel;
		private PictureBox warningIcon;
        private Button yesToAll;
        private Label warningLabel;
        private Button cancel;
        private Label label1;
        /// <summary>
        /// Set only by the "Yes to all" button and never reset, so it stays true for the life of
        /// this instance.
        /// </summary>
        private bool overwriteAll = false;
        

		public OverwritePrompt()
		{
			InitializeComponent();
		}

        public string YesToAllLabel
        {
            get
            {
                return yesToAllLabel.Text;
            }
            set
            {
                yesToAllLabel.Text = value;
            }
        }

        public string FileLabel
		{
			get
			{
				return fileLabel.Text;
			}
			set
			{
				fileLabel.Text = value;
                // The path is shown even if this check fails, because exceptions are only logged.
                try
                {
                    string file = fileLabel.Text;
                    if (File.Exists(file))
                    {
                        FileAttributes attr = File.GetAttributes(file);
                        // Masking keeps just the ReadOnly bit. For example, ReadOnly|Archive masks
                        // to ReadOnly and compares equal (0), while Archive alone masks to 0 and
                        // does not.
                        if (FileAttributes.ReadOnly.CompareTo(FileAttributes.ReadOnly & attr) == 0)
                        {
                            // The note is appended to the existing text, so it is added again on
                            // each set with a read-only file.
                            warningLabel.Text += "  (currently Read-Only)"; 
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Exception(e);  
                }
			}
		}

        public bool OverwriteAll
        {
            get
            {
                return overwriteAll; 
            }
        }

		/// <summary>
		/// Enter triggers No through AcceptButton and Escape triggers Cancel. The form has no
		/// control box, so closing it goes through a button.
		/// </summary>
		private void InitializeComponent()
		{
    		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OverwritePrompt));
            this.warningLabel = new System.Windows.Forms.Label();
            this.no = new System.Windows.Forms.Button();
            this.warningIcon = new System.Windows.Forms.PictureBox();
            this.yes = new System.Windows.Forms.Button();
            this.yesLabel = new System.Windows.Forms.Label();
            this.noLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.yesToAll = new System.Windows.Forms.Button();
            this.yesToAllLabel = new System.Windows.Forms.Label();
            this.cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.warningLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.warningLabel.Location = new System.Drawing.Point(70, 13);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(508, 22);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Are you sure you want to overwrite this file?";
            // 
            // no
            // 
            this.no.BackColor = System.Drawing.SystemColors.Control;
            this.no.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.no.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.no.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.no.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.no.Location = new System.Drawing.Point(30, 146);
            this.no.Name = "no";
            this.no.Size = new System.Drawing.Size(69, 24);
            this.no.TabIndex = 4;
            this.no.Text = "No";
            this.no.Click += new System.EventHandler(this.no_Click);
            // 
            // warningIcon
            // 
            this.warningIcon.Image = ((System.Drawing.Image)(resources.GetObject("warningIcon.Image")));
            this.warningIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.warningIcon.Location = new System.Drawing.Point(26, 15);
            this.warningIcon.Name = "warningIcon";
            this.warningIcon.Size = new System.Drawing.Size(31, 32);
            this.warningIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.warningIcon.TabIndex = 7;
            this.warningIcon.TabStop = false;
            // 
            // yes
            // 
            this.yes.BackColor = System.Drawing.SystemColors.Control;
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.yes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.yes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yes.Location = new System.Drawing.Point(30, 112);
            this.yes.Name = "yes";
            this.yes.Size = new System.Drawing.Size(69, 24);
            this.yes.TabIndex = 2;
            this.yes.Text = "Yes";
            this.yes.Click += new System.EventHandler(this.yes_Click);
            // 
            // yesLabel
            // 
            this.yesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.yesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yesLabel.Location = new System.Drawing.Point(111, 115);
            this.yesLabel.Name = "yesLabel";
            this.yesLabel.Size = new System.Drawing.Size(196, 18);
            this.yesLabel.TabIndex = 3;
            this.yesLabel.Text = "Overwrite this file";
            // 
            // noLabel
            // 
            this.noLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.noLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.noLabel.Location = new System.Drawing.Point(111, 149);
            this.noLabel.Name = "noLabel";
            this.noLabel.Size = new System.Drawing.Size(242, 18);
            this.noLabel.TabIndex = 5;
            this.noLabel.Text = "Don\'t overwrite";
            // 
            // fileLabel
            // 
            this.fileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fileLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fileLabel.Location = new System.Drawing.Point(77, 36);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(500, 65);
            this.fileLabel.TabIndex = 1;
            // 
            // yesToAll
            // 
            this.yesToAll.BackColor = System.Drawing.SystemColors.Control;
            this.yesToAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.yesToAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.yesToAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yesToAll.Location = new System.Drawing.Point(30, 180);
            this.yesToAll.Name = "yesToAll";
            this.yesToAll.Size = new System.Drawing.Size(69, 24);
            this.yesToAll.TabIndex = 6;
            this.yesToAll.Text = "Yes to all";
            this.yesToAll.Click += new System.EventHandler(this.yesToAll_Click);
            // 
            // yesToAllLabel
            // 
            this.yesToAllLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.yesToAllLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.yesToAllLabel.Location = new System.Drawing.Point(111, 183);
            this.yesToAllLabel.Name = "yesToAllLabel";
            this.yesToAllLabel.Size = new System.Drawing.Size(338, 18);
            this.yesToAllLabel.TabIndex = 7;
            this.yesToAllLabel.Text = "Overwrite remaining 23 files";
            // 
            // cancel
            // 
            this.cancel.BackColor = System.Drawing.SystemColors.Control;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancel.Location = new System.Drawing.Point(30, 214);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(69, 24);
            this.cancel.TabIndex = 8;
            this.cancel.Text = "Cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(111, 217);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 18);
            this.label1.TabIndex = 9;
            this.label1.Text = "Cancel all remaining";
            // 
            // OverwritePrompt
            // 
            this.AcceptButton = this.no;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(585, 251);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.yesToAll);
            this.Controls.Add(this.yesToAllLabel);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.yes);
            this.Controls.Add(this.warningIcon);
            this.Controls.Add(this.no);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.yesLabel);
            this.Controls.Add(this.noLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OverwritePrompt";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Overwrite";
            this.ResumeLayout(false);

        }

		private void yes_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void no_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}

        private void yesToAll_Click(object sender, EventArgs e)
        {
            // The flag is set before closing, so it is already true when the caller sees Yes.
            overwriteAll = true;
            DialogResult = DialogResult.Yes;
            Close(); 
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close(); 
        }
    }
}
