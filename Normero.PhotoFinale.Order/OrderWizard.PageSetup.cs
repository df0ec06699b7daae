/*
 * Sets up the order summary columns, shows or hides the start page's sign-in and membership
 * controls, and refreshes the photo preview when the picture list selection changes. A local
 * photo's preview comes from ImageCache. A remote photo is downloaded to a file and opened as a
 * bitmap. That bitmap is tracked in a field so it can be disposed once the preview moves on.
 * Selection changes are ignored while _refreshDisabled is set.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.POS;
using Normero.Platform.Security;
using Normero.Security;

namespace Normero.PhotoFinale.Order
{
    public partial class OrderWizard : Form
    {
        /// <summary>
        /// The bitmap made for the current remote photo, or null when the preview shows a local
        /// photo; only this bitmap is disposed by the preview code.
        /// </summary>
        private System.Drawing.Image _remotePreview;

        void InitializeSummaryPage()
        {
            summary.Columns.Add("Photo name", 1, HorizontalAlignment.Left);
            summary.Columns.Add("Description", 1, HorizontalAlignment.Left);
            summary.Columns.Add("Qty", 1, HorizontalAlignment.Right);
            summary.Columns.Add("Each", 1, HorizontalAlignment.Right);
            summary.Columns.Add("Total", 1, HorizontalAlignment.Right);

            summary.SetColumnWidth(0, .24f);
            summary.SetColumnWidth(1, .41f);
            summary.SetColumnWidth(2, .08f);
            summary.SetColumnWidth(3, .12f);
            summary.SetColumnWidth(4, .16f);

            if (!this.OrderCDAllowed) saveOrder.Visible = false;
        }

        /// <summary>
        /// Two separate checks apply in turn, so membership links can be hidden even for a
        /// signed-out user; any exception is logged and swallowed so the wizard still opens.
        /// </summary>
        void ValidateStartPage()
        {
            try
            {
                // if user already logged on, hide login prompts
                if (AuthenticationService.IsAuthenticated || _appDef.MembershipPlans.Count == 0)
                {
                    this.logonEMail.Enabled = false;
                    this.logonPassword.Enabled = false;

                   signinLabel1.Visible = false;
                   signinImage.Visible = false;
                   membershipAdLabel.Visible = false;
                   logonEMail.Visible = false;
                   logonPassword.Visible = false;
                   logonEMailLabel.Visible = false;
                   logonPasswordLabel.Visible = false;
                   newMember.Visible = false;
                   forgotPassword.Visible = false;


                   // Without a current user the greeting text is left unchanged, as when there are
                   // no plans and nobody has signed in.
                   if (NormeroUser.Current != null)
                   {
                       if (NormeroUser.Current.FirstName != "")
                           signinMessage.Text = "Welcome " + NormeroUser.Current.FirstName;
                       else
                           signinMessage.Text = "Welcome " + NormeroUser.Current.UserName;
                   }

                }

                // if there are no public memberships to link to, remove links
                if (_posHelper.PublicMembershipCount == 0 )
                {
                    membershipAdLabel.Visible = false;
                    newMember.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Log.Exception("ValidateStartPage - " + ex.ToString());
            }
        }
       
        private void pictureList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_refreshDisabled) return;

                UpdatePictureListPreview();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void UpdatePictureListPreview()
        {
            // With no selection the previous preview stays on screen.
            if (pictureList.SelectedItems.Count < 1) return;

            int listItem = pictureList.SelectedIndices[0];

            var item = (PhotoInfo)pictureList.GetUserData(listItem);
            System.Drawing.Image previousRemote = _remotePreview;
            if (!item.Remote)
            {
                this.preview.Image = ImageCache.GetPhoto(item, this.preview.Size);
                _remotePreview = null;
            }
            else
            {
                // The download is sized to the preview's width, and the bitmap is then loaded from
                // the returned file name.
                string fileName = item.DownloadRemoteImage(preview.Size.Width);

                var bitmap = new System.Drawing.Bitmap(fileName);
                this.preview.Image = bitmap;
                _remotePreview = bitmap;
            }

            // Disposal happens only after the preview points at the new image. For example, going
            // from remote A to local B sets previousRemote to A and the field to null, so A is
            // disposed. A cached image is never tracked, so it is never disposed here.
            if (previousRemote != null && previousRemote != _remotePreview) previousRemote.Dispose();
        }

    }
}
