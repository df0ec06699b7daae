/*
 * Drives the photo-order wizard from picking photo files to the summary and completion pages,
 * using the form's shared `_basket`, `_selectedPhotos`, `_posHelper` and `_appDef`. `AddPhotos`
 * and `RemoveSelectedPhotos` keep `pictureList` and `_selectedPhotos` in step, and the
 * select-photos Next handler passes that selection and the basket to `printList`.
 * `TransferFormDataToOrder` copies payment, delivery, gift, CD, finish and address fields from the
 * controls into `_basket`. It must run before anything reads basket totals, so the delivery page,
 * the pickup/ship toggles and `UpdateSummaryPage` each call it first. Most handlers log failures
 * and rethrow them as an `ApplicationException` with a short message.
 */
using System;
using System.Drawing;
using System.IO;

using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

using Microsoft.Win32;

using ActiproSoftware.Wizard;

using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Templating;

using Normero.POS;
using Normero.Platform;
using Normero.Lab.Entity;
using Normero.DataStore.Agent;
using Normero.Security;
using System.Collections.Generic;

namespace Normero.PhotoFinale.Order {
	public partial class OrderWizard : System.Windows.Forms.Form {
		#region EventHandlers
		private void addPhotos_Click(object sender, System.EventArgs e) {
			this.AddPhotos();
		}
		#endregion

		/// <summary>
		/// Setting true disables the photo buttons and every listed page and hides Cancel; setting
		/// false only stores the flag, so controls disabled earlier stay disabled.
		/// </summary>
		private bool ReadOnly {
			get { return _orderIsReadOnly; }
			set {
				this._orderIsReadOnly = value;
				if (this._orderIsReadOnly) {
					this.addPhotos.Enabled = false;
					this.remove.Enabled = false;

					this.selectLabel.Enabled = false;

					this.pageOrderCD.Enabled = false;
					this.pageAdditionalInformation.Enabled = false;
					this.pageCustomerInformation.Enabled = false;
					this.pageDeliveryMethod.Enabled = false;
					this.pageOrderPrints.Enabled = false;
					this.pageOrderGifts.Enabled = false;
					this.pageIntroduction.Enabled = false;

					// The Cancel button is found by its caption and hidden by giving it zero width
					// rather than by its reference.
					for (int i = 0; i < this.wizard.Controls.Count; i++) {
						if (this.wizard.Controls[i].Text == "Cancel") this.wizard.Controls[i].Width = 0;
					}
				}
			}
		}

