/*
 * Builds and drives a multi-page Windows Forms ordering wizard for photo prints, gifts and a photo
 * CD, holding its controls, its state flags and a Basket for one dealer. The constructor keeps a
 * busy form on screen while it loads the basket, takes the ApplicationDefinition from it, and
 * builds a POSHelper over both. It then reads the in-store and direct-order settings, removes
 * optional and store-locator pages, and drops photos that cannot be ordered or are remote. Each
 * Initialize…Page method fills one page from _appDef, _posHelper and saved Config values, so it
 * must run after the constructor has set those fields. In-store mode hides the photo list and
 * skips every prefill from saved customer settings.
 */
#region using

using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Collections.Generic;
using System.Security.Principal;
using System.Windows.Forms;

using ActiproSoftware.Wizard;

using SharpLibrary.WinControls;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Templating;

using Normero.DataStore.Agent;
using Normero.Lab.Entity;

using Normero.Platform;
using Normero.Platform.Threading;
using Normero.Platform.Security;

using Normero.Security;
using Normero.Security.Entity;
using ProductDataSet = Normero.Lab.Entity.ProductDataSet;

using Normero.POS;

using Normero.Storage;

#endregion using

namespace Normero.PhotoFinale.Order
{
    /// <summary>
    /// Summary description for OrderWizard.
    /// </summary>
    public partial class OrderWizard : Form
    {
        #region Private Member Variables
        private const int GiftThumbnailSize = 96;

        public const int DefaultDownsamplingCompression = 92;
        public const int OptimalOrderDpi = 300;

        private Label printCountLabel;
        private Label printCount;
        private Label uploadProgressLabel;

        private Label itemCountLabel;

        private Label quantityPageSubtotalLabel;
        private Label giftPageSubtotal;
        private Label giftPageSubtotalLabel;
        private Label specialInstructionsLabel;
        private Label giftOptionMessageLabel;
        private TextBox giftOptionMessage;

        bool _orderIsReadOnly = false;

        private CheckBox giftOption;
        private Label giftOptionHelpLabel;
        private RadioButton addCDtoOrder;
        private RadioButton doNotAddCDtoOrder;

        private Label label16;

        private Label signinLabel1;
        private Label logonEMailLabel;
        private Label logonPasswordLabel;

        private Label prepaidPrintPlans;
        private Label paperFinishLabel;
        private Label dealsLabel2;
        private Label dealsLabel;

        private PictureBox paperIcon;
        private PictureBox dealIcon;
        private PictureBox orderIcon;

        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private Label quantityPageAdjustedSubtotal;
        private DataListView giftList;
        private Label special1Label;
        private Label special2Label;
        private Label specialsLinkOnPhotoSelectionPage;
        private Label specialsLinkOnPrintQuantityPage;

        private TextBox couponCode;
        private Label discountTotal;
        private Label discountTotalLabel;
        private Label couponCodeLabel;
        private Label label21;
        private Label label26;
        private Label photoListCount;

        private Label label28;

        private PictureBox locatorImage;
        private Label label31;
        private PictureBox pictureBox11;
        private Label label32;
        private Label label36;
        private TextBox zipLocatorFirst;
        private Button findMoreStores;
        private TextBox zipLocatorMore;
        private Label pickupLocationLabel;
        private Label pleaseContinueLabel;
        private Label pictureListLabel;
        private Label previewLabel;

        private Button applyCoupon;
        private Label chooseSurface;
        private RadioButton glossyOption;
        private RadioButton matteOption;
        private Label label50;
        private Label label49;
        private Label header;
        private Label label29;
        private PictureBox preview;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label1;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label46;
        private Label label47;

        private bool _checkBoxEventInProgress = false;
        private Button addPhotos;

