/*
 * Fills a confirmation dialog with the product's name and its current price and, when a template
 * is given, a disabled preview of that template. It starts the quantity at the caller's value. The
 * caller reads Quantity after the dialog closes, because OK and Cancel only set DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Confirms a product before it goes into the order: shows what the customer made (when the
	/// product has a template), the price, and asks how many. A quantity of zero means the product
	/// is not wanted.
	/// </summary>
	public class TemplateConfirm : System.Windows.Forms.Form
	{
		private ProductDataSet.ProductRow _product;
		private POSHelper _posHelper;

		private Normero.PhotoFinale.Templating.TemplateView preview;
		private System.Windows.Forms.Label productName;
		private System.Windows.Forms.Label price;
		private System.Windows.Forms.Label quantityLabel;
		private System.Windows.Forms.NumericUpDown quantity;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancelButton;

		public TemplateConfirm(Normero.PhotoFinale.Templating.TemplateView templateView, ProductDataSet.ProductRow product, POSHelper posHelper, int quantity)
		{
			InitializeComponent();

			_product = product;
			_posHelper = posHelper;

			this.Text = _posHelper.AppDef.Brand.Name;
			productName.Text = product.Name;

			// The price shown is the one the basket would charge now: the list price less the
			// product's discount, when there is one.
			decimal discounted = product.Price;
			// Without a basket no discount is applied; with one, a price of 1.00 and a discount of
			// 0.25 reads "1.00 each, now 0.75" in the local currency format.
			if (_posHelper.Basket != null)
				discounted = product.Price - _posHelper.Basket.GetProductDiscount(product);
			if (discounted != product.Price)
				price.Text = product.Price.ToString("c") + " each, now " + discounted.ToString("c");
			else
				price.Text = product.Price.ToString("c") + " each";

			// Without a template the preview is hidden rather than left blank.
			if (templateView != null && templateView.Template != null)
			{
				preview.Template = templateView.Template;
				preview.PhotoSize = PhotoSize.View;
			}
			else
			{
				preview.Visible = false;
			}

			// The starting quantity is clamped to the box's range of 0 to 999, so 1500 shows as
			// 999 and -3 shows as 0.
			this.quantity.Value = Math.Max(0, Math.Min(quantity, (int)this.quantity.Maximum));
		}

		/// <summary>
		/// How many the customer wants; zero when the product is not wanted.
		/// </summary>
		public int Quantity
		{
			get { return (int)quantity.Value; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.preview = new Normero.PhotoFinale.Templating.TemplateView();
			this.productName = new System.Windows.Forms.Label();
			this.price = new System.Windows.Forms.Label();
			this.quantityLabel = new System.Windows.Forms.Label();
			this.quantity = new System.Windows.Forms.NumericUpDown();
			this.ok = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.quantity)).BeginInit();
			this.SuspendLayout();
			// 
			// preview
			// 
			this.preview.BackColor = System.Drawing.Color.White;
			this.preview.Enabled = false;
			this.preview.Location = new System.Drawing.Point(12, 12);
			this.preview.Name = "preview";
			this.preview.Size = new System.Drawing.Size(300, 300);
			this.preview.TabIndex = 0;
			// 
			// productName
			// 
			this.productName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
			this.productName.Location = new System.Drawing.Point(324, 12);
			this.productName.Name = "productName";
			this.productName.Size = new System.Drawing.Size(220, 40);
			this.productName.TabIndex = 1;
			// 
			// price
			// 
			this.price.Location = new System.Drawing.Point(324, 58);
			this.price.Name = "price";
			this.price.Size = new System.Drawing.Size(220, 32);
			this.price.TabIndex = 2;
			// 
			// quantityLabel
			// 
			this.quantityLabel.Location = new System.Drawing.Point(324, 102);
			this.quantityLabel.Name = "quantityLabel";
			this.quantityLabel.Size = new System.Drawing.Size(60, 16);
			this.quantityLabel.TabIndex = 3;
			this.quantityLabel.Text = "Quantity:";
			// 
			// quantity
			// 
			this.quantity.Location = new System.Drawing.Point(388, 100);
			this.quantity.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.quantity.Name = "quantity";
			this.quantity.Size = new System.Drawing.Size(56, 20);
			this.quantity.TabIndex = 4;
			// 
			// ok
			// 
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(388, 289);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 5;
			this.ok.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(469, 289);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// TemplateConfirm
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(556, 324);
			this.Controls.Add(this.preview);
			this.Controls.Add(this.productName);
			this.Controls.Add(this.price);
			this.Controls.Add(this.quantityLabel);
			this.Controls.Add(this.quantity);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.quantity)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