		/// <summary>
		/// Shows a multi-select file dialog and adds each chosen `.jpg` to both `pictureList` and
		/// `_selectedPhotos`. A file is skipped if its path is already in the list, if `FileFormat`
		/// says it is not orderable, or if it is remote. The extension is lower-cased first, so
		/// `b.JPG` is kept while `c.png` and `d.jpeg` are skipped.
		/// </summary>
		public void AddPhotos() {
			DialogResult result = DialogResult.OK;
			BusyForm form = null;
			try {
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Title = "Add Photos - Hold down Shift or Control keys to select multiple photos";
				dialog.ValidateNames = true;
				dialog.AddExtension = true;
				dialog.CheckFileExists = true;
				dialog.CheckPathExists = true;
				dialog.Multiselect = true;
				dialog.Filter = PhotoFinale.Utility.FileFormat.JpgFilter;
				dialog.InitialDirectory = (string)Config.GetValue("Photo Order Selection Directory");

				result = dialog.ShowDialog(this);
				if (result != DialogResult.OK)
					return;

				form = new BusyForm("Adding Photos");
				form.Show();
				// Lets the busy form paint before the loop blocks the UI thread.
				Application.DoEvents();
				PhotoInfo photoInfo = null;
				foreach (string filespec in dialog.FileNames) {
					string ext = Path.GetExtension(filespec).ToLower();
					if (ext != ".jpg")
						continue;
					photoInfo = new PhotoInfo(filespec);

					bool found = false;
					// Compares by full path against every list item; the scan does not stop at the
					// first match.
					for (int i = 0; i < this.pictureList.Items.Count; i++) {
						PhotoInfo sel = (PhotoInfo)this.pictureList.GetUserData(i);
						if (photoInfo.FileInfo.FullName == sel.FileInfo.FullName)
							found = true;
					}
					FileFormatInfo ffi = FileFormat.FromPath(photoInfo.FileInfo.FullName);
					if (!found && ffi.Orderable && !photoInfo.Remote) {
						ListViewItem item = new ListViewItem();
						item.Text = photoInfo.FileName;
						item.ImageIndex = 0;

						this._selectedPhotos.Add(photoInfo.FileInfo.FullName, false, true);
						this.pictureList.AddUserDataItem(item, photoInfo);
					}
				}

				// Selects only the last item so the newest photo becomes the current selection.
				if (this.pictureList.Items.Count > 0) {
					this.pictureList.SelectedItems.Clear();
					this.pictureList.Items[this.pictureList.Items.Count - 1].Selected = true;
				}
				this.ValidateUI();

				// `photoInfo` holds the last `.jpg` handled even if it was a duplicate or
				// rejected, so its folder is saved as the dialog's next starting directory.
				if (photoInfo != null) {
					Config.SetValue("Photo Order Selection Directory", photoInfo.FileInfo.DirectoryName);
				}
			}
			catch (Exception exc) {
				// Errors are only logged; photos added before the failure stay in the list and
				// selection.
				Log.Exception(exc);
			}
			finally {
				if (form != null) {
					form.Close();
				}

			}
		}

		/// <summary>
		/// Runs page-specific work after the wizard changes page. Leaving for the delivery page
		/// copies the form into the basket so `ValidateShippingCost` sees current data.
		/// </summary>
		private void wizard_AfterPageSelect(object sender, System.EventArgs e) {
			if (this.wizard.SelectedPage == this.pageOrderPrints) {
				Log.Trace("Begin AfterPageSelect pageOrderPrints");
			}
			else if (this.wizard.SelectedPage == this.pageDeliveryMethod) {
				TransferFormDataToOrder();
				this.ValidateShippingCost();
			}
			else if (this.wizard.SelectedPage == this.pageOrderGifts) {
			}
			else if (this.wizard.SelectedPage == this.pageCustomerInformation) {
				try {
					Log.Trace("Begin AfterPageSelect pageCustomerInformation");

					this.ValidatePaymentOptions();

					Log.Trace("End AfterPageSelect pageCustomerInformation");
				}
				catch (Exception exc) {
					Log.Exception(exc);
					// The original exception is logged here and replaced by a generic message for
					// the caller.
					throw new ApplicationException("Customer information error. (SelectedPage)");
				}
			}
			else if (this.wizard.SelectedPage == this.pageOrderSummary) {
				try {
					Log.Trace("Begin AfterPageSelect pageOrderSummary");

					this.UpdateSummaryPage();

					Log.Trace("End AfterPageSelect pageOrderSummary");
				}
				catch (Exception exc) {
					Log.Exception(exc);
					throw new ApplicationException("Summary error.");
				}
			}
			else if (this.wizard.SelectedPage == pageOrderCompleted) {
				Log.Trace("Begin AfterPageSelect pageOrderCompleted");

				// The completion page reuses the introduction page's image.
				this.completeImage.Image = this.introductionImage.Image;

				Log.Trace("End AfterPageSelect pageOrderCompleted");
			}
		}

