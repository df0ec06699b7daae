/*
 * Runs a border picker. The constructor loads border categories from POSHelper into a combo box,
 * and each category choice refills the border list with that category's borders and selects the
 * first. Selecting a border loads its template definition into the TemplateView preview and adds
 * the photo's file to it. OK is enabled only after a template has loaded. Clicking it stores the
 * preview as a string in Template and closes with OK. Errors in the list handlers are logged, not
 * shown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Lets the customer pick a border for a photo's prints, by category, with a preview of the
	/// photo in it. After OK, Template holds the border's template with the photo in it and
	/// ApplyToAll says whether every photo of the order gets the border.
	/// </summary>
	public class BorderOptions : System.Windows.Forms.Form
	{
		private PhotoInfo _photoInfo;
		private POSHelper _posHelper;
		private string _template;

		private System.Windows.Forms.Label categoryLabel;
		private DataComboBox categoryList;
		private DataListView borderList;
		private Normero.PhotoFinale.Templating.TemplateView preview;
		private System.Windows.Forms.CheckBox applyToAll;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancelButton;

		public BorderOptions(PhotoInfo photoInfo, POSHelper posHelper)
		{
			InitializeComponent();

			_photoInfo = photoInfo;
			_posHelper = posHelper;
			this.Text = _posHelper.AppDef.Brand.Name + " - Borders";

			borderList.Columns.Add("Borders", 180, HorizontalAlignment.Left);

			// Borders are offered by category; when none of them is in a category, all are listed.
			ArrayList categories = _posHelper.BorderCategoryList;
			foreach (CategoryDataSet.CategoryRow category in categories)
			{
				categoryList.AddUserDataItem(category.Name, category);
			}
			// Setting SelectedIndex raises SelectedIndexChanged, which fills borderList for the
			// first category.
			if (categoryList.Items.Count > 0)
			{
				categoryList.SelectedIndex = 0;
			}
			else
			{
				categoryLabel.Visible = false;
				categoryList.Visible = false;
				foreach (BorderDataSet.BorderRow border in _posHelper.AppDef.Borders)
				{
					borderList.AddUserDataItem(border.Name, border);
				}
				SelectFirstBorder();
			}
		}

		/// <summary>
		/// True when the border is for every photo of the order.
		/// </summary>
		public bool ApplyToAll
		{
			get { return applyToAll.Checked; }
		}

		/// <summary>
		/// The chosen border's template with the photo in its photo place, as XML.
		/// </summary>
		public string Template
		{
			get { return _template; }
		}

		/// <summary>
		/// Selecting item 0 raises borderList_SelectedIndexChanged, which loads the preview. With
		/// no borders OK is disabled, so the dialog cannot close with OK without a border.
		/// </summary>
		private void SelectFirstBorder()
		{
			if (borderList.Items.Count > 0)
				borderList.Items[0].Selected = true;
			else
				ok.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.categoryLabel = new System.Windows.Forms.Label();
			this.categoryList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.borderList = new Normero.PhotoFinale.Controls.DataListView();
			this.preview = new Normero.PhotoFinale.Templating.TemplateView();
			this.applyToAll = new System.Windows.Forms.CheckBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// categoryLabel
			// 
			this.categoryLabel.Location = new System.Drawing.Point(12, 14);
			this.categoryLabel.Name = "categoryLabel";
			this.categoryLabel.Size = new System.Drawing.Size(60, 16);
			this.categoryLabel.TabIndex = 0;
			this.categoryLabel.Text = "Category:";
			// 
			// categoryList
			// 
			this.categoryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.categoryList.Location = new System.Drawing.Point(76, 11);
			this.categoryList.Name = "categoryList";
			this.categoryList.Size = new System.Drawing.Size(140, 21);
			this.categoryList.TabIndex = 1;
			this.categoryList.SelectedIndexChanged += new System.EventHandler(this.categoryList_SelectedIndexChanged);
			// 
			// borderList
			// 
			this.borderList.FullRowSelect = true;
			this.borderList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.borderList.HideSelection = false;
			this.borderList.Location = new System.Drawing.Point(12, 40);
			this.borderList.MultiSelect = false;
			this.borderList.Name = "borderList";
			this.borderList.Size = new System.Drawing.Size(204, 280);
			this.borderList.TabIndex = 2;
			this.borderList.View = System.Windows.Forms.View.Details;
			this.borderList.SelectedIndexChanged += new System.EventHandler(this.borderList_SelectedIndexChanged);
			// 
			// preview
			// 
			this.preview.BackColor = System.Drawing.Color.White;
			this.preview.Enabled = false;
			this.preview.Location = new System.Drawing.Point(228, 11);
			this.preview.Name = "preview";
			this.preview.Size = new System.Drawing.Size(320, 309);
			this.preview.TabIndex = 3;
			// 
			// applyToAll
			// 
			this.applyToAll.Location = new System.Drawing.Point(12, 332);
			this.applyToAll.Name = "applyToAll";
			this.applyToAll.Size = new System.Drawing.Size(250, 20);
			this.applyToAll.TabIndex = 4;
			this.applyToAll.Text = "Use this border for all photos in the order";
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(392, 330);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 5;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(473, 330);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// BorderOptions
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(560, 365);
			this.Controls.Add(this.categoryLabel);
			this.Controls.Add(this.categoryList);
			this.Controls.Add(this.borderList);
			this.Controls.Add(this.preview);
			this.Controls.Add(this.applyToAll);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BorderOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		private void categoryList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The list is cleared before the index check, so a category with no selection
				// leaves none of the previous category's borders behind.
				borderList.Items.Clear();
				if (categoryList.SelectedIndex < 0)
					return;

				CategoryDataSet.CategoryRow category = (CategoryDataSet.CategoryRow)categoryList.GetUserData(categoryList.SelectedIndex);
				BorderDataSet.BorderRow[] borders = _posHelper.GetCategoryBorderList(category);
				// A null result is treated as an empty category, which then disables OK in
				// SelectFirstBorder.
				if (borders != null)
				{
					foreach (BorderDataSet.BorderRow border in borders)
					{
						borderList.AddUserDataItem(border.Name, border);
					}
				}
				SelectFirstBorder();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Loads the border's template into the preview and puts the photo in it.
		/// </summary>
		private void borderList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The event also fires when the old selection is removed and nothing is selected;
				// that case is skipped and OK keeps its state.
				if (borderList.SelectedIndices.Count == 0)
					return;

				BorderDataSet.BorderRow border = (BorderDataSet.BorderRow)borderList.GetUserData(borderList.SelectedIndices[0]);
				TemplateDataSet.TemplateRow template = _posHelper.GetTemplate(border.idTemplate);
				if (template == null)
				{
					// A border whose template is missing cannot be previewed, so OK stays disabled
					// until another border loads.
					ok.Enabled = false;
					return;
				}
				preview.FromString(template.Definition);
				preview.PhotoSize = PhotoSize.View;
				preview.AddPhoto(_photoInfo.FileInfo.FullName);
				ok.Enabled = true;
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				ok.Enabled = false;
			}
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Template is set only here, so a cancelled dialog leaves it null.
			_template = preview.ToString();
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion
	}
}
