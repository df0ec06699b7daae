/*
 * Part of MainForm that handles the stacked-photo commands, dropping or pasting onto the viewer,
 * help and upgrade menu items, message forwarding and updater failure logging. Several menu items
 * share ShowStackView, which opens a modal StackView for the first selected photo's stack and
 * redraws the thumbnail browser when it closes. Stacking and unstacking go straight to
 * _thumbBrowser. Drag-over, drop and menu paste all build a ViewerDragEventArgs, from the drag
 * event or from the clipboard, so the allowed effect and the paste logic live in one place.
 * Failures are logged, not shown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Normero.ApplicationUpdater;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;


namespace Normero.PhotoFinale {
    public partial class MainForm : System.Windows.Forms.Form {

        private void menuItem_ShowStackView_Click(object sender, System.EventArgs e) {
            this.ShowStackView();
        }

        private void contextMenuItem_UnstackPhotos_SingleSelection_Click(object sender, System.EventArgs e) {
            _thumbBrowser.RemoveStack();
        }

        private void contextMenuItem_ShowStackView_SingleSelection_Click(object sender, System.EventArgs e) {
            this.ShowStackView();
        }

        private void contextMenuItem_StackSelectedPhotos_Click(object sender, EventArgs e) {
            _thumbBrowser.CreateStack();
        }

        private void contextMenuItem_UnstackPhotos_Click(object sender, EventArgs e) {
            _thumbBrowser.RemoveStack();
        }

        private void contextMenuItem_ShowStackView_Click(object sender, EventArgs e) {
            this.ShowStackView();
        }

        /// <summary>
        /// Redraws the thumbnails so that changes made in the stack view become visible.
        /// </summary>
        private void stackView_Closed(object sender, System.EventArgs e) {
            _thumbBrowser.InvalidateDisplay();
        }

        private void ShowStackView() {
            try {
                // image from thumbBrowser
                PhotoInfo selectedPhoto = null;

                // Only the first selected photo matters. With three photos selected, index 0
                // decides which stack opens.
                if (_thumbBrowser.SelectedPhotos.Count != 0) {
                    selectedPhoto = _thumbBrowser.SelectedPhotos[0];
                }

                // A StackLevel of 0 is treated as not stacked.
                if (selectedPhoto == null || selectedPhoto.StackLevel == 0) {
                    MessageBox.Show("Please select a stacked photo before choosing 'Show Stacked View'", Application.ProductName);
                    return;
                }

                StackView view = new StackView(selectedPhoto.StackId);
                // The handler is attached before ShowDialog because ShowDialog blocks until the
                // view is closed.
                view.Closed += new EventHandler(this.stackView_Closed);
                view.ShowDialog(this);
            } catch (Exception ex) {
                Log.Exception(ex);
            }
        }


        private void viewer_DragOver(object sender, DragEventArgs e) {
            ViewerDragEventArgs args = new ViewerDragEventArgs(_viewer, e);
            // The effect set here controls the cursor and whether a drop is offered at all.
            e.Effect = args.OperationAllowed;
        }

        private void viewer_DragDrop(object sender, DragEventArgs e) {
            ViewerDragEventArgs args = new ViewerDragEventArgs(_viewer, e);
            args.Paste();
        }

        private void editMenu_PastePhoto_Click(object sender, EventArgs e) {
            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();

            ViewerDragEventArgs args = new ViewerDragEventArgs(_viewer, data);
            args.Paste();
        }

        private void menuItem_Suggestion_Click(object sender, System.EventArgs e) {
            EmailSuggestion suggestion = new EmailSuggestion();
            suggestion.ShowDialog();
        }

        private void menuItem_GetPremium_Click(object sender, System.EventArgs e) {

            try {
                // Opens the configured upgrade address with the system's default handler. A
                // failure, such as no handler being registered, is only logged.
                System.Diagnostics.Process.Start(App.Data.UpgradeUrl);
            } catch (Exception ex) {
                Log.Exception(ex);
            }

        }

        private void menuItem_Support_Click(object sender, System.EventArgs e) {
            try {
                System.Diagnostics.Process.Start("http://www.vendor.example/support");
            } catch (Exception ex) {
                Log.Exception(ex);
            }
        }


        //Added this to force the FileDialogExtender to attach and retrieve WndProc
        //calls from Windows
        protected override void WndProc(ref Message m) {
            // The base handler runs first so normal processing is unchanged, and then the extender
            // sees every message. Exceptions are caught so they do not leave this method.
            try {
                base.WndProc(ref m);

                if (_fileDialogExtender != null) {
                    _fileDialogExtender.WndProc(ref m);
                }
            } catch (Exception ex) {
                Log.Exception(ex);
            }
        }
        #region Private Methods & EventHandler

        /// <summary>
        /// The updater failure handlers only log and do not inform the user.
        /// </summary>
        private void UpdateManager_UpdateFailed(object sender, UpdateFailedEventArgs e) {
            Log.Exception(e.Exception);
        }

        private void UpdateManager_ManifestValidationFailed(object sender, UpdaterActionEventArgs e) {
            Log.Exception("ManifestValidationFailed: " + e.ServerInformation.ToString());
        }

        private void UpdateManager_FilesValidationFailed(object sender, UpdaterActionEventArgs e) {
            Log.Exception("FilesValidationFailed: " + e.ServerInformation.ToString());
        }
        #endregion

        private delegate bool UserOpenFileDelegate(string path);
    }
}