		/// <summary>
		/// Copies the current control values into `_basket`; calling it repeatedly is expected.
		/// Shipping and billing addresses each sit in their own inner try that only logs, so a bad
		/// address does not stop the rest. Any other failure is logged and rethrown.
		/// </summary>
		private void TransferFormDataToOrder() {
			try {
				int index;
				if (_appDef.PaymentMethods.Count > 0) {
					index = paymentType.SelectedIndex;
					// Card data is copied only when a payment type is selected; the expiration
					// date always uses day 1 of the chosen month and year.
					if (index != -1) {
						_basket.PaymentMethod = (PaymentMethodDataSet.PaymentMethodRow)paymentType.GetUserData(index);
						_basket.CreditCard.AccountNumber = creditCardNumber.Text;
						_basket.CreditCard.ExpirationDate = new DateTime((int)expirationYear.Value, (int)expirationMonth.Value, 1);
						_basket.CreditCard.Ccv = this.ccv.Text;
					}
				}

				// With no pickup location chosen, the first one in the list is used.
				if ((this.pickup.Checked) && (this.pickupLocation.Items.Count > 0)) {
					index = this.pickupLocation.SelectedIndex;
					if (index < 0)
						index = 0;
					LocationDataSet.LocationRow row = (LocationDataSet.LocationRow)this.pickupLocation.GetUserData(index);
					_basket.PickUpLocation = row;
					_basket.ShipOrder = false;
				}

				// Runs after the pickup block, so if both boxes were checked shipping would win
				// and `ShipOrder` would end up true.
				if (this.ship.Checked) {
					index = this.shippingMethod.SelectedIndex;
					// Falls back to the first shipping method when none is selected.
					if (index < 0)
						index = 0;

					_basket.ShipOrder = true;
					_basket.ShippingMethod = (ShippingMethodDataSet.ShippingMethodRow)this.shippingMethod.GetUserData(index);
				}

				if (this._appDef.Data.SpecialInstructionsOption) {
					this._basket.SpecialInstructions = this.specialInstructions.Text;
				}

				if (this.giftOption.Checked) {
					_basket.Gift = true;
					_basket.GiftText = this.giftOptionMessage.Text;
				}
				else {
					_basket.Gift = false;
					_basket.GiftText = "";
				}

				// Any existing CD line is removed before the checkbox is read, so repeated
				// transfers leave at most one CD item with quantity 1.
				if (_appDef.Data.PhotoCDOption && _posHelper.CDProduct != null) {
					BasketItem foundItem = _basket.FindBasketItem(_posHelper.CDProduct, new string[0]);
					if (foundItem != null) {
						_basket.Items.Remove(foundItem);
					}
					if (this.addCDtoOrder.Checked) {
						_basket.Items.Add(_posHelper.CDProduct, 1, (string)null);
					}
				}

				// The glossy checkbox sets the finish on every product info; unchecked means
				// matte.
				foreach (ProductInfo pi in this._posHelper.ProductInfoList) {
					if (glossyOption.Checked) {
						pi.Finish = ProductAttribute.Glossy;
					}
					else {
						pi.Finish = ProductAttribute.Matte;
					}
				}

				// Pushes each product's finish down to every photo of the matching basket items as
				// an int. Items with no product or no matching info keep their old finish.
				foreach (BasketItem bi in this._basket.Items) {
					if (bi.Product != null) {
						ProductInfo pi = this._posHelper.FindProductInfo(bi.Product.idProduct);
						if (pi != null) {
							foreach (POS.PhotoItem pitem in bi.Photos) {
								pitem.Finish = (int)pi.Finish;
							}
						}
					}
				}

				try {
					// The ship-to address is filled only when shipping: from the shipping fields,
					// or from the billing fields when "ship to billing address" is checked. The
					// country is fixed to "US" either way.
					if (ship.Checked) {
						if (!this.shipToBillingAddress.Checked) {
							this._basket.ShipToAddress.FirstName = this.shippingFirstName.Text;
							this._basket.ShipToAddress.LastName = this.shippingLastName.Text;
							this._basket.ShipToAddress.Email = this.shippingEMail.Text;
							this._basket.ShipToAddress.Line1 = this.shippingAddress.Text;
							this._basket.ShipToAddress.City = this.shippingCity.Text;
							this._basket.ShipToAddress.State = this.shippingState.Text;
							this._basket.ShipToAddress.ZipCode = this.shippingZip.Text;
							this._basket.ShipToAddress.Company = this.shippingCompany.Text;
							this._basket.ShipToAddress.Country = "US";
							this._basket.ShipToAddress.PhoneNumber = PhoneNumberParse.Parse(this.shippingPhone.Text, "1", "");
						}
						else {
							this._basket.ShipToAddress.FirstName = this.billingFirstName.Text;
							this._basket.ShipToAddress.LastName = this.billingLastName.Text;
							this._basket.ShipToAddress.Email = this.billingEMail.Text;
							this._basket.ShipToAddress.Line1 = this.billingAddress.Text;
							this._basket.ShipToAddress.City = this.billingCity.Text;
							this._basket.ShipToAddress.State = this.billingState.Text;
							this._basket.ShipToAddress.ZipCode = this.billingZip.Text;
							this._basket.ShipToAddress.Company = this.billingCompany.Text;
							this._basket.ShipToAddress.Country = "US";
							this._basket.ShipToAddress.PhoneNumber = PhoneNumberParse.Parse(this.billingPhone.Text, "1", "");
						}
					}
				}
				catch (Exception exc) {
					Log.Exception("Transfer Shipping - " + exc.ToString());
				}

				try {
					// The billing address is copied on every transfer, whatever the delivery
					// method. It also records the source application and clears the source
					// location.
					this._basket.BillToAddress.FirstName = this.billingFirstName.Text;
					this._basket.BillToAddress.LastName = this.billingLastName.Text;
					this._basket.BillToAddress.Email = this.billingEMail.Text;
					this._basket.BillToAddress.Line1 = this.billingAddress.Text;
					this._basket.BillToAddress.City = this.billingCity.Text;
					this._basket.BillToAddress.State = this.billingState.Text;
					this._basket.BillToAddress.ZipCode = this.billingZip.Text;
					this._basket.BillToAddress.Company = this.billingCompany.Text;
					this._basket.BillToAddress.Country = "US";
					this._basket.BillToAddress.PhoneNumber = PhoneNumberParse.Parse(this.billingPhone.Text, "1", "");
					this._basket.SourceApplication = this._sourceApplication;
					this._basket.SourceLocation = "";
				}
				catch (Exception exc) {
					Log.Exception("Transfer Billing - " + exc.ToString());
				}
			}
			catch (Exception exc) {
				Log.Exception(exc);
				throw new ApplicationException("Form data transfer error.");
			}
		}

