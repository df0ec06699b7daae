/*
 * Asks the user to confirm removing a category. The message warns about subcategories whenever the
 * category has children. OK records the category and its current parent in CategoryArgs; Cancel
 * closes with CategoryArgs still null.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Confirms removing a category. On OK, CategoryArgs names the category and its parent; the
	/// caller removes it from the archive (its photos stay, without the category).
	/// </summary>
	public class CategoryRemoveForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		private CategoryInfo _category;
		private CategoryArgs _categoryArgs;

		public CategoryRemoveForm(CategoryInfo category)
		{
			InitializeComponent();
			_category = category;

			string text = "Remove the category \"" + category.Name + "\"?\r\n\r\nThe photos in it stay in Photo Finale; they are no longer marked with this category.";
			// The extra sentence appears only when Children is not empty. For example, a category
			// with two subcategories gets it, and a leaf category does not.
			if (category.Children.Count > 0)
			{
				text += " The categories under it are removed as well.";
			}
			message.Text = text;
		}

		/// <summary>
		/// Set when the dialog closes with OK; null otherwise.
		/// </summary>
		public CategoryArgs CategoryArgs
		{
			get { return _categoryArgs; }
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			_categoryArgs = new CategoryArgs();
			_categoryArgs.Category = _category;
			// The parent is read at the moment OK is pressed and comes from the category's own
			// Parent.
			_categoryArgs.ParentCategory = _category.Parent;

			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.message = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(14, 14);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(362, 80);
			this.message.TabIndex = 1;
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(210, 104);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 24);
			this.ok.TabIndex = 2;
			this.ok.Text = "Remove";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(296, 104);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// CategoryRemoveForm
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(390, 138);
			this.ControlBox = false;
			this.Controls.Add(this.message);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CategoryRemoveForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Remove Category";
			this.ResumeLayout(false);
		}
	}
}
