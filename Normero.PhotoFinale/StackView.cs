/*
 * Shows the photos of one stack from the photo archive in a dialog. From there the user can remove
 * selected copies, dissolve the whole stack, or make one copy the top photo. The constructor loads
 * the stack into a thumbnail browser and selects the first photo. Later selection changes are
 * passed to the main form's viewer. Each button handler calls PhotoArchive with the stack id
 * stored at construction. Closing the form stops the browser's background drawing and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
    /// <summary>
    /// Represents view for photo copies stacked on one tray item.
    /// </summary>
    public class StackView : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button close;
        private System.Windows.Forms.Button setTopPhoto;
        private System.Windows.Forms.Button removeFromStack;
        private System.Windows.Forms.Button unstackAll;

        private System.Windows.Forms.Label message;

        /// <summary>
        /// Set once in the constructor and passed to every archive call made by the buttons.
        /// </summary>
        private Int32 _stackId;
        private ThumbBrowser thumbBrowser;

        public StackView(Int32 stackId)
        {
            InitializeComponent();

            _stackId = stackId;

            // Turned off so every copy of this stack shows as its own thumbnail; the designer
            // default of true applies to the main tray.
            thumbBrowser.StackPhotos = false;
            thumbBrowser.DisplayDetail = DisplayDetail.SomeDetail;
            thumbBrowser.Photos = PhotoArchive.GetStackPhotos(stackId);
            // Indexing [0] assumes the stack always holds at least one photo; an empty stack
            // throws here before the dialog opens.
            thumbBrowser.SetSingleSelectedPhoto(thumbBrowser.Photos[0]);
            // Subscribed after the initial selection, so opening the dialog does not push the
            // first copy to the main viewer.
            thumbBrowser.SelectionChanged += thumbBrowser_SelectionChanged;
            // Creates the browser's control now, after its photos and first selection are already
            // set.
            thumbBrowser.CreateControl();

            // The count is written once, from the list as loaded.
            message.Text = thumbBrowser.Photos.Count.ToString() + " items";
        }

        private void InitializeComponent()
        {
            this.message = new System.Windows.Forms.Label();
            this.close = new System.Windows.Forms.Button();
            this.setTopPhoto = new System.Windows.Forms.Button();
            this.removeFromStack = new System.Windows.Forms.Button();
            this.unstackAll = new System.Windows.Forms.Button();
            this.thumbBrowser = new ThumbBrowser();

            this.SuspendLayout();

            // message
            this.message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.message.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.message.Location = new System.Drawing.Point(6, 7);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(614, 22);
            this.message.TabIndex = 0;
            this.message.Text = "124 items";

            // close
            this.close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.close.BackColor = System.Drawing.SystemColors.Control;
            this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.close.Location = new System.Drawing.Point(543, 157);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(120, 22);
            this.close.TabIndex = 3;
            this.close.Text = "Close";
            this.close.Click += new System.EventHandler(this.close_Click);

            // Set Top Photo
            this.setTopPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setTopPhoto.BackColor = System.Drawing.SystemColors.Control;
            this.setTopPhoto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.setTopPhoto.Location = new System.Drawing.Point(543, 61);
            this.setTopPhoto.Name = "setTopPhoto";
            this.setTopPhoto.Size = new System.Drawing.Size(122, 22);
            this.setTopPhoto.TabIndex = 2;
            this.setTopPhoto.Text = "Set Top Photo";
            this.setTopPhoto.Click += new System.EventHandler(this.setTopPhoto_Click);

            // Remove Photos
            this.removeFromStack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeFromStack.BackColor = System.Drawing.SystemColors.Control;
            this.removeFromStack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeFromStack.Location = new System.Drawing.Point(543, 93);
            this.removeFromStack.Name = "removeFromStack";
            this.removeFromStack.Size = new System.Drawing.Size(120, 22);
            this.removeFromStack.TabIndex = 2;
            this.removeFromStack.Text = "Remove Photo";
            this.removeFromStack.Click += new System.EventHandler(this.removeFromStack_Click);

            // Unstack All
            this.unstackAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unstackAll.BackColor = System.Drawing.SystemColors.Control;
            this.unstackAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.unstackAll.Location = new System.Drawing.Point(543, 125);
            this.unstackAll.Name = "unstackAll";
            this.unstackAll.Size = new System.Drawing.Size(120, 22);
            this.unstackAll.TabIndex = 2;
            this.unstackAll.Text = "Unstack All";
            this.unstackAll.Click += new System.EventHandler(this.unstackAll_Click);

            // thumbBrowser
            this.thumbBrowser.AllowDrop = true;
            this.thumbBrowser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.thumbBrowser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.thumbBrowser.DisplayDetail = Normero.PhotoFinale.Base.DisplayDetail.SomeDetail;
            this.thumbBrowser.DragSource = "";
            this.thumbBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.thumbBrowser.Location = new System.Drawing.Point(7, 28);
            this.thumbBrowser.Name = "thumbBrowser";
            this.thumbBrowser.Photos = null;
            this.thumbBrowser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.thumbBrowser.Size = new System.Drawing.Size(522, 219);
            this.thumbBrowser.SkinColor = System.Drawing.Color.Empty;
            this.thumbBrowser.StackPhotos = true;
            this.thumbBrowser.TabIndex = 4;
            this.thumbBrowser.TabStop = true;
            this.thumbBrowser.ThumbScale = 7;
            this.thumbBrowser.ThumbSize = new System.Drawing.Size(105, 105);

            // StackView
            this.AcceptButton = this.close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(674, 256);
            this.Controls.Add(this.thumbBrowser);
            this.Controls.Add(this.setTopPhoto);
            this.Controls.Add(this.close);
            this.Controls.Add(this.message);
            this.Controls.Add(this.removeFromStack);
            this.Controls.Add(this.unstackAll);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StackView";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stack View";
            this.Closed += new System.EventHandler(this.StackView_Closed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Enter and Escape also land here, because the Close button is both the form's accept
        /// button and its cancel button.
        /// </summary>
        private void close_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void unstackAll_Click(System.Object sender, System.EventArgs e)
        {
            // The dialog closes straight after the stack is removed in the archive, and its photo
            // list is not reloaded.
            PhotoArchive.RemoveStack(_stackId);
            Close();
        }

        private void removeFromStack_Click(System.Object sender, System.EventArgs e)
        {
            // Updates the archive first, then drops the same photos from the local list so the
            // thumbnails match without reloading the stack.
            PhotoArchive.RemovePhotosFromStack(_stackId, thumbBrowser.SelectedPhotos);
            thumbBrowser.Photos.Remove(thumbBrowser.SelectedPhotos, false);
        }

        private void setTopPhoto_Click(System.Object sender, System.EventArgs e)
        {
            // With nothing selected the click does nothing. With several selected, only the first
            // entry of SelectedPhotos is moved to the top.
            if (thumbBrowser.SelectedPhotos.Count == 0)
                return;

            var selectedPhoto = thumbBrowser.SelectedPhotos[0];
            PhotoArchive.MoveToTopOfStack(_stackId, selectedPhoto);

            // The sound plays only after the archive call returns.
            Win32.PlaySoundAsync("click.wav");
        }

        private void ValidateUI()
        {
            // Both buttons act on the selection, so they are enabled together exactly when at
            // least one photo is selected.
            if ((thumbBrowser.SelectedPhotos.Count > 0))
            {
                removeFromStack.Enabled = true;
                setTopPhoto.Enabled = true;
            }
            else
            {
                removeFromStack.Enabled = false;
                setTopPhoto.Enabled = false;
            }
        }

        private Boolean thumbBrowser_SelectionChanged(PhotoInfo photoInfo)
        {
            // A null photo changes nothing in the main viewer and reports false.
            return photoInfo != null && App.Data.MainForm.SetViewerPhoto(photoInfo, true, false);
        }

        private void StackView_Closed(System.Object sender, System.EventArgs e)
        {
            // Background drawing is stopped before disposal so it does not keep running against a
            // disposed browser.
            thumbBrowser.StopBackgroundDrawing();
            thumbBrowser.Dispose();
        }
    }
}