        private Label itemCount;
        private Button cancel;
        private Button remove;
        private Label label2;
        private Label label4;
        private Label label12;
        private Panel shipPanel;
        private Panel pickupPanel;
        private Label label15;
        private Label label25;
        private Panel panel3;
        private Label summaryPageSubtotal;
        private Label total;
        private RadioButton pickup;
        private RadioButton ship;
        private CheckBox shipToBillingAddress;
        private Panel shipAddressPanel;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private NumericUpDown expirationYear;
        private NumericUpDown expirationMonth;
        private TextBox creditCardNumber;
        private TextBox billingEMail;
        private TextBox billingPhone;
        private TextBox billingFirstName;
        private TextBox billingLastName;
        private TextBox billingAddress;
        private TextBox billingCity;
        private TextBox billingState;
        private TextBox billingZip;
        private TextBox billingCompany;
        private Label storeHours;
        private Label locationName;
        private Label locationAddress;
        private Label locationCity;
        private Label locationPhone;
        private Label locationEMail;
        private TextBox shippingFirstName;
        private TextBox shippingLastName;
        private TextBox shippingAddress;
        private TextBox shippingCity;
        private TextBox shippingState;
        private TextBox shippingZip;
        private Label shipSummary;
        private Label shipTotal;
        private Label taxTotal;
        private Label subtotalLabel;
        private TextBox specialInstructions;
        private Label label17;
        private Label summaryCityStateZip;
        private Label summaryName;
        private Label summaryAddress;
        private Label summaryPhone;
        private Label summaryEMail;
        private Label summaryInfo2;
        private Label summaryInfo1;
        private Label summaryInfo3;
        private Label summaryInfo4;
        private Label summaryInfo5;
        private Label taxLabel;
        private Label totalLabel;
        private Label deliveryLabel;
        private Label locationState;
        private Label locationZip;
        private Label creditCardNumberLabel;
        private Label paymentTypeLabel;
        private Label expirationLabel;
        private Label label5;
        private Label shippingCost;
        private Label ccvHelp;
        private TextBox ccv;
        private Label ccvLabel;
        private TextBox shippingEMail;
        private Label label14;
        private TextBox shippingPhone;
        private Label label18;
        private TextBox shippingCompany;
        private Label label19;
        private Label submitLabel;
        private TextBox orderNumberLabel;
        private PictureBox completeImage;
        private PictureBox introductionImage;
        private Label selectLabel;
        private Label label13;
        private Label label42;
        private Button printOrder;
        private GroupBox groupBox1;
        private Label label22;

        private bool _directOrderEnabled = false;
        /// <summary>
        /// Read from the "InStore Ordering Interface Enabled" setting; when true, the constructor
        /// hides the photo selection controls and the start, delivery and customer pages leave the
        /// logon, shipping and billing fields empty.
        /// </summary>
        private bool _InStoreUIEnabled = false;
        private bool _orderCDAllowed = true;
        private bool _orderCDSelected = false;
        #region OrderCDPath
        private string _orderCDPath = "";
        #endregion OrderCDPath
        private string _sourceApplication = "";

        #region BasketProcessingComplete
        /// <summary>
        /// Starts as NotComplete for each new wizard instance.
        /// </summary>
        private BasketProcessing _basketProcessingComplete = BasketProcessing.NotComplete;
        #endregion BasketProcessingComplete
        #region PrintList
        private PrintList printList;
        #endregion PrintList
        #region Wizard
        private ActiproSoftware.Wizard.WizardPage pageIntroduction;
        private ActiproSoftware.Wizard.WizardPage pageLocatorFirst;
        private ActiproSoftware.Wizard.WizardPage pageLocator;
        private ActiproSoftware.Wizard.WizardPage pageSelectPhotos;
        private ActiproSoftware.Wizard.WizardPage pageOrderPrints;
        private ActiproSoftware.Wizard.WizardPage pageOrderGifts;
        private ActiproSoftware.Wizard.WizardPage pageOrderCD;
        private ActiproSoftware.Wizard.WizardPage pageDeliveryMethod;
        private ActiproSoftware.Wizard.WizardPage pageAdditionalInformation;
        private ActiproSoftware.Wizard.WizardPage pageCustomerInformation;
        private ActiproSoftware.Wizard.WizardPage pageOrderSummary;
        private ActiproSoftware.Wizard.WizardPage pageOrderCompleted;
        private ActiproSoftware.Wizard.Wizard wizard;
        #endregion

