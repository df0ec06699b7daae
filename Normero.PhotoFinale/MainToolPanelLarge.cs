/*
 * Builds a fixed column of tool buttons, marks unlicensed features in their labels at
 * construction, and turns each click into a name string raised through ButtonClick for the host to
 * act on. The host calls ValidateUI when app state or the open photo changes. It enables, disables
 * or hides buttons from App.Data flags, the thumbnail browser's photos and selection, and whether
 * a photo is open. ValidateUI stores that last flag, so the panel's own SizeChanged handler can
 * rerun it on resize without the host.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Controls;

#endregion

namespace Normero.PhotoFinale
{
    /// <summary>
    /// Side panel of tool buttons that reports each click to its host as a name string, not as a
    /// control reference.
    /// </summary>
    public class MainToolPanelLarge : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives the button's name, such as "crop", "order" or "autoLight".
        /// </summary>
        public delegate void ButtonClickEventHandler(String name);

        /// <summary>
        /// Every click handler checks this for null first, so clicks with no subscriber are
        /// ignored.
        /// </summary>
        public event ButtonClickEventHandler ButtonClick;

        private TransparentButton transparentButton10;
        private TransparentButton email;
        private TransparentButton autoFix;
        private TransparentButton slideshow;
        private TransparentButton print;
        private TransparentButton archive;
        private TransparentButton webShare;
        private TransparentButton startOrderWizard;
        private TransparentButton redeye;
        private TransparentButton crop;
        private TransparentButton edit;
        private TransparentButton text;
        private TransparentButton clipArt;
        private TransparentButton create;
        private System.Windows.Forms.PictureBox orderIcon;
        /// <summary>
        /// Last argument passed to ValidateUI, kept so a resize can re-evaluate with it; false
        /// until the host first calls ValidateUI.
        /// </summary>
        private bool lastViewerImageLoaded;

        /// <summary>
        /// Labels are adjusted once, here, from the licence state at construction; later licence
        /// changes do not relabel the buttons.
        /// </summary>
        public MainToolPanelLarge()
        {
            // Must run first: the licence checks below append to the buttons' Text, and the button
            // fields stay null until this creates them.
            InitializeComponent();

            AppCommand slideShow = new SlideShowCommand();
            // The "*" suffix marks a feature the current licence does not cover; the button stays
            // clickable.
            if (!App.Command.Available(slideShow, false))
                slideshow.Text += "*";

            // The locals print, clipArt and text hide the fields of the same name, which is why
            // those fields are reached through this.
            PrintCommand print = new PrintCommand();
            if (!App.Command.Available(print, false))
                this.print.Text += "*";

            AppCommand burnCD = new CreateDVDCommand();
            if (!App.Command.Available(burnCD, false))
                archive.Text += "*";

            AppCommand clipArt = new AddGraphicCommand();
            if (!App.Command.Available(clipArt, false))
                this.clipArt.Text += "*";

            AppCommand text = new AddTextCommand();
            if (!App.Command.Available(text, false))
                this.text.Text += "*";

            AppCommand color = new AdjustColorCommand();
            if (!App.Command.Available(color, false))
                edit.Text += "*";

            AppCommand fix = new AutoFixCommand();
            // When auto fix is not licensed, the button is relabelled rather than starred, and its
            // click reports "autoLight".
            if (!App.Command.Available(fix, false))
                autoFix.Text = "Auto Light";

        }

        /// <summary>
        /// Lays out one column of 96x32 buttons near x 3, except two rows of paired 44x34 buttons
        /// split at x 3 and 53: crop and edit at y 100, text and clip art at y 139. Images load
        /// from the resource file under keys made of control name plus property. SizeChanged is
        /// attached only after Size is set to 102x600, so that assignment does not run ValidateUI
        /// from inside InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainToolPanelLarge));
      this.email = new Normero.PhotoFinale.Controls.TransparentButton();
      this.archive = new Normero.PhotoFinale.Controls.TransparentButton();
      this.autoFix = new Normero.PhotoFinale.Controls.TransparentButton();
      this.slideshow = new Normero.PhotoFinale.Controls.TransparentButton();
      this.print = new Normero.PhotoFinale.Controls.TransparentButton();
      this.transparentButton10 = new Normero.PhotoFinale.Controls.TransparentButton();
      this.webShare = new Normero.PhotoFinale.Controls.TransparentButton();
      this.startOrderWizard = new Normero.PhotoFinale.Controls.TransparentButton();
      this.orderIcon = new System.Windows.Forms.PictureBox();
      this.redeye = new Normero.PhotoFinale.Controls.TransparentButton();
      this.crop = new Normero.PhotoFinale.Controls.TransparentButton();
      this.edit = new Normero.PhotoFinale.Controls.TransparentButton();
      this.text = new Normero.PhotoFinale.Controls.TransparentButton();
      this.clipArt = new Normero.PhotoFinale.Controls.TransparentButton();
      this.create = new Normero.PhotoFinale.Controls.TransparentButton();
      this.SuspendLayout();
      // 
      // email
      // 
      this.email.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.email.BackColor = System.Drawing.Color.Transparent;
      this.email.ButtonImage = ((System.Drawing.Image)(resources.GetObject("email.ButtonImage")));
      this.email.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("email.ButtonImageHover")));
      this.email.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.email.Image = null;
      this.email.Location = new System.Drawing.Point(3, 193);
      this.email.Name = "email";
      this.email.PadLeft = 0;
      this.email.PadMiddle = 0;
      this.email.PadTop = 0;
      this.email.RepeatOnHold = false;
      this.email.RepeatOnHoldInitialDelay = 1000;
      this.email.RepeatOnHoldInterval = 333;
      this.email.Size = new System.Drawing.Size(96, 32);
      this.email.TabIndex = 0;
      this.email.Text = "E-Mail";
      this.email.Click += new System.EventHandler(this.email_Click);
      // 
      // archive
      // 
      this.archive.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.archive.BackColor = System.Drawing.Color.Transparent;
      this.archive.ButtonImage = ((System.Drawing.Image)(resources.GetObject("archive.ButtonImage")));
      this.archive.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("archive.ButtonImageHover")));
      this.archive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.archive.Image = null;
      this.archive.Location = new System.Drawing.Point(3, 267);
      this.archive.Name = "archive";
      this.archive.PadLeft = 0;
      this.archive.PadMiddle = 0;
      this.archive.PadTop = 0;
      this.archive.RepeatOnHold = false;
      this.archive.RepeatOnHoldInitialDelay = 1000;
      this.archive.RepeatOnHoldInterval = 333;
      this.archive.Size = new System.Drawing.Size(96, 32);
      this.archive.TabIndex = 0;
      this.archive.Text = "CD/DVD";
      this.archive.Click += new System.EventHandler(this.archive_Click);
      // 
      // autoFix
      // 
      this.autoFix.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.autoFix.BackColor = System.Drawing.Color.Transparent;
      this.autoFix.ButtonImage = ((System.Drawing.Image)(resources.GetObject("autoFix.ButtonImage")));
      this.autoFix.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("autoFix.ButtonImageHover")));
      this.autoFix.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.autoFix.Image = null;
      this.autoFix.Location = new System.Drawing.Point(3, 14);
      this.autoFix.Name = "autoFix";
      this.autoFix.PadLeft = 0;
      this.autoFix.PadMiddle = 0;
      this.autoFix.PadTop = 0;
      this.autoFix.RepeatOnHold = false;
      this.autoFix.RepeatOnHoldInitialDelay = 1000;
      this.autoFix.RepeatOnHoldInterval = 333;
      this.autoFix.Size = new System.Drawing.Size(96, 32);
      this.autoFix.TabIndex = 0;
      this.autoFix.Text = "Auto Fix";
      this.autoFix.Click += new System.EventHandler(this.autoFix_Click);
      // 
      // slideshow
      // 
      this.slideshow.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.slideshow.BackColor = System.Drawing.Color.Transparent;
      this.slideshow.ButtonImage = ((System.Drawing.Image)(resources.GetObject("slideshow.ButtonImage")));
      this.slideshow.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("slideshow.ButtonImageHover")));
      this.slideshow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.slideshow.Image = null;
      this.slideshow.Location = new System.Drawing.Point(3, 230);
      this.slideshow.Name = "slideshow";
      this.slideshow.PadLeft = 0;
      this.slideshow.PadMiddle = 0;
      this.slideshow.PadTop = 0;
      this.slideshow.RepeatOnHold = false;
      this.slideshow.RepeatOnHoldInitialDelay = 1000;
      this.slideshow.RepeatOnHoldInterval = 333;
      this.slideshow.Size = new System.Drawing.Size(96, 32);
      this.slideshow.TabIndex = 0;
      this.slideshow.Text = "Slide Show";
      this.slideshow.Click += new System.EventHandler(this.slideshow_Click);
      // 
      // print
      // 
      this.print.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.print.BackColor = System.Drawing.Color.Transparent;
      this.print.ButtonImage = ((System.Drawing.Image)(resources.GetObject("print.ButtonImage")));
      this.print.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("print.ButtonImageHover")));
      this.print.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.print.Image = null;
      this.print.Location = new System.Drawing.Point(3, 393);
      this.print.Name = "print";
      this.print.PadLeft = 0;
      this.print.PadMiddle = 0;
      this.print.PadTop = 0;
      this.print.RepeatOnHold = false;
      this.print.RepeatOnHoldInitialDelay = 1000;
      this.print.RepeatOnHoldInterval = 333;
      this.print.Size = new System.Drawing.Size(96, 32);
      this.print.TabIndex = 0;
      this.print.Text = "Print";
      this.print.Click += new System.EventHandler(this.print_Click);
      // 
      // transparentButton10
      // 
      this.transparentButton10.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.transparentButton10.ButtonImage = null;
      this.transparentButton10.ButtonImageHover = null;
      this.transparentButton10.Image = null;
      this.transparentButton10.Location = new System.Drawing.Point(0, 0);
      this.transparentButton10.Name = "transparentButton10";
      this.transparentButton10.PadLeft = 0;
      this.transparentButton10.PadMiddle = 0;
      this.transparentButton10.PadTop = 0;
      this.transparentButton10.RepeatOnHold = false;
      this.transparentButton10.RepeatOnHoldInitialDelay = 1000;
      this.transparentButton10.RepeatOnHoldInterval = 333;
      this.transparentButton10.TabIndex = 1;
      // 
      // webShare
      // 
      this.webShare.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.webShare.BackColor = System.Drawing.Color.Transparent;
      this.webShare.ButtonImage = ((System.Drawing.Image)(resources.GetObject("webShare.ButtonImage")));
      this.webShare.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("webShare.ButtonImageHover")));
      this.webShare.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.webShare.Image = null;
      this.webShare.Location = new System.Drawing.Point(3, 304);
      this.webShare.Name = "webShare";
      this.webShare.PadLeft = 0;
      this.webShare.PadMiddle = 0;
      this.webShare.PadTop = 0;
      this.webShare.RepeatOnHold = false;
      this.webShare.RepeatOnHoldInitialDelay = 1000;
      this.webShare.RepeatOnHoldInterval = 333;
      this.webShare.Size = new System.Drawing.Size(96, 32);
      this.webShare.TabIndex = 0;
      this.webShare.Text = "Web Album";
      this.webShare.Click += new System.EventHandler(this.webShare_Click);
      // 
      // startOrderWizard
      // 
      this.startOrderWizard.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.startOrderWizard.BackColor = System.Drawing.Color.Transparent;
      this.startOrderWizard.ButtonImage = ((System.Drawing.Image)(resources.GetObject("startOrderWizard.ButtonImage")));
      this.startOrderWizard.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("startOrderWizard.ButtonImageHover")));
      this.startOrderWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.startOrderWizard.Image = null;
      this.startOrderWizard.Location = new System.Drawing.Point(3, 430);
      this.startOrderWizard.Name = "startOrderWizard";
      this.startOrderWizard.PadLeft = 0;
      this.startOrderWizard.PadMiddle = 0;
      this.startOrderWizard.PadTop = 0;
      this.startOrderWizard.RepeatOnHold = false;
      this.startOrderWizard.RepeatOnHoldInitialDelay = 1000;
      this.startOrderWizard.RepeatOnHoldInterval = 333;
      this.startOrderWizard.Size = new System.Drawing.Size(96, 32);
      this.startOrderWizard.TabIndex = 0;
      this.startOrderWizard.Text = "Order";
      this.startOrderWizard.Click += new System.EventHandler(this.order_Click);
      // 
      // orderIcon
      // 
      this.orderIcon.Image = ((System.Drawing.Image)(resources.GetObject("orderIcon.Image")));
      this.orderIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.orderIcon.Location = new System.Drawing.Point(4, 468);
      this.orderIcon.Name = "orderIcon";
      this.orderIcon.Size = new System.Drawing.Size(93, 64);
      this.orderIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.orderIcon.TabIndex = 13;
      this.orderIcon.TabStop = false;
      this.orderIcon.Click += new System.EventHandler(this.orderIcon_Click);
      // 
      // redeye
      // 
      this.redeye.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.redeye.BackColor = System.Drawing.Color.Transparent;
      this.redeye.ButtonImage = ((System.Drawing.Image)(resources.GetObject("redeye.ButtonImage")));
      this.redeye.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("redeye.ButtonImageHover")));
      this.redeye.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.redeye.Image = null;
      this.redeye.Location = new System.Drawing.Point(3, 51);
      this.redeye.Name = "redeye";
      this.redeye.PadLeft = 0;
      this.redeye.PadMiddle = 0;
      this.redeye.PadTop = 0;
      this.redeye.RepeatOnHold = false;
      this.redeye.RepeatOnHoldInitialDelay = 1000;
      this.redeye.RepeatOnHoldInterval = 333;
      this.redeye.Size = new System.Drawing.Size(96, 32);
      this.redeye.TabIndex = 0;
      this.redeye.Text = "Red Eye";
      this.redeye.Click += new System.EventHandler(this.redeye_Click);
      // 
      // crop
      // 
      this.crop.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.crop.BackColor = System.Drawing.Color.Transparent;
      this.crop.ButtonImage = ((System.Drawing.Image)(resources.GetObject("crop.ButtonImage")));
      this.crop.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("crop.ButtonImageHover")));
      this.crop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.crop.Image = null;
      this.crop.Location = new System.Drawing.Point(3, 100);
      this.crop.Name = "crop";
      this.crop.PadLeft = 0;
      this.crop.PadMiddle = 0;
      this.crop.PadTop = 0;
      this.crop.RepeatOnHold = false;
      this.crop.RepeatOnHoldInitialDelay = 1000;
      this.crop.RepeatOnHoldInterval = 333;
      this.crop.Size = new System.Drawing.Size(44, 34);
      this.crop.TabIndex = 0;
      this.crop.Text = "Crop";
      this.crop.Click += new System.EventHandler(this.crop_Click);
      // 
      // edit
      // 
      this.edit.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.edit.BackColor = System.Drawing.Color.Transparent;
      this.edit.ButtonImage = ((System.Drawing.Image)(resources.GetObject("edit.ButtonImage")));
      this.edit.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("edit.ButtonImageHover")));
      this.edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.edit.Image = null;
      this.edit.Location = new System.Drawing.Point(53, 100);
      this.edit.Name = "edit";
      this.edit.PadLeft = 0;
      this.edit.PadMiddle = 0;
      this.edit.PadTop = 0;
      this.edit.RepeatOnHold = false;
      this.edit.RepeatOnHoldInitialDelay = 1000;
      this.edit.RepeatOnHoldInterval = 333;
      this.edit.Size = new System.Drawing.Size(44, 34);
      this.edit.TabIndex = 0;
      this.edit.Text = "Edit";
      this.edit.Click += new System.EventHandler(this.edit_Click);
      // 
      // text
      // 
      this.text.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.text.BackColor = System.Drawing.Color.Transparent;
      this.text.ButtonImage = ((System.Drawing.Image)(resources.GetObject("text.ButtonImage")));
      this.text.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("text.ButtonImageHover")));
      this.text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.text.Image = null;
      this.text.Location = new System.Drawing.Point(3, 139);
      this.text.Name = "text";
      this.text.PadLeft = 0;
      this.text.PadMiddle = 0;
      this.text.PadTop = 0;
      this.text.RepeatOnHold = false;
      this.text.RepeatOnHoldInitialDelay = 1000;
      this.text.RepeatOnHoldInterval = 333;
      this.text.Size = new System.Drawing.Size(44, 34);
      this.text.TabIndex = 0;
      this.text.Text = "Text";
      this.text.Click += new System.EventHandler(this.text_Click);
      // 
      // clipArt
      // 
      this.clipArt.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.clipArt.BackColor = System.Drawing.Color.Transparent;
      this.clipArt.ButtonImage = ((System.Drawing.Image)(resources.GetObject("clipArt.ButtonImage")));
      this.clipArt.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("clipArt.ButtonImageHover")));
      this.clipArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.clipArt.Image = null;
      this.clipArt.Location = new System.Drawing.Point(53, 139);
      this.clipArt.Name = "clipArt";
      this.clipArt.PadLeft = 0;
      this.clipArt.PadMiddle = 0;
      this.clipArt.PadTop = 0;
      this.clipArt.RepeatOnHold = false;
      this.clipArt.RepeatOnHoldInitialDelay = 1000;
      this.clipArt.RepeatOnHoldInterval = 333;
      this.clipArt.Size = new System.Drawing.Size(44, 34);
      this.clipArt.TabIndex = 0;
      this.clipArt.Text = "Art";
      this.clipArt.Click += new System.EventHandler(this.clipArt_Click);
      // 
      // create
      // 
      this.create.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.create.BackColor = System.Drawing.Color.Transparent;
      this.create.ButtonImage = ((System.Drawing.Image)(resources.GetObject("create.ButtonImage")));
      this.create.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("create.ButtonImageHover")));
      this.create.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
      this.create.Image = null;
      this.create.Location = new System.Drawing.Point(2, 341);
      this.create.Name = "create";
      this.create.PadLeft = 0;
      this.create.PadMiddle = 0;
      this.create.PadTop = 0;
      this.create.RepeatOnHold = false;
      this.create.RepeatOnHoldInitialDelay = 1000;
      this.create.RepeatOnHoldInterval = 333;
      this.create.Size = new System.Drawing.Size(96, 32);
      this.create.TabIndex = 0;
      this.create.Text = "Create";
      this.create.Click += new System.EventHandler(this.create_Click);
      // 
      // MainToolPanelLarge
      // 
      this.BackColor = System.Drawing.Color.LightGray;
      this.Controls.Add(this.orderIcon);
      this.Controls.Add(this.email);
      this.Controls.Add(this.archive);
      this.Controls.Add(this.autoFix);
      this.Controls.Add(this.slideshow);
      this.Controls.Add(this.print);
      this.Controls.Add(this.transparentButton10);
      this.Controls.Add(this.webShare);
      this.Controls.Add(this.startOrderWizard);
      this.Controls.Add(this.redeye);
      this.Controls.Add(this.crop);
      this.Controls.Add(this.edit);
      this.Controls.Add(this.text);
      this.Controls.Add(this.clipArt);
      this.Controls.Add(this.create);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.Name = "MainToolPanelLarge";
      this.Size = new System.Drawing.Size(102, 600);
      this.SizeChanged += new System.EventHandler(this.MainToolPanel_SizeChanged);
      this.ResumeLayout(false);

        }

		private void autoFix_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
            {
                // Checks the licence again at click time so the reported name matches the label
                // set in the constructor.
                AppCommand fix = new AutoFixCommand();
                // The name follows the licence at click time while the label follows it at
                // construction, so the two differ if the licence changes in between.
                if (App.Command.Available(fix, false))
                    ButtonClick("autoFix");
                else
                    ButtonClick("autoLight");
            }
		}

		private void redeye_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("redeye");
		}

		private void archive_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("archive");
        }

		private void crop_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("crop");
		}
		private void rotateRight_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("rotateRight");
		}

		private void rotateLeft_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("rotateLeft");
        }

		private void email_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("email");
        }

		private void slideshow_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("slideshow");
		}

		private void print_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("print");
		}

		private void webShare_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("webShare");
		}

		private void order_Click(object sender, System.EventArgs e)
		{
            // The text button and the icon below it both report "order" and play the same sound.
            Win32.PlaySoundAsync("click.wav");
            // The sound plays before this check, so it sounds even when no host is subscribed.
            if (ButtonClick != null)
                ButtonClick("order");
		}

        private void orderIcon_Click(object sender, System.EventArgs e)
        {
            Win32.PlaySoundAsync("click.wav");
            if (ButtonClick != null)
                ButtonClick("order");
        }

		private void edit_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("edit");
		}

		private void text_Click(object sender, System.EventArgs e)
		{
            if (ButtonClick != null)
                ButtonClick("text");
		}

        private void clipArt_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick("clipArt");
        }

        /// <summary>
        /// Re-evaluates on resize so the order icon hides once the panel is too short to show it
        /// whole.
        /// </summary>
        private void MainToolPanel_SizeChanged(object sender, EventArgs e)
        {
            // Reruns with the stored flag. Example: the order icon's bottom is 468 + 64 = 532 in
            // panel coordinates, while this.Bottom is Top + Height in the parent's coordinates. At
            // Top 0, a height of 500 gives 500 < 532 and hides the icon, while a height of 600
            // shows it. A panel placed lower in its parent keeps the icon at smaller heights.
            ValidateUI(lastViewerImageLoaded);
        }

        private void create_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick("create");
        }

        /// <summary>
        /// viewerImageLoaded is true when the viewer holds an open photo; editing tools need it,
        /// while email also accepts a thumbnail selection.
        /// </summary>
        public void ValidateUI(bool viewerImageLoaded)
        {
            // Stored before anything else so a later resize reuses exactly this value.
            lastViewerImageLoaded = viewerImageLoaded;
            // A testing brand shows web sharing and ordering even when those services are off.
            if (!App.Data.Brand.AllowTesting && !App.Data.WebShareEnabled)
                webShare.Enabled = false;
            else
                webShare.Enabled = true;            
                
            // Create stays off until the profile check has completed; unlike web sharing and
            // ordering, the testing brand does not override this.
            if (App.Data.ProfileCheckCompleted)
                create.Enabled = true;
            else
                create.Enabled = false;

            // Same testing exemption as web sharing; the order icon below repeats this test and
            // adds a height check.
            if (!App.Data.Brand.AllowTesting && !App.Data.OrderingEnabled)
                startOrderWizard.Enabled = false;
            else
                startOrderWizard.Enabled = true;

            // Print is hidden, not disabled, while in-store ordering is on.
            if (App.Data.InStoreOrderingEnabled)
                print.Visible = false;
            else
                print.Visible = true;


            // && binds tighter than ||, so the icon hides either when ordering is unavailable or
            // when the panel's bottom edge is above the icon's.
            if (!App.Data.Brand.AllowTesting && !App.Data.OrderingEnabled || this.Bottom < orderIcon.Bottom)
                orderIcon.Visible = false;
            else
                orderIcon.Visible = true;
                

            // Email needs either an open photo or at least one selected thumbnail.
            if (viewerImageLoaded || App.Data.MainForm._thumbBrowser.SelectedPhotos.Count > 0)
                email.Enabled = true;
            else
                email.Enabled = false;

            // Each editing tool follows the open photo alone; licence state never disables them,
            // it only changes their labels.
            if (viewerImageLoaded)
            {
                autoFix.Enabled = true;
                redeye.Enabled = true;
                crop.Enabled = true;
                edit.Enabled = true;
                text.Enabled = true;
                clipArt.Enabled = true;
            }
            else
            {
                // Auto fix is disabled here whatever its licence; once enabled, its click still
                // chooses between autoFix and autoLight.
                autoFix.Enabled = false;
                // This value never sticks; the photo-count check below always sets slideshow last.
                slideshow.Enabled = false;
                redeye.Enabled = false;
                crop.Enabled = false;
                edit.Enabled = false;
                text.Enabled = false;
                clipArt.Enabled = false;
            }

            // Slideshow depends only on the browser holding photos; a null list counts as empty.
            if (App.Data.MainForm._thumbBrowser.Photos != null && App.Data.MainForm._thumbBrowser.Photos.Count > 0)
                slideshow.Enabled = true;
            else
                slideshow.Enabled = false;
        }
    }
}
