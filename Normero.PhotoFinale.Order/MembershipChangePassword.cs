/*
 * Checks three password boxes in order, stopping at the first failure: the current password
 * against NormeroUser.Current, then CheckValid.Password, then the match. It then writes the new
 * password into the user's data and saves it. A failed save rolls back the in-memory change with
 * UndoChanges and rethrows to the outer handler, which logs the error and shows a generic message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.POS;
using Normero.Security;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Changes the signed-in member's password: the current one must match, the new one must be a
	/// valid password typed twice alike; it is saved to the member's account through the security
	/// service.
	/// </summary>
	public class MembershipChangePassword : System.Windows.Forms.Form
	{
		private ApplicationDefinition _appDef;

		private System.Windows.Forms.Label currentPasswordLabel;
		private System.Windows.Forms.TextBox currentPassword;
		private System.Windows.Forms.Label newPasswordLabel;
		private System.Windows.Forms.TextBox newPassword;
		private System.Windows.Forms.Label retypePasswordLabel;
		private System.Windows.Forms.TextBox retypePassword;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancelButton;

		public MembershipChangePassword(ApplicationDefinition applicationDefinition)
		{
			InitializeComponent();
			_appDef = applicationDefinition;
			this.Text = _appDef.Brand.Name + " - Change Password";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.currentPasswordLabel = new System.Windows.Forms.Label();
			this.currentPassword = new System.Windows.Forms.TextBox();
			this.newPasswordLabel = new System.Windows.Forms.Label();
			this.newPassword = new System.Windows.Forms.TextBox();
			this.retypePasswordLabel = new System.Windows.Forms.Label();
			this.retypePassword = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// currentPasswordLabel
			// 
			this.currentPasswordLabel.Location = new System.Drawing.Point(16, 18);
			this.currentPasswordLabel.Name = "currentPasswordLabel";
			this.currentPasswordLabel.Size = new System.Drawing.Size(140, 16);
			this.currentPasswordLabel.TabIndex = 0;
			this.currentPasswordLabel.Text = "Current password:";
			// 
			// currentPassword
			// 
			this.currentPassword.Location = new System.Drawing.Point(160, 16);
			this.currentPassword.MaxLength = 32;
			this.currentPassword.Name = "currentPassword";
			this.currentPassword.PasswordChar = '*';
			this.currentPassword.Size = new System.Drawing.Size(160, 20);
			this.currentPassword.TabIndex = 1;
			// 
			// newPasswordLabel
			// 
			this.newPasswordLabel.Location = new System.Drawing.Point(16, 48);
			this.newPasswordLabel.Name = "newPasswordLabel";
			this.newPasswordLabel.Size = new System.Drawing.Size(140, 16);
			this.newPasswordLabel.TabIndex = 2;
			this.newPasswordLabel.Text = "New password:";
			// 
			// newPassword
			// 
			this.newPassword.Location = new System.Drawing.Point(160, 46);
			this.newPassword.MaxLength = 32;
			this.newPassword.Name = "newPassword";
			this.newPassword.PasswordChar = '*';
			this.newPassword.Size = new System.Drawing.Size(160, 20);
			this.newPassword.TabIndex = 3;
			// 
			// retypePasswordLabel
			// 
			this.retypePasswordLabel.Location = new System.Drawing.Point(16, 78);
			this.retypePasswordLabel.Name = "retypePasswordLabel";
			this.retypePasswordLabel.Size = new System.Drawing.Size(140, 16);
			this.retypePasswordLabel.TabIndex = 4;
			this.retypePasswordLabel.Text = "Retype new password:";
			// 
			// retypePassword
			// 
			this.retypePassword.Location = new System.Drawing.Point(160, 76);
			this.retypePassword.MaxLength = 32;
			this.retypePassword.Name = "retypePassword";
			this.retypePassword.PasswordChar = '*';
			this.retypePassword.Size = new System.Drawing.Size(160, 20);
			this.retypePassword.TabIndex = 5;
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(164, 112);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 6;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(245, 112);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			// 
			// MembershipChangePassword
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightGray;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(340, 150);
			this.Controls.Add(this.currentPasswordLabel);
			this.Controls.Add(this.currentPassword);
			this.Controls.Add(this.newPasswordLabel);
			this.Controls.Add(this.newPassword);
			this.Controls.Add(this.retypePasswordLabel);
			this.Controls.Add(this.retypePassword);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MembershipChangePassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// A failed check keeps the dialog open with the field to correct selected; a saved password
		/// closes it with OK.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			try
			{
				NormeroUser user = NormeroUser.Current;
				// The typed password is compared with the copy held in the user's data by exact,
				// case-sensitive string equality.
				if (currentPassword.Text != user.UserData.Password)
				{
					MessageBox.Show(this, "The current password is not correct.", _appDef.Brand.Name);
					currentPassword.Focus();
					currentPassword.SelectAll();
					return;
				}
				if (!CheckValid.Password(newPassword.Text))
				{
					MessageBox.Show(this, "Please enter a valid new password.", _appDef.Brand.Name);
					newPassword.Focus();
					newPassword.SelectAll();
					return;
				}
				// The match check runs after the validity check, so an invalid new password is
				// reported on the new-password box even when the retyped copy also differs.
				if (newPassword.Text != retypePassword.Text)
				{
					MessageBox.Show(this, "The new password and its retyped copy do not match.", _appDef.Brand.Name);
					retypePassword.Focus();
					retypePassword.SelectAll();
					return;
				}

				user.UserData.Password = newPassword.Text;
				try
				{
					user.SaveChanges();
				}
				catch
				{
					// The account keeps its old password, so the copy held here goes back to it.
					user.UndoChanges();
					// Rethrowing sends the failure to the outer catch, so the dialog stays open
					// and the success message is skipped.
					throw;
				}

				MessageBox.Show(this, "Your password has been changed.", _appDef.Brand.Name);
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred while changing your password.", _appDef.Brand.Name);
			}
		}

		#endregion
	}
}
