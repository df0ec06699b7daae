/*
 * Shows a sign-in dialog that asks for a member's e-mail and password before an action that needs
 * membership. The constructor fills the texts from configuration and the helper's app definition:
 * the brand title, the lowest purchasable plan price, and the share and order lines. OK checks
 * both fields, logs off, then logs on with the dealer code. On success it may save the
 * credentials, shows a welcome note when a first name is known, and closes with OK. The join and
 * forgot-password links open their own dialogs, and a completed join fills in the e-mail box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Normero.PhotoFinale.Order
{
	public class MembershipSignIn : Form
	{
		private Button cancelButton;
		private Button ok;
		private POSHelper _posHelper;
		private Label logonEMailLabel;
		private TextBox logonPassword;
		private TextBox logonEMail;
		private Label logonPasswordLabel;
		private Label newMember;
		private Label forgotPassword;
		private PictureBox signinImage;
		private CheckBox rememberMe;
		private Label intro;
		private Label description1;
		private Label description2;
		private Label description3;
		private string _action;
		/// <summary>
		/// Read once in the constructor; it governs both the prefill there and the credential
		/// saving in ok_Click.
		/// </summary>
		private bool _InStoreUIEnabled;
		public MembershipSignIn(string action, POSHelper posHelper)
		{
			try
			{
				this.InitializeComponent();
				this._InStoreUIEnabled = (bool)Normero.PhotoFinale.Base.Config.GetValue("InStore Ordering Interface Enabled");
				this._posHelper = posHelper;
				this._action = action;
				this.Text = this._posHelper.AppDef.Brand.Name;
				// The box starts from the stored setting, and a successful logon outside in-store
				// mode writes the box's state back.
				this.rememberMe.Checked = (bool)Normero.PhotoFinale.Base.Config.GetValue("Recall Personal Info");
				// Saved e-mail and password are filled in only when Remember Me is set and the
				// in-store interface is off.
				if (this.rememberMe.Checked && !this._InStoreUIEnabled)
				{
					this.logonEMail.Text = (string)Normero.PhotoFinale.Base.Config.GetValue("My EMail Address");
					this.logonPassword.Text = Normero.PhotoFinale.Base.Config.GetHiddenStringValue("My Password");
				}
				// Only the intro text uses this fallback; _action keeps the caller's value, even
				// if empty.
				if (action == "")
				{
					action = "use this feature";
				}
				this.intro.Text = "To " + action + ", a membership is required.";
				// Starts high so any purchasable plan lowers it; if no plan allows purchase, 10000
				// stays and the text reads "$10000".
				decimal decimal0 = 10000m;
				// Every purchasable plan is compared; for example, prices 29.99 and 19.5 leave
				// 19.5.
				for (int index = 0; index < this._posHelper.AppDef.MembershipPlans.Count; index++)
				{
					if (this._posHelper.AppDef.MembershipPlans[index].AllowPurchase)
					{
						Normero.Lab.Entity.MembershipPlanDataSet.MembershipPlanRow row = this._posHelper.AppDef.MembershipPlans[index];
						decimal0 = System.Math.Min(decimal0, row.Price);
					}
				}
				// A zero-price plan gives the free wording; otherwise e.g. 19.5 shows "$19.5" and
				// 24.99 shows "$24.99".
				if (decimal0 <= 0m)
				{
					this.description1.Text = "Basic membership is completely free";
				}
				else
				{
					this.description1.Text = "Memberships start at " + decimal0.ToString("$0.##") + " per year";
				}
				if (this._posHelper.AppDef.Data.AllowShare)
				{
					this.description2.Text = "Easily share photos with friends and family";
				}
				if (this._posHelper.AppDef.Data.AllowOrder)
				{
					this.description3.Text = "Get great specials on ordering prints and gifts";
				}
				// With no public plans there is nothing to join, so the join link and price line
				// are hidden.
				if (this._posHelper.PublicMembershipCount == 0)
				{
					this.newMember.Visible = false;
					this.description1.Visible = false;
				}
			}
			catch (Exception ex)
			{
				// Any failure above, such as a missing config value, is only logged, and the
				// dialog still opens with whatever text was set.
				Normero.PhotoFinale.Utility.Log.Exception(ex);
			}
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		/// <summary>
		/// The designer texts for intro and description1 are replaced in the constructor.
		/// description2 and description3 keep their text here unless AllowShare or AllowOrder is
		/// set.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MembershipSignIn));
			this.cancelButton = new Button();
			this.intro = new Label();
			this.ok = new Button();
			this.logonEMailLabel = new Label();
			this.logonPassword = new TextBox();
			this.logonEMail = new TextBox();
			this.logonPasswordLabel = new Label();
			this.newMember = new Label();
			this.forgotPassword = new Label();
			this.signinImage = new PictureBox();
			this.description1 = new Label();
			this.description2 = new Label();
			this.description3 = new Label();
			this.rememberMe = new CheckBox();
			base.SuspendLayout();
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.BackColor = SystemColors.Control;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cancelButton.Location = new Point(420, 284);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(78, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			this.intro.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.intro.Location = new Point(26, 25);
			this.intro.Name = "intro";
			this.intro.Size = new Size(449, 40);
			this.intro.TabIndex = 0;
			this.intro.Text = "To share photos on the internet with friends and family, a membership account is required.";
			this.ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.ok.BackColor = SystemColors.Control;
			this.ok.FlatStyle = FlatStyle.System;
			this.ok.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ok.ForeColor = SystemColors.ControlText;
			this.ok.Location = new Point(332, 284);
			this.ok.Name = "ok";
			this.ok.Size = new Size(78, 23);
			this.ok.TabIndex = 7;
			this.ok.Text = "OK";
			this.ok.Click += new EventHandler(this.ok_Click);
			this.logonEMailLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.logonEMailLabel.Font = new Font("Microsoft Sans Serif", 8f);
			this.logonEMailLabel.Location = new Point(135, 178);
			this.logonEMailLabel.Name = "logonEMailLabel";
			this.logonEMailLabel.Size = new Size(100, 18);
			this.logonEMailLabel.TabIndex = 1;
			this.logonEMailLabel.Text = "E-Mail";
			this.logonPassword.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.logonPassword.Font = new Font("Microsoft Sans Serif", 8f);
			this.logonPassword.Location = new Point(135, 236);
			this.logonPassword.MaxLength = 32;
			this.logonPassword.Name = "logonPassword";
			this.logonPassword.PasswordChar = '*';
			this.logonPassword.Size = new Size(134, 20);
			this.logonPassword.TabIndex = 4;
			this.logonPassword.Text = "";
			this.logonEMail.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.logonEMail.Font = new Font("Microsoft Sans Serif", 8f);
			this.logonEMail.Location = new Point(135, 195);
			this.logonEMail.MaxLength = 256;
			this.logonEMail.Name = "logonEMail";
			this.logonEMail.Size = new Size(135, 20);
			this.logonEMail.TabIndex = 2;
			this.logonEMail.Text = "";
			this.logonPasswordLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.logonPasswordLabel.Font = new Font("Microsoft Sans Serif", 8f);
			this.logonPasswordLabel.Location = new Point(135, 220);
			this.logonPasswordLabel.Name = "logonPasswordLabel";
			this.logonPasswordLabel.Size = new Size(100, 18);
			this.logonPasswordLabel.TabIndex = 3;
			this.logonPasswordLabel.Text = "Password";
			this.newMember.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.newMember.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Underline);
			this.newMember.ForeColor = Color.Navy;
			this.newMember.Location = new Point(284, 196);
			this.newMember.Name = "newMember";
			this.newMember.Size = new Size(209, 18);
			this.newMember.TabIndex = 5;
			this.newMember.Text = "Become a member";
			this.newMember.Click += new EventHandler(this.newMember_Click);
			this.forgotPassword.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.forgotPassword.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Underline);
			this.forgotPassword.ForeColor = Color.Navy;
			this.forgotPassword.Location = new Point(284, 239);
			this.forgotPassword.Name = "forgotPassword";
			this.forgotPassword.Size = new Size(146, 18);
			this.forgotPassword.TabIndex = 6;
			this.forgotPassword.Text = "Forgot password?";
			this.forgotPassword.Click += new EventHandler(this.forgotPassword_Click);
			this.signinImage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.signinImage.Image = (Image)resources.GetObject("signinImage.Image");
			this.signinImage.Location = new Point(49, 192);
			this.signinImage.Name = "signinImage";
			this.signinImage.Size = new Size(66, 22);
			this.signinImage.SizeMode = PictureBoxSizeMode.AutoSize;
			this.signinImage.TabIndex = 68;
			this.signinImage.TabStop = false;
			this.description1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.description1.Location = new Point(48, 77);
			this.description1.Name = "description1";
			this.description1.Size = new Size(457, 20);
			this.description1.TabIndex = 0;
			this.description1.Text = "Basic membership is completely free";
			this.description2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.description2.Location = new Point(48, 101);
			this.description2.Name = "description2";
			this.description2.Size = new Size(455, 20);
			this.description2.TabIndex = 0;
			this.description2.Text = "Your e-mail address will never be given to 3rd parties";
			this.description3.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.description3.Location = new Point(48, 125);
			this.description3.Name = "description3";
			this.description3.Size = new Size(456, 20);
			this.description3.TabIndex = 0;
			this.description3.Text = "Joining is quick and simple";
			this.rememberMe.FlatStyle = FlatStyle.System;
			this.rememberMe.Location = new Point(134, 260);
			this.rememberMe.Name = "rememberMe";
			this.rememberMe.Size = new Size(148, 24);
			this.rememberMe.TabIndex = 69;
			this.rememberMe.Text = "Remember me";
			base.AcceptButton = (IButtonControl)this.ok;
			this.AutoScaleMode = AutoScaleMode.None;
			base.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = Color.LightSteelBlue;
			base.CancelButton = (IButtonControl)this.cancelButton;
			base.ClientSize = new Size(510, 321);
			base.ControlBox = false;
			base.Controls.Add(this.rememberMe);
			base.Controls.Add(this.logonEMailLabel);
			base.Controls.Add(this.logonPassword);
			base.Controls.Add(this.logonEMail);
			base.Controls.Add(this.logonPasswordLabel);
			base.Controls.Add(this.newMember);
			base.Controls.Add(this.forgotPassword);
			base.Controls.Add(this.signinImage);
			base.Controls.Add(this.intro);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.ok);
			base.Controls.Add(this.description1);
			base.Controls.Add(this.description2);
			base.Controls.Add(this.description3);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MembershipSignIn";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Brand Name";
			base.ResumeLayout(false);
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// The e-mail is checked before the password. Each failed check shows its own message and
		/// returns with the form left open.
		/// </summary>
		private void ok_Click(object sender, EventArgs e)
		{
			if (!Normero.PhotoFinale.Utility.CheckValid.EMail(this.logonEMail.Text))
			{
				MessageBox.Show("Please enter a valid e-mail address.", "Invalid E-Mail Address");
			}
			else
			{
				if (!Normero.PhotoFinale.Utility.CheckValid.Password(this.logonPassword.Text))
				{
					MessageBox.Show("Please enter a valid password.", Application.ProductName);
				}
				else
				{
					// The dealer code goes in the credential's domain field. A member who has just
					// joined is signed in already, and signs in anew.
					Normero.Platform.Security.AuthenticationService.Logoff();
					// The dealer code goes into the credential's domain field. A false result
					// keeps the dialog open so the user can retry.
					bool loginResult = Normero.Platform.Security.AuthenticationService.Logon(new System.Net.NetworkCredential(this.logonEMail.Text, this.logonPassword.Text, this._posHelper.AppDef.DealerCode));
					if (!loginResult)
					{
						MessageBox.Show("Username or password were not found.  Please make sure your e-mail address and password are typed in correctly.", Application.ProductName);
					}
					else
					{
						// Credentials are saved only after a successful logon and never in
						// in-store mode, matching the prefill rule in the constructor.
						if (!this._InStoreUIEnabled)
						{
							Normero.PhotoFinale.Base.Config.SetValue("My EMail Address", this.logonEMail.Text);
							Normero.PhotoFinale.Base.Config.SetValue("Recall Personal Info", this.rememberMe.Checked);
							Normero.PhotoFinale.Base.Config.SetHiddenStringValue("My Password", this.logonPassword.Text);
							Normero.PhotoFinale.Base.Config.SaveSettings();
						}
						// A welcome is shown only when a current user exists with a non-empty
						// first name; otherwise the dialog closes without a message.
						if (Normero.Security.NormeroUser.Current != null && Normero.Security.NormeroUser.Current.FirstName != "")
						{
							Normero.PhotoFinale.Base.Notify notify = new Normero.PhotoFinale.Base.Notify();
							notify.Message = "Welcome " + Normero.Security.NormeroUser.Current.FirstName + ", you have successfully signed in.";
							notify.Display();
						}
						// Failed checks leave the dialog open; OK is returned only after a
						// successful logon.
						base.DialogResult = DialogResult.OK;
						base.Close();
					}
				}
			}
		}
		/// <summary>
		/// Opens the join dialog. Any exception from it is logged and the sign-in form stays as it
		/// was.
		/// </summary>
		private void newMember_Click(object sender, EventArgs e)
		{
			try
			{
				using (Membership membershipDialog = new Membership(this._posHelper))
				{
					DialogResult dialogResult = membershipDialog.ShowDialog();
					if (dialogResult == DialogResult.OK)
					{
						// A new member returns with the sign-in name filled in; the password must
						// still be typed.
						this.logonEMail.Text = membershipDialog.SignInName;
						this.logonPassword.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				Normero.PhotoFinale.Utility.Log.Exception(ex);
			}
		}
		/// <summary>
		/// The dialog's result is ignored, and this form's fields are not changed; exceptions are
		/// only logged.
		/// </summary>
		private void forgotPassword_Click(object sender, EventArgs e)
		{
			try
			{
				using (MembershipForgotPassword membershipDialog = new MembershipForgotPassword(this._posHelper.AppDef))
				{
					membershipDialog.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Normero.PhotoFinale.Utility.Log.Exception(ex);
			}
		}
	}
}
