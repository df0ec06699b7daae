/*
 * Shows a modal startup chooser in which most buttons write a StartupAction into App.Data, set
 * DialogResult to OK and close, leaving the caller to act on that choice. The constructor loads
 * the "Show Welcome" setting into the checkbox and calls ValidateUI to enable Share, Order and
 * Create from the brand and app data. It also subscribes to the brand's AppDefLoad so that a later
 * load runs ValidateUI again. Once the form is first shown, a config flag decides whether the
 * pointer is moved onto Find Photos and a timed help popup appears beside it. On close, the popup
 * is released and the checkbox state is written back to the config.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Collections.Generic;
using System.Web.Services.Protocols;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using Normero.Platform;
using Normero.POS;
using SharpLibrary.WinControls;
using System.Diagnostics;
using Normero.ApplicationUpdater;

namespace Normero.PhotoFinale {
    #region Welcome
    /// <summary>
    /// Summary description for Welcome.
    /// </summary>
    public class Welcome : System.Windows.Forms.Form {
		/// <summary>
		/// Loaded once from an embedded resource in the constructor and shown by both logo
		/// MouseMove handlers while the pointer is over a logo.
		/// </summary>
		Cursor webLinkCursor;

        private System.Windows.Forms.PictureBox continueIcon;
        private System.Windows.Forms.PictureBox helpIcon;
        private Normero.PhotoFinale.Controls.TransparentButton organizeButton;
        private TransparentButton getPhotosButton;
        private TransparentButton fixButton;
        private TransparentButton shareButton;
        private TransparentButton viewCDButton;
        private TransparentButton orderButton;
        private System.Windows.Forms.Label continueLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.CheckBox showAtStartup;
        private System.Windows.Forms.PictureBox photoFinaleLogo;
        private System.Windows.Forms.Label helpLabel;
        /// <summary>
        /// Stays null until SuggestFindPhotosFeature builds a popup. Welcome_Closed disposes it and
        /// resets it to null, and popupInfo_Click hides it.
        /// </summary>
        private PopupInfo popupInfo;
        private Normero.PhotoFinale.Controls.TransparentImage bannerLogo;
        protected Normero.Platform.Threading.WorkerThread _workerThread;

        public Welcome() {
            Log.Trace("Startup - welcome initialize");
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitializeComponent has to run first, because the lines below read and set controls
            // it creates.
            this.webLinkCursor = ResourceUtil.GetCursor("Normero.PhotoFinale.Images.H_POINT.CUR");
            // AppDefLoad can arrive after the form is built, so the buttons and banner are
            // re-validated when the brand definition loads rather than only once here.
            App.Data.Brand.AppDefLoad += new DealerBrand.AppDefLoadHandler(Brand_AppDefLoad);
            // Unboxing the config value throws if the "Show Welcome" setting is missing or not a
            // Boolean.
            this.showAtStartup.Checked = (Boolean)Config.GetValue("Show Welcome");
            // Here the form's handle does not exist yet, so InvokeRequired is false for every
            // control and ValidateUI sets the properties directly.
            if (App.Data.Brand.PFLabDealer == null) {
                ValidateUI(false);
            } else {
                ValidateUI(true);
            }
            // Runs once the form is shown, so the popup and cursor positions come from the form's
            // final screen location.
            this.Shown += new EventHandler(Welcome_Shown);
        }

        /// <summary>
        /// Shown is raised only on the first display, so the helper is offered at most once for
        /// each Welcome instance.
        /// </summary>
        private void Welcome_Shown(object sender, EventArgs e) {
            SuggestFindPhotosFeature();
        }

        /// <summary>
        /// Enables Share, Order and Create and sets the banner from the current app data. It may be
        /// called from the brand load event, so controls that report InvokeRequired are updated
        /// through UIThread instead of directly. Any exception is logged so a failed refresh cannot
        /// abort construction or the event.
        /// </summary>
        private void ValidateUI(Boolean fadeIn) {
            try {
                // Share follows WebShareEnabled both ways. If a later brand load reports true, a
                // button that was disabled at construction is enabled again.
                if (App.Data.WebShareEnabled == false) {
                    if (this.shareButton.InvokeRequired == true) {
                        UIThread.SetControlEnabled(this.shareButton, false);
                    }
                    else {
                        this.shareButton.Enabled = false;
                    }
                }
                else {
                    if (this.shareButton.InvokeRequired == true) {
                        UIThread.SetControlEnabled(this.shareButton, true);
                    }
                    else {
                        this.shareButton.Enabled = true;
                    }
                }
                // Order follows OrderingEnabled in the same way, so the button can be enabled or
                // disabled again on each call.
                if (App.Data.OrderingEnabled == false) {
                    if (this.orderButton.InvokeRequired == true) {
                        UIThread.SetControlEnabled(this.orderButton, false);
                    }
                    else {
                        this.orderButton.Enabled = false;
                    }
                }
                else {
                    if (this.orderButton.InvokeRequired == true) {
                        UIThread.SetControlEnabled(this.orderButton, true);
                    }
                    else {
                        this.orderButton.Enabled = true;
                    }
                }
                // Create (fixButton) depends only on the brand having a PFLabDealer. The thread
                // check reads orderButton, which InitializeComponent created on the same thread as
                // fixButton, so it gives the same answer.
                if (App.Data.Brand.PFLabDealer == null) {
                    if (this.orderButton.InvokeRequired == true) {
                        UIThread.SetControlEnabled(this.fixButton, false);
                    }
                    else {
                        this.fixButton.Enabled = false;
                    }
                }
                else
                {
                    if (this.orderButton.InvokeRequired == true)
                    {
                        UIThread.SetControlEnabled(this.fixButton, true);
                    }
                    else
                    {
                        this.fixButton.Enabled = true;
                    }
                }
                // A null banner leaves whatever image the control already shows.
                if (App.Data.Brand.LogoBanner != null) {
                    if (bannerLogo.InvokeRequired == true) {
                        UIThread.SetControlImage(bannerLogo, App.Data.Brand.LogoBanner);
                    }
                    else {
                        this.bannerLogo.Image = App.Data.Brand.LogoBanner;
                    }
                }
            }
            catch (Exception e) {
                // Button states set before the failing step are kept. For example, if reading
                // LogoBanner throws, Share, Order and Create still show their new states and only
                // the banner is left as it was.
                Log.Exception(e);
            }
        }

        private void SuggestFindPhotosFeature() {
            // The helper stops appearing once the user picks Find Photos or clicks the popup,
            // since both clear this setting. The cast throws if the setting is missing.
            if ((Boolean)Config.GetValue("DisplayWelcomeFindPhotosHelper") == false) return;
            // Get the outer point of the button where we want the popup to appear
            Point popupPoint = this.organizeButton.Location;
            // Location is relative to the form's client area, so it is converted to screen
            // coordinates before the popup is placed.
            popupPoint = PointToScreen(popupPoint);
            // Moves the popup's left edge to 190 px (the button's 170 px width plus 20) left of
            // the button. For example, a button at screen x 343 gives 153.
            popupPoint.X -= this.organizeButton.Width + 20;
            // Keeps the popup from starting left of the screen edge, where a button near the left
            // side would push it.
            if (popupPoint.X < 0) {
                popupPoint.X = 0;
            }
            // Puts the popup 15 px below the button's top edge.
            popupPoint.Y += 15;
            // Get the center of the button so we know where to put the cursor, thus potentially
            // invoking a mouse-over condition
            Point mousePosition = organizeButton.Location;
            // With the designer values, location (43, 106) and size 170×166, the centre before
            // conversion is (43+85, 106+83) = (128, 189).
            mousePosition.X += organizeButton.Width/2;
            mousePosition.Y += organizeButton.Height/2;
            mousePosition = PointToScreen(mousePosition);
            // Moves the real mouse pointer onto the button's centre so its hover image can show
            // beside the popup.
            Cursor.Position = mousePosition;

            try {
                // A new popup is built on each call, and any earlier instance held in the field is
                // replaced.
                popupInfo = new PopupInfo();
                Bitmap information = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.FindPhotosHelp.png");
                popupInfo.SetBackgroundImage(information, Color.FromArgb(255, 0, 255));
                // The content area covers the whole help bitmap, starting at its top-left corner.
                popupInfo.ContentRectangle = new Rectangle(0, 0, information.Width, information.Height);
                // The span is in milliseconds, so this is 15 seconds.
                popupInfo.VisibleSpan = 15 * 1000;
                // Clicking the popup dismisses it and turns the helper off permanently.
                popupInfo.Click += new EventHandler(popupInfo_Click);
                
                popupInfo.AnimationStyle = PopupInfoAnimationStyle.FadeInFadeOut;
                // ShowPopup takes the screen point worked out above, after the left edge has been
                // clamped at zero.
                popupInfo.ShowPopup(popupPoint);
            } catch (Exception e) {
                // Only building or showing the popup is guarded. The pointer has already been
                // moved when an exception is logged here.
                Log.Exception(e);
            }                    
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it before the focused control.
        /// </summary>
        private void Welcome_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Leaving Handled false lets the key go on to the focused control after this handler
            // runs.
            e.Handled = false;
            switch (e.KeyCode) {
                case Keys.Escape:
                    // Escape cancels without touching StartupAction, unlike Enter and Continue,
                    // which reset it to None.
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                // Enter behaves like the Continue label and icon: no action is chosen and the
                // dialog returns OK.
                case Keys.Enter:
                    App.Data.StartupAction = StartupAction.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // The popup is not released here but in Welcome_Closed, which runs before disposal on
            // a normal close.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Welcome));
            this.continueIcon = new System.Windows.Forms.PictureBox();
            this.helpIcon = new System.Windows.Forms.PictureBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.bannerLogo = new Normero.PhotoFinale.Controls.TransparentImage();
            this.photoFinaleLogo = new System.Windows.Forms.PictureBox();
            this.continueLabel = new System.Windows.Forms.Label();
            this.helpLabel = new System.Windows.Forms.Label();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.showAtStartup = new System.Windows.Forms.CheckBox();
            this.organizeButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.getPhotosButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.fixButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.shareButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.viewCDButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.orderButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.headerPanel.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // continueIcon
            // 
            this.continueIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.continueIcon.BackColor = System.Drawing.Color.Transparent;
            this.continueIcon.Image = ((System.Drawing.Image)(resources.GetObject("continueIcon.Image")));
            this.continueIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.continueIcon.Location = new System.Drawing.Point(598, 482);
            this.continueIcon.Name = "continueIcon";
            this.continueIcon.Size = new System.Drawing.Size(42, 42);
            this.continueIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.continueIcon.TabIndex = 113;
            this.continueIcon.TabStop = false;
            this.continueIcon.Click += new System.EventHandler(this.continueIcon_Click);
            // 
            // helpIcon
            // 
            this.helpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpIcon.BackColor = System.Drawing.Color.Transparent;
            this.helpIcon.Image = ((System.Drawing.Image)(resources.GetObject("helpIcon.Image")));
            this.helpIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.helpIcon.Location = new System.Drawing.Point(80, 486);
            this.helpIcon.Name = "helpIcon";
            this.helpIcon.Size = new System.Drawing.Size(28, 33);
            this.helpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.helpIcon.TabIndex = 113;
            this.helpIcon.TabStop = false;
            this.helpIcon.Click += new System.EventHandler(this.helpIcon_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.bannerLogo);
            this.headerPanel.Controls.Add(this.photoFinaleLogo);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(667, 80);
            this.headerPanel.TabIndex = 114;
            // 
            // bannerLogo
            // 
            this.bannerLogo.Alpha = ((System.Byte)(255));
            this.bannerLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.bannerLogo.Image = null;
            this.bannerLogo.Location = new System.Drawing.Point(427, 0);
            this.bannerLogo.Name = "bannerLogo";
            this.bannerLogo.Size = new System.Drawing.Size(240, 80);
            this.bannerLogo.TabIndex = 128;
            // 
            // photoFinaleLogo
            // 
            this.photoFinaleLogo.Image = ((System.Drawing.Image)(resources.GetObject("photoFinaleLogo.Image")));
            this.photoFinaleLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.photoFinaleLogo.Location = new System.Drawing.Point(5, 0);
            this.photoFinaleLogo.Name = "photoFinaleLogo";
            this.photoFinaleLogo.Size = new System.Drawing.Size(240, 68);
            this.photoFinaleLogo.TabIndex = 127;
            this.photoFinaleLogo.TabStop = false;
            this.photoFinaleLogo.Click += new System.EventHandler(this.photoFinaleLogo_Click);
            this.photoFinaleLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.photoFinaleLogo_MouseMove);
            // 
            // continueLabel
            // 
            this.continueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.continueLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.continueLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(45)));
            this.continueLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.continueLabel.Location = new System.Drawing.Point(508, 492);
            this.continueLabel.Name = "continueLabel";
            this.continueLabel.Size = new System.Drawing.Size(105, 23);
            this.continueLabel.TabIndex = 126;
            this.continueLabel.Text = "Continue";
            this.continueLabel.Click += new System.EventHandler(this.continueLabel_Click);
            // 
            // helpLabel
            // 
            this.helpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.helpLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.helpLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.helpLabel.Location = new System.Drawing.Point(30, 492);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(56, 23);
            this.helpLabel.TabIndex = 126;
            this.helpLabel.Text = "Help";
            this.helpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // footerPanel
            // 
            this.footerPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.footerPanel.Controls.Add(this.showAtStartup);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 529);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(665, 24);
            this.footerPanel.TabIndex = 129;
            // 
            // showAtStartup
            // 
            this.showAtStartup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.showAtStartup.Location = new System.Drawing.Point(14, 1);
            this.showAtStartup.Name = "showAtStartup";
            this.showAtStartup.Size = new System.Drawing.Size(269, 24);
            this.showAtStartup.TabIndex = 1;
            this.showAtStartup.Text = "Show this window at startup";
            // 
            // organizeButton
            // 
            this.organizeButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.organizeButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("organizeButton.ButtonImage")));
            this.organizeButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("organizeButton.ButtonImageHover")));
            this.organizeButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.organizeButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.organizeButton.Image = ((System.Drawing.Image)(resources.GetObject("organizeButton.Image")));
            this.organizeButton.Location = new System.Drawing.Point(43, 106);
            this.organizeButton.Name = "organizeButton";
            this.organizeButton.PadLeft = 0;
            this.organizeButton.PadMiddle = 5;
            this.organizeButton.PadTop = 0;
            this.organizeButton.RepeatOnHold = false;
            this.organizeButton.RepeatOnHoldInitialDelay = 1000;
            this.organizeButton.RepeatOnHoldInterval = 333;
            this.organizeButton.ShowPress = true;
            this.organizeButton.Size = new System.Drawing.Size(170, 166);
            this.organizeButton.TabIndex = 128;
            this.organizeButton.Text = "Find Photos";
            this.organizeButton.Tooltip = "";
            this.organizeButton.Click += new System.EventHandler(this.organizeButton_Click);
            // 
            // getPhotosButton
            // 
            this.getPhotosButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.getPhotosButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("getPhotosButton.ButtonImage")));
            this.getPhotosButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("getPhotosButton.ButtonImageHover")));
            this.getPhotosButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.getPhotosButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.getPhotosButton.Image = ((System.Drawing.Image)(resources.GetObject("getPhotosButton.Image")));
            this.getPhotosButton.Location = new System.Drawing.Point(248, 106);
            this.getPhotosButton.Name = "getPhotosButton";
            this.getPhotosButton.PadLeft = 0;
            this.getPhotosButton.PadMiddle = 5;
            this.getPhotosButton.PadTop = 0;
            this.getPhotosButton.RepeatOnHold = false;
            this.getPhotosButton.RepeatOnHoldInitialDelay = 1000;
            this.getPhotosButton.RepeatOnHoldInterval = 333;
            this.getPhotosButton.ShowPress = true;
            this.getPhotosButton.Size = new System.Drawing.Size(170, 166);
            this.getPhotosButton.TabIndex = 128;
            this.getPhotosButton.Text = "Import";
            this.getPhotosButton.Tooltip = "";
            this.getPhotosButton.Click += new System.EventHandler(this.getPhotosButton_Click);
            // 
            // fixButton
            // 
            this.fixButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fixButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("fixButton.ButtonImage")));
            this.fixButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("fixButton.ButtonImageHover")));
            this.fixButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.fixButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.fixButton.Image = ((System.Drawing.Image)(resources.GetObject("fixButton.Image")));
            this.fixButton.Location = new System.Drawing.Point(453, 106);
            this.fixButton.Name = "fixButton";
            this.fixButton.PadLeft = 0;
            this.fixButton.PadMiddle = 5;
            this.fixButton.PadTop = 0;
            this.fixButton.RepeatOnHold = false;
            this.fixButton.RepeatOnHoldInitialDelay = 1000;
            this.fixButton.RepeatOnHoldInterval = 333;
            this.fixButton.ShowPress = true;
            this.fixButton.Size = new System.Drawing.Size(170, 166);
            this.fixButton.TabIndex = 128;
            this.fixButton.Text = "Create";
            this.fixButton.Tooltip = "";
            this.fixButton.Click += new System.EventHandler(this.fixButton_Click);
            // 
            // shareButton
            // 
            this.shareButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.shareButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("shareButton.ButtonImage")));
            this.shareButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("shareButton.ButtonImageHover")));
            this.shareButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.shareButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.shareButton.Image = ((System.Drawing.Image)(resources.GetObject("shareButton.Image")));
            this.shareButton.Location = new System.Drawing.Point(452, 298);
            this.shareButton.Name = "shareButton";
            this.shareButton.PadLeft = 0;
            this.shareButton.PadMiddle = 5;
            this.shareButton.PadTop = 0;
            this.shareButton.RepeatOnHold = false;
            this.shareButton.RepeatOnHoldInitialDelay = 1000;
            this.shareButton.RepeatOnHoldInterval = 333;
            this.shareButton.ShowPress = true;
            this.shareButton.Size = new System.Drawing.Size(170, 166);
            this.shareButton.TabIndex = 128;
            this.shareButton.Text = "Share";
            this.shareButton.Tooltip = "";
            this.shareButton.Click += new System.EventHandler(this.shareButton_Click);
            // 
            // viewCDButton
            // 
            this.viewCDButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.viewCDButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("viewCDButton.ButtonImage")));
            this.viewCDButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("viewCDButton.ButtonImageHover")));
            this.viewCDButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.viewCDButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.viewCDButton.Image = ((System.Drawing.Image)(resources.GetObject("viewCDButton.Image")));
            this.viewCDButton.Location = new System.Drawing.Point(247, 298);
            this.viewCDButton.Name = "viewCDButton";
            this.viewCDButton.PadLeft = 0;
            this.viewCDButton.PadMiddle = 5;
            this.viewCDButton.PadTop = 0;
            this.viewCDButton.RepeatOnHold = false;
            this.viewCDButton.RepeatOnHoldInitialDelay = 1000;
            this.viewCDButton.RepeatOnHoldInterval = 333;
            this.viewCDButton.ShowPress = true;
            this.viewCDButton.Size = new System.Drawing.Size(170, 166);
            this.viewCDButton.TabIndex = 128;
            this.viewCDButton.Text = "View CD";
            this.viewCDButton.Tooltip = "";
            this.viewCDButton.Click += new System.EventHandler(this.viewCDButton_Click);
            // 
            // orderButton
            // 
            this.orderButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.orderButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("orderButton.ButtonImage")));
            this.orderButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("orderButton.ButtonImageHover")));
            this.orderButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.orderButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(46)));
            this.orderButton.Image = ((System.Drawing.Image)(resources.GetObject("orderButton.Image")));
            this.orderButton.Location = new System.Drawing.Point(42, 298);
            this.orderButton.Name = "orderButton";
            this.orderButton.PadLeft = 0;
            this.orderButton.PadMiddle = 5;
            this.orderButton.PadTop = 0;
            this.orderButton.RepeatOnHold = false;
            this.orderButton.RepeatOnHoldInitialDelay = 1000;
            this.orderButton.RepeatOnHoldInterval = 333;
            this.orderButton.ShowPress = true;
            this.orderButton.Size = new System.Drawing.Size(170, 166);
            this.orderButton.TabIndex = 128;
            this.orderButton.Text = "Order";
            this.orderButton.Tooltip = "";
            this.orderButton.Click += new System.EventHandler(this.orderButton_Click);
            // 
            // Welcome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(665, 553);
            this.ControlBox = false;
            this.Controls.Add(this.continueIcon);
            this.Controls.Add(this.organizeButton);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.continueLabel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.helpIcon);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.getPhotosButton);
            this.Controls.Add(this.fixButton);
            this.Controls.Add(this.shareButton);
            this.Controls.Add(this.viewCDButton);
            this.Controls.Add(this.orderButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Welcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Getting Started with Photo Finale";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Welcome_KeyDown);
            this.Closed += new System.EventHandler(this.Welcome_Closed);
            this.headerPanel.ResumeLayout(false);
            this.footerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs on every close path, including Escape, so the "show at startup" choice is always
        /// saved.
        /// </summary>
        private void Welcome_Closed(object sender, EventArgs e) {
            // The popup is released and the field cleared so it is not referenced after the form
            // closes.
            if (popupInfo != null) {
                // The popup is disposed and removed from Controls, and the field is cleared, so
                // nothing can reach it after the form closes.
                popupInfo.Dispose();
                this.Controls.Remove(popupInfo);
                popupInfo = null;
            }
            // Unchecking the box and then pressing Escape still stores false, so the form is not
            // shown at the next start.
            Config.SetValue("Show Welcome", this.showAtStartup.Checked);
        }

        private void orderA4_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.Print;
            this.Close();
        }

        private void organizeButton_Click(object sender, EventArgs e) {
            // The command object is only used to ask App.Command whether Find is available. It is
            // not run here.
            AutoFindCommand command = new AutoFindCommand();
            // If Find is unavailable, the form stays open and the helper setting is kept.
            if (App.Command.Available(command) == false) {
                return;
            }
            // Choosing Find is treated as having learned the feature, so the helper is not
            // suggested again.
            Config.SetValue("DisplayWelcomeFindPhotosHelper", false);
            // DialogResult and StartupAction must both be set before Close, because the caller
            // reads them after ShowDialog returns.
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.AutoFind;
            this.Close();
        }

        private void getPhotosButton_Click(object sender, EventArgs e) {
            // Each entry point sets DialogResult and StartupAction before closing, and the caller
            // acts on StartupAction once the dialog returns.
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.Transfer;
            this.Close();
        }

        /// <summary>
        /// The button captioned Create maps to StartupAction.Create. ValidateUI disables it when
        /// the brand has no PFLabDealer.
        /// </summary>
        private void fixButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.Create;
            this.Close();
        }

        /// <summary>
        /// Reachable only while ValidateUI has left Order enabled, that is, while OrderingEnabled
        /// was true at the last check.
        /// </summary>
        private void orderButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.Order;
            this.Close();
        }

        /// <summary>
        /// ValidateUI never changes viewCDButton, so View CD stays enabled whatever the brand or
        /// app data say.
        /// </summary>
        private void viewCDButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.ViewCD;
            this.Close();
        }

        /// <summary>
        /// Enabled only when WebShareEnabled was true at the last ValidateUI call.
        /// </summary>
        private void shareButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            App.Data.StartupAction = StartupAction.WebShare;
            this.Close();
        }

        private void helpLabel_Click(object sender, EventArgs e) {
            // Help opens over the form without closing it, and StartupAction and DialogResult are
            // left unchanged.
            QuickHelp.ShowContents();
        }

        private void helpIcon_Click(object sender, EventArgs e) {
            // Does the same as helpLabel_Click, so the icon and the label act as one target.
            QuickHelp.ShowContents();
        }

        private void continueLabel_Click(object sender, EventArgs e) {
            // Continue leaves StartupAction at None, so the caller starts with no specific action.
            App.Data.StartupAction = StartupAction.None;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void continueIcon_Click(object sender, EventArgs e) {
            // Matches continueLabel_Click, so clicking the icon or the label gives the same
            // result.
            App.Data.StartupAction = StartupAction.None;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bannerLogo_Click(object sender, System.EventArgs e) {
            // The address comes from the brand data, so it can change when a new application
            // definition is loaded.
            try {
                // Process.Start with a web address opens it in the shell's default handler. A
                // missing or bad address throws, and the exception is only logged.
                Process.Start(App.Data.Brand.WebSite);
            } catch (Exception e2) {
                Log.Exception(e2);
            }
        }

        private void bannerLogo_MouseMove(object sender, MouseEventArgs e) {
            // Cursor.Current is only set while the mouse is moving over the logo, so the normal
            // cursor returns when it leaves.
            Cursor.Current = this.webLinkCursor;
        }

        private void photoFinaleLogo_Click(object sender, System.EventArgs e) {
            try {
                // This logo opens a fixed address rather than the brand's site, with the same
                // log-only handling of failures.
                Process.Start("www.vendor-site.example");
            } catch (Exception e2) {
                Log.Exception(e2);
            }
        }

        private void photoFinaleLogo_MouseMove(object sender, MouseEventArgs e) {
            // Uses the same pointer cursor as the banner, so both logos look like web links.
            Cursor.Current = this.webLinkCursor;
        }

        private void popupInfo_Click(object sender, EventArgs e) {
            try {
                // Any failure while hiding the popup or saving the setting is logged so the click
                // cannot raise an exception out of the handler.
                popupInfo.Hide();
                // Clearing the flag means SuggestFindPhotosFeature returns early the next time the
                // form is shown.
                Config.SetValue("DisplayWelcomeFindPhotosHelper", false);
            } catch (Exception e2) {
                Log.Exception(e2);
            }
        }

        /// <summary>
        /// The handler can be raised off the UI thread, which ValidateUI handles through its
        /// InvokeRequired checks.
        /// </summary>
        private void Brand_AppDefLoad(ApplicationDefinition applicationDefinition) {
            // AppDefLoad can fire after the form is visible, so button states and the banner are
            // updated each time a definition loads.
            this.ValidateUI(true);
        }
    }
    #endregion
}