        #region StoreLocator

        private MultilineListBox locatorList;
        private MultilineListBoxItem multilineListBoxItem1;
        private MultilineListBoxSubItem multilineListBoxSubItem1;
        private MultilineListBoxSubItem multilineListBoxSubItem2;
        private MultilineListBoxSubItem multilineListBoxSubItem3;
        private MultilineListBoxSubItem multilineListBoxSubItem4;
        private MultilineListBoxItem multilineListBoxItem2;
        private MultilineListBoxSubItem multilineListBoxSubItem5;
        private MultilineListBoxSubItem multilineListBoxSubItem6;
        private MultilineListBoxSubItem multilineListBoxSubItem7;
        private MultilineListBoxSubItem multilineListBoxSubItem8;
        private MultilineListBoxSubItem multilineListBoxSubItem9;
        private MultilineListBoxSubItem multilineListBoxSubItem10;
        private MultilineListBoxSubItem multilineListBoxSubItem11;
        private MultilineListBoxSubItem multilineListBoxSubItem12;
        private MultilineListBoxSubItem multilineListBoxSubItem13;
        private MultilineListBoxSubItem multilineListBoxSubItem14;
        private MultilineListBoxSubItem multilineListBoxSubItem15;
        private MultilineListBoxSubItem multilineListBoxSubItem16;
        private MultilineListBox storeLocatorList;
        #endregion

        #region SelectPhotos
        /// <summary>
        /// Each express product stays null unless InitializeOrderPrintsPage gets a non-null row for
        /// that slot from _posHelper.GetExpressProduct.
        /// </summary>
        private ProductDataSet.ProductRow express1product;
        private ProductDataSet.ProductRow express2product;
        private ProductDataSet.ProductRow express3product;
        private DataListView categoryList;
        private DataListView summary;
        private DataComboBox pickupLocation;
        private DataListView pictureList;
        #endregion

        #region DeliveryMethod
        private DataComboBox shippingMethod;
        private Button button1;
        #endregion

        #region CustomerInformation
        private DataComboBox paymentType;
        #endregion

        #region General UI

        private PictureBox pictureBox3;
        private Label label30;
        private PictureBox pictureBox2;
        private Panel dealerNamePanel;

        private bool _refreshDisabled = false;

        #endregion

        #region Processing
        private string _optimizedUploadFolder;
        private string _lastProgressFile;
        private float _lastProgressValue;
        #endregion Processing
        private TextBox logonEMail;
        private TextBox logonPassword;
        private Label newMember;
        private Label forgotPassword;
        private Label label20;
        private PictureBox pictureBox4;
        private Label label44;
        private Button saveOrder;
        #region Seletion Page's UI infomation
        /// <summary>
        /// A new PhotoCollection built from the caller's selection; the constructor removes photos
        /// from it, so it can hold fewer photos than were passed in.
        /// </summary>
        private Normero.PhotoFinale.Base.PhotoCollection _selectedPhotos = null;
        /// <summary>
        /// Both gift images stay null until InitializeGiftPage loads them from embedded resources.
        /// </summary>
        private System.Drawing.Image _defaultGiftImage;
        private System.Drawing.Image _waitingGiftImage;
        #endregion Seletion Page's UI infomation
        private PictureBox pictureBox1;

        private WorkerThread uploadWorkerThread;

        /// <summary>
        /// Starts as Stopped.
        /// </summary>
        private Normero.Storage.FileTransferState _transferState = Normero.Storage.FileTransferState.Stopped;

        /// <summary>
        /// Created in the constructor once the basket has loaded, because the page initializers
        /// read discounts, products and categories through it.
        /// </summary>
        private POSHelper _posHelper = null;
        private BusyProgressImageForm _uploadProgressForm;
        /// <summary>
        /// Set to false only in the constructor's catch block, just before the exception is
        /// rethrown.
        /// </summary>
        private bool _initialSuccess = true;
        private System.Windows.Forms.Form _parentForm;
        private ApplicationDefinition _appDef;

