/*
 * A modal picker for a special project category. Seven image buttons each play a click sound,
 * store their category in the public SpecialProjectCategory field and close the form with
 * DialogResult.OK. The Cancel button or the Escape key closes it with DialogResult.Cancel instead.
 * Callers read the field once the form has closed with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
    public class CreateForm : Form
    {
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.PictureBox photoFinaleLogo;
        private TransparentButton greetingCards;
        private TransparentButton calendars;
        private TransparentButton albumPages;
        private TransparentButton certificates;
        private TransparentButton magazines;
        private TransparentButton borders;
        private TransparentButton frames;
        /// <summary>
        /// Starts as GreetingCards, so closing with Enter before any click returns OK with
        /// GreetingCards.
        /// </summary>
        public SpecialProjectCategory SpecialProjectCategory = SpecialProjectCategory.GreetingCards;
        private TransparentButton cancel;
        private System.Windows.Forms.PictureBox pictureBox1;

        public CreateForm()
        {
            this.InitializeComponent();
        }



        /// <summary>
        /// KeyPreview is set to true in InitializeComponent, so this handler sees Escape and Enter
        /// even while a button has focus. Enter accepts whatever category is currently stored
        /// without changing it.
        /// </summary>
        private void Welcome_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = false;

            switch (e.KeyCode)
            {
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case Keys.Enter:
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
            }
        }

        /// <summary>
        /// The category buttons are each 154 by 166 and sit in two rows. The top row is at y 97
        /// with x 21, 191, 361 and 531, a step of 170. The bottom row is at y 276 with x 107, 277
        /// and 447.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CreateForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.photoFinaleLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.greetingCards = new Normero.PhotoFinale.Controls.TransparentButton();
            this.calendars = new Normero.PhotoFinale.Controls.TransparentButton();
            this.albumPages = new Normero.PhotoFinale.Controls.TransparentButton();
            this.certificates = new Normero.PhotoFinale.Controls.TransparentButton();
            this.magazines = new Normero.PhotoFinale.Controls.TransparentButton();
            this.borders = new Normero.PhotoFinale.Controls.TransparentButton();
            this.frames = new Normero.PhotoFinale.Controls.TransparentButton();
            this.cancel = new Normero.PhotoFinale.Controls.TransparentButton();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.photoFinaleLogo);
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(710, 80);
            this.headerPanel.TabIndex = 114;
            // 
            // photoFinaleLogo
            // 
            this.photoFinaleLogo.Image = ((System.Drawing.Image)(resources.GetObject("photoFinaleLogo.Image")));
            this.photoFinaleLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.photoFinaleLogo.Location = new System.Drawing.Point(11, 10);
            this.photoFinaleLogo.Name = "photoFinaleLogo";
            this.photoFinaleLogo.Size = new System.Drawing.Size(67, 61);
            this.photoFinaleLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.photoFinaleLogo.TabIndex = 127;
            this.photoFinaleLogo.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(94, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(354, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 127;
            this.pictureBox1.TabStop = false;
            // 
            // greetingCards
            // 
            this.greetingCards.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.greetingCards.ButtonImage = ((System.Drawing.Image)(resources.GetObject("greetingCards.ButtonImage")));
            this.greetingCards.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("greetingCards.ButtonImageHover")));
            this.greetingCards.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.greetingCards.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.greetingCards.Image = ((System.Drawing.Image)(resources.GetObject("greetingCards.Image")));
            this.greetingCards.Location = new System.Drawing.Point(21, 97);
            this.greetingCards.Name = "greetingCards";
            this.greetingCards.PadLeft = 0;
            this.greetingCards.PadMiddle = 5;
            this.greetingCards.PadTop = 0;
            this.greetingCards.RepeatOnHold = false;
            this.greetingCards.RepeatOnHoldInitialDelay = 1000;
            this.greetingCards.RepeatOnHoldInterval = 333;
            this.greetingCards.ShowPress = true;
            this.greetingCards.Size = new System.Drawing.Size(154, 166);
            this.greetingCards.TabIndex = 128;
            this.greetingCards.Text = "Greeting Cards";
            this.greetingCards.Tooltip = "";
            this.greetingCards.Click += new System.EventHandler(this.greetingCards_Click);
            // 
            // calendars
            // 
            this.calendars.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.calendars.ButtonImage = ((System.Drawing.Image)(resources.GetObject("calendars.ButtonImage")));
            this.calendars.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("calendars.ButtonImageHover")));
            this.calendars.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.calendars.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.calendars.Image = ((System.Drawing.Image)(resources.GetObject("calendars.Image")));
            this.calendars.Location = new System.Drawing.Point(191, 97);
            this.calendars.Name = "calendars";
            this.calendars.PadLeft = 0;
            this.calendars.PadMiddle = 5;
            this.calendars.PadTop = 0;
            this.calendars.RepeatOnHold = false;
            this.calendars.RepeatOnHoldInitialDelay = 1000;
            this.calendars.RepeatOnHoldInterval = 333;
            this.calendars.ShowPress = true;
            this.calendars.Size = new System.Drawing.Size(154, 166);
            this.calendars.TabIndex = 128;
            this.calendars.Text = "Calendars";
            this.calendars.Tooltip = "";
            this.calendars.Click += new System.EventHandler(this.calendars_Click);
            // 
            // albumPages
            // 
            this.albumPages.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.albumPages.ButtonImage = ((System.Drawing.Image)(resources.GetObject("albumPages.ButtonImage")));
            this.albumPages.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("albumPages.ButtonImageHover")));
            this.albumPages.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.albumPages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.albumPages.Image = ((System.Drawing.Image)(resources.GetObject("albumPages.Image")));
            this.albumPages.Location = new System.Drawing.Point(361, 97);
            this.albumPages.Name = "albumPages";
            this.albumPages.PadLeft = 0;
            this.albumPages.PadMiddle = 5;
            this.albumPages.PadTop = 0;
            this.albumPages.RepeatOnHold = false;
            this.albumPages.RepeatOnHoldInitialDelay = 1000;
            this.albumPages.RepeatOnHoldInterval = 333;
            this.albumPages.ShowPress = true;
            this.albumPages.Size = new System.Drawing.Size(154, 166);
            this.albumPages.TabIndex = 128;
            this.albumPages.Text = "Album Pages";
            this.albumPages.Tooltip = "";
            this.albumPages.Click += new System.EventHandler(this.albumPages_Click);
            // 
            // certificates
            // 
            this.certificates.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.certificates.ButtonImage = ((System.Drawing.Image)(resources.GetObject("certificates.ButtonImage")));
            this.certificates.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("certificates.ButtonImageHover")));
            this.certificates.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.certificates.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.certificates.Image = ((System.Drawing.Image)(resources.GetObject("certificates.Image")));
            this.certificates.Location = new System.Drawing.Point(447, 276);
            this.certificates.Name = "certificates";
            this.certificates.PadLeft = 0;
            this.certificates.PadMiddle = 5;
            this.certificates.PadTop = 0;
            this.certificates.RepeatOnHold = false;
            this.certificates.RepeatOnHoldInitialDelay = 1000;
            this.certificates.RepeatOnHoldInterval = 333;
            this.certificates.ShowPress = true;
            this.certificates.Size = new System.Drawing.Size(154, 166);
            this.certificates.TabIndex = 128;
            this.certificates.Text = "Certificates";
            this.certificates.Tooltip = "";
            this.certificates.Click += new System.EventHandler(this.certificates_Click);
            // 
            // magazines
            // 
            this.magazines.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.magazines.ButtonImage = ((System.Drawing.Image)(resources.GetObject("magazines.ButtonImage")));
            this.magazines.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("magazines.ButtonImageHover")));
            this.magazines.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.magazines.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.magazines.Image = ((System.Drawing.Image)(resources.GetObject("magazines.Image")));
            this.magazines.Location = new System.Drawing.Point(277, 276);
            this.magazines.Name = "magazines";
            this.magazines.PadLeft = 0;
            this.magazines.PadMiddle = 5;
            this.magazines.PadTop = 0;
            this.magazines.RepeatOnHold = false;
            this.magazines.RepeatOnHoldInitialDelay = 1000;
            this.magazines.RepeatOnHoldInterval = 333;
            this.magazines.ShowPress = true;
            this.magazines.Size = new System.Drawing.Size(154, 166);
            this.magazines.TabIndex = 128;
            this.magazines.Text = "Magazines";
            this.magazines.Tooltip = "";
            this.magazines.Click += new System.EventHandler(this.magazines_Click);
            // 
            // borders
            // 
            this.borders.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.borders.ButtonImage = ((System.Drawing.Image)(resources.GetObject("borders.ButtonImage")));
            this.borders.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("borders.ButtonImageHover")));
            this.borders.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.borders.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.borders.Image = ((System.Drawing.Image)(resources.GetObject("borders.Image")));
            this.borders.Location = new System.Drawing.Point(107, 276);
            this.borders.Name = "borders";
            this.borders.PadLeft = 0;
            this.borders.PadMiddle = 5;
            this.borders.PadTop = 0;
            this.borders.RepeatOnHold = false;
            this.borders.RepeatOnHoldInitialDelay = 1000;
            this.borders.RepeatOnHoldInterval = 333;
            this.borders.ShowPress = true;
            this.borders.Size = new System.Drawing.Size(154, 166);
            this.borders.TabIndex = 128;
            this.borders.Text = "Borders";
            this.borders.Tooltip = "";
            this.borders.Click += new System.EventHandler(this.borders_Click);
            // 
            // frames
            // 
            this.frames.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.frames.ButtonImage = ((System.Drawing.Image)(resources.GetObject("frames.ButtonImage")));
            this.frames.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("frames.ButtonImageHover")));
            this.frames.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.frames.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.frames.Image = ((System.Drawing.Image)(resources.GetObject("frames.Image")));
            this.frames.Location = new System.Drawing.Point(531, 97);
            this.frames.Name = "frames";
            this.frames.PadLeft = 0;
            this.frames.PadMiddle = 5;
            this.frames.PadTop = 0;
            this.frames.RepeatOnHold = false;
            this.frames.RepeatOnHoldInitialDelay = 1000;
            this.frames.RepeatOnHoldInterval = 333;
            this.frames.ShowPress = true;
            this.frames.Size = new System.Drawing.Size(154, 166);
            this.frames.TabIndex = 128;
            this.frames.Text = "Frames";
            this.frames.Tooltip = "";
            this.frames.Click += new System.EventHandler(this.frames_Click);
            // 
            // cancel
            // 
            this.cancel.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancel.ButtonImage = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImage")));
            this.cancel.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImageHover")));
            this.cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(46)))));
            this.cancel.Image = null;
            this.cancel.Location = new System.Drawing.Point(609, 460);
            this.cancel.Name = "cancel";
            this.cancel.PadLeft = 0;
            this.cancel.PadMiddle = 0;
            this.cancel.PadTop = 0;
            this.cancel.RepeatOnHold = false;
            this.cancel.RepeatOnHoldInitialDelay = 1000;
            this.cancel.RepeatOnHoldInterval = 333;
            this.cancel.ShowPress = true;
            this.cancel.Size = new System.Drawing.Size(84, 30);
            this.cancel.TabIndex = 129;
            this.cancel.Text = "Cancel";
            this.cancel.Tooltip = "";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // CreateForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(708, 501);
            this.ControlBox = false;
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.greetingCards);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.calendars);
            this.Controls.Add(this.albumPages);
            this.Controls.Add(this.certificates);
            this.Controls.Add(this.magazines);
            this.Controls.Add(this.borders);
            this.Controls.Add(this.frames);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Project";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Welcome_KeyDown);
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void helpLabel_Click(object sender, System.EventArgs e)
        {
            QuickHelp.ShowTopic("Create");
        }

        private void helpIcon_Click(object sender, System.EventArgs e)
        {
            QuickHelp.ShowTopic("Create");
        }

        /// <summary>
        /// The category is stored before DialogResult is set and the form is closed, so the caller
        /// reads the new value. The sound plays asynchronously, so it does not delay closing.
        /// </summary>
        private void greetingCards_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.GreetingCards;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void calendars_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.Calendars;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void albumPages_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.AlbumPages;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frames_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.Frames;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void borders_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.Borders;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void magazines_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.Magazines;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void certificates_Click(object sender, EventArgs e)
        {
            Utility.Win32.PlaySoundAsync("click.wav");
            this.SpecialProjectCategory = SpecialProjectCategory.Certificates;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Leaves SpecialProjectCategory as it was, so callers should check DialogResult before
        /// reading it.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
