/*
 * A dialog that gathers a name, a description, an optional icon path and a parent category for a
 * new category, and returns them through CategoryArgs. On load, the drop-down tree is built and
 * preselects the default parent passed to the constructor. Picking a node copies its text into the
 * read-only box. OK checks the name and rejects a name already used under the chosen parent before
 * it fills CategoryArgs, so the property stays null unless OK passed both checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale {
	public class CategoryAddForm: System.Windows.Forms.Form {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.TextBox newName;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox newDescription;
		private System.Windows.Forms.PictureBox categoryIcon;
		private System.Windows.Forms.Button editIcon;
		private System.Windows.Forms.Panel panel1;
		private PopupControl popup;
		private ButtonTextBox buttonTextBox;
		private ButtonEx showPopup;
		private TreeViewEx chooserTreeView;
		
		// references and data
		private CategoryInfo _defaultParentForNewCategory;
		private CategoryArgs _categoryArgs;
		private string _iconPath;

		public CategoryAddForm(CategoryInfo defaultParentForNewCategory)
		{
			InitializeComponent();
			// Load reads this parent's Name, so a null parent fails when the form opens.
			_defaultParentForNewCategory = defaultParentForNewCategory;
		}

		private void CategoryAdd_Load(object sender, EventArgs e) {
			// fix the text color on some non-standard computers
			buttonTextBox.BackColor = Color.White;
			// construct category chooser tree view
			App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(chooserTreeView, false, false);
			App.Data.MainForm.NavigationControl.SelectCategory(chooserTreeView, _defaultParentForNewCategory);
			buttonTextBox.Text = _defaultParentForNewCategory.Name;
		}

		public CategoryArgs CategoryArgs {
			get { return _categoryArgs; }
		}

		private void ok_Click(object sender, System.EventArgs e) {
			// This assumes a tree node is selected. The parent is then looked up again by Id, so
			// ParentCategory is the object that Find returns and not the tree's tag.
			CategoryInfo parentCategory = (CategoryInfo)chooserTreeView.SelectedNode.Tag;
			parentCategory = PhotoArchive.Categories.Find(parentCategory.Id);
			
			if (!PhotoArchive.Categories.ValidateName(newName.Text)) {
				MessageBox.Show("Please enter a valid category name.", Application.ProductName);
				newName.Focus();
				newName.SelectAll();
				return;
			}
			
			// Duplicates are checked only among children of the chosen parent, so the same name
			// can exist under a different parent.
			if (PhotoArchive.Categories.Find(parentCategory, newName.Text) != null) {
				MessageBox.Show("Please choose a category name that does not already exist.", Application.ProductName);
				newName.Focus();
				newName.SelectAll();
				return;
			}
			
			_categoryArgs = new CategoryArgs();
			_categoryArgs.Category = new CategoryInfo();
			_categoryArgs.Category.Name = newName.Text;
			_categoryArgs.Category.Description = newDescription.Text;
			// This stays null unless an icon edit ended with OK.
			_categoryArgs.Category.IconPath = _iconPath;

			_categoryArgs.ParentCategory = parentCategory;

			// Both OK and Cancel dispose the popup before closing the form.
			popup.Dispose();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancel_Click(object sender, System.EventArgs e) {
			popup.Dispose();
			DialogResult = DialogResult.Cancel;
			Close();			
		}

		private void showPopup_Click(object sender, EventArgs e) {
			popup.ParentControl = buttonTextBox;
			popup.ShowPopup(new Point(0, 0));
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
			buttonTextBox.Text = e.Node.Text;
		}

		private void editIcon_Click(object sender, EventArgs e) {
			try {
				EditIcon dialog = new EditIcon(null);
				dialog.ShowDialog(this);
				
				// If the icon dialog is cancelled, the previous path and preview are kept.
				if (dialog.DialogResult == DialogResult.OK) {
					// set the icon path, as well as the preview
					_iconPath = dialog.IconPath;
					categoryIcon.Image = CategoryInfo.IconFromPath(_iconPath);
				}
			}
			catch (Exception exc) {
				// The error is logged and shown, and the form stays open for another try.
				Log.Exception(exc);
				MessageBox.Show("An error occurred while editing the icon.\r\n\r\n" + exc.Message, Application.ProductName);
			}
		}

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CategoryAddForm));
			this.label1 = new System.Windows.Forms.Label();
			this.newName = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.newDescription = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.popup = new SharpLibrary.WinControls.PopupControl();
			this.chooserTreeView = new SharpLibrary.WinControls.TreeViewEx();
			this.buttonTextBox = new SharpLibrary.WinControls.ButtonTextBox();
			this.showPopup = new SharpLibrary.WinControls.ButtonEx();
			this.categoryIcon = new System.Windows.Forms.PictureBox();
			this.editIcon = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.popup)).BeginInit();
			this.buttonTextBox.SuspendLayout();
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
			this.newName.BackColor = System.Drawing.SystemColors.Window;
			this.newName.Location = new System.Drawing.Point(14, 29);
			this.newName.MaxLength = 64;
			this.newName.Name = "newName";
			this.newName.Size = new System.Drawing.Size(190, 20);
			this.newName.TabIndex = 1;
			this.newName.Text = "";
			// 
			// ok
			// 
			this.ok.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(205, 262);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 24);
			this.ok.TabIndex = 9;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(296, 262);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 10;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(14, 147);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(213, 18);
			this.label2.TabIndex = 4;
			this.label2.Text = "Place new category under:";
			// 
			// newDescription
			// 
			this.newDescription.BackColor = System.Drawing.SystemColors.Window;
			this.newDescription.Location = new System.Drawing.Point(14, 81);
			this.newDescription.MaxLength = 8192;
			this.newDescription.Multiline = true;
			this.newDescription.Name = "newDescription";
			this.newDescription.Size = new System.Drawing.Size(361, 44);
			this.newDescription.TabIndex = 3;
			this.newDescription.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(218, 18);
			this.label3.TabIndex = 2;
			this.label3.Text = "Description:";
			// 
			// popup
			// 
			this.popup.ChildControl = this.chooserTreeView;
			this.popup.DropDownCloseMode = SharpLibrary.WinControls.DropDownCloseMode.MouseLeave;
			this.popup.DropDownHeight = 350;
			this.popup.DropDownWidth = 220;
			this.popup.VisualStyle = SharpLibrary.WinControls.VisualStyle.Windows;
			// 
			// chooserTreeView
			// 
			this.chooserTreeView.BackColor = System.Drawing.SystemColors.Window;
			this.chooserTreeView.ImageIndex = -1;
			this.chooserTreeView.Location = new System.Drawing.Point(13, 186);
			this.chooserTreeView.Name = "chooserTreeView";
			this.chooserTreeView.SelectedImageIndex = -1;
			this.chooserTreeView.ShowLines = false;
			this.chooserTreeView.ShowPlusMinus = false;
			this.chooserTreeView.ShowRootLines = false;
			this.chooserTreeView.Size = new System.Drawing.Size(151, 38);
			this.chooserTreeView.TabIndex = 6;
			this.chooserTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// buttonTextBox
			// 
			this.buttonTextBox.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.buttonTextBox.Buttons.AddRange(new SharpLibrary.WinControls.ButtonEx[] {
																							this.showPopup});
			this.buttonTextBox.ButtonsMargin = 1;
			this.buttonTextBox.ButtonsWidth = 24;
			this.buttonTextBox.Controls.Add(this.showPopup);
			this.buttonTextBox.DisableBackColor = System.Drawing.SystemColors.Control;
			this.buttonTextBox.DrawBorder = true;
			this.buttonTextBox.DrawFlat = false;
			this.buttonTextBox.Location = new System.Drawing.Point(13, 166);
			this.buttonTextBox.Name = "buttonTextBox";
			this.buttonTextBox.ReadOnly = true;
			this.buttonTextBox.Size = new System.Drawing.Size(177, 20);
			this.buttonTextBox.TabIndex = 5;
			this.buttonTextBox.Text = "Cat";
			this.buttonTextBox.WordWrap = false;
			// 
			// showPopup
			// 
			this.showPopup.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.showPopup.DrawFocusRectangle = false;
			this.showPopup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.showPopup.Location = new System.Drawing.Point(148, 1);
			this.showPopup.Name = "showPopup";
			this.showPopup.Size = new System.Drawing.Size(24, 14);
			this.showPopup.TabIndex = 0;
			this.showPopup.Text = "...";
			this.showPopup.VisualStyle = SharpLibrary.WinControls.VisualStyle.Windows;
			this.showPopup.Click += new System.EventHandler(this.showPopup_Click);
			// 
			// categoryIcon
			// 
			this.categoryIcon.BackColor = System.Drawing.Color.DarkGray;
			this.categoryIcon.Image = ((System.Drawing.Image)(resources.GetObject("categoryIcon.Image")));
			this.categoryIcon.Location = new System.Drawing.Point(244, 170);
			this.categoryIcon.Name = "categoryIcon";
			this.categoryIcon.Size = new System.Drawing.Size(32, 32);
			this.categoryIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.categoryIcon.TabIndex = 9;
			this.categoryIcon.TabStop = false;
			// 
			// editIcon
			// 
			this.editIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editIcon.Location = new System.Drawing.Point(300, 176);
			this.editIcon.Name = "editIcon";
			this.editIcon.TabIndex = 8;
			this.editIcon.Text = "Edit Icon...";
			this.editIcon.Click += new System.EventHandler(this.editIcon_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DarkGray;
			this.panel1.Location = new System.Drawing.Point(237, 166);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(47, 41);
			this.panel1.TabIndex = 7;
			// 
			// CategoryAddForm
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(391, 293);
			this.ControlBox = false;
			this.Controls.Add(this.editIcon);
			this.Controls.Add(this.categoryIcon);
			this.Controls.Add(this.buttonTextBox);
			this.Controls.Add(this.newName);
			this.Controls.Add(this.newDescription);
			this.Controls.Add(this.chooserTreeView);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CategoryAddForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Category";
			this.Load += new System.EventHandler(this.CategoryAdd_Load);
			((System.ComponentModel.ISupportInitialize)(this.popup)).EndInit();
			this.buttonTextBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