        /// <summary>
        /// Created empty here and filled by _basket.Load in the constructor.
        /// </summary>
        private Basket _basket = new Basket();

        private PictureBox pictureBox5;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private Label label27;
        private Label uploadProgress;
        private Label quantityPageSubtotal;
        private Label membershipAdLabel;
        private Label signinMessage;
        private PictureBox signinImage;
        private Label currentSpecialsHeaderLabel;
        private PictureBox secureLock;
        private Label secureLabel;
        private CheckBox express1single;
        private CheckBox express1double;
        private CheckBox express2double;
        private CheckBox express2single;
        private CheckBox express3single;
        private CheckBox express3double;
        private Label express3productlabel;
        private Label express1productlabel;
        private Label express2productlabel;
        #endregion
        /// <summary>
        /// Runs the whole setup inside one try block, so a failure at any step marks
        /// _initialSuccess false and reaches the caller as a SystemException whose inner exception
        /// is the original. The busy form is closed in every case.
        /// </summary>
        public OrderWizard(string sourceApplication, string dealerCode, Normero.PhotoFinale.Base.PhotoCollection selectedPhotos, System.Windows.Forms.Form parentForm)
        {
            Normero.PhotoFinale.Base.BusyForm busyForm = null;
            try
            {
                Log.Trace("Ordering started.");

                _parentForm = parentForm;
                // The filtering loop below removes items from this new collection and never from
                // the selectedPhotos argument itself.
                _selectedPhotos = new PhotoCollection(selectedPhotos);
                _sourceApplication = sourceApplication;

                // Shown before InitializeComponent and the basket load. DoEvents lets the busy
                // form paint before those slow steps block the UI thread.
                busyForm = new BusyForm("Starting the order wizard", _parentForm);
                busyForm.Show();
                Application.DoEvents();

                InitializeComponent();
                // Lets the card expiration year run up to ten years past the current year. This
                // must follow InitializeComponent, which creates the control.
                expirationYear.Maximum = DateTime.Now.Year + 10;

                _basket.Load(dealerCode, 2);
                // Taken from the basket, so it is only valid after Load has run.
                _appDef = _basket.ApplicationDefinition;
                _basket.TotalsChanged += new EventHandler(_basket_TotalsChanged);
                _basket.BasketItemAdded += new BasketItemAddedEventHandler(_basket_BasketItemAdded);
                // Needs both _appDef and _basket, so it is created after both are set.
                _posHelper = new POSHelper(_appDef, _basket);

                _directOrderEnabled = (bool)Config.GetValue("Direct Order Enabled");
                // _InStoreUIEnabled is assigned before InitializeStartPage, which reads it. Both
                // casts throw if the setting is missing or not a bool, and the catch below turns
                // that into a SystemException.
                _InStoreUIEnabled = (bool)Config.GetValue("InStore Ordering Interface Enabled");

                // Runs before InitializeStartPage, and InitializeStartPage reads _InStoreUIEnabled
                // and _appDef, which are both set by this point.
                RemoveOptionalPages();
                InitializeStartPage();

                Text = _appDef.Brand.Name;
                wizard.FormAcceptButton = WizardAcceptButtonDefault.TryPerformClick;

                // With the locator disabled, both locator pages are removed. With it enabled, the
                // first-locator page is removed only when "Locator Default Location" is 0 or more;
                // for example, -1 keeps it and 2 removes it. In both enabled cases the pickup
                // location label and combo are hidden.
                if (_appDef.Data.EnableStoreLocator == false)
                {
                    wizard.Pages.Remove(pageLocatorFirst);
                    wizard.Pages.Remove(pageLocator);
                }
                else
                {
                    // Unboxes the setting as int, so a missing or non-int value throws and ends
                    // construction through the catch below.
                    if ((int)Config.GetValue("Locator Default Location") >= 0)
                        wizard.Pages.Remove(pageLocatorFirst);

                    pageLocatorFirst.PageDescription = (_appDef.Brand.Name + " Store Locator");
                    pageLocator.PageDescription = (_appDef.Brand.Name + " Store Locator");
                    pickupLocationLabel.Visible = false;
                    pickupLocation.Visible = false;
                }

                // Loops over a separate copy so that removing from _selectedPhotos does not shift
                // the indexes of the collection being walked. Removing from the same list would
                // skip the photo after each removal.
                PhotoCollection initialPhotos = new PhotoCollection(_selectedPhotos);
                for (int i = 0; i < initialPhotos.Count; i++)
                {
                    PhotoInfo pi = initialPhotos[i];
                    FileFormatInfo ffi = FileFormat.FromPath(pi.FileInfo.FullName);
                    // A photo is dropped if its file format is not orderable or if it is remote;
                    // either condition alone is enough.
                    if (!ffi.Orderable || pi.Remote)
                        _selectedPhotos.Remove(pi, false);
                }

                // The in-store layout shows only the "please continue" label on the selection page
                // and hides the list, the preview and the add and remove buttons.
                if (_InStoreUIEnabled)
                {
                    pleaseContinueLabel.Visible = true;
                    pictureList.Visible = false;
                    pictureListLabel.Visible = false;
                    photoListCount.Visible = false;
                    preview.Visible = false;
                    previewLabel.Visible = false;
                    selectLabel.Visible = false;
                    addPhotos.Visible = false;
                    remove.Visible = false;
                    pageSelectPhotos.PageDescription = "Order";
                }
                Log.Trace("Ordering  initialization completed.");
            }
            catch (System.Exception e)
            {
                // Records the failure before rethrowing. The original message and exception travel
                // on as the message and inner exception of the SystemException.
                _initialSuccess = false;
                throw new System.SystemException(e.Message, e);
            }
            finally
            {
                // busyForm is still null only if the exception came before the busy form was
                // constructed; otherwise it is closed whether or not setup succeeded.
                if (busyForm != null)
                    busyForm.Close();
            }
        }

