/*
 * Fills a single-column list with the names of the advertised discounts, which it reads by index
 * from the POS helper, and keeps each discount row as its item's data. The form only displays them
 * and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Controls;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Lists the specials currently offered: the advertised discounts, those not tied to a coupon.
	/// </summary>
	public class Specials : System.Windows.Forms.Form
	{
		private POSHelper _posHelper;

		private System.Windows.Forms.Label header;
		private DataListView specialsList;
		private System.Windows.Forms.Button closeButton;

		public Specials(POSHelper posHelper)
		{
			InitializeComponent();

			_posHelper = posHelper;
			this.Text = _posHelper.AppDef.Brand.Name + " - Current Specials";

			specialsList.Columns.Add("Special", 400, HorizontalAlignment.Left);
			for (int i = 0; i < _posHelper.AdvertisedDiscountCount; i++)
			{
				DiscountDataSet.DiscountRow discount = _posHelper.GetAdvertisedDiscount(i);
				specialsList.AddUserDataItem(discount.Name, discount);
			}

			// With no discounts the list stays empty, and the header says so in place of its
			// title.
			if (specialsList.Items.Count == 0)
				header.Text = "There are no specials at this time.";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.header = new System.Windows.Forms.Label();
			this.specialsList = new Normero.PhotoFinale.Controls.DataListView();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.header.Location = new System.Drawing.Point(12, 12);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(420, 20);
			this.header.TabIndex = 0;
			this.header.Text = "Current Specials";
			// 
			// specialsList
			// 
			this.specialsList.FullRowSelect = true;
			this.specialsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.specialsList.Location = new System.Drawing.Point(12, 38);
			this.specialsList.MultiSelect = false;
			this.specialsList.Name = "specialsList";
			this.specialsList.Size = new System.Drawing.Size(420, 200);
			this.specialsList.TabIndex = 1;
			this.specialsList.View = System.Windows.Forms.View.Details;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(357, 248);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			// 
			// Specials
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(444, 283);
			this.Controls.Add(this.header);
			this.Controls.Add(this.specialsList);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Specials";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