		/// <summary>
		/// Refreshes the basket from the form, then rebuilds the summary list and the labels from
		/// it. If the basket is empty it returns right after clearing the list, leaving the labels
		/// from any earlier visit unchanged.
		/// </summary>
		private void UpdateSummaryPage() {
			try {
				TransferFormDataToOrder();

				summary.ClearAll();

				if (this._basket.Items.Count == 0)
					return;

				// The three passes group rows as prints, then gifts, then everything else,
				// including items with no product. Each row has six columns, with the first
				// photo's file name in nice casing as the first.
				foreach (BasketItem item in this._basket.Items) {
					if (item.Product != null && _posHelper.IsPrintProduct(item.Product)) {
						string photoName = "";
						if (item.Photos.Count > 0) {
							photoName = StringUtil.ToNiceCasing(System.IO.Path.GetFileNameWithoutExtension(item.Photos[0].Filename));
						}
						string[] arr = new string[6] { photoName, item.Name, item.Quantity.ToString(), item.Price.ToString("c"), item.Total.ToString("c"), "a" };
						ListViewItem l = new ListViewItem(arr);
						this.summary.Items.Add(l);
					}
				}

				foreach (BasketItem item in this._basket.Items) {
					if (item.Product != null && _posHelper.IsGiftProduct(item.Product)) {
						string photoName = "";
						if (item.Photos.Count > 0) {
							photoName = StringUtil.ToNiceCasing(System.IO.Path.GetFileNameWithoutExtension(item.Photos[0].Filename));
						}
						string[] arr = new string[6] { photoName, item.Name, item.Quantity.ToString(), item.Price.ToString("c"), item.Total.ToString("c"), "a" };
						ListViewItem l = new ListViewItem(arr);
						this.summary.Items.Add(l);
					}
				}

				foreach (BasketItem item in this._basket.Items) {
					if (item.Product == null || !(_posHelper.IsGiftProduct(item.Product) || _posHelper.IsPrintProduct(item.Product))) {
						string photoName = "";
						if (item.Photos.Count > 0) {
							photoName = StringUtil.ToNiceCasing(System.IO.Path.GetFileNameWithoutExtension(item.Photos[0].Filename));
						}
						string[] arr = new string[6] { photoName, item.Name, item.Quantity.ToString(), item.Price.ToString("c"), item.Total.ToString("c"), "a" };
						ListViewItem l = new ListViewItem(arr);
						this.summary.Items.Add(l);
					}
				}

				// The customer block always shows the billing fields, not what was stored in the
				// basket.
				this.summaryName.Text = this.billingFirstName.Text + " " + this.billingLastName.Text;
				this.summaryAddress.Text = this.billingAddress.Text;
				this.summaryCityStateZip.Text = this.billingCity.Text + ", " + this.billingState.Text + " " + this.billingZip.Text;
				this.summaryPhone.Text = this.billingPhone.Text;
				this.summaryEMail.Text = this.billingEMail.Text;

				if (!this.ship.Checked) {
					this.shipSummary.Visible = false;
					this.shipTotal.Visible = false;
					this.deliveryLabel.Text = "Pickup order at:";
					// Reads the pickup location that `TransferFormDataToOrder` just stored in the
					// basket.
					LocationDataSet.LocationRow row = this._basket.PickUpLocation;
					this.summaryInfo1.Text = row.Name;
					this.summaryInfo2.Text = row.AddressLine1 + " " + row.AddressLine2;
					this.summaryInfo3.Text = row.City;
					// ", State" is added only when both city and state are non-empty, so no stray
					// comma appears.
					if ((row.City != "") && (row.State != ""))
						this.summaryInfo3.Text += ", " + row.State;
					this.summaryInfo4.Text = row.Phone;
					this.summaryInfo5.Text = "";
				}
				else {
					this.subtotalLabel.Text += "\r\n";
					this.taxLabel.Text += "\r\n";
					this.totalLabel.Text += "\r\n";
					this.shipSummary.Text = "Shipping:";
					this.shipSummary.Text += "\r\n";
					this.shipTotal.Text = this._basket.ShippingTotal.ToString("c");
					this.shipTotal.Text += "\r\n";
					this.shipSummary.Visible = true;
					this.shipTotal.Visible = true;
					this.deliveryLabel.Text = "Ship order to:";
					// When shipping to the billing address, the block shows "Same address" instead
					// of repeating it.
					if (shipToBillingAddress.Checked) {
						this.summaryInfo1.Text = "Same address";
						this.summaryInfo2.Text = "";
						this.summaryInfo3.Text = "";
						this.summaryInfo4.Text = "";
						this.summaryInfo5.Text = "";
					}
					else {
						this.summaryInfo1.Text = this.shippingFirstName.Text + " " + this.shippingLastName.Text;
						this.summaryInfo2.Text = this.shippingAddress.Text;
						this.summaryInfo3.Text = this.shippingCity.Text + ", " + this.shippingState.Text + " " + this.shippingZip.Text;
						this.summaryInfo4.Text = "";
						this.summaryInfo5.Text = "";
					}
				}

				// A discount of zero or less hides the discount row; a positive one is shown
				// negated, so a discount of 5 reads as "-" followed by 5 in currency format.
				if (this._basket.Discount <= 0) {
					this.discountTotalLabel.Visible = false;
					this.discountTotal.Visible = false;
				}
				else {
					this.discountTotal.Text = "-" + this._basket.Discount.ToString("c");
				}
				this.summaryPageSubtotal.Text = this._basket.SubTotal.ToString("c");
				this.taxTotal.Text = this._basket.Tax.ToString("c");
				this.taxTotal.Text += "\r\n";
				this.total.Text = this._basket.Total.ToString("c");
				this.total.Text += "\r\n";
			}
			catch (Exception exc) {
				Log.Exception(exc);
				throw new ApplicationException("Summary page update error.");
			}
		}

