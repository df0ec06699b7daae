/*
 * Runs the customer-facing steps of the order wizard. Page Load handlers hand off to page
 * initializers, and Next/Back handlers validate billing, delivery and basket input, setting
 * e.Cancel to hold the wizard on the current page. The summary page preauthorizes payment and
 * calls SubmitOrder, which shows a progress form and pumps messages until photo upload and basket
 * processing settle. While that progress form field is set, Back and Next are refused, and a
 * non-empty order number label marks the order as already submitted. The gift page fills its list
 * with placeholder thumbnails on the UI thread, fetches real thumbnails on a background delegate,
 * and hands them back through Invoke, where a category tag discards stale results.
 */
namespace Normero.PhotoFinale.Order
{
    using System.ComponentModel;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using Normero.PhotoFinale.Controls;
    using Normero.Storage;
    using Normero.Platform;
    using Normero.Lab.Entity;
    using Normero.POS;
    using Normero.POS.WSClient;
    using Normero.PhotoFinale.Utility;
    using Normero.PhotoFinale.Base;
    using ActiproSoftware.Wizard;
    using System.Windows.Forms.VisualStyles;

    public partial class OrderWizard : Form
	{
		// Validate info with UI.
		private bool ValidateCustomerFields()
		{
			// result starts true and is cleared by the first failing check; the else-if chain
			// shows one message per attempt and moves focus to the field that failed.
			bool result = true;
			// The expiration date is built on day 28, a day every month has, so its constructor
			// only throws when a spinner holds an out-of-range month or year, and that throw lands
			// in the catch below.
			try
			{
				// Validate expiration date.
				DateTime date = new DateTime((int)expirationYear.Value, (int)expirationMonth.Value, 28);

				// Validate payment type.
				int accountDigits = 0;
				// When the basket needs no payment these stay at 0 and false, so the card-number
				// test is skipped; the CCV and expiration tests are also skipped because
				// ValidatePaymentOptions has hidden those controls.
				int ccvDigits = 0;
				bool requireCardNumber = false;
				bool requireHouseAccount = false;
				if (_posHelper.Basket.RequiresPayment)
				{
					// With no payment type selected (index -1) neither flag is set, so no account
					// number is checked on this attempt.
					int index = paymentType.SelectedIndex;
					if (index != -1)
					{
						// The row attached to the combo item supplies the account number length
						// and CCV length for the chosen payment method.
						PaymentMethodDataSet.PaymentMethodRow row = (PaymentMethodDataSet.PaymentMethodRow)paymentType.GetUserData(index);
						accountDigits = row.AccountNumberDigits;
						ccvDigits = row.CcvDigits;

						// Determine if the payment type is a house account or a credit card.
						if (row.Validate)
						{
							// Validate true routes the number to the credit-card check with the
							// method's digit count; false sends the same text to the house-account
							// check instead.
							requireCardNumber = true;
						}
						else
						{
							requireHouseAccount = true;
						}
					}
				}

				// Client side data validation.
				if (!CheckValid.Name(billingFirstName.Text))
				{
					// Each failing check shows a message, focuses the field and selects its text
					// so the customer can retype it at once.
					System.Windows.Forms.MessageBox.Show(this, "Please enter your first name before completing this order.", "First Name Incomplete");
					billingFirstName.Focus();
					billingFirstName.SelectAll();
					result = false;
				}
				else if (!CheckValid.Name(billingLastName.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter your last name before completing this order.", "Last Name Incomplete");
					billingLastName.Focus();
					billingLastName.SelectAll();
					result = false;
				}
				else if (!CheckValid.Address(billingAddress.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter your address before completing this order.", "Address Information Incomplete");
					billingAddress.Focus();
					billingAddress.SelectAll();
					result = false;
				}
				else if (!CheckValid.City(billingCity.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter your city before completing this order.", "City Information Incomplete");
					billingCity.Focus();
					billingCity.SelectAll();
					result = false;
				}
				else if (!CheckValid.State(billingState.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter a valid two letter state abbreviation before completing this order.", "State Information Incomplete");
					billingState.Focus();
					billingState.SelectAll();
					result = false;
				}
				else if (!CheckValid.EMail(billingEMail.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter a valid e-mail address.", "Invalid E-Mail Address");
					billingEMail.Focus();
					billingEMail.SelectAll();
					result = false;
				}
				else if (!CheckValid.Zip(billingZip.Text, billingState.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter your zip code before completing this order.", "Zip Code Information Incomplete");
					billingZip.Focus();
					billingZip.SelectAll();
					result = false;
				}
				else if (!CheckValid.PhoneNumber(billingPhone.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter your phone number with area code before completing this order.", "Phone Number Incomplete");
					billingPhone.Focus();
					billingPhone.SelectAll();
					result = false;
				}
				else if ((requireCardNumber && !CheckValid.CreditCardNumber(creditCardNumber.Text, accountDigits)) || (requireHouseAccount && !CheckValid.HouseAccountNumber(creditCardNumber.Text)))
				{
					// One message covers both the credit-card and the house-account failure, since
					// both read the same creditCardNumber box.
					System.Windows.Forms.MessageBox.Show(this, "Please enter a valid credit card number before completing this order.", "Credit Card Information Incomplete");
					creditCardNumber.Focus();
					creditCardNumber.SelectAll();
					result = false;
				}
				else if (date < DateTime.Now && expirationMonth.Visible)
				{
					// The date built above is midnight on the 28th of the chosen month, so
					// choosing the current month and year fails here from that moment on; the test
					// only applies while the expiration controls are visible.
					System.Windows.Forms.MessageBox.Show(this, "Please enter a credit card date that is not expired.", "Credit Card Invalid");
					expirationMonth.Focus();
					result = false;
				}
				else if (!CheckValid.Ccv(ccv.Text, ccvDigits) && ccv.Visible)
				{
					// The CCV test only blocks while the CCV box is visible, which
					// ValidatePaymentOptions ties to the selected method's RequireCcv flag.
					System.Windows.Forms.MessageBox.Show(this, "Please enter your credit card verification code before completing this order.  For help with Ccv, click 'What's this?'.", "Verification Code Incomplete");
					ccv.Focus();
					ccv.SelectAll();
					result = false;
				}
				else if (!CheckValid.PhoneNumber(this.billingPhone.Text))
				{
					System.Windows.Forms.MessageBox.Show(this, "Please enter your phone number with area code before completing this order.", "Phone Number Incomplete");
					this.billingPhone.Focus();
					this.billingPhone.SelectAll();

					// Prevent wizard from advancing.
					result = false;
				}

				// Save the user info so the user doesn't have to enter data again when returning over the internet.
				// Kiosk in-store entry doesn't need this.
				if (result && !_InStoreUIEnabled)
				{
					// Values are written only after every check passed, and SaveSettings runs once
					// after all nine keys are set.
					Config.SetValue("Billing EMail", billingEMail.Text);
					Config.SetValue("Billing Phone", billingPhone.Text);
					Config.SetValue("Billing FirstName", billingFirstName.Text);
					Config.SetValue("Billing LastName", billingLastName.Text);
					Config.SetValue("Billing Address", billingAddress.Text);
					Config.SetValue("Billing City", billingCity.Text);
					Config.SetValue("Billing State", billingState.Text);
					Config.SetValue("Billing Zip", billingZip.Text);
					Config.SetValue("Billing Company", billingCompany.Text);
					Config.SaveSettings();
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as an out-of-range expiration spinner or a failed cast of
				// the payment row, is logged and replaced by an ApplicationException with a fixed
				// message; the original goes only to the log.
				Log.Exception(ex);
				throw new ApplicationException("Customer information error. (Validate)");
			}
			
			return result;
		}

		/// <summary>
		/// This and the other page Load handlers only hand off to the matching Initialize method;
		/// the photo page receives the shared _selectedPhotos collection whose PhotoPaths later
		/// handlers read.
		/// </summary>
		private void pageSelectPhotos_Load(object sender, System.EventArgs e)
		{
			InitializePhotoSelectionPage(_selectedPhotos);
		}

		private void pageOrderCD_Load(object sender, System.EventArgs e)
		{
			InitializeOrderCDPage();
		}

		private void pageOrderPrints_Load(object sender, System.EventArgs e)
		{
			InitializeOrderPrintsPage();
		}

		private void pageCustomerInformation_Load(object sender, System.EventArgs e)
		{
			InitializeCustomerInformationPage();
		}

		private void pageDeliveryMethod_Load(object sender, System.EventArgs e)
		{
			InitializeDeliveryPage();		
		}

		private void pageOrderSummary_Load(object sender, EventArgs e)
		{
			InitializeSummaryPage();
		}

		private void pageDeliveryMethod_NextButtonClick(object sender, WizardPageCancelEventArgs e)
		{
            // Setting e.Cancel keeps the wizard on this page, and returning without it lets the
            // wizard advance. SubmitOrder sets ReadOnly after a successful submission, so after
            // that this page advances without validating or saving anything.
            try
            {
                // Don't do anything in read-only mode.
                if (this.ReadOnly)
                {
                    return;
                }

                // Validate UI and save new delivery info to client app settings.
                if (this.pickup.Checked && this.pickupLocation.Items.Count == 0)
                {
                    // Pickup with an empty location list cannot be completed, so the customer is
                    // kept here to choose another method.
                    System.Windows.Forms.MessageBox.Show(this, "You have selected the pickup option but there are no pickup locations available.  Please choose another delivery method.", "Order Delivery");

                    // Prevent wizard from advancing.
                    e.Cancel = true;
                    return;
                }
                else if (this.ship.Checked && !this.shipToBillingAddress.Checked)
                {
                    // Validate the shipping information fields.
                    if (!CheckValid.Name(this.shippingFirstName.Text))
                    {
                        // Recipient fields are only checked when shipping to an address other than
                        // billing. The first failing field stops the chain, and here phone is
                        // checked before address, unlike the billing order.
                        System.Windows.Forms.MessageBox.Show(this, "Please enter the recipient's first name before completing this order.", "Recipient's First Name Incomplete");
                        this.shippingFirstName.Focus();
                        this.shippingFirstName.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.Name(this.shippingLastName.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter the recipient's last name before completing this order.", "Recipient's Last Name Incomplete");
                        this.shippingLastName.Focus();
                        this.shippingLastName.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.PhoneNumber(this.shippingPhone.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter your phone number with area code before completing this order.", "Phone Number Incomplete");
                        this.shippingPhone.Focus();
                        this.shippingPhone.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.Address(this.shippingAddress.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter the recipient's address before completing this order.", "Recipient's Shipping Address Incomplete");
                        this.shippingAddress.Focus();
                        this.shippingAddress.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.City(this.shippingCity.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter the recipient's city before completing this order.", "Recipient's City Information Incomplete");
                        this.shippingCity.Focus();
                        this.shippingCity.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.State(this.shippingState.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter the recipient's two letter state abbreviation before completing this order.", "Recipient's State Information Incomplete");
                        this.shippingState.Focus();
                        this.shippingState.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.EMail(this.shippingEMail.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter a valid e-mail address.", "Invalid E-Mail Address");
                        this.shippingEMail.Focus();
                        this.shippingEMail.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }
                    else if (!CheckValid.Zip(this.shippingZip.Text, this.shippingState.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Please enter the recipient's zip code before completing this order.", "Recipient's Zip Code Incomplete");
                        this.shippingZip.Focus();
                        this.shippingZip.SelectAll();

                        // Prevent wizard from advancing.
                        e.Cancel = true;
                        return;
                    }

                    // Shipping details are remembered for later sessions only outside the in-store
                    // UI, and only after every recipient check passed.
                    if (!_InStoreUIEnabled)
                    {
                        Config.SetValue("Shipping First Name", shippingFirstName.Text);
                        Config.SetValue("Shipping Last Name", shippingLastName.Text);
                        Config.SetValue("Shipping Address", shippingAddress.Text);
                        Config.SetValue("Shipping City", shippingCity.Text);
                        Config.SetValue("Shipping State", shippingState.Text);
                        Config.SetValue("Shipping Zip", shippingZip.Text);
                        Config.SetValue("Shipping Phone", shippingPhone.Text);
                        Config.SetValue("Shipping Company", shippingCompany.Text);
                        Config.SetValue("Shipping EMail", shippingEMail.Text);
                        Config.SaveSettings();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown as an ApplicationException with a fixed
                // message.
                Log.Exception(ex);
                throw new ApplicationException("Delivery page next error.");
            }
		}

		private void pageOrderPrints_NextButtonClick(object sender, WizardPageCancelEventArgs e)
		{
            // Double prints are reconciled against the selected photos before the item count is
            // read, so the emptiness test sees the basket after that adjustment.
            Log.Trace("pageOrderPrints_NextButtonClick");

            _posHelper.AdjustOrderForDoublePrints(_selectedPhotos.PhotoPaths);

			// An empty basket only blocks here when the wizard has no gifts page; with that page
			// present the customer can still add gift items on it.
			if (this.wizard.Pages.Contains(pageOrderGifts) == false && _basket.Items.Count < 1)
			{
				MessageBox.Show(this, "No items have been added to the order yet.  To continue to please add an item to the order.", _appDef.Brand.Name);
				e.Cancel = true;
                return;
			}		
		}

		private void ccvHelp_Click(object sender, System.EventArgs e)
		{
            try
            {
                // The CCV help dialog is modal and disposed by the using block; any failure is
                // only logged and does not propagate from the click.
                using (Ccv ccv = new Ccv())
                {
                    ccv.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
		}

		private void paymentType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing payment method re-evaluates which card fields are shown, which in turn
			// decides whether the expiration and CCV checks run in ValidateCustomerFields.
			ValidatePaymentOptions();
		}

		private void ValidatePaymentOptions()
		{
			try
			{
				// All payment controls are shown first, then the selected method may hide the CCV
				// or expiration group; with no payment methods or no selection they all stay
				// visible.
				if (_posHelper.Basket.RequiresPayment)
				{
					paymentTypeLabel.Visible = true;
					paymentType.Visible = true;
					creditCardNumberLabel.Visible = true;
					creditCardNumber.Visible = true;
					secureLock.Visible = true;
					secureLabel.Visible = true;
					expirationLabel.Visible = true;
					expirationMonth.Visible = true;
					expirationYear.Visible = true;
					ccv.Visible = true;
					ccvHelp.Visible = true;
					ccvLabel.Visible = true;

					// The guard avoids reading user data at index -1 before any payment type has
					// been chosen.
					if (_appDef.PaymentMethods.Count > 0 && paymentType.SelectedIndex >= 0)
					{
						int index = paymentType.SelectedIndex;
						PaymentMethodDataSet.PaymentMethodRow payment = (PaymentMethodDataSet.PaymentMethodRow)paymentType.GetUserData(index);
						if (payment.RequireCcv)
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

						if (payment.RequireExpiration)
						{
							expirationLabel.Visible = true;
							expirationMonth.Visible = true;
							expirationYear.Visible = true;
						}
						else
						{
							expirationLabel.Visible = false;
							expirationMonth.Visible = false;
							expirationYear.Visible = false;
						}
					}
				}
				else
				{
					// A basket that needs no payment hides every payment control, and those hidden
					// controls are what lets the CCV and expiration checks pass.
					paymentTypeLabel.Visible = false;
					paymentType.Visible = false;					
					creditCardNumberLabel.Visible = false;
					creditCardNumber.Visible = false;
					secureLock.Visible = false;
					secureLabel.Visible = false;
					expirationLabel.Visible = false;
					expirationMonth.Visible = false;
					expirationYear.Visible = false;
					ccv.Visible = false;
					ccvHelp.Visible = false;
					ccvLabel.Visible = false;
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				throw new ApplicationException("Payment validation error.");
			}
		}

		private void pageOrderSummary_BackButtonClick(object sender, WizardPageCancelEventArgs e)
		{
			// Prevent back button if uploading photos to server.
			if (_uploadProgressForm != null)
			{
				// _uploadProgressForm is set by SubmitOrder and cleared in its finally block or by
				// the Cancel handler, so Back is refused while a submission is running.
				e.Cancel = true;
			}
		}

		private void pageOrderSummary_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Prevent advancing to order page if already uploading images.
			if (_uploadProgressForm != null)
			{
				// Same flag as the Back handler: Next is refused while SubmitOrder still owns the
				// progress form. A non-empty order number label means SubmitOrder already
				// succeeded, so the next branch lets the wizard advance without charging or
				// submitting again.
				e.Cancel = true;
				return;
			}
			else if (this.orderNumberLabel.Text != "")
			{
                // Do not continue to process the order if we've already done this once.
                return;
			}

			// The basket is brought up to date in this order, double-print adjustment then form
			// fields copied into the order, so preauthorization is requested for the final total.
			_posHelper.AdjustOrderForDoublePrints(_selectedPhotos.PhotoPaths);
			TransferFormDataToOrder();

			// Preauthorize the payment before we process the order.
			try
			{
				// A non-success charge result cancels the advance and jumps back to the customer
				// information page so the card details can be corrected.
				ChargeResult result = _posHelper.Basket.PreauthorizePayment();
				if (result.ResultCode != ResultCodeEnum.Success)
				{
					System.Windows.Forms.MessageBox.Show(this, "We were unable to authorize this credit card for the amount of " + _basket.Total.ToString("c") + ".\r\n\r\nPlease verify your information is correct.", Application.ProductName);
					e.Cancel = true;
					this.wizard.SelectedPage = pageCustomerInformation;
					return;
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				// An exception from preauthorization only blocks the order when payment is
				// required; for a basket that needs no payment it is logged and submission goes
				// ahead.
				if (_posHelper.Basket.RequiresPayment)
				{
					System.Windows.Forms.MessageBox.Show(this, "We were unable to authorize this credit card for the amount of " + _basket.Total.ToString("c") + ".\r\n\r\nPlease verify your information is correct.", Application.ProductName);
					e.Cancel = true;
					this.wizard.SelectedPage = pageCustomerInformation;
					return;
				}
			}

			// Attempt to submit the order to the server.
			bool canceled = SubmitOrder();
			// SubmitOrder returns true for a cancelled or failed submission; the wizard then
			// disposes the basket and closes instead of advancing.
			if (canceled)
			{
				e.Cancel = true;
				_basket.Dispose();
				this.Close();
			}
		}

		public bool SubmitOrder()
		{
			// Returns true when the submission was cancelled or failed and false when the basket
			// was submitted. The form is disabled while the progress form is shown, and the
			// finally block closes the progress form, clears the field the Back and Next handlers
			// test, and re-enables the form on every exit path.
			try
			{
				// Upload any photos in the order.
				_uploadProgressForm = new BusyProgressImageForm();
				_uploadProgressForm.Text = "  " + _appDef.Brand.Name + " appreciates your order";
				this.AddOwnedForm(_uploadProgressForm);
				this.Enabled = false;
				_uploadProgressForm.Show();

				// The loop polls every 50 ms, pumping messages so the progress form stays
				// responsive, until the transfer is no longer Uploading and basket processing is
				// no longer NotComplete; neither field is changed in this method.
				while ((_transferState == FileTransferState.Uploading) || (_basketProcessingComplete == BasketProcessing.NotComplete))
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);

					// Closing the progress form with Cancel stops the upload and reports the
					// submission as cancelled.
					if (_uploadProgressForm.DialogResult == DialogResult.Cancel)
					{
						StopPhotoUpload();
						return true;
					}
				}

				// After one more message pump, submission needs either a Finished transfer or an
				// order with no photo paths; any other end state reports a problem and returns
				// true.
				Application.DoEvents();

				// Determine whether to place or submit the order.
				if ((_transferState == FileTransferState.Finished) || _posHelper.GetOrderPhotoPaths().Count == 0)
				{
					if (_directOrderEnabled)
					{
						// Direct ordering points the static ClientAgent host and port at values
						// read from Config before submitting through DirectOrderBasketProvider;
						// the int cast throws if the port setting is missing or not an int, and
						// the general catch reports that.
						string hostName = (string)Config.GetValue("Direct Order Host");
						int hostPort = (int)Config.GetValue("Direct Order Port");
						Normero.POS.ClientAgent.OrderServerHostName = hostName;
						Normero.POS.ClientAgent.OrderServerHostPort = hostPort;
					}

                    Log.Trace("_basket.Submit: Ready to call");
					if (_directOrderEnabled)
					{
						// The returned order number goes into orderNumberLabel, which the summary
						// Next handler reads as proof that the order was already submitted.
						orderNumberLabel.Text = _basket.Submit(new DirectOrderBasketProvider());
					}
					else
					{
						orderNumberLabel.Text = _basket.Submit();
					}
                    Log.Trace("_basket.Submit: Call returned - " + orderNumberLabel.Text);

					submitLabel.Text = "Your order has been successfully submitted to " + _appDef.Brand.Name + " for processing.";
					// ReadOnly makes the delivery page's Next handler skip validation from here
					// on.
					this.ReadOnly = true;
					return false;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, "There was a problem submitting your order.  Please report this error at www.photo-support.example/support", Application.ProductName);
					return true;
				}
			}
			catch (System.Net.WebException webEx)
			{
				// Either failure stops the photo upload, logs, tells the customer and returns
				// true; a WebException gets a message about the Internet connection, anything else
				// shows its own message text.
				StopPhotoUpload();
				Log.Exception(webEx);
				System.Windows.Forms.MessageBox.Show(this, "There was a problem submitting your order.  If you are sure your Internet connection is working properly please report this error at www.photo-support.example/support", Application.ProductName);
				return true;
			}
			catch (Exception ex)
			{
				StopPhotoUpload();
				Log.Exception(ex);
				System.Windows.Forms.MessageBox.Show(this, "Your order was not submitted because an error has occurred.  " + ex.Message, _appDef.Brand.Name);
				return true;
			}
			finally
			{
				if (_uploadProgressForm != null)
				{
					_uploadProgressForm.Close();
					_uploadProgressForm = null;
				}
				this.Enabled = true;
			}
		}

        private void printOrder_Click(object sender, System.EventArgs e)
        {
        }

		private void shippingMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Form data is copied into the order first so ShippingTotal reflects the newly
				// chosen method before the estimate is shown.
				TransferFormDataToOrder();
				ValidateShippingCost();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				throw new ApplicationException("Shipping type change error.");
			}
		}

		private void ValidateShippingCost()
		{
			try
			{
				// The total is formatted with the current culture's currency format; if reading it
				// throws, the error is only logged and the previous estimate text stays.
				shippingCost.Text = "Estimated cost: " + _basket.ShippingTotal.ToString("c");
			}
			catch (Exception ex)
			{
				Log.Exception("Validate Shipping - " + ex.ToString());
			}
		}

		private void wizard_CancelButtonClick(object sender, EventArgs e)
		{
			// If still uploading then cancel photo transfer.
			if (_uploadProgressForm != null)
			{
				_uploadProgressForm.Close();
				_uploadProgressForm = null;
			}
			// Once the progress form is gone the form is re-enabled and messages are pumped, then
			// the upload is stopped and the basket disposed; the wizard form closes last.
			this.Enabled = true;
			Application.DoEvents();
			StopPhotoUpload();
			_basket.Dispose();
			this.Close();
		}

		private void wizard_FinishButtonClick(object sender, EventArgs e)
		{
			// Finish releases the basket and closes the form the same way Cancel does, with no
			// upload to stop.
			_basket.Dispose();
			this.Close();
		}

		private void giftList_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the first selected item is used; an empty selection returns without
				// touching the basket.
				if (giftList.SelectedItems.Count == 0)
				{
					return;
				}

				ProductDataSet.ProductRow product = (ProductDataSet.ProductRow)giftList.GetUserData(giftList.SelectedIndices[0]);
				TemplateForm form = null;
				// result starts at OK so a product without a template goes straight to quantity
				// confirmation with no template dialog.
				DialogResult result = DialogResult.OK;

				// Prompt to customize the gift before allowing the user to order it.
				if (!product.IsidTemplateNull())
				{
					// A busy form covers creating and showing the TemplateForm and is closed in
					// finally, even when the TemplateForm constructor or dialog throws.
					BusyForm downloadingPhotoForm = null;
					try
					{
						downloadingPhotoForm = new BusyForm("Downloading");
						downloadingPhotoForm.Show();
						Application.DoEvents();
						form = new TemplateForm(product, _posHelper, _selectedPhotos.PhotoPaths);
						result = form.ShowDialog();
					}
					finally
					{
						if (downloadingPhotoForm != null)
						{
							downloadingPhotoForm.Close();
						}
					}
				}

				// Confirm the quantity of gifts to order.
				using (form)
				{
					// form stays null for products without a template, and a using block on null
					// disposes nothing. In the Cancel branch below form is always set, because
					// result can only become Cancel from the template dialog.
					if (result == DialogResult.OK)
					{
						if (!product.IsidTemplateNull())
						{
							// Valid templates downloaded, so order is OK to process.  Show quantity confirmation form.
							using (TemplateConfirm confirm = new TemplateConfirm(form.TemplateView, product, _posHelper, 1))
							{
								// The confirmation starts at quantity 1; OK with a positive
								// quantity adds that many with the template view's photo paths and
								// template, while OK with 0 removes the product from the order.
								result = confirm.ShowDialog();
								if (result == DialogResult.OK)
								{
									if (confirm.Quantity > 0)
									{
										_posHelper.BasketItemIncrementQuantity(product, confirm.Quantity, form.TemplateView.GetPhotoPaths(), form.TemplateView.Template);
									}
									else
									{
										_posHelper.RemoveProductFromOrder(product);
									}
								}
							}
						}
						else
						{
							// No template to download, show quantity confirmation form.
							using (TemplateConfirm confirm = new TemplateConfirm(null, product, _posHelper, 1))
							{
								// Without a template the same quantity rule applies, but the item
								// gets an empty photo list and a null template.
								result = confirm.ShowDialog();
								if (result == DialogResult.OK)
								{
									if (confirm.Quantity > 0)
									{
										_posHelper.BasketItemIncrementQuantity(product, confirm.Quantity, new System.Collections.Generic.List<string>(), null);
									}
									else
									{
										_posHelper.RemoveProductFromOrder(product);
									}
								}
							}
						}
					}
					else if (result == DialogResult.Cancel)
					{
						// Remove the item from the basket if we deleted it manually in the template form.
						if (form.RemoveAll == true)
						{
							// Cancel leaves the basket alone unless the template form reports that
							// the customer removed all of this product there.
							_posHelper.RemoveProductFromOrder(product);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are only logged; nothing is rethrown from this handler.
				Log.Exception(ex);
			}
		}

		private void categoryList_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// With no selected category the handler returns and the gift list keeps its
				// current items.
				if (categoryList.SelectedItems.Count == 0)
				{
					return;
				}

				// Clear existing selections.
				CategoryDataSet.CategoryRow category = (CategoryDataSet.CategoryRow)categoryList.GetUserData(categoryList.SelectedItems[0].Index);
				// BeginUpdate/EndUpdate suppress redrawing while the list is cleared and refilled
				// with placeholder images.
				this.giftList.BeginUpdate();

				// Populate the gifts for this category; this adds default placeholder thumbnails to the product list.
				PopulateGiftItems(category);

				// Download the actual thumbnails from the server in the background.
				this.giftList.EndUpdate();
				// GiftDownload runs through BeginInvoke on a thread pool thread, so the handler
				// returns while the placeholders show; passing the same category row lets the
				// finished image list carry the tag PopulateGiftItems gave the placeholders.
				GiftDownloadDelegate del = new GiftDownloadDelegate(GiftDownload);
				del.BeginInvoke(category, null, null);
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}

		private void SetGiftImageList(ImageList imageList)
		{
			// Reached through giftList.Invoke from GiftDownload, so it runs on the thread that
			// owns the list.
			Debug.Assert(!this.giftList.InvokeRequired, "This method should be invoked only from the UI thread.");

			// Each list is tagged with its category. A download for a category no longer shown
			// finishes too late and is dropped.
			if (this.giftList.LargeImageList.Tag != imageList.Tag)
			{
				// Tags are compared as object references. Example: the customer picks category A,
				// then B; A's download finishes after B's placeholders were installed, its tag A
				// differs from B, and A's images are discarded.
				return;
			}

			// Update the image list.
			this.giftList.LargeImageList = imageList;

			// Update the UI to visually refresh the image list.
			Application.DoEvents();
		}

		private int PopulateGiftItems(CategoryDataSet.CategoryRow category)
		{
			try
			{
				// Item i is added with image index i, matching placeholder i; GiftDownload adds
				// exactly one image per product, real or default, so the indices keep lining up.
				ProductDataSet.ProductRow[] items = _posHelper.GetCategoryProductList(category);
				ImageList imageList = CreateDefaultGiftImageList(items.Length);
				// The category tag is what SetGiftImageList matches against when the background
				// images arrive.
				imageList.Tag = category;
				this.giftList.Items.Clear();
				this.giftList.LargeImageList = imageList;

				// Populate the list contents
				for (int i = 0; i < items.Length; i++)
				{
					// The shown price is list price minus the basket's discount for that product;
					// a 19.99 item with a 5.00 discount is labelled 14.99 in the current currency
					// format.
					decimal discount = _posHelper.Basket.GetProductDiscount(items[i]);
					decimal prod_price = items[i].Price - discount;

					string name = items[i].Name + "  (" + prod_price.ToString("c") + ")";
					ListViewItem item = new ListViewItem(name, i);
					ProductDataSet.ProductRow val = items[i];
					this.giftList.AddUserDataItem(item, val);
				}
				return items.Length;
			}
			catch (Exception ex)
			{
				// On failure the error is logged and 0 is returned; items added before the failure
				// stay in the list.
				Log.Exception(ex);
				return 0;
			}
		}

		private ImageList CreateDefaultGiftImageList(int count)
		{
			// Create a new image list with place holder images (a box that says "Press VIEW button for thumbnail" or something similar.
			ImageList imageList = null;
			// One waiting image per product means every list item's image index resolves before
			// real thumbnails arrive, and the size matches GiftThumbnailSize like the list
			// GiftDownload builds.
			imageList = new ImageList();
			imageList.ColorDepth = ColorDepth.Depth24Bit;
			imageList.ImageSize = new Size(OrderWizard.GiftThumbnailSize, OrderWizard.GiftThumbnailSize);

			// First we assume the downloads failed and provide a default image for failed thumbnail generation; we replace this while downloading gifts later.
			for (int i = 0; i < count; i++)
			{
				imageList.Images.Add(_waitingGiftImage);
			}

			return imageList;
		}

		private void GiftDownload(CategoryDataSet.CategoryRow category)
		{
			try
			{
				// Build a new image list.
				ImageList imageList = null;
				// This runs on a background thread, so it builds a separate ImageList and touches
				// giftList only through Invoke at the end.
				imageList = new ImageList();
				imageList.ColorDepth = ColorDepth.Depth24Bit;
				imageList.ImageSize = new Size(OrderWizard.GiftThumbnailSize, OrderWizard.GiftThumbnailSize);
				imageList.Tag = category;

				// Get the gifts for this category.
				ProductDataSet.ProductRow[] items = _posHelper.GetCategoryProductList(category);

				// Populate the gifts image list.
				Photo photo = null;
				for (int i = 0; i < items.Length; i++)
				{
					Graphics g = null;
					try
					{
						// Generate a thumbnail for this item.
						Bitmap bitmap = new Bitmap(OrderWizard.GiftThumbnailSize, OrderWizard.GiftThumbnailSize, PixelFormat.Format24bppRgb);
						photo = new Photo(items[i].idPhoto, OrderWizard.GiftThumbnailSize);
						photo.TransferProvider.Expiration = new TimeSpan(0, 10, 0); // thumbnails are valid for 10 minutes.
						g = Graphics.FromImage(bitmap);
						g.Clear(Color.White);
						g.DrawImage(photo.Image, (OrderWizard.GiftThumbnailSize - photo.Image.Width) / 2, (OrderWizard.GiftThumbnailSize - photo.Image.Height) / 2, photo.Image.Width, photo.Image.Height);

						// Add the new thumbnail to the image list.
						imageList.Images.Add(bitmap);
					}
					catch
					{
						// Unable to obtain thumbnail.
						imageList.Images.Add(_defaultGiftImage);
					}
					finally
					{
						// Graphics and Photo are disposed per item whether or not the thumbnail
						// was made, and a failed item still gets _defaultGiftImage so the list
						// keeps one image per product.
						if (g != null)
						{
							g.Dispose();
						}
						if (photo != null)
						{
							photo.Dispose();
						}
					}
				}

				// Post the results back to the control.
				object[] parms = new object[1];
				// Control.Invoke blocks this background thread until SetGiftImageList has run on
				// the UI thread.
				parms[0] = imageList;
				this.giftList.Invoke(new UIThreadDelegate(SetGiftImageList), parms);
			}
			catch (Exception ex)
			{
				// A failure outside the per-item handling is only logged, and the placeholder
				// images stay in place.
				Log.Exception(ex);
			}
		}

		private void pageOrderGifts_Load(object sender, EventArgs e)
		{
			InitializeGiftPage();	
		}

		private void dealerNamePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Font font = null;
			try
			{
				Control control = (Control)sender;
				// A new font is created for each paint and disposed in finally; DrawString wraps
				// the brand name inside the panel's client rectangle in dim gray.
				font = new Font("Arial", 18, FontStyle.Bold);
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				e.Graphics.DrawString(this._appDef.Brand.Name, font, Brushes.DimGray, control.ClientRectangle);
			}
			finally
			{
				if (font != null)
				{
					font.Dispose();
				}
			}
		}
	}
}