        /// <summary>
        /// Any exception here is logged and swallowed, so the wizard still opens without logos or
        /// prefilled logon fields.
        /// </summary>
        private void InitializeStartPage()
        {
            try
            {
                Log.Trace("InitializeStartPage started.");
                {
                    // Validation runs before the logon fields are filled from saved settings.
                    ValidateStartPage();

                    // Logon fields are prefilled only when membership plans exist, the list is not
                    // empty, and the wizard is not in in-store mode.
                    if (_appDef.MembershipPlans != null && _appDef.MembershipPlans.Count > 0)
                    {
                        if (_InStoreUIEnabled == false)
                        {
                            logonEMail.Text = (string)Config.GetValue("My EMail Address");
                            // The password comes through GetHiddenStringValue, not the plain
                            // GetValue cast used for the e-mail address.
                            logonPassword.Text = Config.GetHiddenStringValue("My Password");
                        }
                    }
                }

                // The typed-row Is…Null checks guard each logo column; without a logo the image
                // and header simply keep their designer values.
                if (!_appDef.Brand.IsLogoLargeNull())
                {
                    Normero.Storage.Photo sp = new Photo(_appDef.Brand.LogoLarge);
                    introductionImage.Image = sp.Image;
                }
                if (!_appDef.Brand.IsLogoSmallNull())
                {
                    Normero.Storage.Photo sp = new Photo(_appDef.Brand.LogoSmall);
                    wizard.HeaderImage = sp.Image;
                }
                Log.Trace("InitializeStartPage completed.");
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
            }
        }