		/// <summary>
		/// Enables Remove only while the list has items and clears the preview when it is empty.
		/// The count label reads, for example, "3 photos".
		/// </summary>
		private void ValidateUI() {
			if (this.pictureList.Items.Count > 0) {
				remove.Enabled = true;
			}
			else {
				remove.Enabled = false;
				preview.Image = null;
			}

			this.photoListCount.Text = this.pictureList.Items.Count.ToString() + " photos";
		}

		private void remove_Click(object sender, System.EventArgs e) {
			this.RemoveSelectedPhotos();
		}

		/// <summary>
		/// Removes every selected photo from `_selectedPhotos` and drops basket items that use the
		/// photo's full path before removing the list rows. Both the photo info and the basket are
		/// updated first, while the selected indexes are still valid.
		/// </summary>
		private void RemoveSelectedPhotos() {
			try {
				if (this.pictureList.Items.Count <= 0)
					return;
				if (pictureList.SelectedItems.Count <= 0)
					return;

				for (int i = 0; i < this.pictureList.SelectedItems.Count; i++) {
					// Get the index and corresponding PhotoInfo
					int index = this.pictureList.SelectedItems[i].Index;
					PhotoInfo photoInfo = (PhotoInfo)this.pictureList.GetUserData(index);

					this._selectedPhotos.Remove(photoInfo, false, false);
					this._basket.RemoveItemsWithPhoto(photoInfo.FileInfo.FullName);
				}

				// `_refreshDisabled` stays true only while the rows are removed inside
				// `BeginUpdate`/`EndUpdate`; the preview is then refreshed once, explicitly.
				this._refreshDisabled = true;
				this.pictureList.BeginUpdate();
				this.pictureList.RemoveSelectedItems();
				// After removal, the focused item is reselected if nothing is selected, so the
				// preview still has a photo to show.
				if ((this.pictureList.SelectedItems.Count == 0) && (this.pictureList.FocusedItem != null)) {
					this.pictureList.FocusedItem.Selected = true;
				}
				this.pictureList.EndUpdate();
				this._refreshDisabled = false;

				this.UpdatePictureListPreview();
				this.ValidateUI();
			}
			catch (Exception exc) {
				Log.Exception(exc);
			}
		}

