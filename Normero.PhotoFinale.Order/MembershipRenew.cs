/*
 * Shows a dialog where the signed-in user picks a membership plan and, for a paid plan, enters
 * card details, then sends the renewal to the POS web service. The constructor fills two
 * DataComboBox lists from the ApplicationDefinition, with each item carrying its data row, and
 * selects the first entry of each. The change handlers then set the plan details and decide which
 * payment controls are visible. ok_Click validates through ValidateCustomerFields, which uses
 * those Visible flags to decide which checks count, then calls ClientAgent.RenewMembership and
 * reports the result in a message box. Plan and payment rows are read back from the lists by
 * selected index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;
using Normero.POS;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Controls;

namespace Normero.PhotoFinale.Order
{
    /// <summary>
    /// Form for renewing the current user's membership.
    /// </summary>
    public class MembershipRenew : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button closeButton;
        /// <summary>
        /// Source of the plans and payment methods shown in the lists and of the dealer code sent
        /// with the renewal. It is set once, in the constructor.
        /// </summary>
        private Normero.POS.ApplicationDefinition _appDef;
        /// <summary>
        /// Each item holds a PaymentMethodRow as user data, read back by GetUserData with the
        /// selected index.
        /// </summary>
        private DataComboBox paymentType;
        private System.Windows.Forms.TextBox creditCardNumber;
        private System.Windows.Forms.TextBox ccv;
        private System.Windows.Forms.NumericUpDown expirationYear;
        private System.Windows.Forms.Label creditCardNumberLabel;
        private System.Windows.Forms.Label expirationLabel;
        private System.Windows.Forms.Label paymentTypeLabel;
        private System.Windows.Forms.NumericUpDown expirationMonth;
        private System.Windows.Forms.Label ccvLabel;
        private System.Windows.Forms.Label ccvHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label price;
        private System.Windows.Forms.Label duration;
        /// <summary>
        /// Each item holds a MembershipPlanRow as user data, read back by GetUserData with the
        /// selected index.
        /// </summary>
        private DataComboBox membershipList;
        private System.Windows.Forms.TextBox _benefits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ok;

        /// <summary>
        /// InitializeComponent must run first, because the later steps set control properties, and
        /// selecting list items raises handlers that touch other controls.
        /// </summary>
        public MembershipRenew(ApplicationDefinition applicationDefinition)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the designer's fixed upper bound, so the year picker reaches ten years past
            // the current year. The lower bound stays as set in InitializeComponent.
            expirationYear.Maximum = DateTime.Now.Year + 10;

            _appDef = applicationDefinition;

            // Add Membership Plans
            for (int i = 0; i < _appDef.MembershipPlans.Count; i++)
            {
                // Only plans open for purchase are listed, so the list may be empty.
                if (_appDef.MembershipPlans[i].AllowPurchase)
                {
                    // The trimmed name is the display text and the row itself is the user data, so
                    // later code can recover the plan from the selected index.
                    membershipList.AddUserDataItem(_appDef.MembershipPlans[i].Name.Trim(), _appDef.MembershipPlans[i]);
                }
            }
            // With no purchasable plans nothing is selected, and the price and duration labels
            // keep their designer text. If payment methods exist, the payment handler then finds
            // no plan and hides the payment fields.
            if (membershipList.Items.Count > 0)
            {
                // Setting the index raises membershipList_SelectedIndexChanged, which fills price,
                // duration and benefits and shows or hides the payment fields. The payment list is
                // still empty at this point.
                membershipList.SelectedIndex = 0;
            }

            //
            // Payment
            //
            for (int i = 0; i < _appDef.PaymentMethods.Count; i++)
            {
                // Every payment method is listed, unfiltered.
                paymentType.AddUserDataItem(_appDef.PaymentMethods[i].Name.Trim(), _appDef.PaymentMethods[i]);
            }
            // With no payment methods the payment handler never runs here, so field visibility
            // stays as the plan handler left it.
            if (paymentType.Items.Count > 0)
            {
                // This raises paymentType_SelectedIndexChanged, which reads the selected plan.
                // Plans must therefore be listed and selected before this line.
                paymentType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The base Form also disposes the child controls added to Controls.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.paymentType = new Normero.PhotoFinale.Controls.DataComboBox();
            this.creditCardNumber = new System.Windows.Forms.TextBox();
            this.ccv = new System.Windows.Forms.TextBox();
            this.expirationYear = new System.Windows.Forms.NumericUpDown();
            this.creditCardNumberLabel = new System.Windows.Forms.Label();
            this.expirationLabel = new System.Windows.Forms.Label();
            this.paymentTypeLabel = new System.Windows.Forms.Label();
            this.expirationMonth = new System.Windows.Forms.NumericUpDown();
            this.ccvLabel = new System.Windows.Forms.Label();
            this.ccvHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.price = new System.Windows.Forms.Label();
            this.duration = new System.Windows.Forms.Label();
            this.membershipList = new Normero.PhotoFinale.Controls.DataComboBox();
            this._benefits = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.expirationYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.SystemColors.Control;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeButton.Location = new System.Drawing.Point(462, 257);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 17;
            this.closeButton.Text = "Cancel";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.BackColor = System.Drawing.SystemColors.Control;
            this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok.Location = new System.Drawing.Point(376, 257);
            this.ok.Name = "ok";
            this.ok.TabIndex = 16;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // paymentType
            // 
            this.paymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymentType.Location = new System.Drawing.Point(24, 157);
            this.paymentType.Name = "paymentType";
            this.paymentType.Size = new System.Drawing.Size(245, 21);
            this.paymentType.TabIndex = 7;
            this.paymentType.SelectedIndexChanged += new System.EventHandler(this.paymentType_SelectedIndexChanged);
            // 
            // creditCardNumber
            // 
            this.creditCardNumber.Location = new System.Drawing.Point(24, 209);
            this.creditCardNumber.MaxLength = 19;
            this.creditCardNumber.Name = "creditCardNumber";
            this.creditCardNumber.Size = new System.Drawing.Size(165, 20);
            this.creditCardNumber.TabIndex = 9;
            this.creditCardNumber.Text = "";
            // 
            // ccv
            // 
            this.ccv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ccv.Location = new System.Drawing.Point(136, 259);
            this.ccv.MaxLength = 4;
            this.ccv.Name = "ccv";
            this.ccv.Size = new System.Drawing.Size(42, 20);
            this.ccv.TabIndex = 14;
            this.ccv.Text = "";
            // 
            // expirationYear
            // 
            this.expirationYear.Location = new System.Drawing.Point(66, 259);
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
            this.expirationYear.TabIndex = 12;
            this.expirationYear.Value = new System.Decimal(new int[] {
																		  2007,
																		  0,
																		  0,
																		  0});
            // 
            // creditCardNumberLabel
            // 
            this.creditCardNumberLabel.Location = new System.Drawing.Point(24, 193);
            this.creditCardNumberLabel.Name = "creditCardNumberLabel";
            this.creditCardNumberLabel.Size = new System.Drawing.Size(209, 16);
            this.creditCardNumberLabel.TabIndex = 8;
            this.creditCardNumberLabel.Text = "*Credit Card Number:";
            // 
            // expirationLabel
            // 
            this.expirationLabel.Location = new System.Drawing.Point(24, 243);
            this.expirationLabel.Name = "expirationLabel";
            this.expirationLabel.Size = new System.Drawing.Size(74, 16);
            this.expirationLabel.TabIndex = 10;
            this.expirationLabel.Text = "*Expiration:";
            // 
            // paymentTypeLabel
            // 
            this.paymentTypeLabel.Location = new System.Drawing.Point(24, 140);
            this.paymentTypeLabel.Name = "paymentTypeLabel";
            this.paymentTypeLabel.Size = new System.Drawing.Size(137, 17);
            this.paymentTypeLabel.TabIndex = 6;
            this.paymentTypeLabel.Text = "*Card Type:";
            // 
            // expirationMonth
            // 
            this.expirationMonth.Location = new System.Drawing.Point(24, 259);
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
            this.expirationMonth.TabIndex = 11;
            this.expirationMonth.Value = new System.Decimal(new int[] {
																		   10,
																		   0,
																		   0,
																		   0});
            // 
            // ccvLabel
            // 
            this.ccvLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ccvLabel.Location = new System.Drawing.Point(136, 244);
            this.ccvLabel.Name = "ccvLabel";
            this.ccvLabel.Size = new System.Drawing.Size(144, 13);
            this.ccvLabel.TabIndex = 13;
            this.ccvLabel.Text = "*CC Verification code:";
            // 
            // ccvHelp
            // 
            this.ccvHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ccvHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            this.ccvHelp.ForeColor = System.Drawing.Color.DarkBlue;
            this.ccvHelp.Location = new System.Drawing.Point(182, 261);
            this.ccvHelp.Name = "ccvHelp";
            this.ccvHelp.Size = new System.Drawing.Size(62, 13);
            this.ccvHelp.TabIndex = 15;
            this.ccvHelp.Text = "What\'s this?";
            this.ccvHelp.Click += new System.EventHandler(this.ccvHelp_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(267, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select membership:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(25, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Price:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(25, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 19);
            this.label4.TabIndex = 4;
            this.label4.Text = "Duration:";
            // 
            // price
            // 
            this.price.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.price.Location = new System.Drawing.Point(121, 79);
            this.price.Name = "price";
            this.price.Size = new System.Drawing.Size(171, 19);
            this.price.TabIndex = 3;
            this.price.Text = "price";
            // 
            // duration
            // 
            this.duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.duration.Location = new System.Drawing.Point(121, 99);
            this.duration.Name = "duration";
            this.duration.Size = new System.Drawing.Size(167, 19);
            this.duration.TabIndex = 5;
            this.duration.Text = "duration";
            // 
            // membershipList
            // 
            this.membershipList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.membershipList.DropDownWidth = 300;
            this.membershipList.Location = new System.Drawing.Point(25, 45);
            this.membershipList.Name = "membershipList";
            this.membershipList.Size = new System.Drawing.Size(245, 21);
            this.membershipList.TabIndex = 1;
            this.membershipList.SelectedIndexChanged += new System.EventHandler(this.membershipList_SelectedIndexChanged);
            // 
            // _benefits
            // 
            this._benefits.Location = new System.Drawing.Point(310, 45);
            this._benefits.Multiline = true;
            this._benefits.Name = "_benefits";
            this._benefits.Size = new System.Drawing.Size(221, 173);
            this._benefits.TabIndex = 18;
            this._benefits.Text = "";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(310, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(267, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Benefits:";
            // 
            // MembershipRenew
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(551, 295);
            this.ControlBox = false;
            this.Controls.Add(this._benefits);
            this.Controls.Add(this.membershipList);
            this.Controls.Add(this.paymentType);
            this.Controls.Add(this.creditCardNumber);
            this.Controls.Add(this.ccv);
            this.Controls.Add(this.expirationYear);
            this.Controls.Add(this.creditCardNumberLabel);
            this.Controls.Add(this.expirationLabel);
            this.Controls.Add(this.paymentTypeLabel);
            this.Controls.Add(this.expirationMonth);
            this.Controls.Add(this.ccvLabel);
            this.Controls.Add(this.ccvHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.price);
            this.Controls.Add(this.duration);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MembershipRenew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renew Membership";
            ((System.ComponentModel.ISupportInitialize)(this.expirationYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationMonth)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This button is also the form's CancelButton and has DialogResult Cancel, so Esc ends
        /// here too and nothing is sent to the service.
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ok_Click(object sender, System.EventArgs e)
        {
            // Validation and service errors both end in the catch below, which shows the message.
            try 
            {
                // ValidateCustomerFields has already shown its message and focused the bad field,
                // so returning here leaves the dialog open with nothing sent.
                if (!ValidateCustomerFields())
                {
                    return;
                }

                int selectedIndex = membershipList.SelectedIndex;
                // The plan row comes from the index the user chose in the plan list.
                MembershipPlanDataSet.MembershipPlanRow mp = (MembershipPlanDataSet.MembershipPlanRow)membershipList.GetUserData(selectedIndex);
                // This stays null for free plans, so the service receives no payment method.
                PaymentMethodDataSet.PaymentMethodRow pmt= null;
                // This is the same price test the plan handler uses to decide whether payment
                // fields are shown.
                if (mp.Price > 0)
                {
                    selectedIndex = paymentType.SelectedIndex;
                    pmt = (PaymentMethodDataSet.PaymentMethodRow)paymentType.GetUserData(selectedIndex);
                }

                // A new agent is created for each click. The form keeps no agent between calls.
                Normero.POS.ClientAgent clientAgent = new Normero.POS.ClientAgent();

                // The plan sent is the row mp chosen in the list. The expiry is sent as the first
                // day of the chosen month.
                Normero.POS.WSClient.RenewMembershipResult ret = clientAgent.RenewMembership(
                    _appDef.DealerCode,
                    Normero.Security.NormeroUser.Current.EMail,
                    Normero.Security.NormeroUser.Current.UserData.Password,
                    mp,
                    pmt,
                    creditCardNumber.Text,
                    new DateTime((int)expirationYear.Value, (int)expirationMonth.Value, 1),
                    ccv.Text);

                // Each known result gets its own message, and any other value falls to the generic
                // text.
                switch (ret)
                {
                    case Normero.POS.WSClient.RenewMembershipResult.Success:
                        MessageBox.Show("Your password has been renewed.", System.Windows.Forms.Application.ProductName);
                        break;
                    case Normero.POS.WSClient.RenewMembershipResult.InvalidPayment:
                        MessageBox.Show("Please make sure the payment information is valid and try again.", System.Windows.Forms.Application.ProductName);
                        break;
                    case Normero.POS.WSClient.RenewMembershipResult.InvalidCredentials:
                        MessageBox.Show("There was a problem with your membership credentials.  Please try again.", System.Windows.Forms.Application.ProductName);
                        break;
                    default:
                        MessageBox.Show("An error occurred while renewing your membership.", System.Windows.Forms.Application.ProductName);
                        break;
                }

                // The dialog closes after every reply from the service, failures included. Only an
                // exception leaves it open for another try.
                Close();
            }
            catch (Exception exp) 
            {
                // The exception text follows a blank line. Close is skipped, so the user can
                // correct the input and press OK again.
                MessageBox.Show("An error occurred while renewing your membership.\r\n\r\n" + exp.Message);
            }
        }

        /// <summary>
        /// Returns false at the first failing check, after showing one message and moving focus to
        /// that field. Later checks are not run, so each click reports only one problem. Returns
        /// true when all three checks pass or are ignored.
        /// </summary>
        private bool ValidateCustomerFields()
        {
            bool isValid = true;

            int CreditCardNumberDigits = 0;
            int CcvDigits = 0;
            // Day 28 exists in every month, so any month from 1 to 12 gives a valid date. A card
            // stays accepted until the 28th of its expiry month: 10/2007 is rejected from 28 Oct
            // 2007 onward.
            DateTime expires = new DateTime((int)expirationYear.Value, (int)expirationMonth.Value, 28);

            // When the payment fields are hidden, both digit counts stay 0. The checks below still
            // run the validators but ignore their result.
            if (creditCardNumber.Visible)
            {
                // The digit limits come from the selected payment method. Its AccountNumberDigits
                // and CcvDigits are passed to the CheckValid calls below.
                int selectedIndex = paymentType.SelectedIndex;
                PaymentMethodDataSet.PaymentMethodRow pmt = (PaymentMethodDataSet.PaymentMethodRow)paymentType.GetUserData(selectedIndex);

                CreditCardNumberDigits = pmt.AccountNumberDigits;
                CcvDigits = pmt.CcvDigits;
            }

            try 
            {
                // The validator is called before the Visible test, so it also runs with 0 digits
                // for hidden fields. Any exception it throws is turned into the
                // ApplicationException below.
                if (!Normero.PhotoFinale.Utility.CheckValid.CreditCardNumber(creditCardNumber.Text, CreditCardNumberDigits)  && creditCardNumber.Visible)
                {
                    // Focus and SelectAll put the cursor on the rejected number so the user can
                    // retype it at once.
                    System.Windows.Forms.MessageBox.Show("Please enter a valid credit card number.", "Credit Card Information Incomplete");
                    creditCardNumber.Focus();
                    creditCardNumber.SelectAll();
                    isValid = false;
                }
                else if (expires < DateTime.Now && expirationMonth.Visible)
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a credit card date that is not expired.", "Credit Card Invalid");
                    expirationMonth.Focus();
                    isValid = false;
                }
                else if (!Normero.PhotoFinale.Utility.CheckValid.Ccv(ccv.Text, CcvDigits) && ccv.Visible)
                {
                    System.Windows.Forms.MessageBox.Show("Please enter your credit card verification code.  For help understanding what this is, click 'What's this?'.", "Verification Code Incomplete");
                    ccv.Focus();
                    ccv.SelectAll();
                    isValid = false;
                }            		
            } 
            catch (Exception exp) 
            {
                // The original exception is logged here because the ApplicationException thrown
                // next carries only a fixed message.
                Normero.PhotoFinale.Utility.Log.Exception(exp);
                // Any failure is reported to ok_Click as a single ApplicationException. Its catch
                // shows the message and keeps the dialog open.
                throw new ApplicationException("Customer information error.");				
            }
            // True unless one of the branches above cleared it.
            return isValid;
        }

        /// <summary>
        /// Sets the Visible flag of all ten payment controls together. These flags are what
        /// ValidateCustomerFields reads to decide which checks count.
        /// </summary>
        private void ShowPaymentFields(bool show)
        {
            paymentTypeLabel.Visible = show;
            paymentType.Visible = show;
            creditCardNumberLabel.Visible = show;
            creditCardNumber.Visible= show;
            expirationLabel.Visible= show;
            expirationMonth.Visible = show;
            expirationYear.Visible = show;
            ccvLabel.Visible = show;
            ccvHelp.Visible = show;
            ccv.Visible = show;
        }

        /// <summary>
        /// Decides payment visibility from the selected plan and the selected payment method
        /// together.
        /// </summary>
        private void paymentType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int selectedIndex = membershipList.SelectedIndex;
                // A negative index means no plan is selected, so mp becomes null and no lookup
                // with -1 is made.
                MembershipPlanDataSet.MembershipPlanRow mp = selectedIndex < 0 ? null : (MembershipPlanDataSet.MembershipPlanRow)membershipList.GetUserData(selectedIndex);

                // Payment entry is hidden when there are no payment methods, no plan is selected
                // or the selected plan costs nothing.
                if (_appDef.PaymentMethods.Count == 0 || mp == null || mp.Price <= 0)
                {				
                    ShowPaymentFields(false);
                }
                else
                {               
                    // All fields are shown first. The payment method's RequireCcv and
                    // RequireExpiration then hide the parts it does not use.
                    ShowPaymentFields(true);
                    selectedIndex = paymentType.SelectedIndex;
                    PaymentMethodDataSet.PaymentMethodRow pmt = (PaymentMethodDataSet.PaymentMethodRow)paymentType.GetUserData(selectedIndex);

                    // RequireCcv switches the code box, its label and the help link together.
                    if (pmt.RequireCcv)
                    {
                        ccv.Visible = true;
                        ccvHelp.Visible = true;
                        ccvLabel.Visible = true;
                    }
                    else 
                    {
                        ccv.Visible = false;
                        ccvHelp.Visible = false;
                        ccvLabel.Visible = false;
                    }

                    // RequireExpiration switches the label and both month and year pickers
                    // together.
                    if (pmt.RequireExpiration)
                    {
                        expirationLabel.Visible= true;
                        expirationMonth.Visible = true;
                        expirationYear.Visible = true;
                    }
                    else 
                    {
                        expirationLabel.Visible= false;
                        expirationMonth.Visible = false;
                        expirationYear.Visible = false;
                    }
                }
            } 
            catch (Exception exp) 
            {
                Normero.PhotoFinale.Utility.Log.Exception(exp);
                // The ApplicationException leaves the event handler. When it is raised during the
                // constructor's SelectedIndex assignment, it propagates out of the constructor.
                throw new ApplicationException("Payment type change error.");
            }
        }

        /// <summary>
        /// Fills price, duration and benefits from the selected plan, and shows or hides the whole
        /// payment block by price.
        /// </summary>
        private void membershipList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try 
            {        
                int selectedIndex = membershipList.SelectedIndex;
                // Any exception in this block is swallowed by the empty catch. Labels set before
                // the failure keep their new text, and the rest keep their old text.
                MembershipPlanDataSet.MembershipPlanRow mp = (MembershipPlanDataSet.MembershipPlanRow)membershipList.GetUserData(selectedIndex);
                if (mp.Price > 0)
                {
                    // "$0.##" drops trailing zeros: 30 gives "$30" and 29.5 gives "$29.5".
                    price.Text = mp.Price.ToString("$0.##") + " per year";
                    // This shows every payment field, regardless of what the selected payment
                    // method requires.
                    ShowPaymentFields(true);
                }
                else 
                {
                    price.Text = "Free";
                    ShowPaymentFields(false);
                }
                // The plan's Description is shown as plain text in the multiline benefits box.
                _benefits.Text = mp.Description;
                // 1 gives "1 month" and 12 gives "12 months". Values of 1 or less keep the
                // singular form.
                duration.Text = mp.MonthDuration + " month";
                if(mp.MonthDuration > 1)
                {
                    duration.Text += "s";
                }
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Opens the verification code help as a modal dialog, and the using block disposes it when
        /// the dialog closes.
        /// </summary>
        private void ccvHelp_Click(object sender, System.EventArgs e)
        {
            // The local variable hides the ccv text box field. global:: picks the top-level Ccv
            // type.
            using (global::Ccv ccv = new global::Ccv())
            {
                ccv.ShowDialog();
            }
        }

    }
}
