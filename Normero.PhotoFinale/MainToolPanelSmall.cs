/*
 * Builds a narrow column of image buttons that run no actions themselves; each press is passed on
 * as a fixed name through the one ButtonClick event. The host subscribes to ButtonClick and calls
 * ValidateUI whenever application state changes. ValidateUI reads App.Data flags, the thumbnail
 * browser's selection and photo list, and the image-loaded flag passed to it, then enables,
 * disables or hides buttons. That flag is kept in a field so a resize can rerun the same checks
 * with the last value given. SizeChanged is wired only after Size is set in InitializeComponent,
 * so building the control does not itself run ValidateUI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;

using Normero.PhotoFinale.Imaging;

namespace Normero.PhotoFinale {
    /// <summary>
    /// Vertical strip of 41 px tool buttons that reports presses by name through ButtonClick;
    /// ValidateUI enables or hides them from application state.
    /// </summary>
    public class MainToolPanelSmall : UserControl {

        private Normero.PhotoFinale.Controls.TransparentButton transparentButton10;
        private Normero.PhotoFinale.Controls.TransparentButton email;
        private Normero.PhotoFinale.Controls.TransparentButton autoFix;
        private Normero.PhotoFinale.Controls.TransparentButton slideshow;
        private Normero.PhotoFinale.Controls.TransparentButton print;
        private Normero.PhotoFinale.Controls.TransparentButton archive;
        private Normero.PhotoFinale.Controls.TransparentButton webShare;
        /// <summary>
        /// Its Click goes to order_Click, so subscribers receive "order", not this field's name.
        /// </summary>
        private Normero.PhotoFinale.Controls.TransparentButton startOrderWizard;
        private Normero.PhotoFinale.Controls.TransparentButton redeye;
        private Normero.PhotoFinale.Controls.TransparentButton crop;
        private Normero.PhotoFinale.Controls.TransparentButton edit;
        private Normero.PhotoFinale.Controls.TransparentButton text;
        private Normero.PhotoFinale.Controls.TransparentButton clipArt;
        private Normero.PhotoFinale.Controls.TransparentButton create;
        /// <summary>
        /// Holds the last value passed to ValidateUI and stays false until the first call. A resize
        /// before then disables the editing tools and leaves email depending only on the thumbnail
        /// selection.
        /// </summary>
        private bool _viewerImageLoaded;

        /// <summary>
        /// Raised synchronously from each button's Click handler, so every subscriber finishes
        /// before that handler returns.
        /// </summary>
        public event ButtonClickEventHandler ButtonClick;
        /// <summary>
        /// Subscribers tell the buttons apart only by these name strings, so renaming one breaks
        /// every handler that compares it.
        /// </summary>
        public delegate void ButtonClickEventHandler(string name);

        /// <summary>
        /// Only builds the controls, so every button keeps its default Enabled state until the host
        /// first calls ValidateUI.
        /// </summary>
        public MainToolPanelSmall() {
            InitializeComponent();
        }

        #region New Component Designer generated code

        /// <summary>
        /// Buttons are stacked 41 px apart from y = 9 (9, 50, 91 … 501), so the order button ends
        /// at 542, inside the 600 px panel height. Inserting a button means shifting every Location
        /// below it.
        /// </summary>
        private void InitializeComponent() {
            ResourceManager resources = new ResourceManager(typeof(MainToolPanelSmall));
            this.email = new Normero.PhotoFinale.Controls.TransparentButton();
            this.archive = new Normero.PhotoFinale.Controls.TransparentButton();
            this.autoFix = new Normero.PhotoFinale.Controls.TransparentButton();
            this.slideshow = new Normero.PhotoFinale.Controls.TransparentButton();
            this.print = new Normero.PhotoFinale.Controls.TransparentButton();
            this.transparentButton10 = new Normero.PhotoFinale.Controls.TransparentButton();
            this.webShare = new Normero.PhotoFinale.Controls.TransparentButton();
            this.startOrderWizard = new Normero.PhotoFinale.Controls.TransparentButton();
            this.redeye = new Normero.PhotoFinale.Controls.TransparentButton();
            this.crop = new Normero.PhotoFinale.Controls.TransparentButton();
            this.edit = new Normero.PhotoFinale.Controls.TransparentButton();
            this.text = new Normero.PhotoFinale.Controls.TransparentButton();
            this.clipArt = new Normero.PhotoFinale.Controls.TransparentButton();
            this.create = new TransparentButton();
            this.SuspendLayout();
            // 
            // email
            // 
            this.email.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.email.BackColor = System.Drawing.Color.Transparent;
            this.email.ButtonImage = ((System.Drawing.Image)(resources.GetObject("email.ButtonImage")));
            this.email.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("email.ButtonImageHover")));
            this.email.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.email.Image = ((System.Drawing.Image)(resources.GetObject("email.Image")));
            this.email.Location = new System.Drawing.Point(3, 255);
            this.email.Name = "email";
            this.email.PadLeft = 0;
            this.email.PadMiddle = 0;
            this.email.PadTop = 4;
            this.email.RepeatOnHold = false;
            this.email.RepeatOnHoldInitialDelay = 1000;
            this.email.RepeatOnHoldInterval = 333;
            this.email.Size = new System.Drawing.Size(41, 41);
            this.email.TabIndex = 0;
            this.email.Tooltip = "E-Mail";
            this.email.Click += new System.EventHandler(this.email_Click);
            // 
            // archive
            // 
            this.archive.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.archive.BackColor = System.Drawing.Color.Transparent;
            this.archive.ButtonImage = ((System.Drawing.Image)(resources.GetObject("archive.ButtonImage")));
            this.archive.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("archive.ButtonImageHover")));
            this.archive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.archive.Image = ((System.Drawing.Image)(resources.GetObject("archive.Image")));
            this.archive.Location = new System.Drawing.Point(3, 337);
            this.archive.Name = "archive";
            this.archive.PadLeft = 0;
            this.archive.PadMiddle = 0;
            this.archive.PadTop = 4;
            this.archive.RepeatOnHold = false;
            this.archive.RepeatOnHoldInitialDelay = 1000;
            this.archive.RepeatOnHoldInterval = 333;
            this.archive.Size = new System.Drawing.Size(41, 41);
            this.archive.TabIndex = 0;
            this.archive.Tooltip = "Backup to CD or DVD";
            this.archive.Click += new System.EventHandler(this.archive_Click);
            // 
            // autoFix
            // 
            this.autoFix.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.autoFix.BackColor = System.Drawing.Color.Transparent;
            this.autoFix.ButtonImage = ((System.Drawing.Image)(resources.GetObject("autoFix.ButtonImage")));
            this.autoFix.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("autoFix.ButtonImageHover")));
            this.autoFix.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.autoFix.Image = ((System.Drawing.Image)(resources.GetObject("autoFix.Image")));
            this.autoFix.Location = new System.Drawing.Point(3, 9);
            this.autoFix.Name = "autoFix";
            this.autoFix.PadLeft = 0;
            this.autoFix.PadMiddle = 0;
            this.autoFix.PadTop = 0;
            this.autoFix.RepeatOnHold = false;
            this.autoFix.RepeatOnHoldInitialDelay = 1000;
            this.autoFix.RepeatOnHoldInterval = 333;
            this.autoFix.Size = new System.Drawing.Size(41, 41);
            this.autoFix.TabIndex = 0;
            this.autoFix.Tooltip = "Auto Fix";
            this.autoFix.Click += new System.EventHandler(this.autoFix_Click);
            // 
            // slideshow
            // 
            this.slideshow.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.slideshow.BackColor = System.Drawing.Color.Transparent;
            this.slideshow.ButtonImage = ((System.Drawing.Image)(resources.GetObject("slideshow.ButtonImage")));
            this.slideshow.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("slideshow.ButtonImageHover")));
            this.slideshow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slideshow.Image = ((System.Drawing.Image)(resources.GetObject("slideshow.Image")));
            this.slideshow.Location = new System.Drawing.Point(3, 296);
            this.slideshow.Name = "slideshow";
            this.slideshow.PadLeft = 0;
            this.slideshow.PadMiddle = 0;
            this.slideshow.PadTop = 4;
            this.slideshow.RepeatOnHold = false;
            this.slideshow.RepeatOnHoldInitialDelay = 1000;
            this.slideshow.RepeatOnHoldInterval = 333;
            this.slideshow.Size = new System.Drawing.Size(41, 41);
            this.slideshow.TabIndex = 0;
            this.slideshow.Tooltip = "Slide Show";
            this.slideshow.Click += new System.EventHandler(this.slideshow_Click);
            // 
            // print
            // 
            this.print.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.print.BackColor = System.Drawing.Color.Transparent;
            this.print.ButtonImage = ((System.Drawing.Image)(resources.GetObject("print.ButtonImage")));
            this.print.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("print.ButtonImageHover")));
            this.print.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.print.Image = ((System.Drawing.Image)(resources.GetObject("print.Image")));
            this.print.Location = new System.Drawing.Point(3, 460);
            this.print.Name = "print";
            this.print.PadLeft = 0;
            this.print.PadMiddle = 0;
            this.print.PadTop = 2;
            this.print.RepeatOnHold = false;
            this.print.RepeatOnHoldInitialDelay = 1000;
            this.print.RepeatOnHoldInterval = 333;
            this.print.Size = new System.Drawing.Size(41, 41);
            this.print.TabIndex = 0;
            this.print.Tooltip = "Print";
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
            this.transparentButton10.Tooltip = "";
            // 
            // webShare
            // 
            this.webShare.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.webShare.BackColor = System.Drawing.Color.Transparent;
            this.webShare.ButtonImage = ((System.Drawing.Image)(resources.GetObject("webShare.ButtonImage")));
            this.webShare.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("webShare.ButtonImageHover")));
            this.webShare.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.webShare.Image = ((System.Drawing.Image)(resources.GetObject("webShare.Image")));
            this.webShare.Location = new System.Drawing.Point(3, 378);
            this.webShare.Name = "webShare";
            this.webShare.PadLeft = 0;
            this.webShare.PadMiddle = 0;
            this.webShare.PadTop = 0;
            this.webShare.RepeatOnHold = false;
            this.webShare.RepeatOnHoldInitialDelay = 1000;
            this.webShare.RepeatOnHoldInterval = 333;
            this.webShare.Size = new System.Drawing.Size(41, 41);
            this.webShare.TabIndex = 0;
            this.webShare.Tooltip = "Share Web Album";
            this.webShare.Click += new System.EventHandler(this.webShare_Click);
            // 
            // startOrderWizard
            // 
            this.startOrderWizard.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.startOrderWizard.BackColor = System.Drawing.Color.Transparent;
            this.startOrderWizard.ButtonImage = ((System.Drawing.Image)(resources.GetObject("startOrderWizard.ButtonImage")));
            this.startOrderWizard.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("startOrderWizard.ButtonImageHover")));
            this.startOrderWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.startOrderWizard.Image = ((System.Drawing.Image)(resources.GetObject("startOrderWizard.Image")));
            this.startOrderWizard.Location = new System.Drawing.Point(3, 501);
            this.startOrderWizard.Name = "startOrderWizard";
            this.startOrderWizard.PadLeft = 0;
            this.startOrderWizard.PadMiddle = 0;
            this.startOrderWizard.PadTop = 4;
            this.startOrderWizard.RepeatOnHold = false;
            this.startOrderWizard.RepeatOnHoldInitialDelay = 1000;
            this.startOrderWizard.RepeatOnHoldInterval = 333;
            this.startOrderWizard.Size = new System.Drawing.Size(41, 41);
            this.startOrderWizard.TabIndex = 0;
            this.startOrderWizard.Tooltip = "Order";
            this.startOrderWizard.Click += new System.EventHandler(this.order_Click);
            // 
            // redeye
            // 
            this.redeye.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.redeye.BackColor = System.Drawing.Color.Transparent;
            this.redeye.ButtonImage = ((System.Drawing.Image)(resources.GetObject("redeye.ButtonImage")));
            this.redeye.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("redeye.ButtonImageHover")));
            this.redeye.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.redeye.Image = ((System.Drawing.Image)(resources.GetObject("redeye.Image")));
            this.redeye.Location = new System.Drawing.Point(3, 50);
            this.redeye.Name = "redeye";
            this.redeye.PadLeft = 0;
            this.redeye.PadMiddle = 0;
            this.redeye.PadTop = 4;
            this.redeye.RepeatOnHold = false;
            this.redeye.RepeatOnHoldInitialDelay = 1000;
            this.redeye.RepeatOnHoldInterval = 333;
            this.redeye.Size = new System.Drawing.Size(41, 41);
            this.redeye.TabIndex = 0;
            this.redeye.Tooltip = "Remove Red Eye";
            this.redeye.Click += new System.EventHandler(this.redeye_Click);
            // 
            // crop
            // 
            this.crop.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.crop.BackColor = System.Drawing.Color.Transparent;
            this.crop.ButtonImage = ((System.Drawing.Image)(resources.GetObject("crop.ButtonImage")));
            this.crop.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("crop.ButtonImageHover")));
            this.crop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.crop.Image = ((System.Drawing.Image)(resources.GetObject("crop.Image")));
            this.crop.Location = new System.Drawing.Point(3, 91);
            this.crop.Name = "crop";
            this.crop.PadLeft = 0;
            this.crop.PadMiddle = 0;
            this.crop.PadTop = 4;
            this.crop.RepeatOnHold = false;
            this.crop.RepeatOnHoldInitialDelay = 1000;
            this.crop.RepeatOnHoldInterval = 333;
            this.crop.Size = new System.Drawing.Size(41, 41);
            this.crop.TabIndex = 0;
            this.crop.Tooltip = "Crop";
            this.crop.Click += new System.EventHandler(this.crop_Click);
            // 
            // edit
            // 
            this.edit.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.edit.BackColor = System.Drawing.Color.Transparent;
            this.edit.ButtonImage = ((System.Drawing.Image)(resources.GetObject("edit.ButtonImage")));
            this.edit.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("edit.ButtonImageHover")));
            this.edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.edit.Image = ((System.Drawing.Image)(resources.GetObject("edit.Image")));
            this.edit.Location = new System.Drawing.Point(3, 173);
            this.edit.Name = "edit";
            this.edit.PadLeft = 0;
            this.edit.PadMiddle = 0;
            this.edit.PadTop = 3;
            this.edit.RepeatOnHold = false;
            this.edit.RepeatOnHoldInitialDelay = 1000;
            this.edit.RepeatOnHoldInterval = 333;
            this.edit.Size = new System.Drawing.Size(41, 41);
            this.edit.TabIndex = 0;
            this.edit.Tooltip = "Light, Color, Sharpness";
            this.edit.Click += new System.EventHandler(this.edit_Click);
            // 
            // text
            // 
            this.text.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.text.BackColor = System.Drawing.Color.Transparent;
            this.text.ButtonImage = ((System.Drawing.Image)(resources.GetObject("text.ButtonImage")));
            this.text.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("text.ButtonImageHover")));
            this.text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.text.Image = ((System.Drawing.Image)(resources.GetObject("text.Image")));
            this.text.Location = new System.Drawing.Point(3, 132);
            this.text.Name = "text";
            this.text.PadLeft = 0;
            this.text.PadMiddle = 0;
            this.text.PadTop = 4;
            this.text.RepeatOnHold = false;
            this.text.RepeatOnHoldInitialDelay = 1000;
            this.text.RepeatOnHoldInterval = 333;
            this.text.Size = new System.Drawing.Size(41, 41);
            this.text.TabIndex = 0;
            this.text.Tooltip = "Add Text";
            this.text.Click += new System.EventHandler(this.text_Click);
            // 
            // clipArt
            // 
            this.clipArt.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.clipArt.BackColor = System.Drawing.Color.Transparent;
            this.clipArt.ButtonImage = ((System.Drawing.Image)(resources.GetObject("clipArt.ButtonImage")));
            this.clipArt.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("clipArt.ButtonImageHover")));
            this.clipArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.clipArt.Image = ((System.Drawing.Image)(resources.GetObject("clipArt.Image")));
            this.clipArt.Location = new System.Drawing.Point(3, 214);
            this.clipArt.Name = "clipArt";
            this.clipArt.PadLeft = 0;
            this.clipArt.PadMiddle = 0;
            this.clipArt.PadTop = 4;
            this.clipArt.RepeatOnHold = false;
            this.clipArt.RepeatOnHoldInitialDelay = 1000;
            this.clipArt.RepeatOnHoldInterval = 333;
            this.clipArt.Size = new System.Drawing.Size(41, 41);
            this.clipArt.TabIndex = 0;
            this.clipArt.Tooltip = "Add Clip Art";
            this.clipArt.Click += new System.EventHandler(this.clipArt_Click);
            // 
            // create
            // 
            this.create.Alignment = System.Drawing.ContentAlignment.TopCenter;
            this.create.BackColor = System.Drawing.Color.Transparent;
            this.create.ButtonImage = ((System.Drawing.Image)(resources.GetObject("create.ButtonImage")));
            this.create.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("create.ButtonImageHover")));
            this.create.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.create.Image = (Image)(resources.GetObject("create.Image"));
            this.create.Location = new System.Drawing.Point(3, 419);
            this.create.Name = "create";
            this.create.PadLeft = 0;
            this.create.PadMiddle = 0;
            this.create.PadTop = 3;
            this.create.RepeatOnHold = false;
            this.create.RepeatOnHoldInitialDelay = 1000;
            this.create.RepeatOnHoldInterval = 333;
            this.create.Size = new System.Drawing.Size(41, 41);
            this.create.TabIndex = 0;
            this.create.Tooltip = "Create";
            this.create.Click += new System.EventHandler(this.create_Click);
            // 
            // MainToolPanelSmall
            // 
            this.BackColor = System.Drawing.Color.LightGray;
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
            this.Name = "MainToolPanelSmall";
            this.Size = new System.Drawing.Size(48, 600);
            this.SizeChanged += new System.EventHandler(this.MainToolPanel_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// When AutoFixCommand is not available, the same button reports "autoLight" instead, so
        /// subscribers must handle both names.
        /// </summary>
        private void autoFix_Click(object sender, System.EventArgs e) {
            // Raising an event with no subscribers throws NullReferenceException, so every handler
            // checks for null first.
            if (ButtonClick != null) {
                // Availability is checked again on every press rather than cached, so the name
                // reported follows the command state at the moment of the click.
                AppCommand command = new AutoFixCommand();
                if (App.Command.Available(command, false)) {
                    ButtonClick("autoFix");
                } else {
                    ButtonClick("autoLight");
                }
            }
        }

        private void redeye_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("redeye");
            }
        }

        private void archive_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("archive");
            }
        }

        private void crop_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("crop");
            }
        }

        private void rotateRight_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("rotateRight");
            }
        }

        private void rotateLeft_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("rotateLeft");
            }
        }

        private void email_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("email");
            }
        }

        private void slideshow_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("slideshow");
            }
        }

        private void print_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("print");
            }
        }

        private void webShare_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("webShare");
            }
        }

        private void order_Click(object sender, System.EventArgs e) {
            // The click sound plays before the subscriber check, so it plays even when nobody
            // listens.
            Win32.PlaySoundAsync("click.wav");

            if (ButtonClick != null) {
                ButtonClick("order");
            }
        }

        private void orderIcon_Click(object sender, System.EventArgs e) {
            Win32.PlaySoundAsync("click.wav");

            if (ButtonClick != null) {
                ButtonClick("order");
            }
        }

        private void edit_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("edit");
            }
        }

        private void text_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("text");
            }
        }

        private void clipArt_Click(object sender, System.EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("clipArt");
            }
        }

        /// <summary>
        /// SizeChanged carries no state of its own, so the stored flag is reused. This is the only
        /// place inside the control that calls ValidateUI.
        /// </summary>
        private void MainToolPanel_SizeChanged(object sender, EventArgs e) {
            this.ValidateUI(_viewerImageLoaded);
        }

        #endregion

        /// <summary>
        /// Wired to the create button, which ValidateUI enables only after the profile check, so a
        /// disabled button sends nothing.
        /// </summary>
        private void create_Click(object sender, EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick("create");
            }
        }

        #region PUBLIC METHODs

        /// <summary>
        /// Every check sets both branches and touches its own buttons, so one call fully recomputes
        /// the panel whatever earlier calls left, and the checks could run in any order. The flag
        /// is stored first so later resizes reuse this call's value.
        /// </summary>
        public void ValidateUI(bool viewerImageLoaded) {
            _viewerImageLoaded = viewerImageLoaded;

            // AllowTesting overrides the feature flags for web sharing and ordering.
            if (App.Data.Brand.AllowTesting || App.Data.WebShareEnabled) {
                webShare.Enabled = true;
            } else {
                webShare.Enabled = false;
            }

            // Create depends only on the profile check, not on whether any photo is loaded or
            // selected.
            if (App.Data.ProfileCheckCompleted) {
                create.Enabled = true;
            } else {
                create.Enabled = false;
            }

            // Same rule as web sharing: when AllowTesting is true, the order button is enabled
            // even if ordering is turned off.
            if (App.Data.Brand.AllowTesting || App.Data.OrderingEnabled) {
                startOrderWizard.Enabled = true;
            } else {
                startOrderWizard.Enabled = false;
            }

            // In-store ordering hides the print button entirely rather than disabling it.
            if (App.Data.InStoreOrderingEnabled) {
                // Locations are fixed rather than flowed, so hiding print leaves an empty 41 px
                // slot at y = 460 between create and order.
                print.Visible = false;
            } else {
                print.Visible = true;
            }

            // Email needs either an image in the viewer or at least one selected thumbnail. The
            // cast throws if SelectedPhotos is not a List<PhotoInfo>.
            if (viewerImageLoaded || ((List<PhotoInfo>)App.Data.MainForm._thumbBrowser.SelectedPhotos).Count > 0) {
                // For example, with viewerImageLoaded false and two thumbnails selected, Count is
                // 2, so email is enabled. With no image and no selection, it is disabled.
                email.Enabled = true;
            } else {
                email.Enabled = false;
            }

            // Editing tools work only on the viewer image, so thumbnail selection does not enable
            // them.
            if (viewerImageLoaded) {
                // All six editing buttons always change together, so adding a tool here means
                // adding it to both branches.
                autoFix.Enabled = true;
                redeye.Enabled = true;
                crop.Enabled = true;
                edit.Enabled = true;
                text.Enabled = true;
                clipArt.Enabled = true;
            } else {
                autoFix.Enabled = false;
                redeye.Enabled = false;
                crop.Enabled = false;
                edit.Enabled = false;
                text.Enabled = false;
                clipArt.Enabled = false;
            }

            // The null check must come first because the cast and Count would fail on null. A
            // slide show needs at least one photo.
            if (App.Data.MainForm._thumbBrowser.Photos != null && ((List<PhotoInfo>)App.Data.MainForm._thumbBrowser.Photos).Count > 0) {
                // A null list and an empty list both disable the slide show button. The thumbnail
                // selection plays no part here, so one photo in the browser is enough even when
                // nothing is selected.
                slideshow.Enabled = true;
            } else {
                slideshow.Enabled = false;
            }

        }

        #endregion

    }
}
