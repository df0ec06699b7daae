/*
 * Suggests a project name that is not yet taken in App.Data.ProjectsDirectory and asks what to do
 * after saving. OK accepts only a non-empty name that has none of the listed characters and for
 * which no .jpg file exists yet in that folder. The caller reads NewProjectName and ProjectAction
 * afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Asks the name the finished project is saved under (a photo in the user's projects folder)
	/// and what is done with it next: nothing more, print it, e-mail it or share it on the web.
	/// The name offered is the template's, made unique in that folder.
	/// </summary>
	public class CreateSaveForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox projectName;
		private System.Windows.Forms.Label actionLabel;
		private System.Windows.Forms.RadioButton saveOnly;
		private System.Windows.Forms.RadioButton print;
		private System.Windows.Forms.RadioButton email;
		private System.Windows.Forms.RadioButton webShare;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public CreateSaveForm(TemplateView templateView)
		{
			InitializeComponent();

			// "My Project" is used when there is no template or its name is empty; either name is
			// passed through DefaultFile.GetUnusedFileName as a .jpg path in the projects folder.
			string name = "My Project";
			if (templateView.Template != null && !string.IsNullOrEmpty(templateView.Template.Name))
			{
				name = templateView.Template.Name;
			}
			string file = DefaultFile.GetUnusedFileName(App.Data.ProjectsDirectory + name + ".jpg");
			// Only the bare name is shown; folder and ".jpg" are added back when the name is
			// checked in ok_Click.
			projectName.Text = Path.GetFileNameWithoutExtension(file);
			saveOnly.Checked = true;
		}

		/// <summary>
		/// The file name, without folder and extension, the project is saved under.
		/// </summary>
		public string NewProjectName
		{
			// Spaces around the name are dropped, so "  Card " is checked and saved as "Card".
			get { return projectName.Text.Trim(); }
		}

		public ProjectAction ProjectAction
		{
			get
			{
				// The buttons are checked in order; if none of the three is checked, the answer is
				// Save, the default set in the constructor.
				if (print.Checked)
				{
					return ProjectAction.Print;
				}
				if (email.Checked)
				{
					return ProjectAction.EMail;
				}
				if (webShare.Checked)
				{
					return ProjectAction.WebShare;
				}
				return ProjectAction.Save;
			}
		}

		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.projectName = new System.Windows.Forms.TextBox();
			this.actionLabel = new System.Windows.Forms.Label();
			this.saveOnly = new System.Windows.Forms.RadioButton();
			this.print = new System.Windows.Forms.RadioButton();
			this.email = new System.Windows.Forms.RadioButton();
			this.webShare = new System.Windows.Forms.RadioButton();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(16, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(200, 16);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Save the project as:";
			// 
			// projectName
			// 
			this.projectName.Location = new System.Drawing.Point(16, 36);
			this.projectName.MaxLength = 100;
			this.projectName.Name = "projectName";
			this.projectName.Size = new System.Drawing.Size(320, 20);
			this.projectName.TabIndex = 1;
			// 
			// actionLabel
			// 
			this.actionLabel.Location = new System.Drawing.Point(16, 68);
			this.actionLabel.Name = "actionLabel";
			this.actionLabel.Size = new System.Drawing.Size(200, 16);
			this.actionLabel.TabIndex = 2;
			this.actionLabel.Text = "Then:";
			// 
			// saveOnly
			// 
			this.saveOnly.Location = new System.Drawing.Point(24, 88);
			this.saveOnly.Name = "saveOnly";
			this.saveOnly.Size = new System.Drawing.Size(300, 20);
			this.saveOnly.TabIndex = 3;
			this.saveOnly.Text = "Show it with my photos";
			// 
			// print
			// 
			this.print.Location = new System.Drawing.Point(24, 110);
			this.print.Name = "print";
			this.print.Size = new System.Drawing.Size(300, 20);
			this.print.TabIndex = 4;
			this.print.Text = "Print it";
			// 
			// email
			// 
			this.email.Location = new System.Drawing.Point(24, 132);
			this.email.Name = "email";
			this.email.Size = new System.Drawing.Size(300, 20);
			this.email.TabIndex = 5;
			this.email.Text = "E-mail it";
			// 
			// webShare
			// 
			this.webShare.Location = new System.Drawing.Point(24, 154);
			this.webShare.Name = "webShare";
			this.webShare.Size = new System.Drawing.Size(300, 20);
			this.webShare.TabIndex = 6;
			this.webShare.Text = "Share it in a web album";
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(180, 188);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 7;
			this.ok.Text = "Save";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(262, 188);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 8;
			this.cancel.Text = "Cancel";
			// 
			// CreateSaveForm
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(352, 224);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.projectName);
			this.Controls.Add(this.actionLabel);
			this.Controls.Add(this.saveOnly);
			this.Controls.Add(this.print);
			this.Controls.Add(this.email);
			this.Controls.Add(this.webShare);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateSaveForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Project";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The name must be a file name not yet taken in the projects folder.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			string name = NewProjectName;
			// The name is already trimmed here, so a name of only spaces becomes "" and is
			// refused, as is any name containing one of these characters.
			if (name == "" || name.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
			{
				MessageBox.Show(this, "Please enter a name for the project (without \\ / : * ? \" < > |).", Application.ProductName);
				return;
			}
			// This builds the same path form the constructor used, projects folder plus name plus
			// ".jpg". On either refusal the dialog stays open for another try.
			if (File.Exists(App.Data.ProjectsDirectory + name + ".jpg"))
			{
				MessageBox.Show(this, "A project named \"" + name + "\" already exists.  Please enter another name.", Application.ProductName);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
