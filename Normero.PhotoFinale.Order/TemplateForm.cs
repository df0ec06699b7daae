/*
 * Loads the product's template definition into the view and lists the given photos by file name.
 * It places the first photos into the empty photo places of the page shown and builds a text entry
 * for every text place on every page. The customer can then put more photos into selected places,
 * and OK closes the form only once the view reports the template complete. The caller reads
 * TemplateView after OK, and reads RemoveAll after Cancel to tell a removal from a plain cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Lets the customer make a templated product (a card, a calendar, ...) before ordering it: the
	/// product's template is shown, the order's photos go into its photo places and its texts are
	/// typed in. OK needs every place filled. "Remove from Order" closes with Cancel and RemoveAll
	/// set, for the caller to take the product out of the order.
	/// </summary>
	public class TemplateForm : System.Windows.Forms.Form
	{
		private ProductDataSet.ProductRow _product;
		private POSHelper _posHelper;
		private bool _removeAll = false;

		private Normero.PhotoFinale.Templating.TemplateView templateView;
		private System.Windows.Forms.Label photoListLabel;
		private DataListView photoList;
		private System.Windows.Forms.Button addPhoto;
		private System.Windows.Forms.Label textListLabel;
		private TextEntryList textList;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button remove;

		public TemplateForm(ProductDataSet.ProductRow product, POSHelper posHelper, string[] photoPaths)
		{
			InitializeComponent();

			_product = product;
			_posHelper = posHelper;
			this.Text = product.Name;

			TemplateDataSet.TemplateRow template = _posHelper.GetTemplate(product.idTemplate);
			// A product without an available template cannot be made here, so the constructor
			// throws and the form is never shown.
			if (template == null)
			{
				throw new ApplicationException("The template of " + product.Name + " is not available.");
			}
			templateView.FromString(template.Definition);
			templateView.PhotoSize = PhotoSize.View;

			photoList.Columns.Add("Photos", 150, HorizontalAlignment.Left);
			if (photoPaths != null)
			{
				foreach (string photoPath in photoPaths)
				{
					// The item shows only the file name; the full path is kept as its data and is
					// used when the photo is placed.
					photoList.AddUserDataItem(Path.GetFileName(photoPath), photoPath);
				}

				// The order's photos fill the empty photo places of the first page, in order.
				int emptyPlaces = CountEmptyPhotoPlaces();
				// Photos beyond the empty places are only listed: with 5 photos and 3 empty
				// places, the first 3 are placed.
				for (int i = 0; i < photoPaths.Length && i < emptyPlaces; i++)
				{
					templateView.AddPhoto(photoPaths[i]);
				}
			}
			if (photoList.Items.Count > 0)
				photoList.Items[0].Selected = true;

			textList.TemplateView = templateView;
			foreach (PageDefinition page in templateView.Template.Page)
			{
				if (page.TextContent == null)
					continue;
				foreach (TextContent textContent in page.TextContent)
				{
					textList.AddTextItem(textContent);
				}
			}
			// The text panel and its label are hidden when the template has no text places.
			textList.Visible = textList.Controls.Count > 0;
			textListLabel.Visible = textList.Visible;

			// Removal is offered only for a product that is already in the basket.
			remove.Visible = _posHelper.Basket != null && _posHelper.IsProductInBasket(product);
		}

		/// <summary>
		/// The view holding the customer's template; read after OK.
		/// </summary>
		public Normero.PhotoFinale.Templating.TemplateView TemplateView
		{
			get { return templateView; }
		}

		/// <summary>
		/// True when the customer chose to take the product out of the order.
		/// </summary>
		public bool RemoveAll
		{
			get { return _removeAll; }
		}

		private int CountEmptyPhotoPlaces()
		{
			int count = 0;
			PageDefinition page = templateView.Template.Page[templateView.CurrentPageIndex];
			if (page.ImageContent != null)
			{
				foreach (ImageContent imageContent in page.ImageContent)
				{
					// A place counts when it holds an image element, is not marked editable "No"
					// in any letter case, and has no photo yet.
					if (imageContent.Image != null && string.Compare(imageContent.Image.editable, "No", true) != 0 && string.IsNullOrEmpty(imageContent.Image.Value))
						count++;
				}
			}
			return count;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.templateView = new Normero.PhotoFinale.Templating.TemplateView();
			this.photoListLabel = new System.Windows.Forms.Label();
			this.photoList = new Normero.PhotoFinale.Controls.DataListView();
			this.addPhoto = new System.Windows.Forms.Button();
			this.textListLabel = new System.Windows.Forms.Label();
			this.textList = new Normero.PhotoFinale.Order.TextEntryList();
			this.ok = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.remove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// templateView
			// 
			this.templateView.BackColor = System.Drawing.Color.LightSteelBlue;
			this.templateView.Location = new System.Drawing.Point(12, 12);
			this.templateView.Name = "templateView";
			this.templateView.Size = new System.Drawing.Size(520, 470);
			this.templateView.TabIndex = 0;
			// 
			// photoListLabel
			// 
			this.photoListLabel.Location = new System.Drawing.Point(544, 12);
			this.photoListLabel.Name = "photoListLabel";
			this.photoListLabel.Size = new System.Drawing.Size(196, 16);
			this.photoListLabel.TabIndex = 1;
			this.photoListLabel.Text = "Photos:";
			// 
			// photoList
			// 
			this.photoList.FullRowSelect = true;
			this.photoList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.photoList.HideSelection = false;
			this.photoList.Location = new System.Drawing.Point(544, 30);
			this.photoList.MultiSelect = false;
			this.photoList.Name = "photoList";
			this.photoList.Size = new System.Drawing.Size(196, 170);
			this.photoList.TabIndex = 2;
			this.photoList.View = System.Windows.Forms.View.Details;
			this.photoList.DoubleClick += new System.EventHandler(this.addPhoto_Click);
			// 
			// addPhoto
			// 
			this.addPhoto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addPhoto.Location = new System.Drawing.Point(544, 206);
			this.addPhoto.Name = "addPhoto";
			this.addPhoto.Size = new System.Drawing.Size(196, 23);
			this.addPhoto.TabIndex = 3;
			this.addPhoto.Text = "Put Photo in Selected Place";
			this.addPhoto.Click += new System.EventHandler(this.addPhoto_Click);
			// 
			// textListLabel
			// 
			this.textListLabel.Location = new System.Drawing.Point(544, 240);
			this.textListLabel.Name = "textListLabel";
			this.textListLabel.Size = new System.Drawing.Size(196, 16);
			this.textListLabel.TabIndex = 4;
			this.textListLabel.Text = "Text:";
			// 
			// textList
			// 
			this.textList.AutoScroll = true;
			this.textList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textList.Location = new System.Drawing.Point(544, 258);
			this.textList.Name = "textList";
			this.textList.Size = new System.Drawing.Size(196, 224);
			this.textList.TabIndex = 5;
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(584, 494);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 6;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(665, 494);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			// 
			// remove
			// 
			this.remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remove.Location = new System.Drawing.Point(12, 494);
			this.remove.Name = "remove";
			this.remove.Size = new System.Drawing.Size(130, 23);
			this.remove.TabIndex = 8;
			this.remove.Text = "Remove from Order";
			this.remove.Click += new System.EventHandler(this.remove_Click);
			// 
			// TemplateForm
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(752, 529);
			this.Controls.Add(this.templateView);
			this.Controls.Add(this.photoListLabel);
			this.Controls.Add(this.photoList);
			this.Controls.Add(this.addPhoto);
			this.Controls.Add(this.textListLabel);
			this.Controls.Add(this.textList);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.remove);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		private void addPhoto_Click(object sender, System.EventArgs e)
		{
			if (photoList.SelectedIndices.Count == 0)
				return;

			// This also runs on a double-click in the list; with nothing selected, no photo is
			// placed.
			templateView.AddPhoto((string)photoList.GetUserData(photoList.SelectedIndices[0]));
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			if (!templateView.UserCompleted)
			{
				MessageBox.Show(this, "Please put a photo in every photo place and fill in every text before ordering the " + _product.Name + ".", _posHelper.AppDef.Brand.Name);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void remove_Click(object sender, System.EventArgs e)
		{
			// The flag is set before the form closes with Cancel, and this is the only way
			// RemoveAll becomes true.
			_removeAll = true;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion
	}
}