        /// <summary>
        /// Shows advertised specials by count. At 0 the header and first special are hidden; at 1
        /// only the first is shown; at 2 both are shown and the link is hidden; at 3 or more the
        /// link is shown too. It then lists the photos, selects the first, and runs ValidateUI.
        /// Failures are logged and replaced by an ApplicationException with a fixed message.
        /// </summary>
        private void InitializePhotoSelectionPage(PhotoCollection initialPhotos)
        {
            try
            {
                // GetAdvertisedDiscount is only called for an index below AdvertisedDiscountCount,
                // so each lookup has a matching discount.
                if (_posHelper.AdvertisedDiscountCount < 1)
                {
                    currentSpecialsHeaderLabel.Visible = false;
                    special1Label.Visible = false;
                }
                else
                    special1Label.Text = _posHelper.GetAdvertisedDiscount(0).Name;

                if (_posHelper.AdvertisedDiscountCount < 2)
                    special2Label.Visible = false;
                else
                    special2Label.Text = _posHelper.GetAdvertisedDiscount(1).Name;

                if (_posHelper.AdvertisedDiscountCount < 3)
                    specialsLinkOnPhotoSelectionPage.Visible = false;

                // Adds the single 155-pixel column the photo names are shown in.
                pictureList.Columns.Add("Photos", 155, HorizontalAlignment.Left);
                for (int i = 0; i < initialPhotos.Count; i++)
                {
                    PhotoInfo pi = initialPhotos[i];

                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = pi.FileName;
                    // Every item uses image index 0, whatever the photo.
                    lvi.ImageIndex = 0;
                    // Stores the PhotoInfo with the item so later handlers can get the photo back
                    // from a selected row.
                    pictureList.AddUserDataItem(lvi, pi);
                }
                // The count check prevents indexing Items[0] on an empty list when no photos were
                // passed in or all were filtered out.
                if (pictureList.Items.Count > 0)
                    pictureList.Items[0].Selected = true;

                ValidateUI();
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
                throw new System.ApplicationException("Photo selection initialize error.");
            }
        }

        /// <summary>
        /// Each delivery option is offered only if _appDef has data for it; otherwise its radio
        /// button is hidden. Because pickup.Checked is set after ship.Checked, pickup is the option
        /// checked last when both lists are non-empty. Any failure, including a saved setting that
        /// is not a string, is logged and rethrown as an ApplicationException.
        /// </summary>
        private void InitializeDeliveryPage()
        {
            try
            {
                if (_appDef.ShippingMethods.Count > 0)
                {
                    for (int i = 0; i < _appDef.ShippingMethods.Count; i++)
                    {
                        // Each combo item carries its ShippingMethod row as user data, with the
                        // method's name as its text.
                        shippingMethod.AddUserDataItem(_appDef.ShippingMethods[i].Name, _appDef.ShippingMethods[i]);
                    }
                    ship.Checked = true;

                    if (shippingMethod.Items.Count > 0)
                        shippingMethod.SelectedIndex = 0;

                    // Saved shipping details are copied in only outside in-store mode. A missing
                    // setting casts to null without error, but a non-string value throws.
                    if (_InStoreUIEnabled == false)
                    {
                        shippingFirstName.Text = (string)Config.GetValue("Shipping First Name");
                        shippingLastName.Text = (string)Config.GetValue("Shipping Last Name");
                        shippingAddress.Text = (string)Config.GetValue("Shipping Address");
                        shippingCity.Text = (string)Config.GetValue("Shipping City");
                        shippingState.Text = (string)Config.GetValue("Shipping State");
                        shippingZip.Text = (string)Config.GetValue("Shipping Zip");
                        shippingPhone.Text = (string)Config.GetValue("Shipping Phone");
                        shippingCompany.Text = (string)Config.GetValue("Shipping Company");
                        shippingEMail.Text = (string)Config.GetValue("Shipping EMail");
                    }
                }
                else
                    ship.Visible = false;

                // Same pattern as shipping: locations fill the pickup combo with their rows
                // attached, and the first one is selected.
                if (_appDef.Locations.Count > 0)
                {
                    for (int i = 0; i < _appDef.Locations.Count; i++)
                    {
                        pickupLocation.AddUserDataItem(_appDef.Locations[i].Name, _appDef.Locations[i]);
                    }
                    pickup.Checked = true;

                    if (pickupLocation.Items.Count > 0)
                        pickupLocation.SelectedIndex = 0;

                }
                else
                    pickup.Visible = false;
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
                throw new System.ApplicationException("Delivery information error.");
            }
        }

