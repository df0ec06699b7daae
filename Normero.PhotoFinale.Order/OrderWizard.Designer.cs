using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ActiproSoftware.Wizard;

using SharpLibrary.Collections;
using SharpLibrary.WinControls;

using Normero.Lab.Entity;
using Normero.Platform;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Templating;
using Normero.DataStore.Agent.Web.Lab;

namespace Normero.PhotoFinale.Order
{
    public partial class OrderWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds all wizard pages. The Pages.AddRange order sets the step order, and BeginInit
        /// delays the NumericUpDown range checks until EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OrderWizard));
            this.wizard = new ActiproSoftware.Wizard.Wizard();
            this.uploadProgress = new System.Windows.Forms.Label();
            this.uploadProgressLabel = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.itemCount = new System.Windows.Forms.Label();
            this.cancel = new System.Windows.Forms.Button();
            this.itemCountLabel = new System.Windows.Forms.Label();
            this.signinMessage = new System.Windows.Forms.Label();
            this.pageIntroduction = new ActiproSoftware.Wizard.WizardPage();
            this.dealerNamePanel = new System.Windows.Forms.Panel();
            this.logonEMailLabel = new System.Windows.Forms.Label();
            this.logonPassword = new System.Windows.Forms.TextBox();
            this.logonEMail = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.header = new System.Windows.Forms.Label();
            this.introductionImage = new System.Windows.Forms.PictureBox();
            this.logonPasswordLabel = new System.Windows.Forms.Label();
            this.newMember = new System.Windows.Forms.Label();
            this.forgotPassword = new System.Windows.Forms.Label();
            this.signinImage = new System.Windows.Forms.PictureBox();
            this.signinLabel1 = new System.Windows.Forms.Label();
            this.membershipAdLabel = new System.Windows.Forms.Label();
            this.pageLocatorFirst = new ActiproSoftware.Wizard.WizardPage();
            this.zipLocatorFirst = new System.Windows.Forms.TextBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.pageLocator = new ActiproSoftware.Wizard.WizardPage();
            this.storeLocatorList = new SharpLibrary.WinControls.MultilineListBox();
            this.findMoreStores = new System.Windows.Forms.Button();
            this.zipLocatorMore = new System.Windows.Forms.TextBox();
            this.locatorImage = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pageSelectPhotos = new ActiproSoftware.Wizard.WizardPage();
            this.currentSpecialsHeaderLabel = new System.Windows.Forms.Label();
            this.addPhotos = new System.Windows.Forms.Button();
            this.pictureList = new Normero.PhotoFinale.Controls.DataListView();
            this.pictureListLabel = new System.Windows.Forms.Label();
            this.preview = new System.Windows.Forms.PictureBox();
            this.previewLabel = new System.Windows.Forms.Label();
            this.remove = new System.Windows.Forms.Button();
            this.selectLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.special1Label = new System.Windows.Forms.Label();
            this.special2Label = new System.Windows.Forms.Label();
            this.specialsLinkOnPhotoSelectionPage = new System.Windows.Forms.Label();
            this.photoListCount = new System.Windows.Forms.Label();
            this.pleaseContinueLabel = new System.Windows.Forms.Label();
            this.pageOrderPrints = new ActiproSoftware.Wizard.WizardPage();
            this.glossyOption = new System.Windows.Forms.RadioButton();
            this.matteOption = new System.Windows.Forms.RadioButton();
            this.dealsLabel2 = new System.Windows.Forms.Label();
            this.printList = new PrintList();
            this.express3productlabel = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.express1single = new System.Windows.Forms.CheckBox();
            this.quantityPageSubtotal = new System.Windows.Forms.Label();
            this.quantityPageSubtotalLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.express1double = new System.Windows.Forms.CheckBox();
            this.express1productlabel = new System.Windows.Forms.Label();
            this.express2double = new System.Windows.Forms.CheckBox();
            this.express2single = new System.Windows.Forms.CheckBox();
            this.express2productlabel = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.dealsLabel = new System.Windows.Forms.Label();
            this.prepaidPrintPlans = new System.Windows.Forms.Label();
            this.express3single = new System.Windows.Forms.CheckBox();
            this.express3double = new System.Windows.Forms.CheckBox();
            this.printCountLabel = new System.Windows.Forms.Label();
            this.printCount = new System.Windows.Forms.Label();
            this.chooseSurface = new System.Windows.Forms.Label();
            this.paperIcon = new System.Windows.Forms.PictureBox();
            this.paperFinishLabel = new System.Windows.Forms.Label();
            this.dealIcon = new System.Windows.Forms.PictureBox();
            this.quantityPageAdjustedSubtotal = new System.Windows.Forms.Label();
            this.specialsLinkOnPrintQuantityPage = new System.Windows.Forms.Label();
            this.pageOrderGifts = new ActiproSoftware.Wizard.WizardPage();
            this.label21 = new System.Windows.Forms.Label();
            this.giftPageSubtotal = new System.Windows.Forms.Label();
            this.giftPageSubtotalLabel = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.giftList = new Normero.PhotoFinale.Controls.DataListView();
            this.categoryList = new Normero.PhotoFinale.Controls.DataListView();
            this.label26 = new System.Windows.Forms.Label();
            this.pageOrderCD = new ActiproSoftware.Wizard.WizardPage();
            this.addCDtoOrder = new System.Windows.Forms.RadioButton();
            this.doNotAddCDtoOrder = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pageAdditionalInformation = new ActiproSoftware.Wizard.WizardPage();
            this.applyCoupon = new System.Windows.Forms.Button();
            this.giftOption = new System.Windows.Forms.CheckBox();
            this.couponCode = new System.Windows.Forms.TextBox();
            this.specialInstructionsLabel = new System.Windows.Forms.Label();
            this.specialInstructions = new System.Windows.Forms.TextBox();
            this.couponCodeLabel = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.giftOptionMessageLabel = new System.Windows.Forms.Label();
            this.giftOptionMessage = new System.Windows.Forms.TextBox();
            this.giftOptionHelpLabel = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pageDeliveryMethod = new ActiproSoftware.Wizard.WizardPage();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pickupPanel = new System.Windows.Forms.Panel();
            this.locationState = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.locationAddress = new System.Windows.Forms.Label();
            this.locationCity = new System.Windows.Forms.Label();
            this.pickupLocationLabel = new System.Windows.Forms.Label();
            this.locationPhone = new System.Windows.Forms.Label();
            this.locationEMail = new System.Windows.Forms.Label();
            this.locationName = new System.Windows.Forms.Label();
            this.storeHours = new System.Windows.Forms.Label();
            this.locationZip = new System.Windows.Forms.Label();
            this.pickupLocation = new Normero.PhotoFinale.Controls.DataComboBox();
            this.shipPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.shipAddressPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.shippingPhone = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.shippingEMail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.shippingFirstName = new System.Windows.Forms.TextBox();
            this.shippingLastName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.shippingAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.shippingCity = new System.Windows.Forms.TextBox();
            this.shippingState = new System.Windows.Forms.TextBox();
            this.shippingZip = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.shippingCompany = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.shipToBillingAddress = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.shippingCost = new System.Windows.Forms.Label();
            this.shippingMethod = new Normero.PhotoFinale.Controls.DataComboBox();
            this.pickup = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ship = new System.Windows.Forms.RadioButton();
            this.pageCustomerInformation = new ActiproSoftware.Wizard.WizardPage();
            this.secureLock = new System.Windows.Forms.PictureBox();
            this.orderIcon = new System.Windows.Forms.PictureBox();
            this.expirationYear = new System.Windows.Forms.NumericUpDown();
            this.creditCardNumber = new System.Windows.Forms.TextBox();
            this.creditCardNumberLabel = new System.Windows.Forms.Label();
            this.expirationLabel = new System.Windows.Forms.Label();
            this.paymentType = new Normero.PhotoFinale.Controls.DataComboBox();
            this.paymentTypeLabel = new System.Windows.Forms.Label();
            this.billingEMail = new System.Windows.Forms.TextBox();
            this.billingPhone = new System.Windows.Forms.TextBox();
            this.billingFirstName = new System.Windows.Forms.TextBox();
            this.billingLastName = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.billingAddress = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.billingCity = new System.Windows.Forms.TextBox();
            this.billingState = new System.Windows.Forms.TextBox();
            this.billingZip = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.billingCompany = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.expirationMonth = new System.Windows.Forms.NumericUpDown();
            this.ccvLabel = new System.Windows.Forms.Label();
            this.ccv = new System.Windows.Forms.TextBox();
            this.ccvHelp = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.secureLabel = new System.Windows.Forms.Label();
            this.pageOrderSummary = new ActiproSoftware.Wizard.WizardPage();
            this.discountTotalLabel = new System.Windows.Forms.Label();
            this.shipSummary = new System.Windows.Forms.Label();
            this.saveOrder = new System.Windows.Forms.Button();
            this.summaryName = new System.Windows.Forms.Label();
            this.summaryInfo1 = new System.Windows.Forms.Label();
            this.subtotalLabel = new System.Windows.Forms.Label();
            this.summary = new Normero.PhotoFinale.Controls.DataListView();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.taxLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.deliveryLabel = new System.Windows.Forms.Label();
            this.summaryCityStateZip = new System.Windows.Forms.Label();
            this.summaryAddress = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.summaryPhone = new System.Windows.Forms.Label();
            this.summaryEMail = new System.Windows.Forms.Label();
            this.summaryInfo5 = new System.Windows.Forms.Label();
            this.summaryInfo2 = new System.Windows.Forms.Label();
            this.summaryInfo3 = new System.Windows.Forms.Label();
            this.summaryInfo4 = new System.Windows.Forms.Label();
            this.summaryPageSubtotal = new System.Windows.Forms.Label();
            this.taxTotal = new System.Windows.Forms.Label();
            this.shipTotal = new System.Windows.Forms.Label();
            this.total = new System.Windows.Forms.Label();
            this.discountTotal = new System.Windows.Forms.Label();
            this.pageOrderCompleted = new ActiproSoftware.Wizard.WizardPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.printOrder = new System.Windows.Forms.Button();
            this.completeImage = new System.Windows.Forms.PictureBox();
            this.orderNumberLabel = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.submitLabel = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.multilineListBoxSubItem13 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem14 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem15 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem16 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem9 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem10 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem11 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem12 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.locatorList = new SharpLibrary.WinControls.MultilineListBox();
            this.multilineListBoxItem1 = new SharpLibrary.WinControls.MultilineListBoxItem();
            this.multilineListBoxSubItem1 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem2 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem3 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem4 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxItem2 = new SharpLibrary.WinControls.MultilineListBoxItem();
            this.multilineListBoxSubItem5 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem6 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem7 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.multilineListBoxSubItem8 = new SharpLibrary.WinControls.MultilineListBoxSubItem();
            this.wizard.SuspendLayout();
            this.pageIntroduction.SuspendLayout();
            this.pageLocatorFirst.SuspendLayout();
            this.pageLocator.SuspendLayout();
            this.pageSelectPhotos.SuspendLayout();
            this.pageOrderPrints.SuspendLayout();
            this.pageOrderGifts.SuspendLayout();
            this.pageOrderCD.SuspendLayout();
            this.pageAdditionalInformation.SuspendLayout();
            this.pageDeliveryMethod.SuspendLayout();
            this.pickupPanel.SuspendLayout();
            this.shipPanel.SuspendLayout();
            this.shipAddressPanel.SuspendLayout();
            this.pageCustomerInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expirationYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationMonth)).BeginInit();
            this.pageOrderSummary.SuspendLayout();
            this.pageOrderCompleted.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.BackButtonWidth = 80;
            this.wizard.BackColor = System.Drawing.Color.LightSteelBlue;
            this.wizard.ButtonAreaBackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard.ButtonAreaBackgroundImage")));
            this.wizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
            this.wizard.CancelButtonWidth = 80;
            this.wizard.CausesValidation = false;
            this.wizard.Controls.Add(this.uploadProgress);
            this.wizard.Controls.Add(this.uploadProgressLabel);
            this.wizard.Controls.Add(this.button1);
            this.wizard.Controls.Add(this.itemCount);
            this.wizard.Controls.Add(this.cancel);
            this.wizard.Controls.Add(this.itemCountLabel);
            this.wizard.Controls.Add(this.signinMessage);
            this.wizard.Controls.Add(this.pageIntroduction);
            this.wizard.Controls.Add(this.pageLocatorFirst);
            this.wizard.Controls.Add(this.pageLocator);
            this.wizard.Controls.Add(this.pageSelectPhotos);
            this.wizard.Controls.Add(this.pageOrderPrints);
            this.wizard.Controls.Add(this.pageOrderGifts);
            this.wizard.Controls.Add(this.pageOrderCD);
            this.wizard.Controls.Add(this.pageAdditionalInformation);
            this.wizard.Controls.Add(this.pageDeliveryMethod);
            this.wizard.Controls.Add(this.pageCustomerInformation);
            this.wizard.Controls.Add(this.pageOrderSummary);
            this.wizard.Controls.Add(this.pageOrderCompleted);
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.FinishButtonWidth = 80;
            this.wizard.HeaderBackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard.HeaderBackgroundImage")));
            this.wizard.HeaderImage = null;
            this.wizard.HelpButtonWidth = 0;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.NextButtonWidth = 80;
            this.wizard.PageCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.wizard.PageCaptionOffset = 12;
            this.wizard.PageDescriptionColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.wizard.PageDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.wizard.PageDescriptionOffset = 14;
            this.wizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
                                                                                    this.pageIntroduction,
                                                                                    this.pageLocatorFirst,
                                                                                    this.pageLocator,
                                                                                    this.pageSelectPhotos,
                                                                                    this.pageOrderPrints,
                                                                                    this.pageOrderGifts,
                                                                                    this.pageOrderCD,
                                                                                    this.pageAdditionalInformation,
                                                                                    this.pageDeliveryMethod,
                                                                                    this.pageCustomerInformation,
                                                                                    this.pageOrderSummary,
                                                                                    this.pageOrderCompleted});
            this.wizard.Size = new System.Drawing.Size(794, 550);
            this.wizard.TabIndex = 0;
            this.wizard.AfterPageSelect += new System.EventHandler(this.wizard_AfterPageSelect);
            this.wizard.CancelButtonClick += new System.EventHandler(this.wizard_CancelButtonClick);
            this.wizard.FinishButtonClick += new System.EventHandler(this.wizard_FinishButtonClick);
            // 
            // uploadProgress
            // 
            this.uploadProgress.BackColor = System.Drawing.Color.Transparent;
            this.uploadProgress.Location = new System.Drawing.Point(474, 524);
            this.uploadProgress.Name = "uploadProgress";
            this.uploadProgress.Size = new System.Drawing.Size(54, 20);
            this.uploadProgress.TabIndex = 2;
            this.uploadProgress.Text = "0";
            this.uploadProgress.Visible = false;
            // 
            // uploadProgressLabel
            // 
            this.uploadProgressLabel.BackColor = System.Drawing.Color.Transparent;
            this.uploadProgressLabel.Location = new System.Drawing.Point(404, 524);
            this.uploadProgressLabel.Name = "uploadProgressLabel";
            this.uploadProgressLabel.Size = new System.Drawing.Size(98, 20);
            this.uploadProgressLabel.TabIndex = 1;
            this.uploadProgressLabel.Text = "Upload:";
            this.uploadProgressLabel.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 19);
            this.button1.TabIndex = 4;
            this.button1.Text = "button1";
            // 
            // itemCount
            // 
            this.itemCount.BackColor = System.Drawing.Color.Transparent;
            this.itemCount.Location = new System.Drawing.Point(362, 524);
            this.itemCount.Name = "itemCount";
            this.itemCount.Size = new System.Drawing.Size(37, 20);
            this.itemCount.TabIndex = 2;
            this.itemCount.Text = "0";
            this.itemCount.Visible = false;
            // 
            // cancel
            // 
            this.cancel.BackColor = System.Drawing.SystemColors.Control;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(223, 560);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(37, 19);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "cancel";
            // 
            // itemCountLabel
            // 
            this.itemCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.itemCountLabel.Location = new System.Drawing.Point(266, 524);
            this.itemCountLabel.Name = "itemCountLabel";
            this.itemCountLabel.Size = new System.Drawing.Size(95, 20);
            this.itemCountLabel.TabIndex = 1;
            this.itemCountLabel.Text = "Order items:";
            this.itemCountLabel.Visible = false;
            // 
            // signinMessage
            // 
            this.signinMessage.BackColor = System.Drawing.Color.Transparent;
            this.signinMessage.Location = new System.Drawing.Point(14, 524);
            this.signinMessage.Name = "signinMessage";
            this.signinMessage.Size = new System.Drawing.Size(243, 20);
            this.signinMessage.TabIndex = 1;
            // 
            // pageIntroduction
            // 
            this.pageIntroduction.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pageIntroduction.Controls.Add(this.dealerNamePanel);
            this.pageIntroduction.Controls.Add(this.logonEMailLabel);
            this.pageIntroduction.Controls.Add(this.logonPassword);
            this.pageIntroduction.Controls.Add(this.logonEMail);
            this.pageIntroduction.Controls.Add(this.pictureBox2);
            this.pageIntroduction.Controls.Add(this.groupBox1);
            this.pageIntroduction.Controls.Add(this.header);
            this.pageIntroduction.Controls.Add(this.introductionImage);
            this.pageIntroduction.Controls.Add(this.logonPasswordLabel);
            this.pageIntroduction.Controls.Add(this.newMember);
            this.pageIntroduction.Controls.Add(this.forgotPassword);
            this.pageIntroduction.Controls.Add(this.signinImage);
            this.pageIntroduction.Controls.Add(this.signinLabel1);
            this.pageIntroduction.Controls.Add(this.membershipAdLabel);
            this.pageIntroduction.Location = new System.Drawing.Point(17, 76);
            this.pageIntroduction.Name = "pageIntroduction";
            this.pageIntroduction.PageCaption = "";
            this.pageIntroduction.PageDescription = "Order prints and gifts made from your digital photos";
            this.pageIntroduction.PageTitleBarText = "";
            this.pageIntroduction.Size = new System.Drawing.Size(760, 419);
            this.pageIntroduction.TabIndex = 20;
            this.pageIntroduction.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageIntroduction_NextButtonClick);
            // 
            // dealerNamePanel
            // 
            this.dealerNamePanel.BackColor = System.Drawing.Color.Transparent;
            this.dealerNamePanel.Location = new System.Drawing.Point(46, 100);
            this.dealerNamePanel.Name = "dealerNamePanel";
            this.dealerNamePanel.Size = new System.Drawing.Size(401, 60);
            this.dealerNamePanel.TabIndex = 0;
            this.dealerNamePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dealerNamePanel_Paint);
            // 
            // logonEMailLabel
            // 
            this.logonEMailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.logonEMailLabel.Location = new System.Drawing.Point(138, 312);
            this.logonEMailLabel.Name = "logonEMailLabel";
            this.logonEMailLabel.Size = new System.Drawing.Size(100, 14);
            this.logonEMailLabel.TabIndex = 50;
            this.logonEMailLabel.Text = "E-Mail";
            // 
            // logonPassword
            // 
            this.logonPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.logonPassword.Location = new System.Drawing.Point(138, 363);
            this.logonPassword.MaxLength = 32;
            this.logonPassword.Name = "logonPassword";
            this.logonPassword.PasswordChar = '*';
            this.logonPassword.Size = new System.Drawing.Size(134, 20);
            this.logonPassword.TabIndex = 49;
            this.logonPassword.Text = "";
            // 
            // logonEMail
            // 
            this.logonEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.logonEMail.Location = new System.Drawing.Point(138, 326);
            this.logonEMail.MaxLength = 256;
            this.logonEMail.Name = "logonEMail";
            this.logonEMail.Size = new System.Drawing.Size(135, 20);
            this.logonEMail.TabIndex = 48;
            this.logonEMail.Text = "";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(42, 29);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(432, 54);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 46;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(52, 171);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 2);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // header
            // 
            this.header.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.header.ForeColor = System.Drawing.Color.Black;
            this.header.Location = new System.Drawing.Point(45, 202);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(365, 35);
            this.header.TabIndex = 41;
            this.header.Text = "Click \'Next\' to begin";
            // 
            // introductionImage
            // 
            this.introductionImage.Image = ((System.Drawing.Image)(resources.GetObject("introductionImage.Image")));
            this.introductionImage.Location = new System.Drawing.Point(475, 124);
            this.introductionImage.Name = "introductionImage";
            this.introductionImage.Size = new System.Drawing.Size(255, 260);
            this.introductionImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.introductionImage.TabIndex = 43;
            this.introductionImage.TabStop = false;
            // 
            // logonPasswordLabel
            // 
            this.logonPasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.logonPasswordLabel.Location = new System.Drawing.Point(138, 349);
            this.logonPasswordLabel.Name = "logonPasswordLabel";
            this.logonPasswordLabel.Size = new System.Drawing.Size(100, 14);
            this.logonPasswordLabel.TabIndex = 50;
            this.logonPasswordLabel.Text = "Password";
            // 
            // newMember
            // 
            this.newMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.newMember.ForeColor = System.Drawing.Color.Navy;
            this.newMember.Location = new System.Drawing.Point(287, 331);
            this.newMember.Name = "newMember";
            this.newMember.Size = new System.Drawing.Size(182, 18);
            this.newMember.TabIndex = 50;
            this.newMember.Text = "Become a member";
            this.newMember.Click += new System.EventHandler(this.newMember_Click);
            // 
            // forgotPassword
            // 
            this.forgotPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.forgotPassword.ForeColor = System.Drawing.Color.Navy;
            this.forgotPassword.Location = new System.Drawing.Point(287, 367);
            this.forgotPassword.Name = "forgotPassword";
            this.forgotPassword.Size = new System.Drawing.Size(182, 18);
            this.forgotPassword.TabIndex = 50;
            this.forgotPassword.Text = "Forgot password?";
            this.forgotPassword.Click += new System.EventHandler(this.forgotPassword_Click);
            // 
            // signinImage
            // 
            this.signinImage.Image = ((System.Drawing.Image)(resources.GetObject("signinImage.Image")));
            this.signinImage.Location = new System.Drawing.Point(52, 326);
            this.signinImage.Name = "signinImage";
            this.signinImage.Size = new System.Drawing.Size(66, 22);
            this.signinImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.signinImage.TabIndex = 61;
            this.signinImage.TabStop = false;
            this.signinImage.Click += new System.EventHandler(this.signinImage_Click);
            // 
            // signinLabel1
            // 
            this.signinLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.signinLabel1.ForeColor = System.Drawing.Color.Black;
            this.signinLabel1.Location = new System.Drawing.Point(49, 257);
            this.signinLabel1.Name = "signinLabel1";
            this.signinLabel1.Size = new System.Drawing.Size(416, 19);
            this.signinLabel1.TabIndex = 41;
            this.signinLabel1.Text = "You don\'t have to sign in to shop or place an order.";
            // 
            // membershipAdLabel
            // 
            this.membershipAdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.membershipAdLabel.ForeColor = System.Drawing.Color.Navy;
            this.membershipAdLabel.Location = new System.Drawing.Point(49, 276);
            this.membershipAdLabel.Name = "membershipAdLabel";
            this.membershipAdLabel.Size = new System.Drawing.Size(421, 19);
            this.membershipAdLabel.TabIndex = 41;
            this.membershipAdLabel.Text = "Members enjoy special benefits - click here to learn more";
            this.membershipAdLabel.Click += new System.EventHandler(this.membershipAdLabel_Click);
            // 
            // pageLocatorFirst
            // 
            this.pageLocatorFirst.Controls.Add(this.zipLocatorFirst);
            this.pageLocatorFirst.Controls.Add(this.pictureBox11);
            this.pageLocatorFirst.Controls.Add(this.label32);
            this.pageLocatorFirst.Controls.Add(this.label36);
            this.pageLocatorFirst.Location = new System.Drawing.Point(17, 76);
            this.pageLocatorFirst.Name = "pageLocatorFirst";
            this.pageLocatorFirst.PageCaption = "";
            this.pageLocatorFirst.PageDescription = "Store Locator";
            this.pageLocatorFirst.Size = new System.Drawing.Size(760, 419);
            this.pageLocatorFirst.TabIndex = 60;
            this.pageLocatorFirst.Load += new System.EventHandler(this.pageLocatorFirst_Load);
            this.pageLocatorFirst.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageLocatorFirst_NextButtonClick);
            // 
            // zipLocatorFirst
            // 
            this.zipLocatorFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.zipLocatorFirst.Location = new System.Drawing.Point(32, 196);
            this.zipLocatorFirst.MaxLength = 12;
            this.zipLocatorFirst.Name = "zipLocatorFirst";
            this.zipLocatorFirst.Size = new System.Drawing.Size(120, 21);
            this.zipLocatorFirst.TabIndex = 49;
            this.zipLocatorFirst.Text = "";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(348, 66);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(326, 227);
            this.pictureBox11.TabIndex = 48;
            this.pictureBox11.TabStop = false;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label32.Location = new System.Drawing.Point(29, 116);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(296, 57);
            this.label32.TabIndex = 46;
            this.label32.Text = "Please enter your Zip code and click \'Next\'";
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label36.Location = new System.Drawing.Point(32, 177);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(GiftThumbnailSize, 19);
            this.label36.TabIndex = 47;
            this.label36.Text = "Zip/Postal code";
            // 
            // pageLocator
            // 
            this.pageLocator.Controls.Add(this.storeLocatorList);
            this.pageLocator.Controls.Add(this.findMoreStores);
            this.pageLocator.Controls.Add(this.zipLocatorMore);
            this.pageLocator.Controls.Add(this.locatorImage);
            this.pageLocator.Controls.Add(this.label28);
            this.pageLocator.Controls.Add(this.label31);
            this.pageLocator.Location = new System.Drawing.Point(17, 76);
            this.pageLocator.Name = "pageLocator";
            this.pageLocator.PageCaption = "";
            this.pageLocator.PageDescription = "Store Locator";
            this.pageLocator.Size = new System.Drawing.Size(760, 419);
            this.pageLocator.TabIndex = 59;
            this.pageLocator.Load += new System.EventHandler(this.pageLocator_Load);
            this.pageLocator.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageLocator_NextButtonClick);
            // 
            // storeLocatorList
            // 
            this.storeLocatorList.BackColor = System.Drawing.SystemColors.Window;
            this.storeLocatorList.BorderStyleEx = SharpLibrary.WinControls.BorderStyleEx.FixedSingle;
            this.storeLocatorList.Controls.Add(this.storeLocatorList.HorizontalScrollBar);
            this.storeLocatorList.Controls.Add(this.storeLocatorList.VerticalScrollBar);
            this.storeLocatorList.DrawDividerLine = true;
            // 
            // storeLocatorList.HorizontalScrollBar
            // 
            this.storeLocatorList.HorizontalScrollBar.Location = new System.Drawing.Point(0, 305);
            this.storeLocatorList.HorizontalScrollBar.Name = "";
            this.storeLocatorList.HorizontalScrollBar.Size = new System.Drawing.Size(256, 17);
            this.storeLocatorList.HorizontalScrollBar.TabIndex = 1;
            this.storeLocatorList.HorizontalScrollBar.TabStop = false;
            this.storeLocatorList.HorizontalScrollBar.Visible = false;
            this.storeLocatorList.ItemFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.storeLocatorList.Location = new System.Drawing.Point(9, 48);
            this.storeLocatorList.Name = "storeLocatorList";
            this.storeLocatorList.NumberOfLines = 5;
            this.storeLocatorList.Size = new System.Drawing.Size(258, 324);
            this.storeLocatorList.SubItemFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.storeLocatorList.TabIndex = 49;
            this.storeLocatorList.Text = "multilineListBox1";
            // 
            // storeLocatorList.VerticalScrollBar
            // 
            this.storeLocatorList.VerticalScrollBar.Location = new System.Drawing.Point(239, 0);
            this.storeLocatorList.VerticalScrollBar.Name = "";
            this.storeLocatorList.VerticalScrollBar.Size = new System.Drawing.Size(17, 322);
            this.storeLocatorList.VerticalScrollBar.TabIndex = 0;
            this.storeLocatorList.VerticalScrollBar.TabStop = false;
            this.storeLocatorList.VerticalScrollBar.Visible = false;
            // 
            // findMoreStores
            // 
            this.findMoreStores.BackColor = System.Drawing.SystemColors.Control;
            this.findMoreStores.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.findMoreStores.Location = new System.Drawing.Point(181, 388);
            this.findMoreStores.Name = "findMoreStores";
            this.findMoreStores.Size = new System.Drawing.Size(88, 21);
            this.findMoreStores.TabIndex = 48;
            this.findMoreStores.Text = "More stores";
            this.findMoreStores.Click += new System.EventHandler(this.findMoreStores_Click);
            // 
            // zipLocatorMore
            // 
            this.zipLocatorMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.zipLocatorMore.Location = new System.Drawing.Point(99, 387);
            this.zipLocatorMore.MaxLength = 12;
            this.zipLocatorMore.Name = "zipLocatorMore";
            this.zipLocatorMore.Size = new System.Drawing.Size(72, 21);
            this.zipLocatorMore.TabIndex = 45;
            this.zipLocatorMore.Text = "";
            // 
            // locatorImage
            // 
            this.locatorImage.Location = new System.Drawing.Point(313, 49);
            this.locatorImage.Name = "locatorImage";
            this.locatorImage.Size = new System.Drawing.Size(418, 324);
            this.locatorImage.TabIndex = 44;
            this.locatorImage.TabStop = false;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(32)), ((System.Byte)(32)));
            this.label28.Location = new System.Drawing.Point(8, 17);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(296, 26);
            this.label28.TabIndex = 3;
            this.label28.Text = "Select a store and click \'Next\'";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label31.Location = new System.Drawing.Point(6, 389);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(GiftThumbnailSize, 19);
            this.label31.TabIndex = 3;
            this.label31.Text = "Zip/Postal code";
            // 
            // pageSelectPhotos
            // 
            this.pageSelectPhotos.Controls.Add(this.currentSpecialsHeaderLabel);
            this.pageSelectPhotos.Controls.Add(this.addPhotos);
            this.pageSelectPhotos.Controls.Add(this.pictureList);
            this.pageSelectPhotos.Controls.Add(this.pictureListLabel);
            this.pageSelectPhotos.Controls.Add(this.preview);
            this.pageSelectPhotos.Controls.Add(this.previewLabel);
            this.pageSelectPhotos.Controls.Add(this.remove);
            this.pageSelectPhotos.Controls.Add(this.selectLabel);
            this.pageSelectPhotos.Controls.Add(this.pictureBox1);
            this.pageSelectPhotos.Controls.Add(this.special1Label);
            this.pageSelectPhotos.Controls.Add(this.special2Label);
            this.pageSelectPhotos.Controls.Add(this.specialsLinkOnPhotoSelectionPage);
            this.pageSelectPhotos.Controls.Add(this.photoListCount);
            this.pageSelectPhotos.Controls.Add(this.pleaseContinueLabel);
            this.pageSelectPhotos.Location = new System.Drawing.Point(17, 76);
            this.pageSelectPhotos.Name = "pageSelectPhotos";
            this.pageSelectPhotos.PageCaption = "";
            this.pageSelectPhotos.PageDescription = "Click \'Add\' to choose photos you can order from";
            this.pageSelectPhotos.PageTitleBarText = "";
            this.pageSelectPhotos.Size = new System.Drawing.Size(760, 419);
            this.pageSelectPhotos.TabIndex = 3;
            this.pageSelectPhotos.Load += new System.EventHandler(this.pageSelectPhotos_Load);
            this.pageSelectPhotos.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageSelectPhotos_NextButtonClick);
            // 
            // currentSpecialsHeaderLabel
            // 
            this.currentSpecialsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.currentSpecialsHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.currentSpecialsHeaderLabel.ForeColor = System.Drawing.Color.Navy;
            this.currentSpecialsHeaderLabel.Location = new System.Drawing.Point(8, 304);
            this.currentSpecialsHeaderLabel.Name = "currentSpecialsHeaderLabel";
            this.currentSpecialsHeaderLabel.Size = new System.Drawing.Size(176, 25);
            this.currentSpecialsHeaderLabel.TabIndex = 61;
            this.currentSpecialsHeaderLabel.Text = "Current Specials";
            // 
            // addPhotos
            // 
            this.addPhotos.BackColor = System.Drawing.SystemColors.Control;
            this.addPhotos.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addPhotos.Location = new System.Drawing.Point(141, 155);
            this.addPhotos.Name = "addPhotos";
            this.addPhotos.Size = new System.Drawing.Size(84, 23);
            this.addPhotos.TabIndex = 4;
            this.addPhotos.Text = "Add...";
            this.addPhotos.Click += new System.EventHandler(this.addPhotos_Click);
            // 
            // pictureList
            // 
            this.pictureList.FullRowSelect = true;
            this.pictureList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.pictureList.HideSelection = false;
            this.pictureList.Location = new System.Drawing.Point(273, 43);
            this.pictureList.Name = "pictureList";
            this.pictureList.Size = new System.Drawing.Size(159, 270);
            this.pictureList.TabIndex = 3;
            this.pictureList.View = System.Windows.Forms.View.Details;
            this.pictureList.WheelFocus = null;
            this.pictureList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pictureList_KeyDown);
            this.pictureList.SelectedIndexChanged += new System.EventHandler(this.pictureList_SelectedIndexChanged);
            // 
            // pictureListLabel
            // 
            this.pictureListLabel.Location = new System.Drawing.Point(272, 26);
            this.pictureListLabel.Name = "pictureListLabel";
            this.pictureListLabel.Size = new System.Drawing.Size(103, 14);
            this.pictureListLabel.TabIndex = 0;
            this.pictureListLabel.Text = "Photos:";
            // 
            // preview
            // 
            this.preview.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.preview.Location = new System.Drawing.Point(446, 44);
            this.preview.Name = "preview";
            this.preview.Size = new System.Drawing.Size(314, 268);
            this.preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.preview.TabIndex = 19;
            this.preview.TabStop = false;
            // 
            // previewLabel
            // 
            this.previewLabel.Location = new System.Drawing.Point(444, 26);
            this.previewLabel.Name = "previewLabel";
            this.previewLabel.Size = new System.Drawing.Size(65, 14);
            this.previewLabel.TabIndex = 1;
            this.previewLabel.Text = "Preview:";
            // 
            // remove
            // 
            this.remove.BackColor = System.Drawing.SystemColors.Control;
            this.remove.Enabled = false;
            this.remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.remove.Location = new System.Drawing.Point(141, 194);
            this.remove.Name = "remove";
            this.remove.Size = new System.Drawing.Size(83, 23);
            this.remove.TabIndex = 5;
            this.remove.Text = "Remove";
            this.remove.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.remove.Click += new System.EventHandler(this.remove_Click);
            // 
            // selectLabel
            // 
            this.selectLabel.Location = new System.Drawing.Point(138, 85);
            this.selectLabel.Name = "selectLabel";
            this.selectLabel.Size = new System.Drawing.Size(118, 53);
            this.selectLabel.TabIndex = 2;
            this.selectLabel.Text = "Click \'Add\' to add more photos to order from";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 107);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(109, 107);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 60;
            this.pictureBox1.TabStop = false;
            // 
            // special1Label
            // 
            this.special1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold);
            this.special1Label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(106)), ((System.Byte)(179)));
            this.special1Label.Location = new System.Drawing.Point(46, 340);
            this.special1Label.Name = "special1Label";
            this.special1Label.Size = new System.Drawing.Size(704, 20);
            this.special1Label.TabIndex = 2;
            this.special1Label.Text = "Get 10% your order this week only!";
            // 
            // special2Label
            // 
            this.special2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold);
            this.special2Label.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(106)), ((System.Byte)(179)));
            this.special2Label.Location = new System.Drawing.Point(46, 364);
            this.special2Label.Name = "special2Label";
            this.special2Label.Size = new System.Drawing.Size(704, 20);
            this.special2Label.TabIndex = 2;
            this.special2Label.Text = "Today only buy two 8x10 prints and get 1 Free!";
            // 
            // specialsLinkOnPhotoSelectionPage
            // 
            this.specialsLinkOnPhotoSelectionPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
            this.specialsLinkOnPhotoSelectionPage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(106)), ((System.Byte)(179)));
            this.specialsLinkOnPhotoSelectionPage.Location = new System.Drawing.Point(46, 388);
            this.specialsLinkOnPhotoSelectionPage.Name = "specialsLinkOnPhotoSelectionPage";
            this.specialsLinkOnPhotoSelectionPage.Size = new System.Drawing.Size(191, 20);
            this.specialsLinkOnPhotoSelectionPage.TabIndex = 2;
            this.specialsLinkOnPhotoSelectionPage.Text = "See more...";
            this.specialsLinkOnPhotoSelectionPage.Click += new System.EventHandler(this.moreSpecialsLabel_Click);
            // 
            // photoListCount
            // 
            this.photoListCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.photoListCount.Location = new System.Drawing.Point(313, 318);
            this.photoListCount.Name = "photoListCount";
            this.photoListCount.Size = new System.Drawing.Size(118, 15);
            this.photoListCount.TabIndex = 2;
            this.photoListCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pleaseContinueLabel
            // 
            this.pleaseContinueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.pleaseContinueLabel.Location = new System.Drawing.Point(225, 147);
            this.pleaseContinueLabel.Name = "pleaseContinueLabel";
            this.pleaseContinueLabel.Size = new System.Drawing.Size(412, 41);
            this.pleaseContinueLabel.TabIndex = 2;
            this.pleaseContinueLabel.Text = "Please click \'Next\' to continue your order";
            this.pleaseContinueLabel.Visible = false;
            // 
            // pageOrderPrints
            // 
            this.pageOrderPrints.Controls.Add(this.glossyOption);
            this.pageOrderPrints.Controls.Add(this.matteOption);
            this.pageOrderPrints.Controls.Add(this.dealsLabel2);
            this.pageOrderPrints.Controls.Add(this.printList);
            this.pageOrderPrints.Controls.Add(this.express3productlabel);
            this.pageOrderPrints.Controls.Add(this.pictureBox4);
            this.pageOrderPrints.Controls.Add(this.express1single);
            this.pageOrderPrints.Controls.Add(this.quantityPageSubtotal);
            this.pageOrderPrints.Controls.Add(this.quantityPageSubtotalLabel);
            this.pageOrderPrints.Controls.Add(this.label20);
            this.pageOrderPrints.Controls.Add(this.express1double);
            this.pageOrderPrints.Controls.Add(this.express1productlabel);
            this.pageOrderPrints.Controls.Add(this.express2double);
            this.pageOrderPrints.Controls.Add(this.express2single);
            this.pageOrderPrints.Controls.Add(this.express2productlabel);
            this.pageOrderPrints.Controls.Add(this.label44);
            this.pageOrderPrints.Controls.Add(this.dealsLabel);
            this.pageOrderPrints.Controls.Add(this.prepaidPrintPlans);
            this.pageOrderPrints.Controls.Add(this.express3single);
            this.pageOrderPrints.Controls.Add(this.express3double);
            this.pageOrderPrints.Controls.Add(this.printCountLabel);
            this.pageOrderPrints.Controls.Add(this.printCount);
            this.pageOrderPrints.Controls.Add(this.chooseSurface);
            this.pageOrderPrints.Controls.Add(this.paperIcon);
            this.pageOrderPrints.Controls.Add(this.paperFinishLabel);
            this.pageOrderPrints.Controls.Add(this.dealIcon);
            this.pageOrderPrints.Controls.Add(this.quantityPageAdjustedSubtotal);
            this.pageOrderPrints.Controls.Add(this.specialsLinkOnPrintQuantityPage);
            this.pageOrderPrints.Location = new System.Drawing.Point(17, 76);
            this.pageOrderPrints.Name = "pageOrderPrints";
            this.pageOrderPrints.PageCaption = "";
            this.pageOrderPrints.PageDescription = "Choose print size and quantity";
            this.pageOrderPrints.PageTitleBarText = "";
            this.pageOrderPrints.Size = new System.Drawing.Size(760, 419);
            this.pageOrderPrints.TabIndex = 0;
            this.pageOrderPrints.Load += new System.EventHandler(this.pageOrderPrints_Load);
            this.pageOrderPrints.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageOrderPrints_NextButtonClick);
            // 
            // glossyOption
            // 
            this.glossyOption.Checked = true;
            this.glossyOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.glossyOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.glossyOption.Location = new System.Drawing.Point(76, 242);
            this.glossyOption.Name = "glossyOption";
            this.glossyOption.Size = new System.Drawing.Size(97, 22);
            this.glossyOption.TabIndex = 62;
            this.glossyOption.TabStop = true;
            this.glossyOption.Text = "Glossy";
            // 
            // matteOption
            // 
            this.matteOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.matteOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.matteOption.Location = new System.Drawing.Point(76, 267);
            this.matteOption.Name = "matteOption";
            this.matteOption.Size = new System.Drawing.Size(GiftThumbnailSize, 22);
            this.matteOption.TabIndex = 63;
            this.matteOption.Text = "Matte";
            // 
            // dealsLabel2
            // 
            this.dealsLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dealsLabel2.Location = new System.Drawing.Point(74, 352);
            this.dealsLabel2.Name = "dealsLabel2";
            this.dealsLabel2.Size = new System.Drawing.Size(162, 18);
            this.dealsLabel2.TabIndex = 61;
            this.dealsLabel2.Text = "Save on prints with";
            // 
            // printList
            // 
            this.printList.AutoScroll = true;
            this.printList.AutoScrollMinSize = new System.Drawing.Size(398, OptimalOrderDpi);
            this.printList.BackColor = System.Drawing.Color.White;
            this.printList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.printList.Location = new System.Drawing.Point(285, 4);
            this.printList.Name = "printList";
            this.printList.Size = new System.Drawing.Size(471, 384);
            this.printList.TabIndex = 57;
            // 
            // express3productlabel
            // 
            this.express3productlabel.BackColor = System.Drawing.Color.Transparent;
            this.express3productlabel.Location = new System.Drawing.Point(191, 103);
            this.express3productlabel.Name = "express3productlabel";
            this.express3productlabel.Size = new System.Drawing.Size(91, 18);
            this.express3productlabel.TabIndex = 50;
            this.express3productlabel.Text = "8x10";
            this.express3productlabel.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(2, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(62, 60);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 59;
            this.pictureBox4.TabStop = false;
            // 
            // express1single
            // 
            this.express1single.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.express1single.Location = new System.Drawing.Point(8, 122);
            this.express1single.Name = "express1single";
            this.express1single.Size = new System.Drawing.Size(88, 24);
            this.express1single.TabIndex = 58;
            this.express1single.Text = "Singles";
            this.express1single.Visible = false;
            this.express1single.CheckedChanged += new System.EventHandler(this.express1single_CheckedChanged);
            // 
            // quantityPageSubtotal
            // 
            this.quantityPageSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.quantityPageSubtotal.Location = new System.Drawing.Point(569, 399);
            this.quantityPageSubtotal.Name = "quantityPageSubtotal";
            this.quantityPageSubtotal.Size = new System.Drawing.Size(GiftThumbnailSize, 17);
            this.quantityPageSubtotal.TabIndex = 53;
            this.quantityPageSubtotal.Text = "$0.00";
            this.quantityPageSubtotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.quantityPageSubtotal.Visible = false;
            // 
            // quantityPageSubtotalLabel
            // 
            this.quantityPageSubtotalLabel.BackColor = System.Drawing.Color.Transparent;
            this.quantityPageSubtotalLabel.Location = new System.Drawing.Point(470, 399);
            this.quantityPageSubtotalLabel.Name = "quantityPageSubtotalLabel";
            this.quantityPageSubtotalLabel.Size = new System.Drawing.Size(127, 18);
            this.quantityPageSubtotalLabel.TabIndex = 50;
            this.quantityPageSubtotalLabel.Text = "Order subtotal:";
            this.quantityPageSubtotalLabel.Visible = false;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(3, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(278, 21);
            this.label20.TabIndex = 50;
            this.label20.Text = "Order singles or doubles of all photos";
            // 
            // express1double
            // 
            this.express1double.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.express1double.Location = new System.Drawing.Point(8, 145);
            this.express1double.Name = "express1double";
            this.express1double.Size = new System.Drawing.Size(88, 24);
            this.express1double.TabIndex = 58;
            this.express1double.Text = "Doubles";
            this.express1double.Visible = false;
            this.express1double.CheckedChanged += new System.EventHandler(this.express1double_CheckedChanged);
            // 
            // express1productlabel
            // 
            this.express1productlabel.BackColor = System.Drawing.Color.Transparent;
            this.express1productlabel.Location = new System.Drawing.Point(7, 103);
            this.express1productlabel.Name = "express1productlabel";
            this.express1productlabel.Size = new System.Drawing.Size(91, 18);
            this.express1productlabel.TabIndex = 50;
            this.express1productlabel.Text = "4x6";
            this.express1productlabel.Visible = false;
            // 
            // express2double
            // 
            this.express2double.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.express2double.Location = new System.Drawing.Point(102, 145);
            this.express2double.Name = "express2double";
            this.express2double.Size = new System.Drawing.Size(88, 24);
            this.express2double.TabIndex = 58;
            this.express2double.Text = "Doubles";
            this.express2double.Visible = false;
            this.express2double.CheckedChanged += new System.EventHandler(this.express2double_CheckedChanged);
            // 
            // express2single
            // 
            this.express2single.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.express2single.Location = new System.Drawing.Point(102, 122);
            this.express2single.Name = "express2single";
            this.express2single.Size = new System.Drawing.Size(88, 24);
            this.express2single.TabIndex = 58;
            this.express2single.Text = "Singles";
            this.express2single.Visible = false;
            this.express2single.CheckedChanged += new System.EventHandler(this.express2single_CheckedChanged);
            // 
            // express2productlabel
            // 
            this.express2productlabel.BackColor = System.Drawing.Color.Transparent;
            this.express2productlabel.Location = new System.Drawing.Point(101, 103);
            this.express2productlabel.Name = "express2productlabel";
            this.express2productlabel.Size = new System.Drawing.Size(91, 18);
            this.express2productlabel.TabIndex = 50;
            this.express2productlabel.Text = "5x7";
            this.express2productlabel.Visible = false;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label44.Location = new System.Drawing.Point(72, 27);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(208, 31);
            this.label44.TabIndex = 50;
            this.label44.Text = "Express Ordering";
            // 
            // dealsLabel
            // 
            this.dealsLabel.BackColor = System.Drawing.Color.Transparent;
            this.dealsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.dealsLabel.Location = new System.Drawing.Point(72, 330);
            this.dealsLabel.Name = "dealsLabel";
            this.dealsLabel.Size = new System.Drawing.Size(132, 25);
            this.dealsLabel.TabIndex = 50;
            this.dealsLabel.Text = "Great Deals";
            // 
            // prepaidPrintPlans
            // 
            this.prepaidPrintPlans.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.prepaidPrintPlans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.prepaidPrintPlans.ForeColor = System.Drawing.Color.Navy;
            this.prepaidPrintPlans.Location = new System.Drawing.Point(74, 377);
            this.prepaidPrintPlans.Name = "prepaidPrintPlans";
            this.prepaidPrintPlans.Size = new System.Drawing.Size(207, 18);
            this.prepaidPrintPlans.TabIndex = 60;
            this.prepaidPrintPlans.Text = "Prepaid Print Plans...";
            this.prepaidPrintPlans.Click += new System.EventHandler(this.prepaidPrintPlans_Click);
            // 
            // express3single
            // 
            this.express3single.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.express3single.Location = new System.Drawing.Point(194, 122);
            this.express3single.Name = "express3single";
            this.express3single.Size = new System.Drawing.Size(88, 24);
            this.express3single.TabIndex = 58;
            this.express3single.Text = "Singles";
            this.express3single.Visible = false;
            this.express3single.CheckedChanged += new System.EventHandler(this.express3single_CheckedChanged);
            // 
            // express3double
            // 
            this.express3double.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.express3double.Location = new System.Drawing.Point(194, 145);
            this.express3double.Name = "express3double";
            this.express3double.Size = new System.Drawing.Size(88, 24);
            this.express3double.TabIndex = 58;
            this.express3double.Text = "Doubles";
            this.express3double.Visible = false;
            this.express3double.CheckedChanged += new System.EventHandler(this.express3double_CheckedChanged);
            // 
            // printCountLabel
            // 
            this.printCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.printCountLabel.Location = new System.Drawing.Point(293, 399);
            this.printCountLabel.Name = "printCountLabel";
            this.printCountLabel.Size = new System.Drawing.Size(52, 18);
            this.printCountLabel.TabIndex = 2;
            this.printCountLabel.Text = "Prints:";
            this.printCountLabel.Visible = false;
            // 
            // printCount
            // 
            this.printCount.BackColor = System.Drawing.Color.Transparent;
            this.printCount.Location = new System.Drawing.Point(345, 399);
            this.printCount.Name = "printCount";
            this.printCount.Size = new System.Drawing.Size(52, 17);
            this.printCount.TabIndex = 2;
            this.printCount.Text = "0";
            this.printCount.Visible = false;
            // 
            // chooseSurface
            // 
            this.chooseSurface.BackColor = System.Drawing.Color.LightSteelBlue;
            this.chooseSurface.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.chooseSurface.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.chooseSurface.ForeColor = System.Drawing.Color.Navy;
            this.chooseSurface.Location = new System.Drawing.Point(74, 296);
            this.chooseSurface.Name = "chooseSurface";
            this.chooseSurface.Size = new System.Drawing.Size(200, 19);
            this.chooseSurface.TabIndex = 60;
            this.chooseSurface.Text = "Choose Glossy, Matte...";
            this.chooseSurface.Visible = false;
            this.chooseSurface.Click += new System.EventHandler(this.chooseSurface_Click);
            // 
            // paperIcon
            // 
            this.paperIcon.Image = ((System.Drawing.Image)(resources.GetObject("paperIcon.Image")));
            this.paperIcon.Location = new System.Drawing.Point(1, 205);
            this.paperIcon.Name = "paperIcon";
            this.paperIcon.Size = new System.Drawing.Size(59, 51);
            this.paperIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.paperIcon.TabIndex = 59;
            this.paperIcon.TabStop = false;
            // 
            // paperFinishLabel
            // 
            this.paperFinishLabel.BackColor = System.Drawing.Color.Transparent;
            this.paperFinishLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.paperFinishLabel.Location = new System.Drawing.Point(72, 212);
            this.paperFinishLabel.Name = "paperFinishLabel";
            this.paperFinishLabel.Size = new System.Drawing.Size(132, 22);
            this.paperFinishLabel.TabIndex = 50;
            this.paperFinishLabel.Text = "Paper Finish";
            // 
            // dealIcon
            // 
            this.dealIcon.Image = ((System.Drawing.Image)(resources.GetObject("dealIcon.Image")));
            this.dealIcon.Location = new System.Drawing.Point(6, 332);
            this.dealIcon.Name = "dealIcon";
            this.dealIcon.Size = new System.Drawing.Size(51, 58);
            this.dealIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.dealIcon.TabIndex = 59;
            this.dealIcon.TabStop = false;
            // 
            // quantityPageAdjustedSubtotal
            // 
            this.quantityPageAdjustedSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.quantityPageAdjustedSubtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold);
            this.quantityPageAdjustedSubtotal.ForeColor = System.Drawing.Color.DarkRed;
            this.quantityPageAdjustedSubtotal.Location = new System.Drawing.Point(666, 399);
            this.quantityPageAdjustedSubtotal.Name = "quantityPageAdjustedSubtotal";
            this.quantityPageAdjustedSubtotal.Size = new System.Drawing.Size(80, 17);
            this.quantityPageAdjustedSubtotal.TabIndex = 53;
            this.quantityPageAdjustedSubtotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // specialsLinkOnPrintQuantityPage
            // 
            this.specialsLinkOnPrintQuantityPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.specialsLinkOnPrintQuantityPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.specialsLinkOnPrintQuantityPage.ForeColor = System.Drawing.Color.Navy;
            this.specialsLinkOnPrintQuantityPage.Location = new System.Drawing.Point(74, 401);
            this.specialsLinkOnPrintQuantityPage.Name = "specialsLinkOnPrintQuantityPage";
            this.specialsLinkOnPrintQuantityPage.Size = new System.Drawing.Size(200, 18);
            this.specialsLinkOnPrintQuantityPage.TabIndex = 60;
            this.specialsLinkOnPrintQuantityPage.Text = "Current Specials...";
            this.specialsLinkOnPrintQuantityPage.Click += new System.EventHandler(this.currentSpecialsLabel2_Click);
            // 
            // pageOrderGifts
            // 
            this.pageOrderGifts.Controls.Add(this.label21);
            this.pageOrderGifts.Controls.Add(this.giftPageSubtotal);
            this.pageOrderGifts.Controls.Add(this.giftPageSubtotalLabel);
            this.pageOrderGifts.Controls.Add(this.pictureBox5);
            this.pageOrderGifts.Controls.Add(this.label30);
            this.pageOrderGifts.Controls.Add(this.pictureBox7);
            this.pageOrderGifts.Controls.Add(this.giftList);
            this.pageOrderGifts.Controls.Add(this.categoryList);
            this.pageOrderGifts.Controls.Add(this.label26);
            this.pageOrderGifts.Location = new System.Drawing.Point(17, 76);
            this.pageOrderGifts.Name = "pageOrderGifts";
            this.pageOrderGifts.PageCaption = "";
            this.pageOrderGifts.PageDescription = "Click on an item for more information";
            this.pageOrderGifts.PageTitleBarText = "";
            this.pageOrderGifts.Size = new System.Drawing.Size(760, 419);
            this.pageOrderGifts.TabIndex = 58;
            this.pageOrderGifts.Load += new System.EventHandler(this.pageOrderGifts_Load);
            this.pageOrderGifts.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageOrderGifts_NextButtonClick);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(3, 66);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(172, 18);
            this.label21.TabIndex = 61;
            this.label21.Text = "Category:";
            // 
            // giftPageSubtotal
            // 
            this.giftPageSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.giftPageSubtotal.Location = new System.Drawing.Point(602, 399);
            this.giftPageSubtotal.Name = "giftPageSubtotal";
            this.giftPageSubtotal.Size = new System.Drawing.Size(93, 19);
            this.giftPageSubtotal.TabIndex = 62;
            this.giftPageSubtotal.Text = "$0.00";
            this.giftPageSubtotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.giftPageSubtotal.Visible = false;
            // 
            // giftPageSubtotalLabel
            // 
            this.giftPageSubtotalLabel.BackColor = System.Drawing.Color.Transparent;
            this.giftPageSubtotalLabel.Location = new System.Drawing.Point(493, 399);
            this.giftPageSubtotalLabel.Name = "giftPageSubtotalLabel";
            this.giftPageSubtotalLabel.Size = new System.Drawing.Size(127, 18);
            this.giftPageSubtotalLabel.TabIndex = 61;
            this.giftPageSubtotalLabel.Text = "Order subtotal:";
            this.giftPageSubtotalLabel.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(10, -6);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(62, 60);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 60;
            this.pictureBox5.TabStop = false;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Navy;
            this.label30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(114, 22);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(602, 19);
            this.label30.TabIndex = 5;
            this.label30.Text = "Personalized gifts for every occasion";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(81, 11);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(672, 41);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 60;
            this.pictureBox7.TabStop = false;
            // 
            // giftList
            // 
            this.giftList.FullRowSelect = true;
            this.giftList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.giftList.HideSelection = false;
            this.giftList.LabelEdit = true;
            this.giftList.Location = new System.Drawing.Point(197, 83);
            this.giftList.MultiSelect = false;
            this.giftList.Name = "giftList";
            this.giftList.Size = new System.Drawing.Size(555, 310);
            this.giftList.TabIndex = 3;
            this.giftList.WheelFocus = null;
            this.giftList.Click += new System.EventHandler(this.giftList_Click);
            // 
            // categoryList
            // 
            this.categoryList.FullRowSelect = true;
            this.categoryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.categoryList.HideSelection = false;
            this.categoryList.Location = new System.Drawing.Point(0, 85);
            this.categoryList.MultiSelect = false;
            this.categoryList.Name = "categoryList";
            this.categoryList.Size = new System.Drawing.Size(184, 307);
            this.categoryList.TabIndex = 2;
            this.categoryList.View = System.Windows.Forms.View.Details;
            this.categoryList.WheelFocus = null;
            this.categoryList.SelectedIndexChanged += new System.EventHandler(this.categoryList_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(200, 66);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(172, 18);
            this.label26.TabIndex = 61;
            this.label26.Text = "Gifts:";
            // 
            // pageOrderCD
            // 
            this.pageOrderCD.Controls.Add(this.addCDtoOrder);
            this.pageOrderCD.Controls.Add(this.doNotAddCDtoOrder);
            this.pageOrderCD.Controls.Add(this.label29);
            this.pageOrderCD.Controls.Add(this.pictureBox3);
            this.pageOrderCD.Location = new System.Drawing.Point(17, 76);
            this.pageOrderCD.Name = "pageOrderCD";
            this.pageOrderCD.PageCaption = "";
            this.pageOrderCD.PageDescription = "Add a Photo CD to your order";
            this.pageOrderCD.PageTitleBarText = "";
            this.pageOrderCD.Size = new System.Drawing.Size(760, 419);
            this.pageOrderCD.TabIndex = 0;
            this.pageOrderCD.Load += new System.EventHandler(this.pageOrderCD_Load);
            // 
            // addCDtoOrder
            // 
            this.addCDtoOrder.Checked = true;
            this.addCDtoOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addCDtoOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.addCDtoOrder.Location = new System.Drawing.Point(369, 199);
            this.addCDtoOrder.Name = "addCDtoOrder";
            this.addCDtoOrder.Size = new System.Drawing.Size(346, 22);
            this.addCDtoOrder.TabIndex = 8;
            this.addCDtoOrder.TabStop = true;
            this.addCDtoOrder.Text = "Add a Photo CD to this order   ($4.95)";
            // 
            // doNotAddCDtoOrder
            // 
            this.doNotAddCDtoOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doNotAddCDtoOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.doNotAddCDtoOrder.Location = new System.Drawing.Point(369, 246);
            this.doNotAddCDtoOrder.Name = "doNotAddCDtoOrder";
            this.doNotAddCDtoOrder.Size = new System.Drawing.Size(346, 22);
            this.doNotAddCDtoOrder.TabIndex = 9;
            this.doNotAddCDtoOrder.Text = "No, thank you";
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label29.Location = new System.Drawing.Point(94, 72);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(611, 64);
            this.label29.TabIndex = 4;
            this.label29.Text = "Photo CD\'s are a great way to have easy access to your images any time";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(152, 145);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(180, 170);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // pageAdditionalInformation
            // 
            this.pageAdditionalInformation.Controls.Add(this.applyCoupon);
            this.pageAdditionalInformation.Controls.Add(this.giftOption);
            this.pageAdditionalInformation.Controls.Add(this.couponCode);
            this.pageAdditionalInformation.Controls.Add(this.specialInstructionsLabel);
            this.pageAdditionalInformation.Controls.Add(this.specialInstructions);
            this.pageAdditionalInformation.Controls.Add(this.couponCodeLabel);
            this.pageAdditionalInformation.Controls.Add(this.label27);
            this.pageAdditionalInformation.Controls.Add(this.giftOptionMessageLabel);
            this.pageAdditionalInformation.Controls.Add(this.giftOptionMessage);
            this.pageAdditionalInformation.Controls.Add(this.giftOptionHelpLabel);
            this.pageAdditionalInformation.Controls.Add(this.pictureBox9);
            this.pageAdditionalInformation.Location = new System.Drawing.Point(17, 76);
            this.pageAdditionalInformation.Name = "pageAdditionalInformation";
            this.pageAdditionalInformation.PageCaption = "";
            this.pageAdditionalInformation.PageDescription = "Additional Order Information";
            this.pageAdditionalInformation.PageTitleBarText = "";
            this.pageAdditionalInformation.Size = new System.Drawing.Size(760, 419);
            this.pageAdditionalInformation.TabIndex = 0;
            this.pageAdditionalInformation.Load += new System.EventHandler(this.pageAdditionalInformation_Load);
            this.pageAdditionalInformation.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageAdditionalInformation_NextButtonClick);
            // 
            // applyCoupon
            // 
            this.applyCoupon.BackColor = System.Drawing.SystemColors.Control;
            this.applyCoupon.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.applyCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.applyCoupon.Location = new System.Drawing.Point(328, 122);
            this.applyCoupon.Name = "applyCoupon";
            this.applyCoupon.Size = new System.Drawing.Size(62, 23);
            this.applyCoupon.TabIndex = 63;
            this.applyCoupon.Text = "Apply";
            this.applyCoupon.Click += new System.EventHandler(this.applyCoupon_Click);
            // 
            // giftOption
            // 
            this.giftOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.giftOption.Location = new System.Drawing.Point(0, 194);
            this.giftOption.Name = "giftOption";
            this.giftOption.Size = new System.Drawing.Size(164, 24);
            this.giftOption.TabIndex = 4;
            this.giftOption.Text = "This order is a gift";
            this.giftOption.CheckedChanged += new System.EventHandler(this.giftOption_CheckedChanged);
            // 
            // couponCode
            // 
            this.couponCode.Location = new System.Drawing.Point(170, 122);
            this.couponCode.MaxLength = 12;
            this.couponCode.Name = "couponCode";
            this.couponCode.Size = new System.Drawing.Size(148, 22);
            this.couponCode.TabIndex = 1;
            this.couponCode.Text = "";
            // 
            // specialInstructionsLabel
            // 
            this.specialInstructionsLabel.Location = new System.Drawing.Point(170, 309);
            this.specialInstructionsLabel.Name = "specialInstructionsLabel";
            this.specialInstructionsLabel.Size = new System.Drawing.Size(269, 18);
            this.specialInstructionsLabel.TabIndex = 2;
            this.specialInstructionsLabel.Text = "Special instructions:";
            // 
            // specialInstructions
            // 
            this.specialInstructions.Location = new System.Drawing.Point(170, 329);
            this.specialInstructions.MaxLength = 1000;
            this.specialInstructions.Multiline = true;
            this.specialInstructions.Name = "specialInstructions";
            this.specialInstructions.Size = new System.Drawing.Size(252, 51);
            this.specialInstructions.TabIndex = 3;
            this.specialInstructions.Text = "";
            // 
            // couponCodeLabel
            // 
            this.couponCodeLabel.Location = new System.Drawing.Point(170, 102);
            this.couponCodeLabel.Name = "couponCodeLabel";
            this.couponCodeLabel.Size = new System.Drawing.Size(161, 18);
            this.couponCodeLabel.TabIndex = 0;
            this.couponCodeLabel.Text = "Coupon Code:";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(20, 42);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(692, 40);
            this.label27.TabIndex = 0;
            this.label27.Text = "Please enter any promotion codes or special instructions for this order   (not re" +
                "quired).";
            // 
            // giftOptionMessageLabel
            // 
            this.giftOptionMessageLabel.Enabled = false;
            this.giftOptionMessageLabel.Location = new System.Drawing.Point(170, 190);
            this.giftOptionMessageLabel.Name = "giftOptionMessageLabel";
            this.giftOptionMessageLabel.Size = new System.Drawing.Size(269, 18);
            this.giftOptionMessageLabel.TabIndex = 2;
            this.giftOptionMessageLabel.Text = "Gift message:";
            // 
            // giftOptionMessage
            // 
            this.giftOptionMessage.Enabled = false;
            this.giftOptionMessage.Location = new System.Drawing.Point(170, 211);
            this.giftOptionMessage.MaxLength = 500;
            this.giftOptionMessage.Multiline = true;
            this.giftOptionMessage.Name = "giftOptionMessage";
            this.giftOptionMessage.Size = new System.Drawing.Size(218, 57);
            this.giftOptionMessage.TabIndex = 3;
            this.giftOptionMessage.Text = "";
            // 
            // giftOptionHelpLabel
            // 
            this.giftOptionHelpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.giftOptionHelpLabel.Location = new System.Drawing.Point(0, 228);
            this.giftOptionHelpLabel.Name = "giftOptionHelpLabel";
            this.giftOptionHelpLabel.Size = new System.Drawing.Size(139, 70);
            this.giftOptionHelpLabel.TabIndex = 2;
            this.giftOptionHelpLabel.Text = "Orders designated as a gift will include an invoice with no prices.";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(417, 197);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(76, 77);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 62;
            this.pictureBox9.TabStop = false;
            // 
            // pageDeliveryMethod
            // 
            this.pageDeliveryMethod.Controls.Add(this.pictureBox8);
            this.pageDeliveryMethod.Controls.Add(this.pickupPanel);
            this.pageDeliveryMethod.Controls.Add(this.shipPanel);
            this.pageDeliveryMethod.Controls.Add(this.pickup);
            this.pageDeliveryMethod.Controls.Add(this.label2);
            this.pageDeliveryMethod.Controls.Add(this.ship);
            this.pageDeliveryMethod.Location = new System.Drawing.Point(17, 76);
            this.pageDeliveryMethod.Name = "pageDeliveryMethod";
            this.pageDeliveryMethod.PageCaption = "";
            this.pageDeliveryMethod.PageDescription = "Choose where you would like your order to be delivered";
            this.pageDeliveryMethod.PageTitleBarText = "";
            this.pageDeliveryMethod.Size = new System.Drawing.Size(760, 419);
            this.pageDeliveryMethod.TabIndex = 0;
            this.pageDeliveryMethod.Load += new System.EventHandler(this.pageDeliveryMethod_Load);
            this.pageDeliveryMethod.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageDeliveryMethod_NextButtonClick);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(4, 4);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(110, 106);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 61;
            this.pictureBox8.TabStop = false;
            // 
            // pickupPanel
            // 
            this.pickupPanel.Controls.Add(this.locationState);
            this.pickupPanel.Controls.Add(this.label15);
            this.pickupPanel.Controls.Add(this.locationAddress);
            this.pickupPanel.Controls.Add(this.locationCity);
            this.pickupPanel.Controls.Add(this.pickupLocationLabel);
            this.pickupPanel.Controls.Add(this.locationPhone);
            this.pickupPanel.Controls.Add(this.locationEMail);
            this.pickupPanel.Controls.Add(this.locationName);
            this.pickupPanel.Controls.Add(this.storeHours);
            this.pickupPanel.Controls.Add(this.locationZip);
            this.pickupPanel.Controls.Add(this.pickupLocation);
            this.pickupPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pickupPanel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pickupPanel.Location = new System.Drawing.Point(8, 113);
            this.pickupPanel.Name = "pickupPanel";
            this.pickupPanel.Size = new System.Drawing.Size(727, 298);
            this.pickupPanel.TabIndex = 29;
            // 
            // locationState
            // 
            this.locationState.Location = new System.Drawing.Point(141, 151);
            this.locationState.Name = "locationState";
            this.locationState.Size = new System.Drawing.Size(34, 17);
            this.locationState.TabIndex = 34;
            this.locationState.UseMnemonic = false;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(15, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(196, 16);
            this.label15.TabIndex = 28;
            this.label15.Text = "Location information:";
            // 
            // locationAddress
            // 
            this.locationAddress.Location = new System.Drawing.Point(15, 130);
            this.locationAddress.Name = "locationAddress";
            this.locationAddress.Size = new System.Drawing.Size(697, 17);
            this.locationAddress.TabIndex = 32;
            this.locationAddress.UseMnemonic = false;
            // 
            // locationCity
            // 
            this.locationCity.Location = new System.Drawing.Point(15, 151);
            this.locationCity.Name = "locationCity";
            this.locationCity.Size = new System.Drawing.Size(120, 17);
            this.locationCity.TabIndex = 34;
            this.locationCity.UseMnemonic = false;
            // 
            // pickupLocationLabel
            // 
            this.pickupLocationLabel.Location = new System.Drawing.Point(12, 13);
            this.pickupLocationLabel.Name = "pickupLocationLabel";
            this.pickupLocationLabel.Size = new System.Drawing.Size(241, 19);
            this.pickupLocationLabel.TabIndex = 0;
            this.pickupLocationLabel.Text = "Pickup location:";
            // 
            // locationPhone
            // 
            this.locationPhone.Location = new System.Drawing.Point(15, 169);
            this.locationPhone.Name = "locationPhone";
            this.locationPhone.Size = new System.Drawing.Size(174, 16);
            this.locationPhone.TabIndex = 34;
            this.locationPhone.UseMnemonic = false;
            // 
            // locationEMail
            // 
            this.locationEMail.Location = new System.Drawing.Point(15, 188);
            this.locationEMail.Name = "locationEMail";
            this.locationEMail.Size = new System.Drawing.Size(351, 17);
            this.locationEMail.TabIndex = 34;
            this.locationEMail.UseMnemonic = false;
            // 
            // locationName
            // 
            this.locationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.locationName.Location = new System.Drawing.Point(15, 110);
            this.locationName.Name = "locationName";
            this.locationName.Size = new System.Drawing.Size(686, 17);
            this.locationName.TabIndex = 32;
            this.locationName.UseMnemonic = false;
            // 
            // storeHours
            // 
            this.storeHours.Location = new System.Drawing.Point(15, 207);
            this.storeHours.Name = "storeHours";
            this.storeHours.Size = new System.Drawing.Size(329, 42);
            this.storeHours.TabIndex = 34;
            this.storeHours.UseMnemonic = false;
            // 
            // locationZip
            // 
            this.locationZip.Location = new System.Drawing.Point(187, 151);
            this.locationZip.Name = "locationZip";
            this.locationZip.Size = new System.Drawing.Size(126, 17);
            this.locationZip.TabIndex = 34;
            this.locationZip.UseMnemonic = false;
            // 
            // pickupLocation
            // 
            this.pickupLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pickupLocation.Location = new System.Drawing.Point(13, 34);
            this.pickupLocation.Name = "pickupLocation";
            this.pickupLocation.Size = new System.Drawing.Size(700, 24);
            this.pickupLocation.TabIndex = 0;
            this.pickupLocation.SelectedIndexChanged += new System.EventHandler(this.pickupLocation_SelectedIndexChanged);
            // 
            // shipPanel
            // 
            this.shipPanel.Controls.Add(this.label5);
            this.shipPanel.Controls.Add(this.shipAddressPanel);
            this.shipPanel.Controls.Add(this.shipToBillingAddress);
            this.shipPanel.Controls.Add(this.label4);
            this.shipPanel.Controls.Add(this.shippingCost);
            this.shipPanel.Controls.Add(this.shippingMethod);
            this.shipPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shipPanel.Location = new System.Drawing.Point(8, 113);
            this.shipPanel.Name = "shipPanel";
            this.shipPanel.Size = new System.Drawing.Size(721, 291);
            this.shipPanel.TabIndex = 0;
            this.shipPanel.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(283, 25);
            this.label5.TabIndex = 4;
            this.label5.Text = "(entered on the next page)";
            // 
            // shipAddressPanel
            // 
            this.shipAddressPanel.Controls.Add(this.label6);
            this.shipAddressPanel.Controls.Add(this.shippingPhone);
            this.shipAddressPanel.Controls.Add(this.label18);
            this.shipAddressPanel.Controls.Add(this.shippingEMail);
            this.shipAddressPanel.Controls.Add(this.label14);
            this.shipAddressPanel.Controls.Add(this.shippingFirstName);
            this.shipAddressPanel.Controls.Add(this.shippingLastName);
            this.shipAddressPanel.Controls.Add(this.label7);
            this.shipAddressPanel.Controls.Add(this.shippingAddress);
            this.shipAddressPanel.Controls.Add(this.label8);
            this.shipAddressPanel.Controls.Add(this.shippingCity);
            this.shipAddressPanel.Controls.Add(this.shippingState);
            this.shipAddressPanel.Controls.Add(this.shippingZip);
            this.shipAddressPanel.Controls.Add(this.label9);
            this.shipAddressPanel.Controls.Add(this.label10);
            this.shipAddressPanel.Controls.Add(this.label11);
            this.shipAddressPanel.Controls.Add(this.shippingCompany);
            this.shipAddressPanel.Controls.Add(this.label19);
            this.shipAddressPanel.Controls.Add(this.label16);
            this.shipAddressPanel.Location = new System.Drawing.Point(344, 2);
            this.shipAddressPanel.Name = "shipAddressPanel";
            this.shipAddressPanel.Size = new System.Drawing.Size(334, 311);
            this.shipAddressPanel.TabIndex = 5;
            this.shipAddressPanel.Visible = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(11, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "First name:";
            // 
            // shippingPhone
            // 
            this.shippingPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingPhone.Location = new System.Drawing.Point(11, 254);
            this.shippingPhone.MaxLength = 18;
            this.shippingPhone.Name = "shippingPhone";
            this.shippingPhone.Size = new System.Drawing.Size(107, 22);
            this.shippingPhone.TabIndex = 15;
            this.shippingPhone.Text = "";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label18.Location = new System.Drawing.Point(11, 236);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 16);
            this.label18.TabIndex = 14;
            this.label18.Text = "Phone:";
            // 
            // shippingEMail
            // 
            this.shippingEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingEMail.Location = new System.Drawing.Point(128, 254);
            this.shippingEMail.MaxLength = 128;
            this.shippingEMail.Name = "shippingEMail";
            this.shippingEMail.Size = new System.Drawing.Size(151, 22);
            this.shippingEMail.TabIndex = 17;
            this.shippingEMail.Text = "";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label14.Location = new System.Drawing.Point(128, 236);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 14);
            this.label14.TabIndex = 16;
            this.label14.Text = "E-Mail:";
            // 
            // shippingFirstName
            // 
            this.shippingFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingFirstName.Location = new System.Drawing.Point(11, 57);
            this.shippingFirstName.MaxLength = 32;
            this.shippingFirstName.Name = "shippingFirstName";
            this.shippingFirstName.Size = new System.Drawing.Size(94, 22);
            this.shippingFirstName.TabIndex = 1;
            this.shippingFirstName.Text = "";
            // 
            // shippingLastName
            // 
            this.shippingLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingLastName.Location = new System.Drawing.Point(112, 57);
            this.shippingLastName.MaxLength = 32;
            this.shippingLastName.Name = "shippingLastName";
            this.shippingLastName.Size = new System.Drawing.Size(169, 22);
            this.shippingLastName.TabIndex = 3;
            this.shippingLastName.Text = "";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.Location = new System.Drawing.Point(112, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "Last name:";
            // 
            // shippingAddress
            // 
            this.shippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingAddress.Location = new System.Drawing.Point(11, 156);
            this.shippingAddress.MaxLength = 255;
            this.shippingAddress.Name = "shippingAddress";
            this.shippingAddress.Size = new System.Drawing.Size(268, 22);
            this.shippingAddress.TabIndex = 7;
            this.shippingAddress.Text = "";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.Location = new System.Drawing.Point(11, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Address:";
            // 
            // shippingCity
            // 
            this.shippingCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingCity.Location = new System.Drawing.Point(11, 205);
            this.shippingCity.MaxLength = 64;
            this.shippingCity.Name = "shippingCity";
            this.shippingCity.Size = new System.Drawing.Size(138, 22);
            this.shippingCity.TabIndex = 9;
            this.shippingCity.Text = "";
            // 
            // shippingState
            // 
            this.shippingState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.shippingState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingState.Location = new System.Drawing.Point(162, 205);
            this.shippingState.MaxLength = 2;
            this.shippingState.Name = "shippingState";
            this.shippingState.Size = new System.Drawing.Size(39, 22);
            this.shippingState.TabIndex = 11;
            this.shippingState.Text = "";
            // 
            // shippingZip
            // 
            this.shippingZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingZip.Location = new System.Drawing.Point(212, 206);
            this.shippingZip.MaxLength = 10;
            this.shippingZip.Name = "shippingZip";
            this.shippingZip.Size = new System.Drawing.Size(67, 22);
            this.shippingZip.TabIndex = 13;
            this.shippingZip.Text = "";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label9.Location = new System.Drawing.Point(221, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "Zip:";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.Location = new System.Drawing.Point(11, 188);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 19);
            this.label10.TabIndex = 8;
            this.label10.Text = "City:";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label11.Location = new System.Drawing.Point(161, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "State:";
            // 
            // shippingCompany
            // 
            this.shippingCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingCompany.Location = new System.Drawing.Point(11, 107);
            this.shippingCompany.MaxLength = 32;
            this.shippingCompany.Name = "shippingCompany";
            this.shippingCompany.Size = new System.Drawing.Size(269, 22);
            this.shippingCompany.TabIndex = 5;
            this.shippingCompany.Text = "";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label19.Location = new System.Drawing.Point(9, 89);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(137, 16);
            this.label19.TabIndex = 4;
            this.label19.Text = "Company:";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.Location = new System.Drawing.Point(10, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(304, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "Ship this order to:";
            // 
            // shipToBillingAddress
            // 
            this.shipToBillingAddress.Checked = true;
            this.shipToBillingAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.shipToBillingAddress.Location = new System.Drawing.Point(12, 131);
            this.shipToBillingAddress.Name = "shipToBillingAddress";
            this.shipToBillingAddress.Size = new System.Drawing.Size(316, 20);
            this.shipToBillingAddress.TabIndex = 3;
            this.shipToBillingAddress.Text = "Ship to my billing address";
            this.shipToBillingAddress.CheckedChanged += new System.EventHandler(this.shipToBillingAddress_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(234, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Shipping method:";
            // 
            // shippingCost
            // 
            this.shippingCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shippingCost.Location = new System.Drawing.Point(12, 73);
            this.shippingCost.Name = "shippingCost";
            this.shippingCost.Size = new System.Drawing.Size(271, 20);
            this.shippingCost.TabIndex = 2;
            this.shippingCost.Text = "Estimated cost: 0.00";
            // 
            // shippingMethod
            // 
            this.shippingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shippingMethod.Location = new System.Drawing.Point(13, 31);
            this.shippingMethod.Name = "shippingMethod";
            this.shippingMethod.Size = new System.Drawing.Size(249, 24);
            this.shippingMethod.TabIndex = 0;
            this.shippingMethod.SelectedIndexChanged += new System.EventHandler(this.shippingMethod_SelectedIndexChanged);
            // 
            // pickup
            // 
            this.pickup.Checked = true;
            this.pickup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pickup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.pickup.Location = new System.Drawing.Point(166, 73);
            this.pickup.Name = "pickup";
            this.pickup.Size = new System.Drawing.Size(432, 20);
            this.pickup.TabIndex = 2;
            this.pickup.TabStop = true;
            this.pickup.Text = "Pick up my order at a store location";
            this.pickup.CheckedChanged += new System.EventHandler(this.pickup_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label2.Location = new System.Drawing.Point(150, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(165, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Delivery options:";
            // 
            // ship
            // 
            this.ship.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ship.Location = new System.Drawing.Point(166, 44);
            this.ship.Name = "ship";
            this.ship.Size = new System.Drawing.Size(403, 21);
            this.ship.TabIndex = 1;
            this.ship.Text = "Have the order shipped";
            this.ship.CheckedChanged += new System.EventHandler(this.ship_CheckedChanged);
            // 
            // pageCustomerInformation
            // 
            this.pageCustomerInformation.Controls.Add(this.secureLock);
            this.pageCustomerInformation.Controls.Add(this.orderIcon);
            this.pageCustomerInformation.Controls.Add(this.expirationYear);
            this.pageCustomerInformation.Controls.Add(this.creditCardNumber);
            this.pageCustomerInformation.Controls.Add(this.creditCardNumberLabel);
            this.pageCustomerInformation.Controls.Add(this.expirationLabel);
            this.pageCustomerInformation.Controls.Add(this.paymentType);
            this.pageCustomerInformation.Controls.Add(this.paymentTypeLabel);
            this.pageCustomerInformation.Controls.Add(this.billingEMail);
            this.pageCustomerInformation.Controls.Add(this.billingPhone);
            this.pageCustomerInformation.Controls.Add(this.billingFirstName);
            this.pageCustomerInformation.Controls.Add(this.billingLastName);
            this.pageCustomerInformation.Controls.Add(this.label33);
            this.pageCustomerInformation.Controls.Add(this.label34);
            this.pageCustomerInformation.Controls.Add(this.billingAddress);
            this.pageCustomerInformation.Controls.Add(this.label35);
            this.pageCustomerInformation.Controls.Add(this.billingCity);
            this.pageCustomerInformation.Controls.Add(this.billingState);
            this.pageCustomerInformation.Controls.Add(this.billingZip);
            this.pageCustomerInformation.Controls.Add(this.label38);
            this.pageCustomerInformation.Controls.Add(this.label39);
            this.pageCustomerInformation.Controls.Add(this.label1);
            this.pageCustomerInformation.Controls.Add(this.label37);
            this.pageCustomerInformation.Controls.Add(this.label40);
            this.pageCustomerInformation.Controls.Add(this.billingCompany);
            this.pageCustomerInformation.Controls.Add(this.label12);
            this.pageCustomerInformation.Controls.Add(this.expirationMonth);
            this.pageCustomerInformation.Controls.Add(this.ccvLabel);
            this.pageCustomerInformation.Controls.Add(this.ccv);
            this.pageCustomerInformation.Controls.Add(this.ccvHelp);
            this.pageCustomerInformation.Controls.Add(this.label22);
            this.pageCustomerInformation.Controls.Add(this.secureLabel);
            this.pageCustomerInformation.Location = new System.Drawing.Point(17, 76);
            this.pageCustomerInformation.Name = "pageCustomerInformation";
            this.pageCustomerInformation.PageCaption = "";
            this.pageCustomerInformation.PageDescription = "Customer Information";
            this.pageCustomerInformation.PageTitleBarText = "";
            this.pageCustomerInformation.Size = new System.Drawing.Size(760, 419);
            this.pageCustomerInformation.TabIndex = 0;
            this.pageCustomerInformation.Load += new System.EventHandler(this.pageCustomerInformation_Load);
            this.pageCustomerInformation.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageCustomerInformation_NextButtonClick);
            // 
            // secureLock
            // 
            this.secureLock.Image = ((System.Drawing.Image)(resources.GetObject("secureLock.Image")));
            this.secureLock.Location = new System.Drawing.Point(625, 254);
            this.secureLock.Name = "secureLock";
            this.secureLock.Size = new System.Drawing.Size(12, 15);
            this.secureLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.secureLock.TabIndex = 63;
            this.secureLock.TabStop = false;
            // 
            // orderIcon
            // 
            this.orderIcon.Image = ((System.Drawing.Image)(resources.GetObject("orderIcon.Image")));
            this.orderIcon.Location = new System.Drawing.Point(8, 108);
            this.orderIcon.Name = "orderIcon";
            this.orderIcon.Size = new System.Drawing.Size(128, 128);
            this.orderIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.orderIcon.TabIndex = 62;
            this.orderIcon.TabStop = false;
            this.orderIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.orderIcon_MouseDown);
            // 
            // expirationYear
            // 
            this.expirationYear.Location = new System.Drawing.Point(501, 310);
            this.expirationYear.Maximum = new System.Decimal(new int[] {
                                                                           2015,
                                                                           0,
                                                                           0,
                                                                           0});
            this.expirationYear.Minimum = new System.Decimal(new int[] {
                                                                           2005,
                                                                           0,
                                                                           0,
                                                                           0});
            this.expirationYear.Name = "expirationYear";
            this.expirationYear.Size = new System.Drawing.Size(67, 22);
            this.expirationYear.TabIndex = 24;
            this.expirationYear.Value = new System.Decimal(new int[] {
                                                                         2007,
                                                                         0,
                                                                         0,
                                                                         0});
            // 
            // creditCardNumber
            // 
            this.creditCardNumber.Location = new System.Drawing.Point(451, 252);
            this.creditCardNumber.MaxLength = 19;
            this.creditCardNumber.Name = "creditCardNumber";
            this.creditCardNumber.Size = new System.Drawing.Size(165, 22);
            this.creditCardNumber.TabIndex = 21;
            this.creditCardNumber.Text = "";
            // 
            // creditCardNumberLabel
            // 
            this.creditCardNumberLabel.Location = new System.Drawing.Point(451, 232);
            this.creditCardNumberLabel.Name = "creditCardNumberLabel";
            this.creditCardNumberLabel.Size = new System.Drawing.Size(270, 19);
            this.creditCardNumberLabel.TabIndex = 20;
            this.creditCardNumberLabel.Text = "*Credit Card Number:";
            // 
            // expirationLabel
            // 
            this.expirationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.expirationLabel.Location = new System.Drawing.Point(451, 289);
            this.expirationLabel.Name = "expirationLabel";
            this.expirationLabel.Size = new System.Drawing.Size(121, 19);
            this.expirationLabel.TabIndex = 22;
            this.expirationLabel.Text = "*Expiration:";
            // 
            // paymentType
            // 
            this.paymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymentType.Location = new System.Drawing.Point(451, 192);
            this.paymentType.Name = "paymentType";
            this.paymentType.Size = new System.Drawing.Size(168, 24);
            this.paymentType.TabIndex = 19;
            this.paymentType.SelectedIndexChanged += new System.EventHandler(this.paymentType_SelectedIndexChanged);
            // 
            // paymentTypeLabel
            // 
            this.paymentTypeLabel.Location = new System.Drawing.Point(451, 172);
            this.paymentTypeLabel.Name = "paymentTypeLabel";
            this.paymentTypeLabel.Size = new System.Drawing.Size(148, 19);
            this.paymentTypeLabel.TabIndex = 18;
            this.paymentTypeLabel.Text = "*Card Type:";
            // 
            // billingEMail
            // 
            this.billingEMail.Location = new System.Drawing.Point(451, 133);
            this.billingEMail.MaxLength = 128;
            this.billingEMail.Name = "billingEMail";
            this.billingEMail.Size = new System.Drawing.Size(195, 22);
            this.billingEMail.TabIndex = 17;
            this.billingEMail.Text = "";
            // 
            // billingPhone
            // 
            this.billingPhone.Location = new System.Drawing.Point(451, 75);
            this.billingPhone.MaxLength = 18;
            this.billingPhone.Name = "billingPhone";
            this.billingPhone.Size = new System.Drawing.Size(130, 22);
            this.billingPhone.TabIndex = 15;
            this.billingPhone.Text = "";
            // 
            // billingFirstName
            // 
            this.billingFirstName.Location = new System.Drawing.Point(161, 75);
            this.billingFirstName.MaxLength = 32;
            this.billingFirstName.Name = "billingFirstName";
            this.billingFirstName.Size = new System.Drawing.Size(87, 22);
            this.billingFirstName.TabIndex = 2;
            this.billingFirstName.Text = "";
            // 
            // billingLastName
            // 
            this.billingLastName.Location = new System.Drawing.Point(257, 75);
            this.billingLastName.MaxLength = 32;
            this.billingLastName.Name = "billingLastName";
            this.billingLastName.Size = new System.Drawing.Size(125, 22);
            this.billingLastName.TabIndex = 3;
            this.billingLastName.Text = "";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(161, 53);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(85, 19);
            this.label33.TabIndex = 0;
            this.label33.Text = "*First:";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(261, 53);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(137, 19);
            this.label34.TabIndex = 1;
            this.label34.Text = "*Last name:";
            // 
            // billingAddress
            // 
            this.billingAddress.Location = new System.Drawing.Point(161, 191);
            this.billingAddress.MaxLength = 255;
            this.billingAddress.Name = "billingAddress";
            this.billingAddress.Size = new System.Drawing.Size(220, 22);
            this.billingAddress.TabIndex = 7;
            this.billingAddress.Text = "";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(161, 171);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(144, 19);
            this.label35.TabIndex = 6;
            this.label35.Text = "*Address:";
            // 
            // billingCity
            // 
            this.billingCity.Location = new System.Drawing.Point(161, 250);
            this.billingCity.MaxLength = 64;
            this.billingCity.Name = "billingCity";
            this.billingCity.Size = new System.Drawing.Size(161, 22);
            this.billingCity.TabIndex = 9;
            this.billingCity.Text = "";
            // 
            // billingState
            // 
            this.billingState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.billingState.Location = new System.Drawing.Point(337, 248);
            this.billingState.MaxLength = 2;
            this.billingState.Name = "billingState";
            this.billingState.Size = new System.Drawing.Size(43, 22);
            this.billingState.TabIndex = 11;
            this.billingState.Text = "";
            // 
            // billingZip
            // 
            this.billingZip.Location = new System.Drawing.Point(161, 309);
            this.billingZip.MaxLength = 10;
            this.billingZip.Name = "billingZip";
            this.billingZip.TabIndex = 13;
            this.billingZip.Text = "";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(161, 289);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(113, 19);
            this.label38.TabIndex = 12;
            this.label38.Text = "*Zip:";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(451, 53);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(108, 19);
            this.label39.TabIndex = 14;
            this.label39.Text = "*Phone:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(161, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 19);
            this.label1.TabIndex = 8;
            this.label1.Text = "*City:";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(336, 228);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(83, 19);
            this.label37.TabIndex = 10;
            this.label37.Text = "*State:";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(451, 112);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(136, 19);
            this.label40.TabIndex = 16;
            this.label40.Text = "*E-Mail:";
            // 
            // billingCompany
            // 
            this.billingCompany.Location = new System.Drawing.Point(161, 133);
            this.billingCompany.MaxLength = 64;
            this.billingCompany.Name = "billingCompany";
            this.billingCompany.Size = new System.Drawing.Size(222, 22);
            this.billingCompany.TabIndex = 5;
            this.billingCompany.Text = "";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(161, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(178, 19);
            this.label12.TabIndex = 4;
            this.label12.Text = "Company:";
            // 
            // expirationMonth
            // 
            this.expirationMonth.Location = new System.Drawing.Point(451, 310);
            this.expirationMonth.Maximum = new System.Decimal(new int[] {
                                                                            12,
                                                                            0,
                                                                            0,
                                                                            0});
            this.expirationMonth.Minimum = new System.Decimal(new int[] {
                                                                            1,
                                                                            0,
                                                                            0,
                                                                            0});
            this.expirationMonth.Name = "expirationMonth";
            this.expirationMonth.Size = new System.Drawing.Size(46, 22);
            this.expirationMonth.TabIndex = 23;
            this.expirationMonth.Value = new System.Decimal(new int[] {
                                                                          10,
                                                                          0,
                                                                          0,
                                                                          0});
            // 
            // ccvLabel
            // 
            this.ccvLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ccvLabel.Location = new System.Drawing.Point(584, 290);
            this.ccvLabel.Name = "ccvLabel";
            this.ccvLabel.Size = new System.Drawing.Size(174, 13);
            this.ccvLabel.TabIndex = 25;
            this.ccvLabel.Text = "*CC Verification code:";
            // 
            // ccv
            // 
            this.ccv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ccv.Location = new System.Drawing.Point(584, 310);
            this.ccv.MaxLength = 4;
            this.ccv.Name = "ccv";
            this.ccv.Size = new System.Drawing.Size(52, 22);
            this.ccv.TabIndex = 26;
            this.ccv.Text = "";
            // 
            // ccvHelp
            // 
            this.ccvHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.ccvHelp.ForeColor = System.Drawing.Color.DarkBlue;
            this.ccvHelp.Location = new System.Drawing.Point(640, 312);
            this.ccvHelp.Name = "ccvHelp";
            this.ccvHelp.Size = new System.Drawing.Size(121, 13);
            this.ccvHelp.TabIndex = 27;
            this.ccvHelp.Text = "What\'s this?";
            this.ccvHelp.Click += new System.EventHandler(this.ccvHelp_Click);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label22.Location = new System.Drawing.Point(162, 346);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(144, 13);
            this.label22.TabIndex = 25;
            this.label22.Text = "*required field";
            // 
            // secureLabel
            // 
            this.secureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.secureLabel.Location = new System.Drawing.Point(644, 255);
            this.secureLabel.Name = "secureLabel";
            this.secureLabel.Size = new System.Drawing.Size(79, 19);
            this.secureLabel.TabIndex = 22;
            this.secureLabel.Text = "Secure";
            // 
            // pageOrderSummary
            // 
            this.pageOrderSummary.Controls.Add(this.discountTotalLabel);
            this.pageOrderSummary.Controls.Add(this.shipSummary);
            this.pageOrderSummary.Controls.Add(this.saveOrder);
            this.pageOrderSummary.Controls.Add(this.summaryName);
            this.pageOrderSummary.Controls.Add(this.summaryInfo1);
            this.pageOrderSummary.Controls.Add(this.subtotalLabel);
            this.pageOrderSummary.Controls.Add(this.summary);
            this.pageOrderSummary.Controls.Add(this.label49);
            this.pageOrderSummary.Controls.Add(this.label50);
            this.pageOrderSummary.Controls.Add(this.taxLabel);
            this.pageOrderSummary.Controls.Add(this.totalLabel);
            this.pageOrderSummary.Controls.Add(this.label17);
            this.pageOrderSummary.Controls.Add(this.deliveryLabel);
            this.pageOrderSummary.Controls.Add(this.summaryCityStateZip);
            this.pageOrderSummary.Controls.Add(this.summaryAddress);
            this.pageOrderSummary.Controls.Add(this.label42);
            this.pageOrderSummary.Controls.Add(this.summaryPhone);
            this.pageOrderSummary.Controls.Add(this.summaryEMail);
            this.pageOrderSummary.Controls.Add(this.summaryInfo5);
            this.pageOrderSummary.Controls.Add(this.summaryInfo2);
            this.pageOrderSummary.Controls.Add(this.summaryInfo3);
            this.pageOrderSummary.Controls.Add(this.summaryInfo4);
            this.pageOrderSummary.Controls.Add(this.summaryPageSubtotal);
            this.pageOrderSummary.Controls.Add(this.taxTotal);
            this.pageOrderSummary.Controls.Add(this.shipTotal);
            this.pageOrderSummary.Controls.Add(this.total);
            this.pageOrderSummary.Controls.Add(this.discountTotal);
            this.pageOrderSummary.Location = new System.Drawing.Point(17, 76);
            this.pageOrderSummary.Name = "pageOrderSummary";
            this.pageOrderSummary.PageCaption = "";
            this.pageOrderSummary.PageDescription = "Please review your order and confirm that it is correct";
            this.pageOrderSummary.PageTitleBarText = "";
            this.pageOrderSummary.Size = new System.Drawing.Size(760, 419);
            this.pageOrderSummary.TabIndex = 17;
            this.pageOrderSummary.Load += new System.EventHandler(this.pageOrderSummary_Load);
            this.pageOrderSummary.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageOrderSummary_BackButtonClick);
            this.pageOrderSummary.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageOrderSummary_NextButtonClick);
            // 
            // discountTotalLabel
            // 
            this.discountTotalLabel.BackColor = System.Drawing.Color.Transparent;
            this.discountTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.discountTotalLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.discountTotalLabel.Location = new System.Drawing.Point(613, 287);
            this.discountTotalLabel.Name = "discountTotalLabel";
            this.discountTotalLabel.Size = new System.Drawing.Size(72, 19);
            this.discountTotalLabel.TabIndex = 54;
            this.discountTotalLabel.Text = "Discount:";
            this.discountTotalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.discountTotalLabel.UseMnemonic = false;
            // 
            // shipSummary
            // 
            this.shipSummary.BackColor = System.Drawing.Color.Transparent;
            this.shipSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shipSummary.Location = new System.Drawing.Point(586, 319);
            this.shipSummary.Name = "shipSummary";
            this.shipSummary.Size = new System.Drawing.Size(99, 19);
            this.shipSummary.TabIndex = 54;
            this.shipSummary.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.shipSummary.UseMnemonic = false;
            // 
            // saveOrder
            // 
            this.saveOrder.BackColor = System.Drawing.SystemColors.Control;
            this.saveOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.saveOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.saveOrder.Location = new System.Drawing.Point(7, 400);
            this.saveOrder.Name = "saveOrder";
            this.saveOrder.Size = new System.Drawing.Size(132, 19);
            this.saveOrder.TabIndex = 71;
            this.saveOrder.Text = "Write Order to CD...";
            this.saveOrder.Click += new System.EventHandler(this.saveOrder_Click);
            // 
            // summaryName
            // 
            this.summaryName.BackColor = System.Drawing.Color.Transparent;
            this.summaryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryName.Location = new System.Drawing.Point(5, 256);
            this.summaryName.Name = "summaryName";
            this.summaryName.Size = new System.Drawing.Size(288, 19);
            this.summaryName.TabIndex = 70;
            this.summaryName.UseMnemonic = false;
            // 
            // summaryInfo1
            // 
            this.summaryInfo1.BackColor = System.Drawing.Color.Transparent;
            this.summaryInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryInfo1.Location = new System.Drawing.Point(304, 256);
            this.summaryInfo1.Name = "summaryInfo1";
            this.summaryInfo1.Size = new System.Drawing.Size(305, 19);
            this.summaryInfo1.TabIndex = 70;
            this.summaryInfo1.UseMnemonic = false;
            // 
            // subtotalLabel
            // 
            this.subtotalLabel.BackColor = System.Drawing.Color.Transparent;
            this.subtotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.subtotalLabel.Location = new System.Drawing.Point(628, 255);
            this.subtotalLabel.Name = "subtotalLabel";
            this.subtotalLabel.Size = new System.Drawing.Size(57, 19);
            this.subtotalLabel.TabIndex = 54;
            this.subtotalLabel.Text = "Subtotal:";
            this.subtotalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.subtotalLabel.UseMnemonic = false;
            // 
            // summary
            // 
            this.summary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summary.FullRowSelect = true;
            this.summary.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.summary.HideSelection = false;
            this.summary.Location = new System.Drawing.Point(107, 37);
            this.summary.Name = "summary";
            this.summary.Size = new System.Drawing.Size(649, 189);
            this.summary.TabIndex = 51;
            this.summary.View = System.Windows.Forms.View.Details;
            this.summary.WheelFocus = null;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label49.Location = new System.Drawing.Point(107, 6);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(234, 20);
            this.label49.TabIndex = 50;
            this.label49.Text = "Order Summary:";
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label50.Location = new System.Drawing.Point(-1, 49);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(106, 76);
            this.label50.TabIndex = 0;
            this.label50.Text = "If your order is correct, click Next to send it now.";
            // 
            // taxLabel
            // 
            this.taxLabel.BackColor = System.Drawing.Color.Transparent;
            this.taxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.taxLabel.Location = new System.Drawing.Point(613, 351);
            this.taxLabel.Name = "taxLabel";
            this.taxLabel.Size = new System.Drawing.Size(72, 19);
            this.taxLabel.TabIndex = 66;
            this.taxLabel.Text = "Tax:";
            this.taxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.taxLabel.UseMnemonic = false;
            // 
            // totalLabel
            // 
            this.totalLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.totalLabel.Location = new System.Drawing.Point(613, 383);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(72, 19);
            this.totalLabel.TabIndex = 67;
            this.totalLabel.Text = "Total:";
            this.totalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.totalLabel.UseMnemonic = false;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label17.Location = new System.Drawing.Point(2, 233);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(229, 16);
            this.label17.TabIndex = 70;
            this.label17.Text = "Customer Information:";
            // 
            // deliveryLabel
            // 
            this.deliveryLabel.BackColor = System.Drawing.Color.Transparent;
            this.deliveryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.deliveryLabel.Location = new System.Drawing.Point(303, 233);
            this.deliveryLabel.Name = "deliveryLabel";
            this.deliveryLabel.Size = new System.Drawing.Size(305, 19);
            this.deliveryLabel.TabIndex = 70;
            this.deliveryLabel.Text = "Delivery Information:";
            // 
            // summaryCityStateZip
            // 
            this.summaryCityStateZip.BackColor = System.Drawing.Color.Transparent;
            this.summaryCityStateZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryCityStateZip.Location = new System.Drawing.Point(5, 310);
            this.summaryCityStateZip.Name = "summaryCityStateZip";
            this.summaryCityStateZip.Size = new System.Drawing.Size(288, 19);
            this.summaryCityStateZip.TabIndex = 70;
            this.summaryCityStateZip.UseMnemonic = false;
            // 
            // summaryAddress
            // 
            this.summaryAddress.BackColor = System.Drawing.Color.Transparent;
            this.summaryAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryAddress.Location = new System.Drawing.Point(5, 283);
            this.summaryAddress.Name = "summaryAddress";
            this.summaryAddress.Size = new System.Drawing.Size(288, 19);
            this.summaryAddress.TabIndex = 70;
            this.summaryAddress.UseMnemonic = false;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label42.Location = new System.Drawing.Point(-1, 134);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(106, 76);
            this.label42.TabIndex = 0;
            this.label42.Text = "If you need to make changes click Back.";
            // 
            // summaryPhone
            // 
            this.summaryPhone.BackColor = System.Drawing.Color.Transparent;
            this.summaryPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryPhone.Location = new System.Drawing.Point(5, 337);
            this.summaryPhone.Name = "summaryPhone";
            this.summaryPhone.Size = new System.Drawing.Size(288, 19);
            this.summaryPhone.TabIndex = 70;
            this.summaryPhone.UseMnemonic = false;
            // 
            // summaryEMail
            // 
            this.summaryEMail.BackColor = System.Drawing.Color.Transparent;
            this.summaryEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryEMail.Location = new System.Drawing.Point(5, 364);
            this.summaryEMail.Name = "summaryEMail";
            this.summaryEMail.Size = new System.Drawing.Size(288, 19);
            this.summaryEMail.TabIndex = 70;
            this.summaryEMail.UseMnemonic = false;
            // 
            // summaryInfo5
            // 
            this.summaryInfo5.BackColor = System.Drawing.Color.Transparent;
            this.summaryInfo5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryInfo5.Location = new System.Drawing.Point(304, 364);
            this.summaryInfo5.Name = "summaryInfo5";
            this.summaryInfo5.Size = new System.Drawing.Size(305, 19);
            this.summaryInfo5.TabIndex = 70;
            this.summaryInfo5.UseMnemonic = false;
            // 
            // summaryInfo2
            // 
            this.summaryInfo2.BackColor = System.Drawing.Color.Transparent;
            this.summaryInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryInfo2.Location = new System.Drawing.Point(304, 283);
            this.summaryInfo2.Name = "summaryInfo2";
            this.summaryInfo2.Size = new System.Drawing.Size(266, 19);
            this.summaryInfo2.TabIndex = 70;
            this.summaryInfo2.UseMnemonic = false;
            // 
            // summaryInfo3
            // 
            this.summaryInfo3.BackColor = System.Drawing.Color.Transparent;
            this.summaryInfo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryInfo3.Location = new System.Drawing.Point(304, 310);
            this.summaryInfo3.Name = "summaryInfo3";
            this.summaryInfo3.Size = new System.Drawing.Size(305, 19);
            this.summaryInfo3.TabIndex = 70;
            this.summaryInfo3.UseMnemonic = false;
            // 
            // summaryInfo4
            // 
            this.summaryInfo4.BackColor = System.Drawing.Color.Transparent;
            this.summaryInfo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryInfo4.Location = new System.Drawing.Point(304, 337);
            this.summaryInfo4.Name = "summaryInfo4";
            this.summaryInfo4.Size = new System.Drawing.Size(305, 19);
            this.summaryInfo4.TabIndex = 70;
            this.summaryInfo4.UseMnemonic = false;
            // 
            // summaryPageSubtotal
            // 
            this.summaryPageSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.summaryPageSubtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.summaryPageSubtotal.Location = new System.Drawing.Point(690, 255);
            this.summaryPageSubtotal.Name = "summaryPageSubtotal";
            this.summaryPageSubtotal.Size = new System.Drawing.Size(69, 19);
            this.summaryPageSubtotal.TabIndex = 55;
            this.summaryPageSubtotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.summaryPageSubtotal.UseMnemonic = false;
            // 
            // taxTotal
            // 
            this.taxTotal.BackColor = System.Drawing.Color.Transparent;
            this.taxTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.taxTotal.Location = new System.Drawing.Point(690, 351);
            this.taxTotal.Name = "taxTotal";
            this.taxTotal.Size = new System.Drawing.Size(69, 19);
            this.taxTotal.TabIndex = 69;
            this.taxTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.taxTotal.UseMnemonic = false;
            // 
            // shipTotal
            // 
            this.shipTotal.BackColor = System.Drawing.Color.Transparent;
            this.shipTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shipTotal.Location = new System.Drawing.Point(690, 319);
            this.shipTotal.Name = "shipTotal";
            this.shipTotal.Size = new System.Drawing.Size(69, 19);
            this.shipTotal.TabIndex = 68;
            this.shipTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.shipTotal.UseMnemonic = false;
            // 
            // total
            // 
            this.total.BackColor = System.Drawing.Color.Transparent;
            this.total.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.total.Location = new System.Drawing.Point(690, 383);
            this.total.Name = "total";
            this.total.Size = new System.Drawing.Size(69, 19);
            this.total.TabIndex = 70;
            this.total.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.total.UseMnemonic = false;
            // 
            // discountTotal
            // 
            this.discountTotal.BackColor = System.Drawing.Color.Transparent;
            this.discountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.discountTotal.ForeColor = System.Drawing.Color.DarkRed;
            this.discountTotal.Location = new System.Drawing.Point(690, 287);
            this.discountTotal.Name = "discountTotal";
            this.discountTotal.Size = new System.Drawing.Size(69, 19);
            this.discountTotal.TabIndex = 68;
            this.discountTotal.Text = "0.00";
            this.discountTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.discountTotal.UseMnemonic = false;
            // 
            // pageOrderCompleted
            // 
            this.pageOrderCompleted.Controls.Add(this.panel3);
            this.pageOrderCompleted.Controls.Add(this.printOrder);
            this.pageOrderCompleted.Controls.Add(this.completeImage);
            this.pageOrderCompleted.Controls.Add(this.orderNumberLabel);
            this.pageOrderCompleted.Controls.Add(this.label47);
            this.pageOrderCompleted.Controls.Add(this.label46);
            this.pageOrderCompleted.Controls.Add(this.submitLabel);
            this.pageOrderCompleted.Controls.Add(this.label25);
            this.pageOrderCompleted.Controls.Add(this.label13);
            this.pageOrderCompleted.Controls.Add(this.pictureBox10);
            this.pageOrderCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pageOrderCompleted.Location = new System.Drawing.Point(17, 76);
            this.pageOrderCompleted.Name = "pageOrderCompleted";
            this.pageOrderCompleted.PageCaption = "";
            this.pageOrderCompleted.PageDescription = "Your order has been submitted";
            this.pageOrderCompleted.PageTitleBarText = "";
            this.pageOrderCompleted.Size = new System.Drawing.Size(760, 419);
            this.pageOrderCompleted.TabIndex = 19;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.panel3.Location = new System.Drawing.Point(153, 199);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(199, 1);
            this.panel3.TabIndex = 3;
            // 
            // printOrder
            // 
            this.printOrder.BackColor = System.Drawing.SystemColors.Control;
            this.printOrder.Enabled = false;
            this.printOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.printOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.printOrder.Location = new System.Drawing.Point(155, 346);
            this.printOrder.Name = "printOrder";
            this.printOrder.Size = new System.Drawing.Size(152, 25);
            this.printOrder.TabIndex = 100;
            this.printOrder.Text = "Print Order Summary";
            this.printOrder.Visible = false;
            this.printOrder.Click += new System.EventHandler(this.printOrder_Click);
            // 
            // completeImage
            // 
            this.completeImage.Location = new System.Drawing.Point(470, 81);
            this.completeImage.Name = "completeImage";
            this.completeImage.Size = new System.Drawing.Size(255, 260);
            this.completeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.completeImage.TabIndex = 5;
            this.completeImage.TabStop = false;
            // 
            // orderNumberLabel
            // 
            this.orderNumberLabel.BackColor = System.Drawing.Color.LightGray;
            this.orderNumberLabel.Location = new System.Drawing.Point(155, 236);
            this.orderNumberLabel.Name = "orderNumberLabel";
            this.orderNumberLabel.Size = new System.Drawing.Size(124, 22);
            this.orderNumberLabel.TabIndex = 99;
            this.orderNumberLabel.TabStop = false;
            this.orderNumberLabel.Text = "";
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label47.Location = new System.Drawing.Point(153, 145);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(OptimalOrderDpi, 49);
            this.label47.TabIndex = 2;
            this.label47.Text = "An e-mail notification will be sent to confirm your order.";
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label46.Location = new System.Drawing.Point(153, 35);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(195, 32);
            this.label46.TabIndex = 1;
            this.label46.Text = "Thank you!";
            // 
            // submitLabel
            // 
            this.submitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.submitLabel.Location = new System.Drawing.Point(153, 71);
            this.submitLabel.Name = "submitLabel";
            this.submitLabel.Size = new System.Drawing.Size(302, 56);
            this.submitLabel.TabIndex = 0;
            this.submitLabel.Text = "Your order has been successfully submitted to Company with a Really Long Name for" +
                " processing.";
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label25.Location = new System.Drawing.Point(153, 214);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(210, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "Confirmation number: ";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label13.Location = new System.Drawing.Point(153, 277);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(277, 44);
            this.label13.TabIndex = 2;
            this.label13.Text = "You may click the \'Back\' button to see the order details again.";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(-1, 66);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(128, 128);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 63;
            this.pictureBox10.TabStop = false;
            // 
            // multilineListBoxSubItem13
            // 
            this.multilineListBoxSubItem13.Text = "456 Avenue";
            // 
            // multilineListBoxSubItem14
            // 
            this.multilineListBoxSubItem14.Text = "Big City, MD";
            // 
            // multilineListBoxSubItem15
            // 
            this.multilineListBoxSubItem15.Text = "310-555-1212";
            // 
            // multilineListBoxSubItem16
            // 
            this.multilineListBoxSubItem16.Text = "Hours Mon-Fri 8am-5pm";
            // 
            // multilineListBoxSubItem9
            // 
            this.multilineListBoxSubItem9.Text = "123 Street";
            // 
            // multilineListBoxSubItem10
            // 
            this.multilineListBoxSubItem10.Text = "Baltimore, MD";
            // 
            // multilineListBoxSubItem11
            // 
            this.multilineListBoxSubItem11.Text = "310-555-1212";
            // 
            // multilineListBoxSubItem12
            // 
            this.multilineListBoxSubItem12.Text = "Hours Mon-Sat 9am-5pm";
            // 
            // locatorList
            // 
            this.locatorList.BackColor = System.Drawing.SystemColors.Window;
            this.locatorList.Controls.Add(this.locatorList.HorizontalScrollBar);
            this.locatorList.Controls.Add(this.locatorList.VerticalScrollBar);
            // 
            // locatorList.HorizontalScrollBar
            // 
            this.locatorList.HorizontalScrollBar.Location = new System.Drawing.Point(0, 264);
            this.locatorList.HorizontalScrollBar.Name = "";
            this.locatorList.HorizontalScrollBar.Size = new System.Drawing.Size(260, 17);
            this.locatorList.HorizontalScrollBar.TabIndex = 1;
            this.locatorList.HorizontalScrollBar.TabStop = false;
            this.locatorList.HorizontalScrollBar.Visible = false;
            this.locatorList.ItemFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.locatorList.Location = new System.Drawing.Point(12, 32);
            this.locatorList.Name = "locatorList";
            this.locatorList.Size = new System.Drawing.Size(260, 281);
            this.locatorList.SubItemFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.locatorList.TabIndex = 47;
            this.locatorList.Text = "multilineListBox1";
            // 
            // locatorList.VerticalScrollBar
            // 
            this.locatorList.VerticalScrollBar.Location = new System.Drawing.Point(243, 0);
            this.locatorList.VerticalScrollBar.Name = "";
            this.locatorList.VerticalScrollBar.Size = new System.Drawing.Size(17, 281);
            this.locatorList.VerticalScrollBar.TabIndex = 0;
            this.locatorList.VerticalScrollBar.TabStop = false;
            this.locatorList.VerticalScrollBar.Visible = false;
            // 
            // multilineListBoxItem1
            // 
            this.multilineListBoxItem1.Item = null;
            this.multilineListBoxItem1.Text = "";
            // 
            // multilineListBoxSubItem1
            // 
            this.multilineListBoxSubItem1.Text = "";
            // 
            // multilineListBoxSubItem2
            // 
            this.multilineListBoxSubItem2.Text = "";
            // 
            // multilineListBoxSubItem3
            // 
            this.multilineListBoxSubItem3.Text = "";
            // 
            // multilineListBoxSubItem4
            // 
            this.multilineListBoxSubItem4.Text = "";
            // 
            // multilineListBoxItem2
            // 
            this.multilineListBoxItem2.Item = null;
            this.multilineListBoxItem2.Text = "";
            // 
            // multilineListBoxSubItem5
            // 
            this.multilineListBoxSubItem5.Text = "";
            // 
            // multilineListBoxSubItem6
            // 
            this.multilineListBoxSubItem6.Text = "";
            // 
            // multilineListBoxSubItem7
            // 
            this.multilineListBoxSubItem7.Text = "";
            // 
            // multilineListBoxSubItem8
            // 
            this.multilineListBoxSubItem8.Text = "";
            // 
            // OrderWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(794, 550);
            this.Controls.Add(this.wizard);
            this.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Photo Finale";
            this.wizard.ResumeLayout(false);
            this.pageIntroduction.ResumeLayout(false);
            this.pageLocatorFirst.ResumeLayout(false);
            this.pageLocator.ResumeLayout(false);
            this.pageSelectPhotos.ResumeLayout(false);
            this.pageOrderPrints.ResumeLayout(false);
            this.pageOrderGifts.ResumeLayout(false);
            this.pageOrderCD.ResumeLayout(false);
            this.pageAdditionalInformation.ResumeLayout(false);
            this.pageDeliveryMethod.ResumeLayout(false);
            this.pickupPanel.ResumeLayout(false);
            this.shipPanel.ResumeLayout(false);
            this.shipAddressPanel.ResumeLayout(false);
            this.pageCustomerInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expirationYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationMonth)).EndInit();
            this.pageOrderSummary.ResumeLayout(false);
            this.pageOrderCompleted.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
