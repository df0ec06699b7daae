/*
 * Shows a small fixed tip dialog, near the main window's top right, saying that the given feature
 * can be applied to many photos at once. The constructor fills in the message and loads the saved
 * "Dont Show Multi Photo Tip" setting into the checkbox. OK writes the checkbox back to that
 * setting and closes the dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using System;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale {
    /// <summary>
    /// Summary description for BatchNotify.
    /// </summary>
    public class BatchNotify : System.Windows.Forms.Form {
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.CheckBox dontShowAgain;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;

        public BatchNotify(string featureName) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            label2.Text = featureName + " can be applied to many items at once by selecting 'Work on Multiple Photos' from the Edit menu.";

            dontShowAgain.Checked = (bool)Config.GetValue("Dont Show Multi Photo Tip");

            // Reading Handle creates the native window if it does not exist yet, so the position
            // below is applied to a created window.
            IntPtr hWnd = this.Handle;
            this.Top = App.Data.MainForm.Top + 50;
            // For example, with a main window Left 200, Width 1000 and this form 445 wide, Left =
            // 200 + 1000 - 445 - 150 = 605.
            this.Left = App.Data.MainForm.Left + App.Data.MainForm.Width - this.Width - 150;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchNotify));
            this.OK = new System.Windows.Forms.Button();
            this.dontShowAgain = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.BackColor = System.Drawing.SystemColors.Control;
            this.OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OK.Location = new System.Drawing.Point(350, 69);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(76, 26);
            this.OK.TabIndex = 5;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = false;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // dontShowAgain
            // 
            this.dontShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.dontShowAgain.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dontShowAgain.Location = new System.Drawing.Point(14, 72);
            this.dontShowAgain.Name = "dontShowAgain";
            this.dontShowAgain.Size = new System.Drawing.Size(161, 21);
            this.dontShowAgain.TabIndex = 7;
            this.dontShowAgain.Text = "Don\'t show this again";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(61, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(362, 42);
            this.label2.TabIndex = 8;
            this.label2.Text = "Automatic Red Eye can be applied to many items at once by selecting \'Work on Multi" +
                "ple Photos\' from the Edit menu.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(11, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // BatchNotify
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.OK;
            this.ClientSize = new System.Drawing.Size(435, 100);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dontShowAgain);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchNotify";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Photo Finale Tip";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Methods & EventHandler
        private void OK_Click(object sender, System.EventArgs e) {
            // OK is both AcceptButton and CancelButton, so Enter and Esc also run this handler and
            // save the checkbox. Setting DialogResult here replaces the Cancel value given to the
            // button in the designer.
            Config.SetValue("Dont Show Multi Photo Tip", dontShowAgain.Checked);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