        /// <summary>
        /// Fills the payment type combo and selects the first method when there is one. It also
        /// copies saved billing details into the form unless in-store mode is on. Failures are
        /// logged and rethrown as an ApplicationException.
        /// </summary>
        private void InitializeCustomerInformationPage()
        {
            try
            {
                for (int i = 0; i < _appDef.PaymentMethods.Count; i++)
                {
                    // Names are trimmed for display; the untrimmed PaymentMethod row is kept as
                    // the item's user data.
                    paymentType.AddUserDataItem(_appDef.PaymentMethods[i].Name.Trim(), _appDef.PaymentMethods[i]);
                }
                if (paymentType.Items.Count > 0)
                    paymentType.SelectedIndex = 0;

                // Don't fill in the billing info if we are running in an InStore
                // environment!
                if (_InStoreUIEnabled == false)
                {
                    billingEMail.Text = (string)Config.GetValue("Billing EMail");
                    billingPhone.Text = (string)Config.GetValue("Billing Phone");
                    billingFirstName.Text = (string)Config.GetValue("Billing FirstName");
                    billingLastName.Text = (string)Config.GetValue("Billing LastName");
                    billingAddress.Text = (string)Config.GetValue("Billing Address");
                    billingCity.Text = (string)Config.GetValue("Billing City");
                    billingState.Text = (string)Config.GetValue("Billing State");
                    billingZip.Text = (string)Config.GetValue("Billing Zip");
                    billingCompany.Text = (string)Config.GetValue("Billing Company");
                }
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
                throw new System.ApplicationException("Customer information error. (Initialize)");
            }
        }

