/*
 * Modal dialog that lists membership plans from the POS helper's app definition. A
 * MembershipCreated event from the list stores the new sign-in name in SignInName and closes the
 * dialog with OK; the Close button, Enter or Escape closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
namespace Normero.PhotoFinale.Order
{
	public class Membership : Form
	{
		private MembershipList membershipListControl;
		private Button closeButton;
		private POSHelper _posHelper;
		public string SignInName = "";
		private TextBox couponCode;
		private Button useCoupon;
		public Membership(POSHelper posHelper)
		{
			this._posHelper = posHelper;
			this.InitializeComponent();
			// With fewer than three plans, the height becomes 215 per plan plus the space outside
			// the list; for example, two plans with 40 pixels outside give 470.
			if (this._posHelper.PublicMembershipCount < 3)
			{
				int num = base.Height - this.membershipListControl.Height;
				base.Height = 215 * this._posHelper.PublicMembershipCount + num;
			}
			this.membershipListControl.AddMemberships(this._posHelper.AppDef);
			this.membershipListControl.MembershipCreated += new MembershipList.MembershipCreatedEventHandler(this.membershipList_MembershipCreated);
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.membershipListControl = new MembershipList();
			this.closeButton = new Button();
			this.useCoupon = new Button();
			this.couponCode = new TextBox();
			base.SuspendLayout();
			this.membershipListControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.membershipListControl.AutoScroll = true;
			this.membershipListControl.AutoScrollMinSize = new Size(398, 300);
			this.membershipListControl.BackColor = Color.White;
			this.membershipListControl.BorderStyle = BorderStyle.Fixed3D;
			this.membershipListControl.Location = new Point(0, 0);
			this.membershipListControl.Name = "membershipListControl";
			this.membershipListControl.Size = new Size(739, 561);
			this.membershipListControl.TabIndex = 0;
			this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.closeButton.BackColor = SystemColors.Control;
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.FlatStyle = FlatStyle.System;
			this.closeButton.Location = new Point(624, 566);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(85, 23);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			this.useCoupon.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.useCoupon.BackColor = SystemColors.Control;
			this.useCoupon.FlatStyle = FlatStyle.System;
			this.useCoupon.Location = new Point(115, 566);
			this.useCoupon.Name = "useCoupon";
			this.useCoupon.Size = new Size(85, 23);
			this.useCoupon.TabIndex = 2;
			this.useCoupon.Text = "Use Coupon";
			this.useCoupon.Click += new EventHandler(this.useCoupon_Click);
			this.couponCode.Location = new Point(7, 567);
			this.couponCode.Name = "couponCode";
			this.couponCode.TabIndex = 3;
			this.couponCode.Text = "";
			base.AcceptButton = (IButtonControl)this.closeButton;
			this.AutoScaleMode = AutoScaleMode.None;
			base.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = Color.LightSteelBlue;
			base.CancelButton = (IButtonControl)this.closeButton;
			base.ClientSize = new Size(739, 593);
			base.ControlBox = false;
			base.Controls.Add(this.couponCode);
			base.Controls.Add(this.closeButton);
			base.Controls.Add(this.membershipListControl);
			base.Controls.Add(this.useCoupon);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Membership";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Memberships";
			base.ResumeLayout(false);
		}
		private void closeButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}
		private void membershipList_MembershipCreated(MembershipPlanDataSet.MembershipPlanRow membershipPlan, string newSignInName)
		{
			this.SignInName = newSignInName;
			// Setting OK before Close makes ShowDialog return OK.
			base.DialogResult = DialogResult.OK;
			base.Close();
		}
		private void useCoupon_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.couponCode.Enabled)
				{
					string text = this.couponCode.Text.Trim();
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				// An ArgumentOutOfRangeException counts as a bad code, so the text is reselected
				// for the user to enter it again.
				MessageBox.Show("The coupon code entered is not valid.", this._posHelper.AppDef.Brand.Name);
				this.couponCode.Focus();
				this.couponCode.SelectAll();
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error occurred while adding Additional Information.", this._posHelper.AppDef.Brand.Name);
				Normero.PhotoFinale.Utility.Log.Exception(ex);
			}
		}
	}
}
