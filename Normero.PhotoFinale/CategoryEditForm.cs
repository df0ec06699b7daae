/*
 * Edits a category and checks the result before it is written: the constructor copies the name,
 * description and icon into the controls, Load fills the tree and selects the current parent, and
 * OK checks the name and the new place before writing anything. The icon path is held apart in
 * _iconPath until OK, so Cancel or a failed check leaves the category unchanged. After OK,
 * CategoryArgs carries the category and the parent chosen.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Edits a category's name, description, icon and place. On OK the category itself holds the
	/// new name, description and icon, and CategoryArgs names it and the parent chosen for it;
	/// the caller tells the archive and moves it when the parent changed.
	/// </summary>
	public class CategoryEditForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox newName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox newDescription;
		private System.Windows.Forms.Label label2;
		private SharpLibrary.WinControls.TreeViewEx chooserTreeView;
		private System.Windows.Forms.PictureBox categoryIcon;
		private System.Windows.Forms.Button editIcon;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		private CategoryInfo _category;
		private CategoryInfo _parentCategory;
		private CategoryArgs _categoryArgs;
		/// <summary>
		/// The icon chosen in this dialog, starting as the category's own; it is copied to the
		/// category only on a successful OK.
		/// </summary>
		private string _iconPath;

		public CategoryEditForm(CategoryInfo category, CategoryInfo parentCategory)
		{
			InitializeComponent();
			_category = category;
			_parentCategory = parentCategory;
			_iconPath = category.IconPath;

			newName.Text = category.Name;
			newDescription.Text = category.Description;
			// The icon is shown only when IconIndex lies inside the large image list; otherwise
			// the picture box keeps its dark gray background and shows no image.
			if (category.IconIndex < CategoryInfo.LargeImageList.Images.Count)
			{
				categoryIcon.Image = category.LargeIcon;
			}
		}

		/// <summary>
		/// Set when the dialog closes with OK; null otherwise.
		/// </summary>
		public CategoryArgs CategoryArgs
		{
			get { return _categoryArgs; }
		}

		private void CategoryEditForm_Load(object sender, EventArgs e)
		{
			// The tree must be filled before SelectCategory can find and highlight the current
			// parent in it.
			App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(chooserTreeView, false, false);
			App.Data.MainForm.NavigationControl.SelectCategory(chooserTreeView, _parentCategory);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// If no node is selected, the parent the dialog opened with is kept.
			CategoryInfo parentCategory = _parentCategory;
			if (chooserTreeView.SelectedNode != null)
			{
				// The node's Tag is resolved again through its Id, so the parent used is the one
				// PhotoArchive.Categories returns.
				parentCategory = PhotoArchive.Categories.Find(((CategoryInfo)chooserTreeView.SelectedNode.Tag).Id);
			}

			if (!PhotoArchive.Categories.ValidateName(newName.Text))
			{
				MessageBox.Show(this, "Please enter a valid category name.", Application.ProductName);
				newName.Focus();
				newName.SelectAll();
				return;
			}

			// A match on the category itself is allowed. Keeping the old name, or changing only
			// the description, therefore passes this check.
			CategoryInfo sameName = PhotoArchive.Categories.Find(parentCategory, newName.Text);
			if (sameName != null && sameName != _category)
			{
				MessageBox.Show(this, "Please choose a category name that does not already exist.", Application.ProductName);
				newName.Focus();
				newName.SelectAll();
				return;
			}

			// A category can't move under one of its own subcategories.
			if (PhotoArchive.Categories.IsDescendent(_category, parentCategory))
			{
				MessageBox.Show(this, "A category cannot be placed under one of its own subcategories.", Application.ProductName);
				return;
			}

			// This point is reached only after all three checks pass; each failure returns before
			// any field of the category changes.
			_category.Name = newName.Text;
			_category.Description = newDescription.Text;
			// The category's IconPath is set only when the icon dialog produced a different path.
			if (_iconPath != _category.IconPath)
			{
				_category.IconPath = _iconPath;
			}

			_categoryArgs = new CategoryArgs();
			_categoryArgs.Category = _category;
			_categoryArgs.ParentCategory = parentCategory;

			DialogResult = DialogResult.OK;
			Close();
		}

		private void editIcon_Click(object sender, EventArgs e)
		{
			try
			{
				// The icon dialog changes only _iconPath and the preview. Errors are logged and
				// shown, and this form stays open.
				EditIcon dialog = new EditIcon(_category);
				dialog.ShowDialog(this);

				if (dialog.DialogResult == DialogResult.OK)
				{
					_iconPath = dialog.IconPath;
					categoryIcon.Image = CategoryInfo.IconFromPath(_iconPath);
				}
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
				MessageBox.Show("An error occurred while editing the icon.\r\n\r\n" + exc.Message, Application.ProductName);
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.newName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.newDescription = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chooserTreeView = new SharpLibrary.WinControls.TreeViewEx();
			this.categoryIcon = new System.Windows.Forms.PictureBox();
			this.editIcon = new System.Windows.Forms.Button();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.categoryIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(218, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// newName
			// 
			this.newName.Location = new System.Drawing.Point(14, 29);
			this.newName.MaxLength = 64;
			this.newName.Name = "newName";
			this.newName.Size = new System.Drawing.Size(190, 20);
			this.newName.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(218, 18);
			this.label3.TabIndex = 2;
			this.label3.Text = "Description:";
			// 
			// newDescription
			// 
			this.newDescription.Location = new System.Drawing.Point(14, 81);
			this.newDescription.MaxLength = 8192;
			this.newDescription.Multiline = true;
			this.newDescription.Name = "newDescription";
			this.newDescription.Size = new System.Drawing.Size(361, 44);
			this.newDescription.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(14, 137);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(213, 18);
			this.label2.TabIndex = 4;
			this.label2.Text = "Place category under:";
			// 
			// chooserTreeView
			// 
			this.chooserTreeView.HideSelection = false;
			this.chooserTreeView.Location = new System.Drawing.Point(14, 156);
			this.chooserTreeView.Name = "chooserTreeView";
			this.chooserTreeView.Size = new System.Drawing.Size(210, 140);
			this.chooserTreeView.TabIndex = 5;
			// 
			// categoryIcon
			// 
			this.categoryIcon.BackColor = System.Drawing.Color.DarkGray;
			this.categoryIcon.Location = new System.Drawing.Point(244, 160);
			this.categoryIcon.Name = "categoryIcon";
			this.categoryIcon.Size = new System.Drawing.Size(32, 32);
			this.categoryIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.categoryIcon.TabIndex = 6;
			this.categoryIcon.TabStop = false;
			// 
			// editIcon
			// 
			this.editIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editIcon.Location = new System.Drawing.Point(290, 164);
			this.editIcon.Name = "editIcon";
			this.editIcon.Size = new System.Drawing.Size(85, 24);
			this.editIcon.TabIndex = 7;
			this.editIcon.Text = "Edit Icon...";
			this.editIcon.Click += new System.EventHandler(this.editIcon_Click);
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(205, 308);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 24);
			this.ok.TabIndex = 8;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(295, 308);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 9;
			this.cancel.Text = "Cancel";
			// 
			// CategoryEditForm
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(391, 342);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.newName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.newDescription);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chooserTreeView);
			this.Controls.Add(this.categoryIcon);
			this.Controls.Add(this.editIcon);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CategoryEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Category";
			this.Load += new System.EventHandler(this.CategoryEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.categoryIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
