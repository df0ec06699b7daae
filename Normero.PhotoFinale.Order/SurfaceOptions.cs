/*
 * Builds a row with a label and a drop-down in the panel for each print size that has two or more
 * surfaces, and preselects its current finish. The combos and their ProductInfo entries are kept
 * in two lists that share an index. OK walks both lists together to write each chosen surface back
 * into Finish, while Cancel writes nothing. Exist applies the same two-surface test, so a caller
 * can skip the form when it would be empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.POS;
using Normero.PhotoFinale.Controls;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Lets the customer choose the paper surface (glossy, matte, ...) of each print size that is
	/// made on more than one. The choice is kept in the ProductInfo of the size.
	/// </summary>
	public class SurfaceOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Vertical step between rows: row 2 puts its label at 4 + 2 × 28 = 60 and its combo at 58.
		/// </summary>
		private const int RowHeight = 28;

		private List<ProductInfo> _productInfoList;
		private List<DataComboBox> _surfaceCombos = new List<DataComboBox>();
		private List<ProductInfo> _comboProducts = new List<ProductInfo>();

		private System.Windows.Forms.Label header;
		private System.Windows.Forms.Panel surfacePanel;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancelButton;

		public SurfaceOptions(List<ProductInfo> productInfoList)
		{
			InitializeComponent();

			_productInfoList = productInfoList;

			int row = 0;
			foreach (ProductInfo productInfo in _productInfoList)
			{
				List<ProductAttribute> surfaces = GetSurfaces(productInfo.Product);
				// Sizes with one surface or none get no row and no entry in the parallel lists, so
				// row counts only the sizes shown.
				if (surfaces.Count < 2)
					continue;

				Label name = new Label();
				name.Location = new Point(4, 4 + row * RowHeight);
				name.Size = new Size(180, 20);
				name.Text = productInfo.Product.Name;
				surfacePanel.Controls.Add(name);

				DataComboBox combo = new DataComboBox();
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				combo.Location = new Point(190, 2 + row * RowHeight);
				combo.Size = new Size(140, 21);
				surfacePanel.Controls.Add(combo);
				foreach (ProductAttribute surface in surfaces)
				{
					int index = combo.AddUserDataItem(ClientAgent.ProductAttributeDisplay(surface), surface);
					if (surface == productInfo.Finish)
						combo.SelectedIndex = index;
				}
				// When the current finish is not among the surfaces, the first one is selected,
				// and OK will store it as the finish.
				if (combo.SelectedIndex < 0)
					combo.SelectedIndex = 0;

				_surfaceCombos.Add(combo);
				_comboProducts.Add(productInfo);
				row++;
			}
		}

		/// <summary>
		/// True when at least one of the print sizes is made on more than one surface, so there is
		/// a choice to offer.
		/// </summary>
		public static bool Exist(List<ProductInfo> productInfoList)
		{
			foreach (ProductInfo productInfo in productInfoList)
			{
				if (GetSurfaces(productInfo.Product).Count > 1)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The product's attributes that are surfaces: all of them except the border attributes.
		/// </summary>
		private static List<ProductAttribute> GetSurfaces(ProductDataSet.ProductRow product)
		{
			List<ProductAttribute> surfaces = new List<ProductAttribute>();
			foreach (ProductDataSet.ProductAttributeRow attributeRow in product.GetProductAttributeRows())
			{
				ProductAttribute attribute = (ProductAttribute)attributeRow.AttributeValue;
				// Border attributes are dropped and repeated attributes are kept once, so the
				// count is of distinct surfaces.
				if (Array.IndexOf(ClientAgent.Borders, attribute) < 0 && !surfaces.Contains(attribute))
					surfaces.Add(attribute);
			}
			return surfaces;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.header = new System.Windows.Forms.Label();
			this.surfacePanel = new System.Windows.Forms.Panel();
			this.ok = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.Location = new System.Drawing.Point(12, 12);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(340, 16);
			this.header.TabIndex = 0;
			this.header.Text = "Choose the paper surface for each print size:";
			// 
			// surfacePanel
			// 
			this.surfacePanel.AutoScroll = true;
			this.surfacePanel.BackColor = System.Drawing.Color.White;
			this.surfacePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.surfacePanel.Location = new System.Drawing.Point(12, 34);
			this.surfacePanel.Name = "surfacePanel";
			this.surfacePanel.Size = new System.Drawing.Size(360, 200);
			this.surfacePanel.TabIndex = 1;
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(216, 244);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(297, 244);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// SurfaceOptions
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(384, 279);
			this.Controls.Add(this.header);
			this.Controls.Add(this.surfacePanel);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SurfaceOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Paper Surface";
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		private void ok_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < _surfaceCombos.Count; i++)
			{
				DataComboBox combo = _surfaceCombos[i];
				// Index i refers to the same size in both lists, and each combo always has a
				// selection, set in the constructor.
				_comboProducts[i].Finish = (ProductAttribute)combo.GetUserData(combo.SelectedIndex);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion
	}
}