		/// <summary>
		/// The Delete key removes the selected photos, the same as the Remove button.
		/// </summary>
		private void pictureList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				this.RemoveSelectedPhotos();
			}
		}

		/// <summary>
		/// Drops the prints page when there are no print products and the gifts page when there are
		/// no gift products. It drops the CD page unless the CD option is on and a CD product
		/// exists.
		/// </summary>
		private void RemoveOptionalPages() {
			try {
				if (_posHelper.PrintProductCount == 0) this.wizard.Pages.Remove(this.pageOrderPrints);
				if (_posHelper.GiftProductCount == 0) this.wizard.Pages.Remove(this.pageOrderGifts);
				if (!(_appDef.Data.PhotoCDOption && _posHelper.CDProduct != null)) this.wizard.Pages.Remove(this.pageOrderCD);
			}
			catch (Exception exc) {
				Log.Exception(exc);
				throw new ApplicationException("Remove page error.");
			}
		}

		/// <summary>
		/// Selects the first four characters on entry so typing replaces a value of up to four
		/// digits.
		/// </summary>
		private void numericUpDown_Enter(object sender, System.EventArgs e) {
			NumericUpDown num = (NumericUpDown)sender;
			num.Select(0, 4);
		}

		/// <summary>
		/// Shows the matching panel first, which sets `ShipOrder`, then transfers the form and
		/// rechecks the shipping cost.
		/// </summary>
		private void pickup_CheckedChanged(object sender, System.EventArgs e) {
			this.ShowPanel();
			this.TransferFormDataToOrder();
			this.ValidateShippingCost();
		}

		private void ship_CheckedChanged(object sender, System.EventArgs e) {
			// Transfers before `ShowPanel`, so `ShipOrder` ends up set by `ShowPanel` from the
			// pickup box.
			this.TransferFormDataToOrder();
			this.ShowPanel();
		}

		/// <summary>
		/// Shows the pickup or ship panel and sets `ShipOrder` to match; anything other than pickup
		/// counts as shipping.
		/// </summary>
		private void ShowPanel() {
			if (pickup.Checked) {
				pickupPanel.Visible = true;
				shipPanel.Visible = false;
				this._basket.ShipOrder = false;
			}
			else {
				shipPanel.Visible = true;
				pickupPanel.Visible = false;
				this._basket.ShipOrder = true;
			}
		}

		private void shipToBillingAddress_CheckedChanged(object sender, EventArgs e) {
			if (shipToBillingAddress.Checked) {
				this.shipAddressPanel.Visible = false;
			}
			else {
				this.shipAddressPanel.Visible = true;
			}
		}

		/// <summary>
		/// Blocks leaving the page with an empty photo list; otherwise it gives `printList` the app
		/// definition and then the selected photos and basket. On error it shows a message but does
		/// not cancel, so the wizard still advances.
		/// </summary>
		private void pageSelectPhotos_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			BusyForm form = null;

			try {
				// We must be able to load at least one photo in order to continue
				if (this.pictureList.Items.Count < 1) {
					MessageBox.Show(this, "No photos have been selected.  Please click the 'Select Photos' button to choose photos for your order.", this._appDef.Brand.Name);
					e.Cancel = true;
					return;
				}

				form = new BusyForm("Loading Photos");
				form.Show();
				Application.DoEvents();

				this.printList.ApplicationDefinition = this._appDef;
				this.printList.AddPhotos(this._selectedPhotos, this._basket);
			}
			catch (Exception exc) {
				Log.Exception(exc);
				MessageBox.Show(this, "Photo selection error.");
			}
			finally {
				if (form != null) {
					form.Close();
				}
			}
		}

		/// <summary>
		/// If the initial setup failed, the basket is disposed and the whole form closes instead of
		/// advancing; otherwise a failed sign-in keeps the user on the introduction page.
		/// </summary>
		private void pageIntroduction_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			if (_initialSuccess == false) {
				e.Cancel = true;
				_basket.Dispose();
				Close();
				return;
			}

			if (!this.SignIn()) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Fills the location detail labels from the row stored with the selected item; no
		/// selection (-1) leaves them unchanged.
		/// </summary>
		private void pickupLocation_SelectedIndexChanged(object sender, System.EventArgs e) {
			try {
				int index = this.pickupLocation.SelectedIndex;
				if (index >= 0) {
					LocationDataSet.LocationRow row = (LocationDataSet.LocationRow)this.pickupLocation.GetUserData(index);
					this.locationName.Text = row.Name;
					this.locationAddress.Text = row.AddressLine1 + " " + row.AddressLine2;
					this.locationCity.Text = row.City;
					this.locationState.Text = row.State;
					this.locationZip.Text = row.Zip;
					this.locationPhone.Text = row.Phone;
					this.locationEMail.Text = row.EMail;
					this.storeHours.Text = "Hours:  " + row.Hours;
				}
			}
			catch (Exception exc) {
				Log.Exception(exc);
				throw new ApplicationException("Location change error.");
			}
		}

		/// <summary>
		/// In read-only mode validation is skipped and the page always advances; otherwise invalid
		/// customer fields cancel the move.
		/// </summary>
		private void pageCustomerInformation_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			try {
				if (this.ReadOnly == true)
					return;

				if (!this.ValidateCustomerFields()) {
					e.Cancel = true;
					return;
				}
			}
			catch (Exception exc) {
				Log.Exception(exc);
				throw new ApplicationException("Customer information error. (Next)");
			}
		}
	}
}