        /// <summary>
        /// Configures the print quantity page from _posHelper. It hides the surface choice, the
        /// deals area and the specials link when there is nothing to offer, and shows up to three
        /// express products. Exceptions are logged and swallowed, so the page can open only partly
        /// set up.
        /// </summary>
        private void InitializeOrderPrintsPage()
        {
            try
            {
                // When no surface options exist, the chooser label, paper icon, finish label and
                // both finish radio buttons are all hidden.
                bool isSurfaceAvailable = SurfaceOptions.Exist(_posHelper.ProductInfoList);

                if (!isSurfaceAvailable)
                    chooseSurface.Visible = false;

                if (isSurfaceAvailable == false)
                {
                    paperIcon.Visible = false;
                    paperFinishLabel.Visible = false;
                    matteOption.Visible = false;
                    glossyOption.Visible = false;
                }

                // Deals are hidden when there are no public purchase plans, or when there are no
                // public memberships and the user is not signed in. For example, 2 plans, 0
                // memberships and no sign-in hide them, while the same counts with a signed-in
                // user keep them visible.
                if (_posHelper.PublicPurchasePlanCount == 0 || (_posHelper.PublicMembershipCount == 0 && !AuthenticationService.IsAuthenticated))
                {
                    dealIcon.Visible = false;
                    dealsLabel.Visible = false;
                    dealsLabel2.Visible = false;
                    prepaidPrintPlans.Visible = false;
                }
                if (_posHelper.AdvertisedDiscountCount < 1)
                {
                    specialsLinkOnPrintQuantityPage.Visible = false;
                }

                // Each express slot is shown only when its product exists. A default quantity of 1
                // checks the single box, 2 checks the double box, and any other value leaves both
                // unchecked.
                ProductDataSet.ProductRow pr = _posHelper.GetExpressProduct(ExpressProduct.First);
                if (pr != null)
                {
                    express1product = pr;
                    express1productlabel.Visible = true;
                    express1single.Visible = true;
                    express1double.Visible = true;
                    express1productlabel.Text = pr.Name;
                    if (pr.ExpressOrderDefaultQuantity == 1)
                        express1single.Checked = true;
                    else if (pr.ExpressOrderDefaultQuantity == 2)
                        express1double.Checked = true;
                }

                pr = _posHelper.GetExpressProduct(ExpressProduct.Second);
                if (pr != null)
                {
                    express2product = pr;
                    express2productlabel.Visible = true;
                    express2single.Visible = true;
                    express2double.Visible = true;
                    express2productlabel.Text = pr.Name;
                    if (pr.ExpressOrderDefaultQuantity == 1)
                        express2single.Checked = true;
                    else if (pr.ExpressOrderDefaultQuantity == 2)
                        express2double.Checked = true;
                }
                pr = _posHelper.GetExpressProduct(ExpressProduct.Third);
                if (pr != null)
                {
                    express3product = pr;
                    express3productlabel.Visible = true;
                    express3single.Visible = true;
                    express3double.Visible = true;
                    express3productlabel.Text = pr.Name;
                    if (pr.ExpressOrderDefaultQuantity == 1)
                        express3single.Checked = true;
                    else if (pr.ExpressOrderDefaultQuantity == 2)
                        express3double.Checked = true;
                }
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
            }
        }
        /// <summary>
        /// Loads the two gift placeholder images from embedded resources and lists the gift
        /// categories, each row carrying its CategoryRow. Exceptions are logged and swallowed.
        /// </summary>
        private void InitializeGiftPage()
        {
            try
            {
                _defaultGiftImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Order.Images.BlueGift.bmp");
                _waitingGiftImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Order.Images.BlueGift-Wait.jpg");

                // Fill in the gift category list

                categoryList.Columns.Add("Categories", 180, HorizontalAlignment.Left);
                // Each entry of GiftCategoryList is cast to CategoryRow, so an entry of any other
                // type throws and ends the fill through the catch.
                System.Collections.ArrayList catList = _posHelper.GiftCategoryList;
                for (int i = 0; i < catList.Count; i++)
                {
                    CategoryDataSet.CategoryRow catRow = (CategoryDataSet.CategoryRow)catList[i];
                    categoryList.AddUserDataItem(catRow.Name, catRow);
                }

                // Lets the form process pending messages before the first category is selected.
                Application.DoEvents();
                // The first category is selected only when there are two or more; with exactly one
                // category nothing is selected.
                if (categoryList.Items.Count > 1)
                {
                    categoryList.Items[0].Selected = true;
                    categoryList.Items[0].Focused = true;
                }
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
            }
        }

        /// <summary>
        /// Sets the CD option text and its default choice, and can start the photo upload at once.
        /// Exceptions are logged and swallowed.
        /// </summary>
        private void InitializeOrderCDPage()
        {
            try
            {
                Log.Trace("InitializeOrderCDPage");

                // The price is formatted with the "c" currency format of the current culture; for
                // example, 9.99 shows as "$9.99" under en-US.
                if (_posHelper.CDProduct != null)
                    addCDtoOrder.Text = "Add a Photo CD to this order   (" + _posHelper.CDProduct.Price.ToString("c") + ")";

                // Both radio buttons are set explicitly in each branch, so exactly one starts
                // checked, chosen by PhotoCDOptionDefaultChoice.
                if (_appDef.Data.PhotoCDOptionDefaultChoice)
                {
                    addCDtoOrder.Checked = true;
                    doNotAddCDtoOrder.Checked = false;
                }
                else
                {
                    addCDtoOrder.Checked = false;
                    doNotAddCDtoOrder.Checked = true;
                }

                // Only a DownsizeOption of 1 starts the upload here. DoEvents first lets the page
                // finish painting before StartPhotoUpload runs.
                if (_appDef.Data.DownsizeOption == 1)
                {
                    Application.DoEvents();
                    StartPhotoUpload();
                }
            }
            catch (System.Exception exp)
            {
                Log.Exception(exp);
            }
        }
    }
}
