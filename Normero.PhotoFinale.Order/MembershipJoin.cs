/*
 * Collects account, billing and card details for one membership plan and asks ClientAgent to
 * create the account. The constructor fills in the plan's name, price and duration and loads the
 * payment methods into the combo box. Outside in-store mode it also prefills the billing fields
 * from Config. Changing the payment method shows or hides the CCV and expiration fields, and those
 * Visible flags decide which card checks ValidateCustomerFields runs. On OK the fields are
 * validated, the payment arguments are built, and the service is called. Only a Success result
 * sets SignInName and closes the dialog with DialogResult.OK.
 */
namespace Normero.PhotoFinale.Order
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Normero;
	using Normero.PhotoFinale.Base;
	using Normero.PhotoFinale.Utility;
	using Normero.Platform;
	using Normero.Lab;
	using Normero.Lab.Entity;
	using Normero.POS;
	using Normero.POS.WSClient;
	using Normero.PhotoFinale.Controls;

	/// <summary>
	/// Form for signing up for a membership plan.
	/// </summary>
	public class MembershipJoin : Form
	{
		#region Form Elements
	
		private Label label2;
		private TextBox billingEMail;
		private TextBox billingPhone;
		private TextBox billingFirstName;
		private TextBox billingLastName;
		private Label label33;
		private Label label34;
		private TextBox billingAddress;
		private Label label35;
		private TextBox billingCity;
		private TextBox billingState;
		private TextBox billingZip;
		private Label label38;
		private Label label39;
		private Label label5;
		private Label label37;
		private Label label40;
		private Label label22;
		private TextBox password;
		private Label label6;
		private NumericUpDown expirationYear;
		private TextBox creditCardNumber;
		private Label creditCardNumberLabel;
		private Label expirationLabel;
		private Label paymentTypeLabel;
		private NumericUpDown expirationMonth;
		private Label ccvLabel;
		private TextBox ccv;
		private Label ccvHelp;
		private Label title;
		private Panel panel1;
		private Label label1;
		private Label label3;
		private Label label4;
		private Label price;
		private Label duration;
		private Label membershipName;
		/// <summary>
		/// Source of the payment methods, locations, dealer code and brand name used across the
		/// form; set once in the constructor.
		/// </summary>
		private ApplicationDefinition _appDef = null;
		private Label label8;
		private TextBox retypePassword;
		private Button cancelButton;
		/// <summary>
		/// Each item carries its PaymentMethodRow as user data, which validation, OK handling and
		/// the selection handler read back by SelectedIndex.
		/// </summary>
		private Normero.PhotoFinale.Controls.DataComboBox _paymentType;
		private Button ok1;
		/// <summary>
		/// The plan being joined. Its Price decides whether card fields are shown and whether
		/// payment details are sent, and its MonthDuration feeds the duration label.
		/// </summary>
		private Normero.Lab.Entity.MembershipPlanDataSet.MembershipPlanRow _membershipPlan;
		private Label label9;
		private TextBox promotionCode;
		private CheckBox communityPublish;
		private Label label7;
		private Label label10;
		private Label label11;
		private TextBox nickName;
		private Label label13;
		/// <summary>
		/// Read once in the constructor. When false, billing fields are loaded from Config on open
		/// and written back after a successful validation.
		/// </summary>
		private bool _InStoreUIEnabled = false;
		private PictureBox secureLock;
		private Label secureLabel;
		/// <summary>
		/// Stays empty unless account creation succeeds, when it receives the billing e-mail for
		/// the caller to use as the login.
		/// </summary>
		public string SignInName = "";

		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// Needs a non-null application definition and plan row, because both are dereferenced here
		/// before any other method runs.
		/// </summary>
		public MembershipJoin(
			ApplicationDefinition applicationDefinition, 
			MembershipPlanDataSet.MembershipPlanRow _membershipPlan)
		{
			_appDef = applicationDefinition;
			// The parameter has the same name as the field, so "this." is required; without it the
			// value would be assigned to the parameter and the field would stay null.
			this._membershipPlan = _membershipPlan;

			// Must run before any control is touched; the controls are null until it does.
			InitializeComponent();
			// Only the upper bound moves with the clock. The Minimum and the default Value keep
			// their designer settings.
			this.expirationYear.Maximum = DateTime.Now.Year + 10;

			// Unboxing a missing (null) setting to bool throws, so this key must exist.
			_InStoreUIEnabled = (bool)Config.GetValue(
				"InStore Ordering Interface Enabled");

			// The plan name appears twice: in the heading and in the summary on the right.
			title.Text = "Sign up for " + _membershipPlan.Name;
			membershipName.Text = _membershipPlan.Name;
			// Prices above zero use "$0.##": 19.5 shows "$19.5" and 20 shows "$20". Zero or less
			// shows "Free".
			if (_membershipPlan.Price > 0)
				price.Text = _membershipPlan.Price.ToString("$0.##") + " per year";
			else
			{
				price.Text = "Free";
				// Hidden card fields are skipped by validation, which tests their Visible flags.
				HidePaymentFields();
			}

			// 1 gives "1 month" and 12 gives "12 months"; 0 stays "0 month".
			duration.Text = _membershipPlan.MonthDuration + " month";
			if (_membershipPlan.MonthDuration > 1)
				duration.Text += "s";

			// Outside in-store mode the billing fields prefill from values saved by the last
			// successful validation.
			if (!_InStoreUIEnabled)
			{
				// if in-store is false then try to get some values from the last order.
				billingEMail.Text = (string)Config.GetValue("Billing EMail");
				billingPhone.Text = (string)Config.GetValue("Billing Phone");
				billingFirstName.Text = (string)Config.GetValue("Billing FirstName");
				billingLastName.Text = (string)Config.GetValue("Billing LastName");
				billingAddress.Text = (string)Config.GetValue("Billing Address");
				billingCity.Text = (string)Config.GetValue("Billing City");
				billingState.Text = (string)Config.GetValue("Billing State");
				billingZip.Text = (string)Config.GetValue("Billing Zip");
			}
			
			// Each row is stored with its item so GetUserData can return it by index.
			for (int i = 0; i < _appDef.PaymentMethods.Count; i++)
				_paymentType.AddUserDataItem(_appDef.PaymentMethods[i].Name.Trim(),
					_appDef.PaymentMethods[i]);

			// Setting the index raises SelectedIndexChanged, which sets CCV and expiration
			// visibility. With no methods the index stays -1 and the handler is not raised from
			// here.
			if (_paymentType.Items.Count > 0)
				_paymentType.SelectedIndex = 0;
		}

		/// <summary>
		/// Only forwards to Form, whose disposal also disposes the child controls added to
		/// Controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}
		#endregion

		#region Main Form Buttons and Methods

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MembershipJoin));
			this.cancelButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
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
			this.label5 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.password = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.expirationYear = new System.Windows.Forms.NumericUpDown();
			this.creditCardNumber = new System.Windows.Forms.TextBox();
			this.creditCardNumberLabel = new System.Windows.Forms.Label();
			this.expirationLabel = new System.Windows.Forms.Label();
			this.paymentTypeLabel = new System.Windows.Forms.Label();
			this.expirationMonth = new System.Windows.Forms.NumericUpDown();
			this.ccvLabel = new System.Windows.Forms.Label();
			this.ccv = new System.Windows.Forms.TextBox();
			this.ccvHelp = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.price = new System.Windows.Forms.Label();
			this.duration = new System.Windows.Forms.Label();
			this.membershipName = new System.Windows.Forms.Label();
			this.retypePassword = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this._paymentType = new Normero.PhotoFinale.Controls.DataComboBox();
			this.ok1 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.promotionCode = new System.Windows.Forms.TextBox();
			this.communityPublish = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.nickName = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.secureLock = new System.Windows.Forms.PictureBox();
			this.secureLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.expirationYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationMonth)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(509, 485);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 49;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(79, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(244, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "(valid address required to activate)";
			// 
			// billingEMail
			// 
			this.billingEMail.Location = new System.Drawing.Point(23, 82);
			this.billingEMail.MaxLength = 128;
			this.billingEMail.Name = "billingEMail";
			this.billingEMail.Size = new System.Drawing.Size(220, 20);
			this.billingEMail.TabIndex = 4;
			this.billingEMail.Text = "";
			// 
			// billingPhone
			// 
			this.billingPhone.Location = new System.Drawing.Point(126, 440);
			this.billingPhone.MaxLength = 18;
			this.billingPhone.Name = "billingPhone";
			this.billingPhone.Size = new System.Drawing.Size(120, 20);
			this.billingPhone.TabIndex = 25;
			this.billingPhone.Text = "";
			// 
			// billingFirstName
			// 
			this.billingFirstName.Location = new System.Drawing.Point(23, 186);
			this.billingFirstName.MaxLength = 32;
			this.billingFirstName.Name = "billingFirstName";
			this.billingFirstName.Size = new System.Drawing.Size(87, 20);
			this.billingFirstName.TabIndex = 10;
			this.billingFirstName.Text = "";
			// 
			// billingLastName
			// 
			this.billingLastName.Location = new System.Drawing.Point(118, 186);
			this.billingLastName.MaxLength = 32;
			this.billingLastName.Name = "billingLastName";
			this.billingLastName.Size = new System.Drawing.Size(125, 20);
			this.billingLastName.TabIndex = 12;
			this.billingLastName.Text = "";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(21, 168);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(73, 18);
			this.label33.TabIndex = 9;
			this.label33.Text = "*First name:";
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(116, 168);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(80, 18);
			this.label34.TabIndex = 11;
			this.label34.Text = "*Last name:";
			// 
			// billingAddress
			// 
			this.billingAddress.Location = new System.Drawing.Point(23, 348);
			this.billingAddress.MaxLength = 255;
			this.billingAddress.Name = "billingAddress";
			this.billingAddress.Size = new System.Drawing.Size(220, 20);
			this.billingAddress.TabIndex = 17;
			this.billingAddress.Text = "";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(21, 330);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(73, 18);
			this.label35.TabIndex = 16;
			this.label35.Text = "*Address:";
			// 
			// billingCity
			// 
			this.billingCity.Location = new System.Drawing.Point(23, 394);
			this.billingCity.MaxLength = 64;
			this.billingCity.Name = "billingCity";
			this.billingCity.Size = new System.Drawing.Size(161, 20);
			this.billingCity.TabIndex = 19;
			this.billingCity.Text = "";
			// 
			// billingState
			// 
			this.billingState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.billingState.Location = new System.Drawing.Point(198, 394);
			this.billingState.MaxLength = 2;
			this.billingState.Name = "billingState";
			this.billingState.Size = new System.Drawing.Size(43, 20);
			this.billingState.TabIndex = 21;
			this.billingState.Text = "";
			// 
			// billingZip
			// 
			this.billingZip.Location = new System.Drawing.Point(23, 440);
			this.billingZip.MaxLength = 10;
			this.billingZip.Name = "billingZip";
			this.billingZip.Size = new System.Drawing.Size(92, 20);
			this.billingZip.TabIndex = 23;
			this.billingZip.Text = "";
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(21, 422);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(56, 18);
			this.label38.TabIndex = 22;
			this.label38.Text = "*Zip:";
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(122, 422);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(56, 18);
			this.label39.TabIndex = 24;
			this.label39.Text = "*Phone:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(21, 376);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 18);
			this.label5.TabIndex = 18;
			this.label5.Text = "*City:";
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(197, 376);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(44, 18);
			this.label37.TabIndex = 20;
			this.label37.Text = "*State:";
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(21, 64);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(56, 18);
			this.label40.TabIndex = 2;
			this.label40.Text = "*E-Mail:";
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label22.Location = new System.Drawing.Point(23, 471);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(123, 20);
			this.label22.TabIndex = 26;
			this.label22.Text = "*required fields";
			// 
			// password
			// 
			this.password.Location = new System.Drawing.Point(23, 134);
			this.password.MaxLength = 15;
			this.password.Name = "password";
			this.password.PasswordChar = '*';
			this.password.TabIndex = 6;
			this.password.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(21, 116);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 18);
			this.label6.TabIndex = 5;
			this.label6.Text = "*Password:";
			// 
			// expirationYear
			// 
			this.expirationYear.Location = new System.Drawing.Point(364, 308);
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
			this.expirationYear.Size = new System.Drawing.Size(53, 20);
			this.expirationYear.TabIndex = 39;
			this.expirationYear.Value = new System.Decimal(new int[] {
																		 2007,
																		 0,
																		 0,
																		 0});
			// 
			// creditCardNumber
			// 
			this.creditCardNumber.Location = new System.Drawing.Point(322, 255);
			this.creditCardNumber.MaxLength = 19;
			this.creditCardNumber.Name = "creditCardNumber";
			this.creditCardNumber.Size = new System.Drawing.Size(165, 20);
			this.creditCardNumber.TabIndex = 36;
			this.creditCardNumber.Text = "1111-2222-3333-4444";
			// 
			// creditCardNumberLabel
			// 
			this.creditCardNumberLabel.Location = new System.Drawing.Point(321, 237);
			this.creditCardNumberLabel.Name = "creditCardNumberLabel";
			this.creditCardNumberLabel.Size = new System.Drawing.Size(209, 18);
			this.creditCardNumberLabel.TabIndex = 35;
			this.creditCardNumberLabel.Text = "*Credit Card Number:";
			// 
			// expirationLabel
			// 
			this.expirationLabel.Location = new System.Drawing.Point(321, 290);
			this.expirationLabel.Name = "expirationLabel";
			this.expirationLabel.Size = new System.Drawing.Size(74, 18);
			this.expirationLabel.TabIndex = 37;
			this.expirationLabel.Text = "*Expiration:";
			// 
			// paymentTypeLabel
			// 
			this.paymentTypeLabel.Location = new System.Drawing.Point(321, 181);
			this.paymentTypeLabel.Name = "paymentTypeLabel";
			this.paymentTypeLabel.Size = new System.Drawing.Size(137, 18);
			this.paymentTypeLabel.TabIndex = 33;
			this.paymentTypeLabel.Text = "*Card Type:";
			// 
			// expirationMonth
			// 
			this.expirationMonth.Location = new System.Drawing.Point(322, 308);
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
			this.expirationMonth.Size = new System.Drawing.Size(38, 20);
			this.expirationMonth.TabIndex = 38;
			this.expirationMonth.Value = new System.Decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  0});
			// 
			// ccvLabel
			// 
			this.ccvLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.ccvLabel.Location = new System.Drawing.Point(434, 291);
			this.ccvLabel.Name = "ccvLabel";
			this.ccvLabel.Size = new System.Drawing.Size(144, 18);
			this.ccvLabel.TabIndex = 40;
			this.ccvLabel.Text = "*CC Verification code:";
			// 
			// ccv
			// 
			this.ccv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.ccv.Location = new System.Drawing.Point(434, 308);
			this.ccv.MaxLength = 4;
			this.ccv.Name = "ccv";
			this.ccv.Size = new System.Drawing.Size(42, 20);
			this.ccv.TabIndex = 41;
			this.ccv.Text = "";
			// 
			// ccvHelp
			// 
			this.ccvHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ccvHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
			this.ccvHelp.ForeColor = System.Drawing.Color.DarkBlue;
			this.ccvHelp.Location = new System.Drawing.Point(480, 310);
			this.ccvHelp.Name = "ccvHelp";
			this.ccvHelp.Size = new System.Drawing.Size(62, 13);
			this.ccvHelp.TabIndex = 42;
			this.ccvHelp.Text = "What\'s this?";
			this.ccvHelp.Click += new System.EventHandler(this.ccvHelp_Click);
			// 
			// title
			// 
			this.title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.title.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.title.Location = new System.Drawing.Point(22, 15);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(559, 23);
			this.title.TabIndex = 0;
			this.title.Text = "Sign up for Free Membership";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Gray;
			this.panel1.Location = new System.Drawing.Point(26, 42);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(540, 1);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(323, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 19);
			this.label1.TabIndex = 27;
			this.label1.Text = "Membership:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(323, 125);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 19);
			this.label3.TabIndex = 29;
			this.label3.Text = "Price:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(323, 145);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 19);
			this.label4.TabIndex = 31;
			this.label4.Text = "Duration:";
			// 
			// price
			// 
			this.price.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.price.Location = new System.Drawing.Point(419, 125);
			this.price.Name = "price";
			this.price.Size = new System.Drawing.Size(171, 19);
			this.price.TabIndex = 30;
			this.price.Text = "price";
			// 
			// duration
			// 
			this.duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.duration.Location = new System.Drawing.Point(419, 145);
			this.duration.Name = "duration";
			this.duration.Size = new System.Drawing.Size(167, 19);
			this.duration.TabIndex = 32;
			this.duration.Text = "duration";
			// 
			// membershipName
			// 
			this.membershipName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.membershipName.Location = new System.Drawing.Point(419, 86);
			this.membershipName.Name = "membershipName";
			this.membershipName.Size = new System.Drawing.Size(180, 38);
			this.membershipName.TabIndex = 28;
			this.membershipName.Text = "name";
			// 
			// retypePassword
			// 
			this.retypePassword.Location = new System.Drawing.Point(143, 134);
			this.retypePassword.MaxLength = 15;
			this.retypePassword.Name = "retypePassword";
			this.retypePassword.PasswordChar = '*';
			this.retypePassword.TabIndex = 8;
			this.retypePassword.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(141, 116);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(129, 18);
			this.label8.TabIndex = 7;
			this.label8.Text = "*Retype password:";
			// 
			// _paymentType
			// 
			this._paymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._paymentType.Location = new System.Drawing.Point(322, 199);
			this._paymentType.Name = "_paymentType";
			this._paymentType.Size = new System.Drawing.Size(168, 21);
			this._paymentType.TabIndex = 34;
			this._paymentType.SelectedIndexChanged += new System.EventHandler(this.paymentType_SelectedIndexChanged);
			// 
			// ok1
			// 
			this.ok1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok1.BackColor = System.Drawing.SystemColors.Control;
			this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ok1.Location = new System.Drawing.Point(416, 485);
			this.ok1.Name = "ok1";
			this.ok1.TabIndex = 48;
			this.ok1.Text = "OK";
			this.ok1.Click += new System.EventHandler(this.ok1_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(320, 346);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(275, 18);
			this.label9.TabIndex = 43;
			this.label9.Text = "Promotion code:  (not required)";
			// 
			// promotionCode
			// 
			this.promotionCode.Location = new System.Drawing.Point(322, 364);
			this.promotionCode.MaxLength = 12;
			this.promotionCode.Name = "promotionCode";
			this.promotionCode.Size = new System.Drawing.Size(165, 20);
			this.promotionCode.TabIndex = 44;
			this.promotionCode.Text = "";
			// 
			// communityPublish
			// 
			this.communityPublish.Checked = true;
			this.communityPublish.CheckState = System.Windows.Forms.CheckState.Checked;
			this.communityPublish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.communityPublish.Location = new System.Drawing.Point(322, 407);
			this.communityPublish.Name = "communityPublish";
			this.communityPublish.Size = new System.Drawing.Size(16, 24);
			this.communityPublish.TabIndex = 45;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(344, 412);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(180, 18);
			this.label7.TabIndex = 46;
			this.label7.Text = "Enable community features";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(344, 431);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(246, 40);
			this.label10.TabIndex = 47;
			this.label10.Text = "Allows you to browse all public albums and makes your albums available to others";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(21, 220);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(73, 18);
			this.label11.TabIndex = 13;
			this.label11.Text = "*Nick name:";
			// 
			// nickName
			// 
			this.nickName.Location = new System.Drawing.Point(23, 238);
			this.nickName.MaxLength = 24;
			this.nickName.Name = "nickName";
			this.nickName.Size = new System.Drawing.Size(99, 20);
			this.nickName.TabIndex = 14;
			this.nickName.Text = "";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(22, 268);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(252, 48);
			this.label13.TabIndex = 15;
			this.label13.Text = "Your nickname tells others what albums they\'re viewing. It also provides a direct" +
				" link to your albums so you can easily remember it.";
			// 
			// secureLock
			// 
			this.secureLock.Image = ((System.Drawing.Image)(resources.GetObject("secureLock.Image")));
			this.secureLock.Location = new System.Drawing.Point(496, 258);
			this.secureLock.Name = "secureLock";
			this.secureLock.Size = new System.Drawing.Size(12, 15);
			this.secureLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.secureLock.TabIndex = 65;
			this.secureLock.TabStop = false;
			// 
			// secureLabel
			// 
			this.secureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.secureLabel.Location = new System.Drawing.Point(515, 259);
			this.secureLabel.Name = "secureLabel";
			this.secureLabel.Size = new System.Drawing.Size(79, 19);
			this.secureLabel.TabIndex = 64;
			this.secureLabel.Text = "Secure";
			// 
			// MembershipJoin
			// 
			this.AcceptButton = this.ok1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(604, 522);
			this.ControlBox = false;
			this.Controls.Add(this.secureLock);
			this.Controls.Add(this.secureLabel);
			this.Controls.Add(this.expirationYear);
			this.Controls.Add(this.expirationMonth);
			this.Controls.Add(this._paymentType);
			this.Controls.Add(this.creditCardNumber);
			this.Controls.Add(this.ccv);
			this.Controls.Add(this.billingEMail);
			this.Controls.Add(this.billingPhone);
			this.Controls.Add(this.billingFirstName);
			this.Controls.Add(this.billingLastName);
			this.Controls.Add(this.billingAddress);
			this.Controls.Add(this.billingCity);
			this.Controls.Add(this.billingState);
			this.Controls.Add(this.billingZip);
			this.Controls.Add(this.password);
			this.Controls.Add(this.retypePassword);
			this.Controls.Add(this.communityPublish);
			this.Controls.Add(this.promotionCode);
			this.Controls.Add(this.ok1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.title);
			this.Controls.Add(this.creditCardNumberLabel);
			this.Controls.Add(this.expirationLabel);
			this.Controls.Add(this.paymentTypeLabel);
			this.Controls.Add(this.ccvLabel);
			this.Controls.Add(this.ccvHelp);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label38);
			this.Controls.Add(this.label39);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.price);
			this.Controls.Add(this.duration);
			this.Controls.Add(this.membershipName);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.nickName);
			this.Controls.Add(this.label13);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MembershipJoin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sign up ";
			((System.ComponentModel.ISupportInitialize)(this.expirationYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationMonth)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Visibility here drives which payment checks ValidateCustomerFields performs.
		/// </summary>
		private void HidePaymentFields()
		{
			// Hides every card-related control, including the lock icon and its caption. The
			// selection handler calls this again for free plans, so the fields cannot reappear
			// there.
			this.paymentTypeLabel.Visible = false;
			this._paymentType.Visible = false;
			this.creditCardNumberLabel.Visible = false;
			this.secureLock.Visible = false;
			this.secureLabel.Visible = false;
			this.creditCardNumber.Visible = false;
			this.expirationLabel.Visible = false;
			this.expirationMonth.Visible = false;
			this.expirationYear.Visible = false;
			this.ccvLabel.Visible = false;
			this.ccvHelp.Visible = false;
			this.ccv.Visible = false;
		}

		/// <summary>
		/// Returns true only when every check passes. On the first failure it returns false after
		/// showing one message and moving focus. Any exception raised along the way is rethrown as
		/// ApplicationException. On success it also persists the billing fields.
		/// </summary>
		private bool ValidateCustomerFields()
		{
			bool valid = true;
			// When the card fields are hidden these stay 0 and are still passed to CheckValid, but
			// the Visible test in those conditions discards the result.
			int requiredCreditCardDigits = 0;
			int requiredCcvDigits = 0;
			// Day 28 exists in every month, so any month and year pair builds a valid date. A card
			// set to the current month counts as expired once today is past the 28th.
			DateTime exp = new DateTime((int)this.expirationYear.Value, 
				(int)this.expirationMonth.Value, 28);

			// Card fields are visible only for a priced plan. The digit counts stay 0 when they
			// are hidden.
			if (this.creditCardNumber.Visible)
			{
				// Reads the PaymentMethodRow that the constructor stored for the current combo
				// index.
				int selectedItem = this._paymentType.SelectedIndex;
				Normero.Lab.Entity.PaymentMethodDataSet.PaymentMethodRow paymentMethod =
					(Normero.Lab.Entity.PaymentMethodDataSet.PaymentMethodRow)
					this._paymentType.GetUserData(selectedItem);

				// These counts become the expected lengths that CheckValid.CreditCardNumber and
				// CheckValid.Ccv test against.
				requiredCreditCardDigits = paymentMethod.AccountNumberDigits;
				requiredCcvDigits = paymentMethod.CcvDigits;
			}

			try
			{
				// Checks run in order and stop at the first failure. That field gets the message
				// and focus, and the remaining fields are not checked.
				if (!CheckValid.Password(this.password.Text))
				{
					MessageBox.Show(
						"Please enter a valid password.\r\n\r\n" + 
						"Your password must be at least six characters and may contain " +
						"numbers, uppercase and lowercase letters, and standard symbols. " +
						"Do not include spaces or international characters.  " +
						"Do not include spaces or international characters.",
						"Password Incomplete");
					// Focus plus SelectAll lets the user type straight over the rejected value;
					// every text-field branch below does the same.
					this.password.Focus();
					this.password.SelectAll();
					valid = false;
				}
				else if (!CheckValid.Password(this.retypePassword.Text))
				{
					MessageBox.Show(
						"Please make sure your retyped password is valid.",
						"Password Incomplete");
					this.retypePassword.Focus();
					this.retypePassword.SelectAll();
					valid = false;
				}
				else if (this.password.Text != this.retypePassword.Text)
				{
					// String != is an ordinal, case-sensitive comparison, so "Abc123" and "abc123"
					// count as different.
					MessageBox.Show(
						"Please make sure your password matches your retyped password.",
						"Password Incomplete");
					this.retypePassword.Focus();
					this.retypePassword.SelectAll();
					valid = false;
				}
				else if (!CheckValid.Name(this.billingFirstName.Text))
				{
					MessageBox.Show(
						"Please enter your first name.",
						"First Name Incomplete");
					this.billingFirstName.Focus();
					this.billingFirstName.SelectAll();
					valid = false;
				}
				else if (!CheckValid.Name(this.billingLastName.Text))
				{
					MessageBox.Show(
						"Please enter your last name.",
						"Last Name Incomplete");
					this.billingLastName.Focus();
					this.billingLastName.SelectAll();
					valid = false;
				}
				else if (!CheckValid.Address(this.billingAddress.Text))
				{
					MessageBox.Show(
						"Please enter your address.",
						"Address Information Incomplete");
					this.billingAddress.Focus();
					this.billingAddress.SelectAll();
					valid = false;
				}
				else if (!CheckValid.City(this.billingCity.Text))
				{
					MessageBox.Show(
						"Please enter your city.",
						"City Information Incomplete");
					this.billingCity.Focus();
					this.billingCity.SelectAll();
					valid = false;
				}
				else if (!CheckValid.State(this.billingState.Text))
				{
					MessageBox.Show(
						"Please enter a valid two letter state abbreviation.",
						"State Information Incomplete");
					this.billingState.Focus();
					this.billingState.SelectAll();
					valid = false;
				}
				else if (!CheckValid.EMail(this.billingEMail.Text))
				{
					MessageBox.Show(
						"Please enter a valid e-mail address.",
						"Invalid E-Mail Address");
					this.billingEMail.Focus();
					this.billingEMail.SelectAll();
					valid = false;
				}
				else if (!CheckValid.Zip(this.billingZip.Text, this.billingState.Text))
				{
					MessageBox.Show(
						"Please enter your zip code.",
						"Zip Code Information Incomplete");
					this.billingZip.Focus();
					this.billingZip.SelectAll();
					valid = false;
				}
				else if (!CheckValid.PhoneNumber(this.billingPhone.Text))
				{
					MessageBox.Show(
						"Please enter your phone number with area code.",
						"Phone Number Incomplete");
					this.billingPhone.Focus();
					this.billingPhone.SelectAll();
					valid = false;
				}
				else if (!CheckValid.CreditCardNumber(
					this.creditCardNumber.Text, 
					requiredCreditCardDigits) && this.creditCardNumber.Visible)
				{
					MessageBox.Show(
						"Please enter a valid credit card number.",
						"Credit Card Information Incomplete");
					this.creditCardNumber.Focus();
					this.creditCardNumber.SelectAll();
					valid = false;
				}
				else if (exp < DateTime.Now && 
					this.expirationMonth.Visible == true)
				{
					MessageBox.Show(
						"Please enter a credit card date that is not expired.",
						"Credit Card Invalid");
					this.expirationMonth.Focus();
					valid = false;
				}
				else if (!CheckValid.Ccv(this.ccv.Text, requiredCcvDigits) &&
					this.ccv.Visible)
				{
					MessageBox.Show(
						"Please enter your credit card verification code.  " + 
						"For help understanding what this is, click 'What's this?'.",
						"Verification Code Incomplete");
					this.ccv.Focus();
					this.ccv.SelectAll();
					valid = false;
				}
				else if (!CheckValid.NickName(this.nickName.Text))
				{
					MessageBox.Show(
						"Please enter your nickname with only letters and numbers, " +
						"with no spaces.",
						"Nickname Incomplete");
					this.nickName.Focus();
					this.nickName.SelectAll();
					valid = false;
				}
				else if (!CheckValid.PhoneNumber(this.billingPhone.Text))
				{
					MessageBox.Show(
						"Please enter your phone number with area code.",
						"Phone Number Incomplete");
					this.billingPhone.Focus();
					this.billingPhone.SelectAll();
					valid = false;
				}

				//
				// Save back to the recent order if we're not in store
				//
				if (valid && !this._InStoreUIEnabled)
				{
					Config.SetValue("Billing EMail", this.billingEMail.Text);
					Config.SetValue("Billing Phone", this.billingPhone.Text);
					Config.SetValue("Billing FirstName", this.billingFirstName.Text);
					Config.SetValue("Billing LastName", this.billingLastName.Text);
					Config.SetValue("Billing Address", this.billingAddress.Text);
					Config.SetValue("Billing City", this.billingCity.Text);
					Config.SetValue("Billing State", this.billingState.Text);
					Config.SetValue("Billing Zip", this.billingZip.Text);
					Config.SaveSettings();
				}
			}
			catch (Exception exception)
			{
				// Any validation error surfaces as ApplicationException. ok1_Click catches it,
				// logs it and reports it.
				Log.Exception(exception);
				// ok1_Click shows exception.Message, so the user sees this fixed text; the
				// underlying details go only to the log.
				throw new ApplicationException("Customer information error.");
			}

			// False here always means a message has already been shown, so the caller returns
			// without one of its own.
			return valid;
		}

		private void ccvHelp_Click(object sender, EventArgs e)
		{
			// The help dialog is modal and is disposed by the using block once it closes.
			using (Ccv ccv = new Ccv())
				ccv.ShowDialog();
		}

		/// <summary>
		/// The button's DialogResult is Cancel, so the caller sees Cancel after the close.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Runs from the OK button and from Enter, since ok1 is the form's AcceptButton. Only a
		/// Success result closes the form; every other outcome leaves it open for another try.
		/// </summary>
		private void ok1_Click(object sender, EventArgs e)
		{
			try 
			{
				// A failed check has already shown its own message. Returning keeps the dialog
				// open for correction.
				if (!this.ValidateCustomerFields())
					return;

				PaymentMethodDataSet.PaymentMethodRow paymentMethod = null;
				string ccNumber = "";
				string ccVerification = "";
				DateTime exp = new DateTime();

				// With no payment details collected (free plan, no payment methods or nothing
				// selected), the current time is sent as the expiration, with an empty card number
				// and verification code.
				exp = DateTime.Now;
				// Payment details are read only when the plan costs money and a method exists.
				// Otherwise the payment method stays null.
				if (this._membershipPlan.Price > 0 && this._appDef.PaymentMethods.Count > 0)
				{
					int selectedItem = this._paymentType.SelectedIndex;
					// With no selection, paymentMethod stays null and the empty card values and
					// current-time expiration are sent.
					if (selectedItem != -1)
					{
						paymentMethod = (PaymentMethodDataSet.PaymentMethodRow)
							this._paymentType.GetUserData(selectedItem);
						// The card number is sent exactly as typed, with no separators removed
						// here.
						ccNumber = this.creditCardNumber.Text;
						// The service receives the first day of the chosen month. Validation
						// compared against the 28th of the same month.
						exp = new DateTime((int)this.expirationYear.Value, 
							(int)this.expirationMonth.Value, 1);
						ccVerification = this.ccv.Text;
					}
				}

				// The service receives at most one location, the first in the list.
				LocationDataSet.LocationRow location;
				// Only the first location is used. Null is passed when there are none.
				if (this._appDef.Locations.Count > 0)
					location = this._appDef.Locations[0];
				else location = null;
	
				// The e-mail is both the login and the billing e-mail, and the country is fixed to
				// "US".
				CreateAccountResult result = ClientAgent.Instance.CreateUserAccount(this._appDef.DealerCode,
					this.billingEMail.Text,
					this.password.Text,
					this.nickName.Text,
					"",
					"",
					this.promotionCode.Text,
					location,
					this._membershipPlan,
					paymentMethod,
					this.billingFirstName.Text,
					this.billingLastName.Text,
					"",
					this.billingAddress.Text,
					this.billingCity.Text,
					this.billingState.Text,
					this.billingZip.Text,
					"US",
					this.billingEMail.Text,
					(PhoneNumber)this.billingPhone.Text,
					(PhoneNumber)"",
					true,
					this.communityPublish.Checked,
					ccNumber,
					exp,
					ccVerification,
					true);

				// On a taken e-mail or nickname the dialog stays open so the user can change that
				// field.
				if (result == CreateAccountResult.AccountExists)
				{
					// The brand name serves both in the text and as the caption, and the e-mail
					// shown is the one just submitted.
					MessageBox.Show("The e-mail address '" + this.billingEMail.Text + 
						"' is already taken for " + this._appDef.Brand.Name +
						".\r\n\r\nIf this is your account you may go back to the main sign in " +
						"screen and choose Forgot Password.",this._appDef.Brand.Name);
				}
				else if (result == CreateAccountResult.NicknameExists)
				{
					// Only the nickname is reported here, and the other fields keep their values
					// for resubmission.
					MessageBox.Show("The nickname '" + this.nickName.Text + 
						"' is already taken for " + this._appDef.Brand.Name +
						".\r\n\r\nPlease try a different nickname.",this._appDef.Brand.Name);
				}
				else if (result == CreateAccountResult.Success)
				{
					//
					// CLICK!
					//
					Win32.PlaySoundAsync("cameraclick.wav");

					MessageBox.Show("Your new membership for " + 
						this._appDef.Brand.Name + " is now ready." +
						"\r\n\r\nPlease sign in with your e-mail address " + this.billingEMail.Text, 
						"Welcome to " + this._appDef.Brand.Name);
					// Set before closing so the caller can read the sign-in name once ShowDialog
					// returns OK.
					this.SignInName = this.billingEMail.Text;
					// For a form shown with ShowDialog, setting DialogResult already ends the
					// dialog, and Close follows. Both happen after SignInName is assigned.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
					MessageBox.Show("There was a problem creating the account.  Please try " +
						"again later.", this._appDef.Brand.Name);
			}
			catch (Exception exception)
			{
				// Catches the ApplicationException from validation as well as any failure inside
				// CreateUserAccount. The message includes the exception text, and the dialog stays
				// open.
				Log.Exception(exception);
				MessageBox.Show("There was a problem creating the account.  Please report" +
					" this error at www.vendor.example/support" + "\r\n\r\n" + exception.Message);
			}
		}

		/// <summary>
		/// Raised whenever the combo index changes, including the first selection set in the
		/// constructor.
		/// </summary>
		private void paymentType_SelectedIndexChanged(
			object sender,
			EventArgs e)
		{
			try
			{
			// Also reached from the constructor's first selection. For a free plan this hides the
			// card fields again.
			if (this._appDef.PaymentMethods.Count == 0 || 
				this._membershipPlan.Price <= 0)
			{
				// With no methods or a price of zero or less, the card fields are hidden and the
				// selection is never read, so an index of -1 is never used below.
				this.HidePaymentFields();
				return;
			}

			// A priced plan with methods always reaches here with an item selected, because the
			// constructor selects index 0 whenever items exist.
			int selectedItem = this._paymentType.SelectedIndex;
			Normero.Lab.Entity.PaymentMethodDataSet.PaymentMethodRow paymentMethod =
				(Normero.Lab.Entity.PaymentMethodDataSet.PaymentMethodRow)
				this._paymentType.GetUserData(selectedItem);
			// CCV and expiration fields follow the selected method. Hidden ones are skipped by
			// ValidateCustomerFields.
			if (paymentMethod.RequireCcv == true)
			{
				this.ccv.Visible = true;
				this.ccvHelp.Visible = true;
				this.ccvLabel.Visible = true;
			}
			else
			{
				this.ccv.Visible = false;
				this.ccvHelp.Visible = false;
				this.ccvLabel.Visible = false;
			}

			// Independent of the CCV check: a method may require both, either or neither. The card
			// number field keeps its visibility in every case.
			if (paymentMethod.RequireExpiration == true)
			{
				this.expirationLabel.Visible = true;
				this.expirationMonth.Visible = true;
				this.expirationYear.Visible = true;
			}
			else
			{
				this.expirationLabel.Visible = false;
				this.expirationMonth.Visible = false;
				this.expirationYear.Visible = false;
			}
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
				// Raised inside the event, so it reaches whatever changed the selection, including
				// the constructor.
				throw new ApplicationException(
					"Payment type change error.");
			}
		}
		#endregion
	}
}
