/*
 * Shows a fixed dialog with a static explanation label. Its one Close button is both the accept
 * and the cancel button, so Enter, Escape and a click all close it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Explains where the card verification code is found; the payment pages open it from their
/// "What's this?" link. It stands outside any namespace, where its callers look for it.
/// </summary>
public class Ccv : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label explanation;
	private System.Windows.Forms.Button closeButton;

	public Ccv()
	{
		InitializeComponent();
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.explanation = new System.Windows.Forms.Label();
		this.closeButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// explanation
		// 
		this.explanation.Location = new System.Drawing.Point(12, 12);
		this.explanation.Name = "explanation";
		this.explanation.Size = new System.Drawing.Size(376, 112);
		this.explanation.TabIndex = 0;
		this.explanation.Text = "The card verification code (CCV) is a security code printed on your credit card.\r\n\r\n" +
			"Visa, MasterCard and Discover: the last 3 digits printed on the signature strip on the back of the card.\r\n\r\n" +
			"American Express: the 4 digits printed above the card number on the front of the card.";
		// 
		// closeButton
		// 
		this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.closeButton.Location = new System.Drawing.Point(313, 132);
		this.closeButton.Name = "closeButton";
		this.closeButton.Size = new System.Drawing.Size(75, 23);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = "Close";
		// 
		// Ccv
		// 
		this.AcceptButton = this.closeButton;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.closeButton;
		this.ClientSize = new System.Drawing.Size(400, 167);
		this.Controls.Add(this.explanation);
		this.Controls.Add(this.closeButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Ccv";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Card Verification Code";
		this.ResumeLayout(false);
	}
	#endregion
}
