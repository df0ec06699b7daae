/*
 * Opens on a tab chosen by the MaintenanceMode, filled from Config and the log's tracing state. OK
 * validates the direct-order fields, writes them to Config, and then either applies a dealer code
 * or the tracing setting. The reset, test-mode and revoke buttons act on their own, and the first
 * two close the dialog with only a flag set. Test Connection points POS.ClientAgent at the entered
 * host and port and asks for the server status.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Base;
using osu = Normero.Lab.Entity.OrderStatusUpdate;

namespace Normero.PhotoFinale {
	/// <summary>
	/// Modal settings dialog. Its results are exposed through BrandChanged, ResetDataRequested and
	/// LabTestModeOn for the caller to act on after it closes.
	/// </summary>
	public class Maintenance : System.Windows.Forms.Form
	{

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabPage general;
		private System.Windows.Forms.TabPage dealerCode;
		private System.Windows.Forms.TabPage directOrder;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox accountName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox directOrderOption;
		private System.Windows.Forms.TextBox directOrderHost;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox directOrderPort;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage support;
		private System.Windows.Forms.CheckBox supportModeOn;
		private System.Windows.Forms.Button viewSupportLog;
		private System.Windows.Forms.Button viewErrorLog;
 		private System.Windows.Forms.Button openLogFolder;
		private System.Windows.Forms.Button testConnection;
		/// <summary>
		/// Set only after ChangeAccount returns without throwing.
		/// </summary>
		private bool brandChanged = false;
		private System.Windows.Forms.Button reset;
		private System.Windows.Forms.Button turnOnTestMode;
		/// <summary>
		/// Set only when the reset confirmation is answered Yes.
		/// </summary>
		private bool resetDataRequested = false;
		private System.Windows.Forms.TabPage license;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label productKey;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button revokeLicense;
		private System.Windows.Forms.CheckBox instoreUI;
		private bool labTestModeOn = false;

		//-------------------------------------------------------------------------------------
		#region [ New ]
		public Maintenance(MaintenanceMode mode)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Written back to Log.TracingEnabled only from OK_Click.
			supportModeOn.Checked = Utility.Log.TracingEnabled;

			try 
			{
				// The casts require each stored value to have exactly this type; a missing or
				// mistyped entry throws, and the remaining fields keep their designer defaults
				// (port "6171", empty host).
				this.directOrderOption.Checked = (bool)Config.GetValue("Direct Order Enabled");
				this.directOrderHost.Text = (string)Config.GetValue("Direct Order Host");
				// The stored port must be a boxed int; its decimal text is parsed back by
				// ValidateDirectOrderInput.
				this.directOrderPort.Text = ((int)Config.GetValue("Direct Order Port")).ToString();
				this.instoreUI.Checked = (bool)Config.GetValue("InStore Ordering Interface Enabled");
				// Called explicitly because setting Checked before the handler is attached, or to
				// an unchanged value, does not raise CheckedChanged.
				ValidateDirectOrderControls();
			}
			catch (Exception ex) 
			{
				// The failure is only logged, and the dialog still opens.
				Utility.Log.Exception(ex);
			}

			// Modes not listed keep the first page, General, selected.
			if (mode == MaintenanceMode.Support)
				this.tabControl1.SelectedTab = this.support;
			else if (mode == MaintenanceMode.DirectOrder)
				this.tabControl1.SelectedTab = this.directOrder;
			else if (mode == MaintenanceMode.DealerCode)
				this.tabControl1.SelectedTab = this.dealerCode;
			else if (mode == MaintenanceMode.License)
				this.tabControl1.SelectedTab = this.license;

			// Dealer-code mode shows only the dealer code page; every other mode hides that page,
			// so accountName stays empty and OK never changes the dealer.
			if (mode != MaintenanceMode.DealerCode) 
			{
				this.tabControl1.TabPages.Remove(dealerCode);
			}
			else 
			{
				this.tabControl1.TabPages.Remove(support);
				this.tabControl1.TabPages.Remove(directOrder);
				this.tabControl1.TabPages.Remove(license);
				// SelectedTab was already set to dealerCode above, so it stays shown after the
				// other pages go.
				this.tabControl1.TabPages.Remove(general);
				// The remaining single tab is not a keyboard stop, so focus goes straight to the
				// dealer code box.
				this.tabControl1.TabStop = false;				
			}
		}
		#endregion 
		//-------------------------------------------------------------------------------------
		public bool BrandChanged 
		{
			get { return brandChanged; }
		}		
		//-------------------------------------------------------------------------------------
		public bool ResetDataRequested 
		{
			get { return resetDataRequested; }
		}
		//-------------------------------------------------------------------------------------
		public bool LabTestModeOn 
		{
			get { return labTestModeOn; }
		}
		//-------------------------------------------------------------------------------------
		#region [ Dispose ]
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion
		
		#region Designer Code
		/// <summary>
		/// The ok button's DialogResult is None, so OK ends the dialog only through OK_Click. With
		/// ControlBox false, the title bar offers no close box.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Maintenance));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.general = new System.Windows.Forms.TabPage();
			this.reset = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.turnOnTestMode = new System.Windows.Forms.Button();
			this.dealerCode = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.accountName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.directOrder = new System.Windows.Forms.TabPage();
			this.testConnection = new System.Windows.Forms.Button();
			this.directOrderPort = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.directOrderOption = new System.Windows.Forms.CheckBox();
			this.directOrderHost = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.instoreUI = new System.Windows.Forms.CheckBox();
			this.support = new System.Windows.Forms.TabPage();
			this.viewSupportLog = new System.Windows.Forms.Button();
			this.supportModeOn = new System.Windows.Forms.CheckBox();
			this.viewErrorLog = new System.Windows.Forms.Button();
			this.openLogFolder = new System.Windows.Forms.Button();
			this.license = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.revokeLicense = new System.Windows.Forms.Button();
			this.productKey = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.general.SuspendLayout();
			this.dealerCode.SuspendLayout();
			this.directOrder.SuspendLayout();
			this.support.SuspendLayout();
			this.license.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.general);
			this.tabControl1.Controls.Add(this.dealerCode);
			this.tabControl1.Controls.Add(this.directOrder);
			this.tabControl1.Controls.Add(this.support);
			this.tabControl1.Controls.Add(this.license);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(492, 338);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.TabStop = false;
			// 
			// general
			// 
			this.general.BackColor = System.Drawing.Color.LightSteelBlue;
			this.general.Controls.Add(this.reset);
			this.general.Controls.Add(this.pictureBox1);
			this.general.Controls.Add(this.turnOnTestMode);
			this.general.Location = new System.Drawing.Point(4, 22);
			this.general.Name = "general";
			this.general.Size = new System.Drawing.Size(484, 312);
			this.general.TabIndex = 1;
			this.general.Text = "    Options    ";
			// 
			// reset
			// 
			this.reset.BackColor = System.Drawing.SystemColors.Control;
			this.reset.Location = new System.Drawing.Point(149, 115);
			this.reset.Name = "reset";
			this.reset.Size = new System.Drawing.Size(194, 23);
			this.reset.TabIndex = 7;
			this.reset.Text = "Reset folders and categories";
			this.reset.Click += new System.EventHandler(this.reset_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(36, 109);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// turnOnTestMode
			// 
			this.turnOnTestMode.BackColor = System.Drawing.SystemColors.Control;
			this.turnOnTestMode.Location = new System.Drawing.Point(149, 154);
			this.turnOnTestMode.Name = "turnOnTestMode";
			this.turnOnTestMode.Size = new System.Drawing.Size(194, 23);
			this.turnOnTestMode.TabIndex = 7;
			this.turnOnTestMode.Text = "Turn on PF Lab Test Mode";
			this.turnOnTestMode.Click += new System.EventHandler(this.turnOnTestMode_Click);
			// 
			// dealerCode
			// 
			this.dealerCode.BackColor = System.Drawing.Color.LightSteelBlue;
			this.dealerCode.Controls.Add(this.label3);
			this.dealerCode.Controls.Add(this.accountName);
			this.dealerCode.Controls.Add(this.label1);
			this.dealerCode.Controls.Add(this.label2);
			this.dealerCode.Location = new System.Drawing.Point(4, 22);
			this.dealerCode.Name = "dealerCode";
			this.dealerCode.Size = new System.Drawing.Size(484, 312);
			this.dealerCode.TabIndex = 2;
			this.dealerCode.Text = "  Dealer Code ";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(137, 173);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 14);
			this.label3.TabIndex = 3;
			this.label3.Text = "Dealer Code:";
			// 
			// accountName
			// 
			this.accountName.Location = new System.Drawing.Point(215, 171);
			this.accountName.MaxLength = 8;
			this.accountName.Name = "accountName";
			this.accountName.Size = new System.Drawing.Size(70, 20);
			this.accountName.TabIndex = 0;
			this.accountName.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(55, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(361, 44);
			this.label1.TabIndex = 1;
			this.label1.Text = "Photo Finale has been designed to work with your local retail store to provide ea" +
				"sy access ordering photo prints and other benefits.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(55, 121);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(364, 33);
			this.label2.TabIndex = 2;
			this.label2.Text = "To take advantage of these benefits, please enter a dealer code below:";
			// 
			// directOrder
			// 
			this.directOrder.BackColor = System.Drawing.Color.LightSteelBlue;
			this.directOrder.Controls.Add(this.testConnection);
			this.directOrder.Controls.Add(this.directOrderPort);
			this.directOrder.Controls.Add(this.label10);
			this.directOrder.Controls.Add(this.label4);
			this.directOrder.Controls.Add(this.directOrderOption);
			this.directOrder.Controls.Add(this.directOrderHost);
			this.directOrder.Controls.Add(this.label5);
			this.directOrder.Controls.Add(this.label6);
			this.directOrder.Controls.Add(this.label7);
			this.directOrder.Controls.Add(this.label8);
			this.directOrder.Controls.Add(this.label9);
			this.directOrder.Controls.Add(this.instoreUI);
			this.directOrder.Location = new System.Drawing.Point(4, 22);
			this.directOrder.Name = "directOrder";
			this.directOrder.Size = new System.Drawing.Size(484, 312);
			this.directOrder.TabIndex = 3;
			this.directOrder.Text = "  Direct Order  ";
			// 
			// testConnection
			// 
			this.testConnection.BackColor = System.Drawing.SystemColors.Control;
			this.testConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.testConnection.Location = new System.Drawing.Point(367, 262);
			this.testConnection.Name = "testConnection";
			this.testConnection.Size = new System.Drawing.Size(99, 22);
			this.testConnection.TabIndex = 18;
			this.testConnection.Text = "Test Connection";
			this.testConnection.Click += new System.EventHandler(this.testConnection_Click);
			// 
			// directOrderPort
			// 
			this.directOrderPort.Location = new System.Drawing.Point(367, 159);
			this.directOrderPort.MaxLength = 5;
			this.directOrderPort.Name = "directOrderPort";
			this.directOrderPort.Size = new System.Drawing.Size(63, 20);
			this.directOrderPort.TabIndex = 17;
			this.directOrderPort.Text = "6171";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(367, 141);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(102, 18);
			this.label10.TabIndex = 16;
			this.label10.Text = "Port number:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(22, 122);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(254, 36);
			this.label4.TabIndex = 10;
			this.label4.Text = "Enter the network name (or \"full computer name\") of computer running Photo Finale" +
				" Lab:";
			// 
			// directOrderOption
			// 
			this.directOrderOption.Location = new System.Drawing.Point(21, 22);
			this.directOrderOption.Name = "directOrderOption";
			this.directOrderOption.Size = new System.Drawing.Size(216, 20);
			this.directOrderOption.TabIndex = 8;
			this.directOrderOption.Text = "Enable Direct Order mode";
			this.directOrderOption.CheckedChanged += new System.EventHandler(this.directOrderOption_CheckedChanged);
			// 
			// directOrderHost
			// 
			this.directOrderHost.Location = new System.Drawing.Point(22, 159);
			this.directOrderHost.MaxLength = 128;
			this.directOrderHost.Name = "directOrderHost";
			this.directOrderHost.Size = new System.Drawing.Size(212, 20);
			this.directOrderHost.TabIndex = 11;
			this.directOrderHost.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(37, 41);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(303, 22);
			this.label5.TabIndex = 9;
			this.label5.Text = "(allows fast in-store ordering direct to Photo Finale LAB)";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(22, 187);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(258, 19);
			this.label6.TabIndex = 12;
			this.label6.Text = "*To find this name:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(37, 209);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(343, 19);
			this.label7.TabIndex = 13;
			this.label7.Text = "1)  Go to the computer running Photo Finale LAB";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(38, 232);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(343, 19);
			this.label8.TabIndex = 14;
			this.label8.Text = "2)  Right click on \"My Computer\" and select \"Properties\"";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(38, 256);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(284, 40);
			this.label9.TabIndex = 15;
			this.label9.Text = "3)  Click on the \"Computer Name\" tab, then look for \"Full Computer Name\"";
			// 
			// instoreUI
			// 
			this.instoreUI.Location = new System.Drawing.Point(21, 65);
			this.instoreUI.Name = "instoreUI";
			this.instoreUI.Size = new System.Drawing.Size(292, 40);
			this.instoreUI.TabIndex = 8;
			this.instoreUI.Text = "Change customer features for in-store ordering";
			// 
			// support
			// 
			this.support.BackColor = System.Drawing.Color.LightSteelBlue;
			this.support.Controls.Add(this.viewSupportLog);
			this.support.Controls.Add(this.supportModeOn);
			this.support.Controls.Add(this.viewErrorLog);
			this.support.Controls.Add(this.openLogFolder);
			this.support.Location = new System.Drawing.Point(4, 22);
			this.support.Name = "support";
			this.support.Size = new System.Drawing.Size(484, 312);
			this.support.TabIndex = 4;
			this.support.Text = "   Support   ";
			// 
			// viewSupportLog
			// 
			this.viewSupportLog.BackColor = System.Drawing.SystemColors.Control;
			this.viewSupportLog.Location = new System.Drawing.Point(40, 144);
			this.viewSupportLog.Name = "viewSupportLog";
			this.viewSupportLog.Size = new System.Drawing.Size(120, 23);
			this.viewSupportLog.TabIndex = 4;
			this.viewSupportLog.Text = "View Support Log";
			this.viewSupportLog.Click += new System.EventHandler(this.viewSupportLog_Click);
			// 
			// supportModeOn
			// 
			this.supportModeOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.supportModeOn.Location = new System.Drawing.Point(40, 80);
			this.supportModeOn.Name = "supportModeOn";
			this.supportModeOn.Size = new System.Drawing.Size(369, 22);
			this.supportModeOn.TabIndex = 3;
			this.supportModeOn.Text = "Log support information to help track down problems";
			// 
			// viewErrorLog
			// 
			this.viewErrorLog.BackColor = System.Drawing.SystemColors.Control;
			this.viewErrorLog.Location = new System.Drawing.Point(40, 176);
			this.viewErrorLog.Name = "viewErrorLog";
			this.viewErrorLog.Size = new System.Drawing.Size(120, 23);
			this.viewErrorLog.TabIndex = 4;
			this.viewErrorLog.Text = "View Error Log";
			this.viewErrorLog.Click += new System.EventHandler(this.viewErrorLog_Click);
			// 
			// openLogFolder
			// 
			this.openLogFolder.BackColor = System.Drawing.SystemColors.Control;
			this.openLogFolder.Location = new System.Drawing.Point(192, 144);
			this.openLogFolder.Name = "openLogFolder";
			this.openLogFolder.Size = new System.Drawing.Size(120, 23);
			this.openLogFolder.TabIndex = 4;
			this.openLogFolder.Text = "Open Log Folder";
			this.openLogFolder.Click += new System.EventHandler(this.openLogFolder_Click);
			// 
			// license
			// 
			this.license.BackColor = System.Drawing.Color.LightSteelBlue;
			this.license.Controls.Add(this.label11);
			this.license.Controls.Add(this.revokeLicense);
			this.license.Controls.Add(this.productKey);
			this.license.Controls.Add(this.label12);
			this.license.Location = new System.Drawing.Point(4, 22);
			this.license.Name = "license";
			this.license.Size = new System.Drawing.Size(484, 312);
			this.license.TabIndex = 5;
			this.license.Text = "   License   ";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(48, 136);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(240, 19);
			this.label11.TabIndex = 9;
			this.label11.Text = "License:";
			// 
			// revokeLicense
			// 
			this.revokeLicense.BackColor = System.Drawing.SystemColors.Control;
			this.revokeLicense.Location = new System.Drawing.Point(48, 72);
			this.revokeLicense.Name = "revokeLicense";
			this.revokeLicense.Size = new System.Drawing.Size(194, 23);
			this.revokeLicense.TabIndex = 8;
			this.revokeLicense.Text = "Revoke License Key";
			this.revokeLicense.Click += new System.EventHandler(this.revokeLicense_Click);
			// 
			// productKey
			// 
			this.productKey.Location = new System.Drawing.Point(48, 160);
			this.productKey.Name = "productKey";
			this.productKey.Size = new System.Drawing.Size(296, 19);
			this.productKey.TabIndex = 9;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(48, 200);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(392, 56);
			this.label12.TabIndex = 9;
			this.label12.Text = "Caution:  If a product key is activated on more than one computer then the licens" +
				"e may be marked invalid by the activation system and Photo Finale may cease to f" +
				"unction on both computers.";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(355, 343);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(63, 20);
			this.ok.TabIndex = 1;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.OK_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(427, 343);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(62, 20);
			this.cancel.TabIndex = 2;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Maintenance
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(492, 365);
			this.ControlBox = false;
			this.Controls.Add(this.ok);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.cancel);
			this.DockPadding.Bottom = 27;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Maintenance";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Maintenance";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
			this.tabControl1.ResumeLayout(false);
			this.general.ResumeLayout(false);
			this.dealerCode.ResumeLayout(false);
			this.directOrder.ResumeLayout(false);
			this.support.ResumeLayout(false);
			this.license.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		//-------------------------------------------------------------------------------------
		private void HelpRequested_Click(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
						
		}
		//-------------------------------------------------------------------------------------
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			// The button also carries DialogResult.Cancel; neither Config nor any flag changes on
			// this path.
			this.Close();
		}
		//-------------------------------------------------------------------------------------
		private void OK_Click(object sender, System.EventArgs e)
		{
			// Validation runs before any Config write, so an out-of-range port or bad host leaves
			// every stored setting untouched and the dialog stays open.
			if (!this.ValidateDirectOrderInput())
				return;

			try 
			{
				// Writes happen in order; if a later one throws, the earlier ones stay stored, the
				// error is shown, and the dialog stays open.
				Config.SetValue("Direct Order Enabled", this.directOrderOption.Checked);
				Config.SetValue("Direct Order Host", this.directOrderHost.Text);
				// Convert.ToInt32 cannot throw here because ValidateDirectOrderInput already
				// parsed the same text.
				Config.SetValue("Direct Order Port", Convert.ToInt32(this.directOrderPort.Text));
				Config.SetValue("InStore Ordering Interface Enabled", this.instoreUI.Checked);
				// DialogResult is set before Close so ShowDialog returns OK.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (Exception ex) 
			{
				Utility.Log.Exception(ex);
				MessageBox.Show(this, "Error: " + ex.Message, Application.ProductName);
				return;
			}

			// Only reached when the Config writes succeeded; Close above has already been called,
			// but the dealer code is still processed before the method returns.
			if (this.accountName.Text != "") 
			{
				try 
				{
					// CheckValid.AccountName decides acceptance, although the box allows up to 8
					// characters.
					if (Utility.CheckValid.AccountName( this.accountName.Text) ) 
					{
						// Because the flag is set after this call, an exception here leaves
						// BrandChanged false.
						App.Data.Brand.ChangeAccount(this.accountName.Text);
						this.brandChanged = true;
						MessageBox.Show("Photo Finale has been updated to dealer " + this.accountName.Text, Application.ProductName);
						this.Close();
					}
					else 
					{
						MessageBox.Show(this, "The update could not be completed, please make sure you have entered the right code (a 4 digit number).\r\n\r\nIf you have verified the code is correct, please contact your local dealer.", Application.ProductName);
					}
				}
				catch(System.Exception ex)
				{
					Utility.Log.Exception(ex);
                    ex.ToString();
					MessageBox.Show(this, "The update could not be completed, please make sure you have entered the right code (a 4 digit number).\r\n\r\nIf you have verified the code is correct, please contact your local dealer and report this error: " + ex.Message, Application.ProductName);

				}
				// Returning here skips the tracing update below, so a dealer-code change leaves
				// the support-log setting as it was.
				return;
			}

			// Tracing is applied only on OK with an empty dealer code; Cancel and the other
			// closing buttons never change it.
			Utility.Log.TracingEnabled = this.supportModeOn.Checked;
			this.Close();
		}
		//-------------------------------------------------------------------------------------
		private void testConnection_Click(object sender, System.EventArgs e)
		{
			// Declared outside the try so the result can be checked after the catch.
			POS.ServerStatus status;

			try 
			{
				// Checked first so an empty host gets its own message before port validation runs.
				if (this.directOrderHost.Text == "") 
				{
					MessageBox.Show(this, "Please enter a valid network name.", Application.ProductName);
					return;
				}

				if (!this.ValidateDirectOrderInput())
					return;

				// These assignments change the client agent's target as soon as the test runs,
				// even if the dialog is later cancelled.
				POS.ClientAgent.OrderServerHostName = this.directOrderHost.Text;
				// Cannot throw, because ValidateDirectOrderInput already accepted this text.
				POS.ClientAgent.OrderServerHostPort = Convert.ToInt32(this.directOrderPort.Text);

				// A network failure surfaces as an exception and gets the catch's message with the
				// error text.
				status = POS.ClientAgent.GetOrderServerStatus();
			}
			catch (Exception ex) 
			{
				Utility.Log.Exception(ex);
				MessageBox.Show(this, "Unable to connect.  Please make sure Photo Finale LAB is running, and that this computer has a working network connection.\r\n\r\n" +
					"Error: " + ex.Message, Application.ProductName);
				return;
			}

			// Any status other than Ready, including a reply from a server that is busy, is
			// reported as a failed connection.
			if (status == POS.ServerStatus.Ready) 
			{
				MessageBox.Show(this, "The connection test was successful.", Application.ProductName);
			}
			else 
			{
				MessageBox.Show(this, "Unable to connect.  Please make sure Photo Finale LAB is running, and that this computer has a working network connection.", Application.ProductName);
			}
		}
		//-------------------------------------------------------------------------------------
		private bool ValidateDirectOrderInput() 
		{
			// Checks the port before the host and shows one message for the first failure.
			// OK_Click calls this even when direct order is off, so the disabled fields must still
			// hold valid values. Example: "70000" parses but fails the range check, and "abc"
			// throws and takes the catch.
			try 
			{
				// Empty text throws FormatException and a value beyond Int32 throws
				// OverflowException; both fall to the catch and give the same range message.
				int port = Convert.ToInt32(this.directOrderPort.Text);
				// Bounds are inclusive, so 0 and 65535 pass; "65535" is also the longest text the
				// five-character box allows.
				if ((port < 0) || (port > 65535)) 
				{
					MessageBox.Show(this, "Please enter a port number between 0 and 65535.", Application.ProductName);
					return false;
				}
			}
			catch 
			{
				MessageBox.Show(this, "Please enter a port number between 0 and 65535.", Application.ProductName);
				return false;
			}

			// CheckValid.LetterDigitSymbolString decides which host names are acceptable; it is
			// reached only after the port passes.
			if (!Utility.CheckValid.LetterDigitSymbolString(this.directOrderHost.Text)) 
			{
				MessageBox.Show(this, "Please enter a valid network name.", Application.ProductName);
				return false;
			}

			return true;
		}
		//-------------------------------------------------------------------------------------
		private void ValidateDirectOrderControls() 
		{
			// Direct order and the in-store interface are mutually exclusive in the UI: only the
			// group belonging to the current mode is editable.
			if (this.directOrderOption.Checked) 
			{
				this.directOrderHost.Enabled = true;
				this.directOrderPort.Enabled = true;
				this.testConnection.Enabled = true;
				this.instoreUI.Enabled = false;
			}
			else 
			{
				this.directOrderHost.Enabled = false;
				this.directOrderPort.Enabled = false;
				this.testConnection.Enabled = false;
				this.instoreUI.Enabled = true;
			}
		}

		private void directOrderOption_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the enabled state in step with the checkbox whenever the user toggles it.
			this.ValidateDirectOrderControls();
		}

		private void viewSupportLog_Click(object sender, System.EventArgs e)
		{
			Utility.Log.ViewTraceLog();
		}

		private void viewErrorLog_Click(object sender, System.EventArgs e)
		{
			Utility.Log.ViewExceptionLog();
		}

		private void openLogFolder_Click(object sender, System.EventArgs e)
		{
			Utility.Log.ViewLogFolder();
		}

		private void reset_Click(object sender, System.EventArgs e)
		{
			string msg = "Restore all photo information to it's original state.\r\n\r\n"
				+ "Any organization categories added will be removed, and folders will be removed.  Original photos will not be deleted or changed in any way.\r\n\r\n"
				+ "Are you sure you want to continue?";

			DialogResult result = MessageBox.Show( msg, "Clear Photo Folders and Categories", MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes) 
			{
				// The reset is only requested here; the owner reads ResetDataRequested after the
				// dialog closes and does the work.
				this.resetDataRequested = true;
				// Close runs without setting DialogResult, so ShowDialog returns Cancel. The owner
				// must read ResetDataRequested rather than the dialog result.
				this.Close();
			}
		}

		private void turnOnTestMode_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "Photo Finale Lab testing mode has now been enabled.  If will be turned off the next time the program is started.", Application.ProductName);
			// The flag lasts only for this session; the owner reads LabTestModeOn after close.
			this.labTestModeOn = true;
			// Nothing is written to Config, and the dialog result is Cancel here too.
			this.Close();
		}

		private void revokeLicense_Click(object sender, System.EventArgs e)
		{
			// Takes effect at once, with no confirmation and without closing the dialog.
			App.Data.CoreCheck.UnKey();
		}

		//-------------------------------------------------------------------------------------
	}
}
