/*
 * Shows the prepaid plans that are for sale in a list and adds the selected one to the basket. The
 * constructor fills the list from the application's plan rows and attaches each plan row to its
 * list item. The Add to Order handler reads that row back, asks a member who is not signed in to
 * sign in first, and then adds the plan with the chosen quantity.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.Platform.Security;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Offers the prepaid print plans on sale. A plan bought goes into the order as its own item;
	/// its prints become credits of the member's account, so a member must be signed in first.
	/// </summary>
	public class PrepaidPlans : System.Windows.Forms.Form
	{
		private POSHelper _posHelper;

		private System.Windows.Forms.Label header;
		private DataListView planList;
		private System.Windows.Forms.Label quantityLabel;
		private System.Windows.Forms.NumericUpDown quantity;
		private System.Windows.Forms.Button addToOrder;
		private System.Windows.Forms.Button closeButton;

		public PrepaidPlans(POSHelper posHelper)
		{
			InitializeComponent();

			_posHelper = posHelper;
			this.Text = _posHelper.AppDef.Brand.Name + " - Prepaid Print Plans";

			planList.Columns.Add("Plan", 200, HorizontalAlignment.Left);
			planList.Columns.Add("Prints", 150, HorizontalAlignment.Left);
			planList.Columns.Add("Price", 80, HorizontalAlignment.Right);
			foreach (PurchasePlanDataSet.PurchasePlanRow plan in _posHelper.AppDef.PurchasePlans)
			{
				// Plans with AllowPurchase false are left out, so an empty list can mean there are
				// no plans or none for sale.
				if (!plan.AllowPurchase)
					continue;

				// A plan whose product is not found is still listed, with only its print count,
				// such as "100 x ".
				ProductDataSet.ProductRow product = _posHelper.AppDef.Products.FindByidProduct(plan.idProduct);
				ListViewItem item = new ListViewItem(plan.Name);
				item.SubItems.Add(plan.Quantity + " x " + (product != null ? product.Name : string.Empty));
				// A plan costs its item price times the prints it holds, as its basket item does.
				item.SubItems.Add((plan.ItemPrice * plan.Quantity).ToString("c"));
				planList.AddUserDataItem(item, plan);
			}

			// Selecting the first row lets Add to Order work without a click on the list; when
			// there are no rows the button is disabled instead.
			if (planList.Items.Count > 0)
				planList.Items[0].Selected = true;
			else
				addToOrder.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.header = new System.Windows.Forms.Label();
			this.planList = new Normero.PhotoFinale.Controls.DataListView();
			this.quantityLabel = new System.Windows.Forms.Label();
			this.quantity = new System.Windows.Forms.NumericUpDown();
			this.addToOrder = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.quantity)).BeginInit();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.Location = new System.Drawing.Point(12, 12);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(440, 32);
			this.header.TabIndex = 0;
			this.header.Text = "Buy your prints in advance and save. The prints of a plan are kept as credits of your membership and are used by your orders.";
			// 
			// planList
			// 
			this.planList.FullRowSelect = true;
			this.planList.HideSelection = false;
			this.planList.Location = new System.Drawing.Point(12, 50);
			this.planList.MultiSelect = false;
			this.planList.Name = "planList";
			this.planList.Size = new System.Drawing.Size(440, 180);
			this.planList.TabIndex = 1;
			this.planList.View = System.Windows.Forms.View.Details;
			// 
			// quantityLabel
			// 
			this.quantityLabel.Location = new System.Drawing.Point(12, 243);
			this.quantityLabel.Name = "quantityLabel";
			this.quantityLabel.Size = new System.Drawing.Size(56, 16);
			this.quantityLabel.TabIndex = 2;
			this.quantityLabel.Text = "Quantity:";
			// 
			// quantity
			// 
			this.quantity.Location = new System.Drawing.Point(72, 240);
			this.quantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.quantity.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.quantity.Name = "quantity";
			this.quantity.Size = new System.Drawing.Size(48, 20);
			this.quantity.TabIndex = 3;
			this.quantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// addToOrder
			// 
			this.addToOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addToOrder.Location = new System.Drawing.Point(256, 238);
			this.addToOrder.Name = "addToOrder";
			this.addToOrder.Size = new System.Drawing.Size(110, 23);
			this.addToOrder.TabIndex = 4;
			this.addToOrder.Text = "Add to Order";
			this.addToOrder.Click += new System.EventHandler(this.addToOrder_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(377, 238);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 5;
			this.closeButton.Text = "Close";
			// 
			// PrepaidPlans
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(464, 273);
			this.Controls.Add(this.header);
			this.Controls.Add(this.planList);
			this.Controls.Add(this.quantityLabel);
			this.Controls.Add(this.quantity);
			this.Controls.Add(this.addToOrder);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrepaidPlans";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.quantity)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		private void addToOrder_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (planList.SelectedIndices.Count == 0)
					return;

				if (!AuthenticationService.IsAuthenticated)
				{
					// Cancelling the sign-in ends the handler with nothing added to the basket.
					using (MembershipSignIn signIn = new MembershipSignIn("buy a prepaid print plan", _posHelper))
						if (signIn.ShowDialog(this) != DialogResult.OK)
							return;
				}

				PurchasePlanDataSet.PurchasePlanRow plan = (PurchasePlanDataSet.PurchasePlanRow)planList.GetUserData(planList.SelectedIndices[0]);
				// The quantity box runs from 1 to 99, so at least one plan is always added.
				_posHelper.Basket.Items.Add(plan, (int)quantity.Value);

				MessageBox.Show(this, plan.Name + " has been added to your order.", _posHelper.AppDef.Brand.Name);
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported, and the form stays open.
				Log.Exception(ex);
				MessageBox.Show(this, "The plan could not be added to your order.", _posHelper.AppDef.Brand.Name);
			}
		}

		#endregion
	}
}
