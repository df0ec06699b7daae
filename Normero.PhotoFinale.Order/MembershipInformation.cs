/*
 * Shows a read-only summary of the signed-in user's membership, built entirely in the constructor.
 * The constructor looks up the user's plan in the application definition, fills the billing fields
 * from the current user, and lists each purchase plan that still has credits. It then shows the
 * plan's storage limit against what the account has used. Links open the change-password and
 * renewal dialogs as children of this one. Sign out logs the user off, and both buttons close the
 * form with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Normero.Lab.Entity;
using Normero.POS;
using Normero.Security;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	public class MembershipInformation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox billingEMail;
		private System.Windows.Forms.TextBox billingPhone;
		private System.Windows.Forms.TextBox billingFirstName;
		private System.Windows.Forms.TextBox billingLastName;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox billingAddress;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox billingCity;
		private System.Windows.Forms.TextBox billingState;
		private System.Windows.Forms.TextBox billingZip;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label title;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox billingCompany;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label membershipName;

		/// <summary>
		/// Kept so the change-password and renewal dialogs receive the same application definition
		/// this form was built with.
		/// </summary>
		private ApplicationDefinition _appDef;
		private System.Windows.Forms.Button ok1;
		
		public string SignInName = "";
		/// <summary>
		/// Looked up once in the constructor and read only there; it supplies the plan name, the
		/// month count for the expiry date and the byte limit for storage.
		/// </summary>
		private MembershipPlanDataSet.MembershipPlanRow _membershipPlan;
		private System.Windows.Forms.Label joinedLabel;
		private System.Windows.Forms.Label expiresLabel;
		private System.Windows.Forms.Label joined;
		private System.Windows.Forms.Label expires;
		private System.Windows.Forms.Label renewMembership;
		private System.Windows.Forms.Label changePassword;
		private DataListView noteList;
		private System.Windows.Forms.Button signOut;
		private System.Windows.Forms.Label creditsLabel;
		private System.Windows.Forms.Label storageLabel;
		private System.Windows.Forms.Label freeStorageLabel;
		private System.Windows.Forms.Label totalStorage;
		private System.Windows.Forms.Label freeStorage;

		public MembershipInformation(ApplicationDefinition applicationDefinition)
		{
			InitializeComponent();

			_appDef = applicationDefinition;

			// The current user's plan id must exist in MembershipPlans, because the plan row is
			// used below without a null check.
			_membershipPlan = _appDef.MembershipPlans.FindByidMembershipPlan( NormeroUser.Current.UserData.idMembershipPlan );

			membershipName.Text = _membershipPlan.Name;
			joined.Text = NormeroUser.Current.UserData.MembershipStartDate.ToShortDateString();
			// Each month is counted as 30 days, so a 12-month plan expires 360 days after the
			// start date rather than on the same calendar day a year later.
			int durationdays = _membershipPlan.MonthDuration * 30;
			DateTime endDate = NormeroUser.Current.UserData.MembershipStartDate.AddDays( durationdays );
			expires.Text = endDate.ToShortDateString();
			
			// These boxes show a snapshot taken when the dialog is built. Every billing box is set
			// ReadOnly in InitializeComponent, so nothing here is edited or written back.
			billingFirstName.Text = NormeroUser.Current.FirstName;
			billingLastName.Text = NormeroUser.Current.LastName;
			billingCompany.Text = NormeroUser.Current.Company;
			billingAddress.Text = NormeroUser.Current.Address;
			billingCity.Text = NormeroUser.Current.City;
			billingState.Text = NormeroUser.Current.State;
			billingZip.Text = NormeroUser.Current.Zip;
			billingEMail.Text = NormeroUser.Current.EMail;
			billingPhone.Text = NormeroUser.Current.DayPhone;
			
			//--------------------------------------------------------------------------// 
			// Credits
			//--------------------------------------------------------------------------// 

			foreach( UserDataSet.UserPurchasePlanRow p in NormeroUser.Current.PurchasePlans )
			{
				// Only plans with credits left are listed; zero or negative quantities are
				// skipped.
				if ( p.QuantityRemaining > 0 )
				{
					// Each credit's product id must exist in Products, because the row's Name is
					// read without a check.
					ProductDataSet.ProductRow rp = _appDef.Products.FindByidProduct( p.idProduct );
					// A plan with 3 remaining of a product named Prints produces "Purchase plan
					// credit: 3 Prints".
					string msg = "Purchase plan credit: " + p.QuantityRemaining + " " + rp.Name;
					noteList.AddUserDataItem( msg, null );
				}
			}

			totalStorage.Text = StringUtil.FormatStorageSize( _membershipPlan.PhotoSizeLimit );
			// Storage is read once here, so the figures do not refresh while the dialog stays
			// open.
			long bytesUsed = ClientAgent.Instance.GetAccountStorageBytes();
			// Not clamped at zero: when used bytes exceed the plan limit, this is negative.
			long freeBytes = _membershipPlan.PhotoSizeLimit - bytesUsed;
			// For example, a 500 MB limit with 200 MB used shows the formatted size of 300 MB.
			freeStorage.Text = StringUtil.FormatStorageSize( freeBytes );
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		/// <summary>
		/// Lays out the controls at fixed positions with auto-scaling turned off. The form is fixed
		/// size, has no control box, and both AcceptButton and CancelButton point at OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.billingEMail = new System.Windows.Forms.TextBox();
			this.billingPhone = new System.Windows.Forms.TextBox();
			this.billingFirstName = new System.Windows.Forms.TextBox();
			this.billingLastName = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.billingAddress = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.billingCity = new System.Windows.Forms.TextBox();
			this.billingState = new System.Windows.Forms.TextBox();
			this.billingZip = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.billingCompany = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.joinedLabel = new System.Windows.Forms.Label();
			this.joined = new System.Windows.Forms.Label();
			this.membershipName = new System.Windows.Forms.Label();
			this.ok1 = new System.Windows.Forms.Button();
			this.creditsLabel = new System.Windows.Forms.Label();
			this.expiresLabel = new System.Windows.Forms.Label();
			this.expires = new System.Windows.Forms.Label();
			this.renewMembership = new System.Windows.Forms.Label();
			this.changePassword = new System.Windows.Forms.Label();
			this.noteList = new Normero.PhotoFinale.Controls.DataListView();
			this.signOut = new System.Windows.Forms.Button();
			this.storageLabel = new System.Windows.Forms.Label();
			this.freeStorageLabel = new System.Windows.Forms.Label();
			this.totalStorage = new System.Windows.Forms.Label();
			this.freeStorage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// billingEMail
			// 
			this.billingEMail.Location = new System.Drawing.Point( 23, 82 );
			this.billingEMail.MaxLength = 128;
			this.billingEMail.Name = "billingEMail";
			this.billingEMail.ReadOnly = true;
			this.billingEMail.Size = new System.Drawing.Size( 195, 20 );
			this.billingEMail.TabIndex = 3;
			this.billingEMail.Text = "";
			// 
			// billingPhone
			// 
			this.billingPhone.Location = new System.Drawing.Point( 122, 326 );
			this.billingPhone.MaxLength = 18;
			this.billingPhone.Name = "billingPhone";
			this.billingPhone.ReadOnly = true;
			this.billingPhone.Size = new System.Drawing.Size( 120, 20 );
			this.billingPhone.TabIndex = 19;
			this.billingPhone.Text = "";
			// 
			// billingFirstName
			// 
			this.billingFirstName.Location = new System.Drawing.Point( 23, 136 );
			this.billingFirstName.MaxLength = 32;
			this.billingFirstName.Name = "billingFirstName";
			this.billingFirstName.ReadOnly = true;
			this.billingFirstName.Size = new System.Drawing.Size( 87, 20 );
			this.billingFirstName.TabIndex = 5;
			this.billingFirstName.Text = "";
			// 
			// billingLastName
			// 
			this.billingLastName.Location = new System.Drawing.Point( 118, 136 );
			this.billingLastName.MaxLength = 32;
			this.billingLastName.Name = "billingLastName";
			this.billingLastName.ReadOnly = true;
			this.billingLastName.Size = new System.Drawing.Size( 125, 20 );
			this.billingLastName.TabIndex = 7;
			this.billingLastName.Text = "";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point( 23, 120 );
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size( 73, 13 );
			this.label33.TabIndex = 4;
			this.label33.Text = "First name:";
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point( 120, 120 );
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size( 80, 13 );
			this.label34.TabIndex = 6;
			this.label34.Text = "Last name:";
			// 
			// billingAddress
			// 
			this.billingAddress.Location = new System.Drawing.Point( 23, 231 );
			this.billingAddress.MaxLength = 255;
			this.billingAddress.Name = "billingAddress";
			this.billingAddress.ReadOnly = true;
			this.billingAddress.Size = new System.Drawing.Size( 220, 20 );
			this.billingAddress.TabIndex = 11;
			this.billingAddress.Text = "";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point( 23, 215 );
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size( 73, 17 );
			this.label35.TabIndex = 10;
			this.label35.Text = "Address:";
			// 
			// billingCity
			// 
			this.billingCity.Location = new System.Drawing.Point( 23, 280 );
			this.billingCity.MaxLength = 64;
			this.billingCity.Name = "billingCity";
			this.billingCity.ReadOnly = true;
			this.billingCity.Size = new System.Drawing.Size( 161, 20 );
			this.billingCity.TabIndex = 13;
			this.billingCity.Text = "";
			// 
			// billingState
			// 
			this.billingState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.billingState.Location = new System.Drawing.Point( 198, 280 );
			this.billingState.MaxLength = 2;
			this.billingState.Name = "billingState";
			this.billingState.ReadOnly = true;
			this.billingState.Size = new System.Drawing.Size( 43, 20 );
			this.billingState.TabIndex = 15;
			this.billingState.Text = "";
			// 
			// billingZip
			// 
			this.billingZip.Location = new System.Drawing.Point( 23, 326 );
			this.billingZip.MaxLength = 10;
			this.billingZip.Name = "billingZip";
			this.billingZip.ReadOnly = true;
			this.billingZip.Size = new System.Drawing.Size( 92, 20 );
			this.billingZip.TabIndex = 17;
			this.billingZip.Text = "";
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point( 23, 310 );
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size( 56, 16 );
			this.label38.TabIndex = 16;
			this.label38.Text = "Zip:";
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point( 122, 310 );
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size( 56, 13 );
			this.label39.TabIndex = 18;
			this.label39.Text = "Phone:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point( 23, 263 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 56, 17 );
			this.label5.TabIndex = 12;
			this.label5.Text = "City:";
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point( 197, 264 );
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size( 44, 17 );
			this.label37.TabIndex = 14;
			this.label37.Text = "State:";
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point( 23, 66 );
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size( 193, 16 );
			this.label40.TabIndex = 2;
			this.label40.Text = "E-Mail:";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point( 23, 167 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 76, 16 );
			this.label12.TabIndex = 8;
			this.label12.Text = "Company:";
			// 
			// title
			// 
			this.title.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.title.Location = new System.Drawing.Point( 18, 21 );
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size( 404, 23 );
			this.title.TabIndex = 0;
			this.title.Text = "Membership Information";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point( 23, 48 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 540, 4 );
			this.panel1.TabIndex = 1;
			// 
			// billingCompany
			// 
			this.billingCompany.Location = new System.Drawing.Point( 23, 184 );
			this.billingCompany.MaxLength = 64;
			this.billingCompany.Name = "billingCompany";
			this.billingCompany.ReadOnly = true;
			this.billingCompany.Size = new System.Drawing.Size( 222, 20 );
			this.billingCompany.TabIndex = 9;
			this.billingCompany.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 284, 66 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 94, 19 );
			this.label1.TabIndex = 20;
			this.label1.Text = "Membership:";
			// 
			// joinedLabel
			// 
			this.joinedLabel.Location = new System.Drawing.Point( 284, 88 );
			this.joinedLabel.Name = "joinedLabel";
			this.joinedLabel.Size = new System.Drawing.Size( 76, 19 );
			this.joinedLabel.TabIndex = 22;
			this.joinedLabel.Text = "Joined on:";
			// 
			// joined
			// 
			this.joined.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.joined.Location = new System.Drawing.Point( 380, 88 );
			this.joined.Name = "joined";
			this.joined.Size = new System.Drawing.Size( 167, 19 );
			this.joined.TabIndex = 23;
			this.joined.Text = "date 1";
			// 
			// membershipName
			// 
			this.membershipName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.membershipName.Location = new System.Drawing.Point( 380, 66 );
			this.membershipName.Name = "membershipName";
			this.membershipName.Size = new System.Drawing.Size( 211, 19 );
			this.membershipName.TabIndex = 21;
			this.membershipName.Text = "name";
			// 
			// ok1
			// 
			this.ok1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok1.BackColor = System.Drawing.SystemColors.Control;
			this.ok1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ok1.Location = new System.Drawing.Point( 491, 456 );
			this.ok1.Name = "ok1";
			this.ok1.TabIndex = 31;
			this.ok1.Text = "OK";
			this.ok1.Click += new System.EventHandler( this.ok1_Click );
			// 
			// creditsLabel
			// 
			this.creditsLabel.Location = new System.Drawing.Point( 284, 234 );
			this.creditsLabel.Name = "creditsLabel";
			this.creditsLabel.Size = new System.Drawing.Size( 249, 19 );
			this.creditsLabel.TabIndex = 28;
			this.creditsLabel.Text = "Credits:";
			// 
			// expiresLabel
			// 
			this.expiresLabel.Location = new System.Drawing.Point( 285, 110 );
			this.expiresLabel.Name = "expiresLabel";
			this.expiresLabel.Size = new System.Drawing.Size( 76, 19 );
			this.expiresLabel.TabIndex = 24;
			this.expiresLabel.Text = "Expires:";
			// 
			// expires
			// 
			this.expires.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.expires.Location = new System.Drawing.Point( 380, 110 );
			this.expires.Name = "expires";
			this.expires.Size = new System.Drawing.Size( 167, 19 );
			this.expires.TabIndex = 25;
			this.expires.Text = "date 2";
			// 
			// renewMembership
			// 
			this.renewMembership.Enabled = false;
			this.renewMembership.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.renewMembership.ForeColor = System.Drawing.Color.MediumBlue;
			this.renewMembership.Location = new System.Drawing.Point( 285, 153 );
			this.renewMembership.Name = "renewMembership";
			this.renewMembership.Size = new System.Drawing.Size( 212, 20 );
			this.renewMembership.TabIndex = 26;
			this.renewMembership.Text = "Renew Membership";
			this.renewMembership.Click += new System.EventHandler( this.renewMembership_Click );
			// 
			// changePassword
			// 
			this.changePassword.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.changePassword.ForeColor = System.Drawing.Color.MediumBlue;
			this.changePassword.Location = new System.Drawing.Point( 285, 175 );
			this.changePassword.Name = "changePassword";
			this.changePassword.Size = new System.Drawing.Size( 212, 20 );
			this.changePassword.TabIndex = 27;
			this.changePassword.Text = "Change Password";
			this.changePassword.Click += new System.EventHandler( this.changePassword_Click );
			// 
			// noteList
			// 
			((System.Windows.Forms.ListView)(this.noteList)).View = System.Windows.Forms.View.List;
			this.noteList.Location = new System.Drawing.Point( 287, 256 );
			this.noteList.Name = "noteList";
			this.noteList.WheelFocus = null;
			this.noteList.Size = new System.Drawing.Size( 214, 91 );
			this.noteList.TabIndex = 29;
			// 
			// signOut
			// 
			this.signOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.signOut.BackColor = System.Drawing.SystemColors.Control;
			this.signOut.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.signOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.signOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.signOut.Location = new System.Drawing.Point( 404, 456 );
			this.signOut.Name = "signOut";
			this.signOut.TabIndex = 30;
			this.signOut.Text = "Sign out";
			this.signOut.Click += new System.EventHandler( this.signOut_Click );
			// 
			// storageLabel
			// 
			this.storageLabel.Location = new System.Drawing.Point( 213, 367 );
			this.storageLabel.Name = "storageLabel";
			this.storageLabel.Size = new System.Drawing.Size( 192, 19 );
			this.storageLabel.TabIndex = 28;
			this.storageLabel.Text = "Total Storage:";
			this.storageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// freeStorageLabel
			// 
			this.freeStorageLabel.Location = new System.Drawing.Point( 214, 389 );
			this.freeStorageLabel.Name = "freeStorageLabel";
			this.freeStorageLabel.Size = new System.Drawing.Size( 191, 19 );
			this.freeStorageLabel.TabIndex = 28;
			this.freeStorageLabel.Text = "Remaining Free Storage:";
			this.freeStorageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// totalStorage
			// 
			this.totalStorage.Location = new System.Drawing.Point( 417, 367 );
			this.totalStorage.Name = "totalStorage";
			this.totalStorage.Size = new System.Drawing.Size( 150, 19 );
			this.totalStorage.TabIndex = 28;
			// 
			// freeStorage
			// 
			this.freeStorage.Location = new System.Drawing.Point( 417, 389 );
			this.freeStorage.Name = "freeStorage";
			this.freeStorage.Size = new System.Drawing.Size( 149, 19 );
			this.freeStorage.TabIndex = 28;
			// 
			// MembershipInformation
			// 
			this.AcceptButton = this.ok1;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightGray;
			this.CancelButton = this.ok1;
			this.ClientSize = new System.Drawing.Size( 584, 494 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MembershipInformation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Membership";
			this.ControlBox = false;

			this.Controls.Add( this.noteList );
			this.Controls.Add( this.renewMembership );
			this.Controls.Add( this.ok1 );
			this.Controls.Add( this.billingCompany );
			this.Controls.Add( this.billingEMail );
			this.Controls.Add( this.billingPhone );
			this.Controls.Add( this.billingFirstName );
			this.Controls.Add( this.billingLastName );
			this.Controls.Add( this.billingAddress );
			this.Controls.Add( this.billingCity );
			this.Controls.Add( this.billingState );
			this.Controls.Add( this.billingZip );
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.title );
			this.Controls.Add( this.label33 );
			this.Controls.Add( this.label34 );
			this.Controls.Add( this.label35 );
			this.Controls.Add( this.label38 );
			this.Controls.Add( this.label39 );
			this.Controls.Add( this.label5 );
			this.Controls.Add( this.label37 );
			this.Controls.Add( this.label40 );
			this.Controls.Add( this.label12 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.joinedLabel );
			this.Controls.Add( this.joined );
			this.Controls.Add( this.membershipName );
			this.Controls.Add( this.creditsLabel );
			this.Controls.Add( this.expiresLabel );
			this.Controls.Add( this.expires );
			this.Controls.Add( this.changePassword );
			this.Controls.Add( this.signOut );
			this.Controls.Add( this.storageLabel );
			this.Controls.Add( this.freeStorageLabel );
			this.Controls.Add( this.totalStorage );
			this.Controls.Add( this.freeStorage );
			this.ResumeLayout( false );

		}

		/// <summary>
		/// Any exception raised while closing is logged rather than passed to the message loop.
		/// </summary>
		private void ok1_Click( object sender, System.EventArgs e )
		{
			try
			{
				// OK is both the accept and cancel button and the control box is hidden, so Enter
				// and Esc also close with OK.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch ( Exception ex )
			{
				Log.Exception( ex );
			}
		}

		private void changePassword_Click( object sender, System.EventArgs e )
		{
			// The using block disposes the child dialog after ShowDialog returns, because a form
			// shown modally is not disposed when it closes.
			using ( MembershipChangePassword m = new MembershipChangePassword( _appDef ) )
			{
				m.ShowDialog( this );
			}
		}

		/// <summary>
		/// The Renew Membership label is created with Enabled false, so this handler runs only if
		/// something enables that label.
		/// </summary>
		private void renewMembership_Click( object sender, System.EventArgs e )
		{
			using ( MembershipRenew m = new MembershipRenew( _appDef ) )
			{
				m.ShowDialog( this );
			}
		}

		private void signOut_Click( object sender, System.EventArgs e )
		{
			try
			{
				// Sign-off runs before the dialog closes; if it throws, the error is logged and
				// the dialog stays open.
				Normero.Platform.Security.AuthenticationService.Logoff();

				// Returns OK just as the OK button does, so the caller cannot tell a sign-out
				// apart by DialogResult.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch ( Exception ex )
			{
				Log.Exception( ex );
			}
		}

	}
}
