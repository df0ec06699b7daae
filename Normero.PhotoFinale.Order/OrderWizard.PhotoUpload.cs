/*
 * Runs the later pages of the order wizard. These pages check that the basket is not empty, sign
 * the customer in, set the express print options, apply coupons, find nearby stores and can save
 * the order to a folder for CD instead of sending it. They also upload the basket's photos in the
 * background. StartPhotoUpload starts a WorkerThread that creates a transfer provider, routes its
 * progress, state, length and before-upload events back into this form, and calls
 * _basket.UploadPhotos. StopPhotoUpload cancels that upload. The shared _transferState field is
 * written both by UI code and by the provider's state handler, and it decides whether a new upload
 * may start. Adding a basket item that carries photos cancels the current upload, so the next
 * start begins again with the full set.
 */
namespace Normero.PhotoFinale.Order
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ActiproSoftware.Wizard;
using ActiproSoftware.Wizard.VisualStyles;
using SharpLibrary.WinControls;
using Normero;
using Normero.Platform;
using Normero.Lab.Entity;
using Normero.POS;
using Normero.Platform.Security;
using Normero.PhotoFinale.Templating;
using Normero.Platform.Threading;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Controls;
using Normero.Storage;

    public partial class OrderWizard : System.Windows.Forms.Form
	{
        // member properties
        public bool OrderCDAllowed
        {
            get {return _orderCDAllowed;}
            set {_orderCDAllowed = value;}
        }
        /// <summary>
        /// Set to true by saveOrder_Click, together with OrderCDPath, just before the form closes,
        /// so the code that opened the wizard can read both afterwards.
        /// </summary>
        public bool OrderCDSelected
        {
            get {return _orderCDSelected;}
            set {_orderCDSelected = value;}
        }
        /// <summary>
        /// The folder returned by _basket.Save in saveOrder_Click. It is only meaningful when
        /// OrderCDSelected is true.
        /// </summary>
        public string OrderCDPath
        {
            get {return _orderCDPath;}
            set {_orderCDPath = value;}
        }

        #region Wizard events
        /// <summary>
        /// Setting e.Cancel keeps the wizard on the gifts page while the basket is empty. When the
        /// basket has items, the page change goes ahead untouched.
        /// </summary>
        private void pageOrderGifts_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
            if (_basket.Items.Count < 1)
            {
                MessageBox.Show(this, "No items have been added to the order yet.  To continue to please add an item to the order.",
                    _appDef.Brand.Name);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Returns false only when the basket is empty. It returns true in every other case,
        /// including when an exception was logged or when no new upload started because one is
        /// already running or finished.
        /// </summary>
        private bool StartPhotoUpload()
        {
            try
            {
                // don't upload anything if the order is empty
                if (_basket.Items.Count < 1)
                    return false;

                // Any other state means a transfer is under way or already done, so the call
                // changes nothing. Only a stop or a cancel lets a fresh upload begin.
                if (_transferState == FileTransferState.Stopped || _transferState == FileTransferState.Cancelled)
                {
                    _basketProcessingComplete = BasketProcessing.NotComplete;
                    uploadProgress.Visible = true;
                    uploadProgressLabel.Visible = true;
                    // reset the amount of progress we have shown already
                    _lastProgressValue = 0.0f;
                    _lastProgressFile = null;
                    // In direct-order mode nothing is sent from here. The state goes straight to
                    // Finished and processing to Complete, so later calls do nothing until
                    // StopPhotoUpload resets the state to Cancelled.
                    if (_directOrderEnabled)
                    {
                        _transferState = FileTransferState.Finished;
                        _basketProcessingComplete = BasketProcessing.Complete;

                    }
                    else
                    {

                        Log.Trace("_basket.UploadPhotos() - Ready to call");
                        // The folder is created before the worker starts because
                        // transferProvider_BeforeFileUpload writes downsized copies into it while
                        // files are sent.
                        _optimizedUploadFolder = _posHelper.CreateOptimizedUploadFolder();
                        uploadWorkerThread = new WorkerThread();
                        uploadWorkerThread.Execute += new ExecuteEventHandler(UploadPhotosBackgroundThread);
                        uploadWorkerThread.ExecuteFailure += new ExecuteFailureEventHandler(UploadPhotosBackgroundThreadFailure);
                        // The upload runs on a worker thread, so its events arrive off the UI
                        // thread. The progress handler updates uploadProgress through UIThread.
                        // Set now so a second call starts no second worker; with no photos the
                        // provider never runs, so it would never end this state.
                        if (_basket.PhotoData.Photo.Count > 0)
                            _transferState = FileTransferState.Uploading;
                        // BelowNormal priority keeps the upload thread from competing with the UI
                        // thread. If UploadPhotosBackgroundThread throws, the failure handler
                        // wired above receives the exception.
                        uploadWorkerThread.Start(true, ThreadPriority.BelowNormal);
                        Log.Trace("_basket.UploadPhotos() - Call returned");
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and the method still reports true to its
                // caller.
                Log.Exception(ex);
            }
            return true;
        }

        /// <summary>
        /// Only an Uploading transfer is cancelled through the basket, and only then is the
        /// progress text reset to 0%.
        /// </summary>
        private void StopPhotoUpload()
        {
            try
            {
                if (_transferState == Normero.Storage.FileTransferState.Uploading)
                {
                    _basket.CancelUpload();
                    uploadProgress.Text = "0%";
                }
                // The state is set to Cancelled even when nothing was transferring, so the next
                // StartPhotoUpload begins a new upload from scratch.
                _transferState = Normero.Storage.FileTransferState.Cancelled;
            }
            catch (Exception ex)
            {
               
                Log.Exception(ex);
           }
        }

        /// <summary>
        /// Runs on the worker thread. A new provider is created for each upload, and its four
        /// events are routed to handlers in this form, so they also fire off the UI thread. The
        /// progress handler sets control text through UIThread.
        /// </summary>
        private void UploadPhotosBackgroundThread()
        {
            try
            {
                IFileTransferProvider transferProvider = Photo.CreateTransferProvider();
                transferProvider.FileTransferProgress += new Normero.Storage.FileTransferProgressEventHandler(this.transferProvider_FileTransferProgress);
                transferProvider.TransferStateChanged += new Normero.Storage.TransferStateChangedEventHandler(this.transferProvider_TransferStateChanged);
                transferProvider.CalculateUploadLength += new Normero.Storage.CalculateTransferLengthEventHandler(this.transferProvider_CalculateUploadLength);
                transferProvider.BeforeFileUpload += new BeforeFileTransferEventHandler (this.transferProvider_BeforeFileUpload);
                // UploadPhotos uses the provider as wired above: CalculateUploadLength supplies
                // the total size, and BeforeFileUpload may replace each file with a downsized
                // copy.
                _basket.UploadPhotos(transferProvider);
                // Complete is set only when UploadPhotos returns normally. If it throws, the
                // exception is logged here and passed on to the worker's failure handler.
                _basketProcessingComplete = BasketProcessing.Complete;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                // Rethrowing lets the WorkerThread raise ExecuteFailure, which marks processing
                // Failed and closes the wizard.
                throw;
            }

        }

        /// <summary>
        /// Marks basket processing as Failed, shows the full exception text, closes any upload
        /// progress form and closes the wizard with DialogResult.Cancel.
        /// </summary>
        private void UploadPhotosBackgroundThreadFailure(object sender, ExecuteFailureEventArgs fe)
        {
            Log.Exception(fe.Exception);

            _basketProcessingComplete = BasketProcessing.Failed;

            MessageBox.Show("There was a problem during the upload.  Please contact www.normero.example/support.\r\n\r\n" + fe.Exception.ToString(),
                _appDef.Brand.Name);

            // The field is cleared as well as the form closed, because the progress handler checks
            // it for null before updating the form.
            if (_uploadProgressForm != null)
            {
                _uploadProgressForm.Close();
                _uploadProgressForm = null;
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// This handler and membershipAdLabel_Click both open the same membership dialog.
        /// </summary>
        private void newMember_Click(object sender, System.EventArgs e)
        {
            OfferMembership();
        }

        private void membershipAdLabel_Click(object sender, System.EventArgs e)
        {
            OfferMembership();
        }

        /// <summary>
        /// The using block disposes the dialog. The start page is refreshed only when the dialog
        /// returns OK, and any exception is only logged.
        /// </summary>
        private void OfferMembership()
        {
            try
            {
                using (Membership m = new Membership(_posHelper))
                {
                    DialogResult dlgResult = m.ShowDialog();
                    if (dlgResult == DialogResult.OK)
                    {
                        // Trigger an update of the exposed UI so that the member name appears instead of the message
                        // to sign up.
                        ValidateStartPage();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Returns true when the wizard may move on: the user is already authenticated, both fields
        /// are blank (continue without signing in), or the logon succeeds. Returns false after a
        /// validation or logon failure message. An exception shows a connection message and also
        /// returns false.
        /// </summary>
        private bool SignIn()
        {
            try
            {
                if (AuthenticationService.IsAuthenticated)
                    return true;

                // Only two blank fields count as continuing without an account. If just one field
                // is filled, the code goes on to validation.
                if (logonEMail.Text == "" && logonPassword.Text == "")
                {
                    // don't sign in, but clear the user's name and password in our config file
                    Config.SetValue("My EMail Address", "");
                    Config.SetHiddenStringValue("My Password", "");
                    Config.SaveSettings();
                    return true;
                }

                if (CheckValid.EMail(logonEMail.Text) == false)
                {
                    MessageBox.Show(this, "Please enter a valid e-mail address (or enter no name and password to continue shopping without signing in).",
                        "Invalid E-Mail Address");
                    return false;
                }

                if (CheckValid.Password(logonPassword.Text) == false)
                {
                    MessageBox.Show(this, "Please enter a valid password (or enter no name and password to continue shopping without signing in).",
                        Application.ProductName);
                    return false;
                }

                // The dealer code is passed as the credential's domain, alongside the e-mail as
                // user name.
                bool bLogon = AuthenticationService.Logon(new NetworkCredential(logonEMail.Text, logonPassword.Text, _appDef.DealerCode));
                if (bLogon == false)
                {
                    MessageBox.Show(this, "Unable to sign in.  Please make sure your e-mail address and password are typed in correctly.",
                        Application.ProductName);
                    return false;
                }

                // Trigger an update of the exposed UI so that the member name appears instead of the message
                // to sign up.
                ValidateStartPage();

                // In the in-store UI the e-mail and password are not written to the config file.
                // Otherwise they are saved, with the password stored through the hidden-string
                // setter.
                if (!_InStoreUIEnabled)
                {
                    Config.SetValue("My EMail Address", logonEMail.Text);
                    Config.SetHiddenStringValue("My Password", logonPassword.Text);
                    Config.SaveSettings();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                MessageBox.Show(this, "There was a problem with sign-in.  Please make sure your Internet connection is working properly.",
                    Application.ProductName);
                return false;
            }
        }

        /// <summary>
        /// Shows the password-recovery dialog modally. Errors are only logged.
        /// </summary>
        private void forgotPassword_Click(object sender, EventArgs e)
        {
            try
            {
                using (MembershipForgotPassword dlg = new MembershipForgotPassword(_appDef))
                    dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Moves the wizard forward by exactly one page, and only after SignIn reports success.
        /// </summary>
        private void signinImage_Click(object sender, System.EventArgs e)
        {
            if (SignIn())
            {
                wizard.SelectedIndex = wizard.SelectedIndex + 1;
            }
        }

        #endregion

        #region Express CheckBox events
        /// <summary>
        /// Each express product has a single and a double checkbox that act as a radio pair which
        /// can also be fully cleared. Checking one box unchecks its partner and sets that product's
        /// quantity for the selected photos to 1 (single) or 2 (double). Leaving both unchecked
        /// sets the quantity to 0.
        /// </summary>
        private void express1single_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is set while a handler changes its partner box. For example, checking
                // double while single is already checked makes this code uncheck single, which
                // raises single's handler; that handler sees the flag and returns here, so only
                // quantity 2 is applied.
                if (_checkBoxEventInProgress == true)
                    return;

                _checkBoxEventInProgress = true;
                // Print-list refreshes are suppressed while quantities change. The finally block
                // turns them back on even when an exception occurs.
                PrintItem.RefreshDisabled = true;

                // Both boxes clear after this change means the user turned the option off for this
                // product.
                if (express1single.Checked == false && express1double.Checked == false)
                {
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.First, 0, _selectedPhotos.PhotoPaths);
                }
                else
                {
                    // don't allow both to be set
                    express1double.Checked = false;
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.First, 1, _selectedPhotos.PhotoPaths);
                }
                // The flag is cleared on both paths, including the catch, so a single failure does
                // not leave every express checkbox ignoring clicks.
                _checkBoxEventInProgress = false;
            }
            catch (Exception ex)
            {
                _checkBoxEventInProgress = false;
                Log.Exception(ex);
            }
            finally
            {
                // turn on listbox refreshes
                PrintItem.RefreshDisabled = false;
            }
        }

        /// <summary>
        /// Double-print box for the first express product. It follows the same scheme as
        /// express1single_CheckedChanged, with quantity 2 when checked.
        /// </summary>
        private void express1double_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_checkBoxEventInProgress == true)
                    return;

                _checkBoxEventInProgress = true;
                PrintItem.RefreshDisabled = true;

                if (express1single.Checked == false && express1double.Checked == false)
                {
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.First, 0, _selectedPhotos.PhotoPaths);
                }
                else
                {
                    // don't allow both to be set
                    express1single.Checked = false;
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.First, 2, _selectedPhotos.PhotoPaths);
                }
                _checkBoxEventInProgress = false;
            }
            catch (Exception ex)
            {
                _checkBoxEventInProgress = false;
                Log.Exception(ex);
            }
            finally
            {
                // turn on listbox refreshes
                PrintItem.RefreshDisabled = false;
            }
        }

        /// <summary>
        /// Single-print box for the second express product: quantity 1 when checked, 0 when both
        /// boxes of the pair are clear.
        /// </summary>
        private void express2single_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_checkBoxEventInProgress == true)
                    return;

                _checkBoxEventInProgress = true;
                PrintItem.RefreshDisabled = true;

                if (express2single.Checked == false && express2double.Checked == false)
                {
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Second, 0, _selectedPhotos.PhotoPaths);
                }
                else
                {
                    // don't allow both to be set
                    express2double.Checked = false;
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Second, 1, _selectedPhotos.PhotoPaths);
                }
                _checkBoxEventInProgress = false;
            }
            catch (Exception ex)
            {
                _checkBoxEventInProgress = false;
                Log.Exception(ex);
            }
            finally
            {
                // turn on listbox refreshes
                PrintItem.RefreshDisabled = false;
            }
        }

        /// <summary>
        /// Double-print box for the second express product: quantity 2 when checked, and it
        /// unchecks the single box.
        /// </summary>
        private void express2double_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_checkBoxEventInProgress == true)
                    return;

                _checkBoxEventInProgress = true;
                PrintItem.RefreshDisabled = true;

                if (express2single.Checked == false && express2double.Checked == false)
                {
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Second, 0, _selectedPhotos.PhotoPaths);
                }
                else
                {
                    // don't allow both to be set
                    express2single.Checked = false;
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Second, 2, _selectedPhotos.PhotoPaths);
                }
                _checkBoxEventInProgress = false;
            }
            catch (Exception ex)
            {
                _checkBoxEventInProgress = false;
                Log.Exception(ex);
            }
            finally
            {
                // turn on listbox refreshes
                PrintItem.RefreshDisabled = false;
            }
        }

        /// <summary>
        /// Single-print box for the third express product, with the same re-entry guard and
        /// quantity rules as the first pair.
        /// </summary>
        private void express3single_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_checkBoxEventInProgress == true)
                    return;

                _checkBoxEventInProgress = true;
                PrintItem.RefreshDisabled = true;

                if (express3single.Checked == false && express3double.Checked == false)
                {
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Third, 0, _selectedPhotos.PhotoPaths);
                }
                else
                {
                    // don't allow both to be set
                    express3double.Checked = false;
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Third, 1, _selectedPhotos.PhotoPaths);
                }
                _checkBoxEventInProgress = false;
            }
            catch (Exception ex)
            {
                _checkBoxEventInProgress = false;
                Log.Exception(ex);
            }
            finally
            {
                // turn on listbox refreshes
                PrintItem.RefreshDisabled = false;
            }
        }

        /// <summary>
        /// Double-print box for the third express product: quantity 2 when checked, 0 when the pair
        /// is cleared.
        /// </summary>
        private void express3double_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_checkBoxEventInProgress == true)
                    return;

                _checkBoxEventInProgress = true;
                PrintItem.RefreshDisabled = true;

                if (express3single.Checked == false && express3double.Checked == false)
                {
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Third, 0, _selectedPhotos.PhotoPaths);
                }
                else
                {
                    // don't allow both to be set
                    express3single.Checked = false;
                    _posHelper.SetExpressOrderItemQuantity(ExpressProduct.Third, 2, _selectedPhotos.PhotoPaths);
                }
                _checkBoxEventInProgress = false;
            }
            catch (Exception ex)
            {
                _checkBoxEventInProgress = false;
                Log.Exception(ex);
            }
            finally
            {
                // turn on listbox refreshes
                PrintItem.RefreshDisabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Labels are made visible once the counts or the subtotal are positive. Nothing here hides
        /// them again, so they stay shown if the basket later drops back to zero.
        /// </summary>
        private void _basket_TotalsChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_posHelper.OrderPrintCount > 0)
                {
                    printCount.Visible = true;
                    printCountLabel.Visible = true;
                }
                if (_basket.Items.Count > 0)
                {
                    itemCount.Visible = true;
                    itemCountLabel.Visible = true;
                }
                if (_basket.SubTotal > 0)
                {
                    quantityPageSubtotalLabel.Visible = true;
                    giftPageSubtotalLabel.Visible = true;
                    quantityPageSubtotal.Visible = true;
                    giftPageSubtotal.Visible = true;
                }

                quantityPageSubtotal.Text = _basket.SubTotal.ToString("c");
                // The adjusted subtotal appears only when it differs from the plain subtotal. For
                // example, a 10.00 subtotal adjusted to 8.50 shows both amounts, while equal
                // values leave the adjusted label blank. The "c" format uses the current culture's
                // currency.
                if (_basket.SubTotal != _basket.AdjustedSubTotal)
                {
                    quantityPageAdjustedSubtotal.Text = _basket.AdjustedSubTotal.ToString("c");
                }
                else
                {
                    quantityPageAdjustedSubtotal.Text = "";
                }
                quantityPageSubtotal.Text = _basket.SubTotal.ToString("c");
                giftPageSubtotal.Text = _basket.SubTotal.ToString("c");
                printCount.Text = _posHelper.OrderPrintCount.ToString();
                itemCount.Text = _posHelper.OrderQuantityCount.ToString();
                // Redraws the print list so its rows reflect the new quantities.
                printList.Refresh ();
	        }
	        catch (Exception ex)
            {
                 Log.Exception(ex);
            }
        }

        /// <summary>
        /// Items without photos leave the upload alone. An item with photos changes the set to
        /// send, so the current upload is cancelled and the state becomes Cancelled, which lets
        /// StartPhotoUpload begin again.
        /// </summary>
        private void _basket_BasketItemAdded(object sender, BasketItemAddedEventArgs e)
        {
	        try
            {
                if (e.Item.Photos.Count != 0)
                {
                    StopPhotoUpload();
                }
	        }
	        catch (Exception ex)
            {
                 Log.Exception(ex);
            }
        }

        /// <summary>
        /// Raised by the provider on the worker thread. This is where the provider's later states
        /// replace the Uploading value set by StartPhotoUpload, and StartPhotoUpload reads the
        /// result on its next call.
        /// </summary>
        private void transferProvider_TransferStateChanged(object sender, Normero.Storage.TransferStateChangedEventArgs e)
        {
            _transferState = e.TransferState;
            Log.Trace("UploadStateChanged: " + e.TransferState.ToString());
        }

        /// <summary>
        /// Clamps the provider's overall fraction before showing it: never above 1, never above
        /// FileNumber/FileTotal, and never below the last value shown. For example, file 2 of 4
        /// reporting 0.7 is cut to 0.5, and a following report of 0.45 is raised back to 0.5.
        /// </summary>
        private void transferProvider_FileTransferProgress(object sender, Normero.Storage.FileTransferProgressEventArgs e)
        {
            try
            {

                // After StopPhotoUpload, late progress events only reset the display to 0%.
                if (_transferState == Normero.Storage.FileTransferState.Cancelled)
                {
                    UIThread.SetControlText(uploadProgress, "0%");
                    return;
                }

                if (e.ProgressAllFiles > 1.0F)
                    e.ProgressAllFiles = 1.0F;

                // more sanity checking

                // we can never be bigger than the ratio of files that have been uploaded so far
                float max = (float)e.FileNumber / (float)e.FileTotal;
                // The division is in float, so a zero FileTotal gives infinity or NaN instead of
                // throwing, and neither value clamps the progress.
                if (e.ProgressAllFiles > max)
                    e.ProgressAllFiles = max;

                // we never go backwards across the photos
                if (e.ProgressAllFiles < _lastProgressValue)
                    e.ProgressAllFiles = _lastProgressValue;
                else
                    _lastProgressValue = e.ProgressAllFiles;
                

                // The "p1" format shows a percentage with one decimal place. The text is set
                // through UIThread because this handler runs on the worker thread.
                UIThread.SetControlText(uploadProgress, e.ProgressAllFiles.ToString("p1"));
                // look for advancement to the next file
                bool nextPhoto;
                // The file name changes once per file. Comparing it with the last one limits the
                // thumbnail lookup to one per file instead of one per progress event.
                if (e.Command.FileName != _lastProgressFile)
                {
                    _lastProgressFile = e.Command.FileName;
                    // only update the photo once per file, not once per byte uploaded
                    nextPhoto = true;
                }
                else
                    nextPhoto = false;

                // The progress form is optional. When it is null, only the inline progress label
                // is updated.
                if (_uploadProgressForm != null)
                {
                    
                    BusyProgressImageForm.SetProgress(_uploadProgressForm, e.ProgressAllFiles);
                    if (nextPhoto)
                    {
                        // only update the image once per file
                        PhotoInfo pi = new PhotoInfo(e.Command.FileName);
                        // The thumbnail comes from ImageCache for the file the provider is
                        // currently sending.
                        Image img = ImageCache.GetThumbnail(pi);
                        BusyProgressImageForm.SetCount(_uploadProgressForm, e.FileNumber, e.FileTotal);
                        BusyProgressImageForm.SetImage(_uploadProgressForm, img);
                    }
                    else
                    {
                        BusyProgressImageForm.SetCount(_uploadProgressForm, e.FileNumber, e.FileTotal);
                    }
                }
                Log.Trace("transferProvider_FileTransferProgress: " + uploadProgress.Text);
           }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }

        }

        /// <summary>
        /// The gift message box and its label are enabled only while the gift option is checked.
        /// </summary>
        private void giftOption_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (giftOption.Checked)
                {
                    giftOptionMessageLabel.Enabled = true;
                    giftOptionMessage.Enabled = true;
                }
                else
                {
                    giftOptionMessageLabel.Enabled = false;
                    giftOptionMessage.Enabled = false;
                }
	        }
	        catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Shows or hides the special-instructions fields according to the application data, then
        /// starts the upload as soon as the page loads, so photos transfer while the user fills in
        /// the page.
        /// </summary>
        private void pageAdditionalInformation_Load(object sender, System.EventArgs e)
        {
            try
            {
                Log.Trace("pageAdditionalInformation_Load");
                if (!_appDef.Data.SpecialInstructionsOption)
                {
                    specialInstructions.Visible = false;
                    specialInstructionsLabel.Visible = false;
                }
                else
                {
                    specialInstructions.Visible = true;
                    specialInstructionsLabel.Visible = true;
                }
                StartPhotoUpload();
	        }
                
	        catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Opens the surface options dialog over this form, built from the POS helper's product
        /// list.
        /// </summary>
        private void chooseSurface_Click(object sender, System.EventArgs e)
        {
            using (SurfaceOptions dlg = new SurfaceOptions(_posHelper.ProductInfoList))
                dlg.ShowDialog(this);
        }

        /// <summary>
        /// ValidateStartPage runs whatever the dialog returned. The plans dialog is disposed before
        /// that refresh.
        /// </summary>
        private void prepaidPrintPlans_Click(object sender, System.EventArgs e)
        {
            using (PrepaidPlans dlg = new PrepaidPlans(_posHelper))
                dlg.ShowDialog(this);

            // if the user purchased a plan, they may have signed in
            ValidateStartPage();
        }

        /// <summary>
        /// This handler and currentSpecialsLabel2_Click open the same specials dialog, without an
        /// owner window.
        /// </summary>
        private void moreSpecialsLabel_Click(object sender, System.EventArgs e)
        {
            using (Specials specialsPage = new Specials(_posHelper))
                specialsPage.ShowDialog();
        }

        private void currentSpecialsLabel2_Click(object sender, System.EventArgs e)
        {
            using (Specials specialsPage = new Specials(_posHelper))
                specialsPage.ShowDialog();
        }

        /// <summary>
        /// If the user clicks OK, the order is written to an "order cd" folder under the temp path,
        /// which is emptied first. The saved path and the selected flag are then exposed through
        /// OrderCDPath and OrderCDSelected, and the form closes. Cancel leaves everything
        /// unchanged.
        /// </summary>
        private void saveOrder_Click(object sender, System.EventArgs e)
        {
            BusyForm busyForm = null;
            try
            {
                string msg = "You can write your order to CD, and provide the CD to " + this._appDef.Brand.Name + " for processing.\r\n\r\n";
                msg += "For a large number of photos this may be more convenient than uploading your order via the Internet.\r\n\r\n";
                msg += "If you would like to write your order to CD instead of uploading it, please insert a blank CD and click OK.  Otherwise click cancel to continue.";
                DialogResult tempDlgResult = System.Windows.Forms.MessageBox.Show(msg, this._appDef.Brand.Name,
                    MessageBoxButtons.OKCancel);
                if (DialogResult.OK == tempDlgResult)
                {
                    // make it look like we're busy
                    busyForm = new BusyForm("Preparing order for writing");
                    busyForm.Show();
                    // DoEvents lets the busy form paint before the save blocks the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                    // create our temporary folder
                    string tempFolder = Path.GetTempPath();
                    tempFolder += "order cd\\";
                    if (Directory.Exists(tempFolder) == false)
                        Directory.CreateDirectory(tempFolder);
                    try
                    {
                        // Errors while clearing old contents are ignored, so leftover files that
                        // cannot be deleted do not stop the save.
                        IOUtil.DeleteDirectoryContentsOnly(tempFolder, DeleteDirectoryOptions.IncludeSubDirectories | DeleteDirectoryOptions.IncludeFiles);
                    }
                    catch
                    {
                    }
                    // Stops the background transfer before the basket is saved to the folder.
                    StopPhotoUpload();
                    Log.Trace("Saving order: " + tempFolder);
                    // save and copy everything to the temporary directory
                    // returns the directory where the output order was saved
                    _orderCDPath = _basket.Save(tempFolder);
                    _orderCDSelected = true;
                    // The basket is disposed right after saving, just before the form closes.
                    _basket.Dispose();

                    Close();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                // Any failure, including one in Save, shows one generic message and leaves the
                // wizard open. The finally block closes the busy form either way.
                MessageBox.Show("Cannot write order to CD.", this._appDef.Brand.Name);
            }
            finally
            {
                if (busyForm != null)
                    busyForm.Close();
            }
        }

		/// <summary>
		/// A rejected coupon cancels the page change. Otherwise StartPhotoUpload is called again,
		/// which does nothing if the upload begun at page load is still running or finished. Other
		/// exceptions show a message but do not cancel the move.
		/// </summary>
		private void pageAdditionalInformation_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
	        try
            {
                if (ApplyCoupon() == false)
                {
                    e.Cancel = true;
                    return;
                }

                StartPhotoUpload();
	        }
	        catch (Exception ex)
            {
                MessageBox.Show(this, "An error occurred while adding Additional Information.", this._appDef.Brand.Name);
                Log.Exception(ex);
            }
		}

        /// <summary>
        /// Shows only the exception's Message and leaves the wizard open, unlike
        /// UploadPhotosBackgroundThreadFailure, which shows the full text and closes the form.
        /// </summary>
        private void _basket_UploadFailure(object sender, ExecuteFailureEventArgs e)
        {
            MessageBox.Show(this, "An error occurred while uploading the photos.\r\n\r\n" + e.Exception.Message,
                    this._appDef.Brand.Name);
            Log.Exception(e.Exception);
        }

		/// <summary>
		/// The user cannot leave the locator page until a store in the list is selected.
		/// </summary>
		private void pageLocator_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
		    if (storeLocatorList.SelectedItem == null)
            {
                MessageBox.Show(this, "Please select a store location, then click the 'Next' button.", this._appDef.Brand.Name);
                e.Cancel = true;
                return;
            }
		}

		/// <summary>
		/// Reloads the list from the second postal-code box without a busy form. A false result
		/// means the invalid-code message has already been shown.
		/// </summary>
		private void findMoreStores_Click(object sender, EventArgs e)
		{
	        try
            {
                if (GetLocatorLocations(zipLocatorMore.Text, false) == false)
                    return;
	        }
	        catch (Exception ex)
            {
                MessageBox.Show(this, "An error occurred while finding locations.", this._appDef.Brand.Name);
                Log.Exception(ex);
            }
		}

		/// <summary>
		/// The wizard stays on the first locator page when the postal code is invalid or the lookup
		/// throws.
		/// </summary>
		private void pageLocatorFirst_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
	        try
            {
                if (GetLocatorLocations(zipLocatorFirst.Text, true) == false)
                {
                    e.Cancel = true;
                }
	        }
	        catch (Exception ex)
            {
                MessageBox.Show(this, "An error occurred while finding locations.\r\n\r\n" + ex.Message, this._appDef.Brand.Name);
                e.Cancel = true;
                Log.Exception(ex);
            }
		}

        /// <summary>
        /// Validates the postal code, saves it, then clears and refills storeLocatorList from the
        /// locator service and shows the returned map. Returns false only for an invalid code.
        /// Service errors reach the caller after the finally block closes any busy form.
        /// </summary>
        private bool GetLocatorLocations(string zipCode, bool showBusy)
        {
            BusyForm busy = null;
            try
            {
                if (CheckValid.Zip(zipCode) == false)
                {
                    MessageBox.Show(this, "Please enter a valid postal code.", this._appDef.Brand.Name);
                    return false;
                }

                if (showBusy)
                {
                    busy = new BusyForm("Finding " + _appDef.Brand.Name + " locations near you", this._parentForm);
                    busy.Show();
                    System.Windows.Forms.Application.DoEvents();
                }
                // The code is saved before the search, so both locator pages prefill it next time
                // even if the lookup then throws.
                Config.SetValue("Locator Zip", zipCode);
                storeLocatorList.Items.Clear();
                MultilineListBoxItem item;
                MultilineListBoxSubItem sub;

                // Apart from the postal code, dealer key and image size, the search arguments are
                // fixed here.
                LocatorResults results = LocatorAgent.Instance.FindNearbyLocations((int)this._appDef.DealerKey,
                    "", "", "", zipCode, "United States", 20.0, 25, true, locatorImage.Size);
                locatorImage.Image = results.Map;

                // Display numbers start at 1, while Tag holds the zero-based position in
                // results.Locations. For example, the third location reads "(3)  Name" and has Tag
                // 2.
                int i = 1;
                foreach (Normero.Platform.WSLocator.Location location in results.Locations)
                {
                    item = new MultilineListBoxItem();

                    item.Text = "(" + i.ToString() + ")  " + location.Name;
                    item.FontStyle = FontStyle.Bold;
                    item.Tag = i - 1;
                    storeLocatorList.Items.Add(item);
                    // Each item gets four sub-lines in this order: address, city with state and
                    // postal code, phone, and hours.
                    sub = new MultilineListBoxSubItem();
                    sub.Text = location.AddressLine;
                    item.SubItems.Add(sub);
                    sub = new MultilineListBoxSubItem();
                    sub.Text = location.City + ", " + location.State + " " + location.PostalCode;
                    item.SubItems.Add(sub);
                    sub = new MultilineListBoxSubItem();
                    sub.Text = location.Phone;
                    item.SubItems.Add(sub);
                    sub = new MultilineListBoxSubItem();
                    sub.Text = location.Hours;
                    item.SubItems.Add(sub);
                    i++;
                }
                return true;
            }
            finally
            {
                if (busy != null)
                    busy.Close();
            }
        }

		private void pageLocatorFirst_Load(object sender, System.EventArgs e)
		{
            // Prefills the first postal-code box with the last code saved by GetLocatorLocations.
            zipLocatorFirst.Text = (string)Config.GetValue("Locator Zip");
		}

        private void pageLocator_Load(object sender, System.EventArgs e)
        {
            // Prefills the second locator page's postal-code box from the same saved value.
            zipLocatorMore.Text = (string)Config.GetValue("Locator Zip");
            int defaultLocation = (int)Config.GetValue("Locator Default Location");
        }

        /// <summary>
        /// A right-click fills the billing, instructions and card fields with fixed test-order
        /// values. Other buttons do nothing here.
        /// </summary>
        private void orderIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                billingEMail.Text = "testorder@normerotestorder.example";
                billingPhone.Text = "999-999-9999";
                billingFirstName.Text = "Test";
                billingLastName.Text = "Order";
                billingAddress.Text = "Test Order Please Do Not Process";
                specialInstructions.Text = "Test Order Please Do Not Process";
                billingCity.Text = "Test Order";
                billingState.Text = "TX";
                billingZip.Text = "99999";
                creditCardNumber.Text = "4111-1111-1111-1111";
                ccv.Text = "123";
            }
        }

        /// <summary>
        /// Answers the provider's request for the total upload size with the POS helper's size of
        /// the order's photos.
        /// </summary>
        private void transferProvider_CalculateUploadLength(object sender, Normero.Storage.CalculateTransferLengthEventArgs e)
        {
            e.Length = this._posHelper.OrderPhotosUploadSize;
        }

        /// <summary>
        /// Runs before each file is sent. DownsizeOption 0 turns downsizing off, 2 turns it off
        /// only when the order contains a CD item, and any other value downsizes. When downsizing,
        /// the command's file name is replaced with the processed copy in _optimizedUploadFolder.
        /// If that fails, the error is logged and the original file name stays.
        /// </summary>
        private void transferProvider_BeforeFileUpload(object sender, BeforeFileTransferEventArgs e)
        {
            bool optimize = true;

            try
            {
                // let's them turn off downsize completely
                if (this._appDef.Data.DownsizeOption == 0)
                    optimize = false;
                if (this._appDef.Data.DownsizeOption == 2 && this._posHelper.OrderContainsCD == true)
                    optimize = false;

                if (optimize)
                {
                    FileInfo sourceFile = new FileInfo(e.Command.FileName);
                    DownsamplePhotoResult result = this._posHelper.ProcessPhotoForDownsampling(sourceFile, true, this._optimizedUploadFolder);
                    e.Command.FileName = result.Path;

                }

            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// The result is ignored here, because ApplyCoupon shows its own messages.
        /// </summary>
        private void applyCoupon_Click(object sender, EventArgs e)
        {
            ApplyCoupon();
        }

        /// <summary>
        /// A blank code returns true. The coupon counts as accepted only if the basket's coupon
        /// count grew, so a code that Add does not store returns true with no message. Any
        /// exception, from Add or from the steps after it, is reported as an invalid code: the text
        /// is selected for retyping and the method returns false.
        /// </summary>
        private bool ApplyCoupon ()
        {
            bool retVal = true;

            try
            {
                string code = couponCode.Text.Trim ();
                if (code != "")
                {
                    int countBefore = _basket.Coupons.Count;
                    _basket.Coupons.Add (code);
                    int countAfter = _basket.Coupons.Count;
                    if (countAfter > countBefore)
                    {
                        CouponDataSet.CouponRow coupon = _basket.FindCoupon (code);
                        MessageBox.Show(this, "Your coupon has been accepted and will be applied to your order.\r\n\r\n" + coupon.Description,
                            "Thank you!");
                        // Once a coupon is accepted, the order is adjusted for double prints
                        // across the selected photos.
                        _posHelper.AdjustOrderForDoublePrints(_selectedPhotos.PhotoPaths);
                    }
                }
            }
            catch (Exception)
            {
                    MessageBox.Show(this, "The coupon code entered is not valid.",
                        this._appDef.Brand.Name);
                    couponCode.Focus ();
                    couponCode.SelectAll ();
                    retVal = false;
            }
            return retVal;

        }

        private delegate void UIThreadDelegate (ImageList imageList);
        private delegate void GiftDownloadDelegate (CategoryDataSet.CategoryRow category);
	}
}
