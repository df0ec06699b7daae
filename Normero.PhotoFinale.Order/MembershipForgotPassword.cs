/*
 * A modal dialog collects a member's e-mail address and asks a remote service to send that
 * member's password. The OK handler checks the address locally, then passes it with the dealer
 * code saved at construction to a client agent, shows one message for the result and closes.
 * Cancel, or the Escape key, closes without contacting the service. Enter triggers OK because it
 * is the accept button.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale.Order
{
	public class MembershipForgotPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.TextBox billingEMail;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Set once in the constructor and read only by ok1_Click. A null definition fails inside
		/// that handler's try block and is reported as a send error.
		/// </summary>
		private Normero.POS.ApplicationDefinition _appDef;
		private System.Windows.Forms.Button ok1;
        private System.Windows.Forms.Label label5;

		public MembershipForgotPassword( Normero.POS.ApplicationDefinition applicationDefinition )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_appDef = applicationDefinition;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.billingEMail = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.ok1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.SystemColors.Control;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeButton.Location = new System.Drawing.Point( 482, 89 );
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Cancel";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // billingEMail
            // 
            this.billingEMail.Location = new System.Drawing.Point( 23, 82 );
            this.billingEMail.MaxLength = 128;
            this.billingEMail.Name = "billingEMail";
            this.billingEMail.Size = new System.Drawing.Size( 195, 20 );
            this.billingEMail.TabIndex = 45;
            this.billingEMail.Text = "";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point( 23, 66 );
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size( 56, 16 );
            this.label40.TabIndex = 44;
            this.label40.Text = "*E-Mail:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point( 23, 48 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 525, 4 );
            this.panel1.TabIndex = 65;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point( 23, 20 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 551, 17 );
            this.label5.TabIndex = 6;
            this.label5.Text = "Please enter your e-mail address, and your password will be sent usually within 5" +
                " minutes.";
            // 
            // ok1
            // 
            this.ok1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok1.BackColor = System.Drawing.SystemColors.Control;
            this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok1.Location = new System.Drawing.Point( 397, 89 );
            this.ok1.Name = "ok1";
            this.ok1.TabIndex = 66;
            this.ok1.Text = "OK";
            this.ok1.Click += new System.EventHandler(this.ok1_Click);
            // 
            // MembershipForgotPassword
            // 
            this.AcceptButton = this.ok1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size( 573, 122 );
            this.Controls.Add( this.ok1 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.billingEMail );
            this.Controls.Add( this.label40 );
            this.Controls.Add( this.closeButton );
            this.Controls.Add( this.label5 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MembershipForgotPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Request for Password";
            this.ResumeLayout( false );

        }
		#endregion 

		#region Event Handlers

		/// <summary>
		/// The button's Cancel DialogResult already ends a ShowDialog call; Close also covers a
		/// form opened with Show.
		/// </summary>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Validates locally before calling the service. Any service result closes the dialog; only
		/// an exception keeps it open so the member can retry.
		/// </summary>
		private void ok1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An invalid address never reaches the service. Focus and selection return to the
				// field so it can be retyped at once.
				if( !Utility.CheckValid.EMail( billingEMail.Text ) )
				{
					System.Windows.Forms.MessageBox.Show( "Please enter a valid e-mail address.", "Invalid E-Mail Address" );
					billingEMail.Focus();
					billingEMail.SelectAll();
					return;
				}
				POS.WSClient.SendPasswordResult result;
				POS.ClientAgent clientAgent = new POS.ClientAgent();
				// The lookup is scoped by the dealer code from the application definition, so the
				// same address under another dealer is not matched.
				result = clientAgent.SendPassword( _appDef.DealerCode, billingEMail.Text );
				// Any result other than Success or UsernameNotFound falls through to the generic
				// error message.
				if( result == POS.WSClient.SendPasswordResult.Success )
				{
					System.Windows.Forms.MessageBox.Show("Your password has been sent.", Application.ProductName);
				}
				else if( result == POS.WSClient.SendPasswordResult.UsernameNotFound )
				{
					System.Windows.Forms.MessageBox.Show("No user was found with that e-mail address.", Application.ProductName);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("An error occurred while sending your password.", Application.ProductName);
				}
				
				// Reached after every service result, failures included, so a failed send still
				// closes the dialog.
				Close();
			}
			catch( Exception ex )
			{
				// Returning without Close leaves the entered address in place for another attempt.
				System.Windows.Forms.MessageBox.Show( "There was error sending your password.  Please try again.\r\n\r\n" + ex.Message );
				return;
			}
		}
		#endregion
	}
}
