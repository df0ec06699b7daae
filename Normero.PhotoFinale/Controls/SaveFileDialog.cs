#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// The save dialog of the program: a file name, the file type from Filter, and an Options
	/// button, enabled for the types that FilterOptions also lists, that raises Option with the
	/// type's index (from 1, as FilterIndex) and the file name so the caller can ask for the
	/// type's options. Browse opens the system's save dialog to pick the folder and name. On Save,
	/// FileName holds the full path, with the type's extension added when the name has none.
	/// </summary>
	public class SaveFileDialog : Form
	{
		public delegate int OptionEventHandler(int index, string name);

		/// <summary>
		/// Raised by the Options button.
		/// </summary>
		public event OptionEventHandler Option;

		private Label fileNameLabel;
		private TextBox fileName;
		private Button browse;
		private Label typeLabel;
		private ComboBox typeList;
		private Button options;
		private Button save;
		private Button cancel;
		private string _initialDirectory = "";
		private bool _overwritePrompt = true;
		private string _filterOptions = "";
		private string[] _patterns = new string[0];

		public SaveFileDialog()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.fileNameLabel = new Label();
			this.fileName = new TextBox();
			this.browse = new Button();
			this.typeLabel = new Label();
			this.typeList = new ComboBox();
			this.options = new Button();
			this.save = new Button();
			this.cancel = new Button();
			this.SuspendLayout();
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.Location = new Point(12, 15);
			this.fileNameLabel.Name = "fileNameLabel";
			this.fileNameLabel.Size = new Size(80, 18);
			this.fileNameLabel.TabIndex = 0;
			this.fileNameLabel.Text = "File name:";
			// 
			// fileName
			// 
			this.fileName.Location = new Point(96, 12);
			this.fileName.Name = "fileName";
			this.fileName.Size = new Size(280, 20);
			this.fileName.TabIndex = 1;
			// 
			// browse
			// 
			this.browse.FlatStyle = FlatStyle.System;
			this.browse.Location = new Point(384, 11);
			this.browse.Name = "browse";
			this.browse.Size = new Size(76, 22);
			this.browse.TabIndex = 2;
			this.browse.Text = "Browse...";
			this.browse.Click += new EventHandler(this.browse_Click);
			// 
			// typeLabel
			// 
			this.typeLabel.Location = new Point(12, 45);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new Size(80, 18);
			this.typeLabel.TabIndex = 3;
			this.typeLabel.Text = "Save as type:";
			// 
			// typeList
			// 
			this.typeList.DropDownStyle = ComboBoxStyle.DropDownList;
			this.typeList.Location = new Point(96, 42);
			this.typeList.Name = "typeList";
			this.typeList.Size = new Size(280, 21);
			this.typeList.TabIndex = 4;
			this.typeList.SelectedIndexChanged += new EventHandler(this.typeList_SelectedIndexChanged);
			// 
			// options
			// 
			this.options.Enabled = false;
			this.options.FlatStyle = FlatStyle.System;
			this.options.Location = new Point(384, 41);
			this.options.Name = "options";
			this.options.Size = new Size(76, 22);
			this.options.TabIndex = 5;
			this.options.Text = "Options...";
			this.options.Click += new EventHandler(this.options_Click);
			// 
			// save
			// 
			this.save.FlatStyle = FlatStyle.System;
			this.save.Location = new Point(302, 78);
			this.save.Name = "save";
			this.save.Size = new Size(76, 22);
			this.save.TabIndex = 6;
			this.save.Text = "Save";
			this.save.Click += new EventHandler(this.save_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = DialogResult.Cancel;
			this.cancel.FlatStyle = FlatStyle.System;
			this.cancel.Location = new Point(384, 78);
			this.cancel.Name = "cancel";
			this.cancel.Size = new Size(76, 22);
			this.cancel.TabIndex = 7;
			this.cancel.Text = "Cancel";
			// 
			// SaveFileDialog
			// 
			this.AcceptButton = this.save;
			this.CancelButton = this.cancel;
			this.ClientSize = new Size(472, 112);
			this.Controls.Add(this.fileNameLabel);
			this.Controls.Add(this.fileName);
			this.Controls.Add(this.browse);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.typeList);
			this.Controls.Add(this.options);
			this.Controls.Add(this.save);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveFileDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Save As";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The name the dialog opens with; after Save, the full path chosen.
		/// </summary>
		public string FileName
		{
			get { return fileName.Text; }
			set { fileName.Text = value; }
		}

		public string InitialDirectory
		{
			get { return _initialDirectory; }
			set { _initialDirectory = value; }
		}

		/// <summary>
		/// Whether Save asks before it names a file that exists.
		/// </summary>
		public bool OverwritePrompt
		{
			get { return _overwritePrompt; }
			set { _overwritePrompt = value; }
		}

		/// <summary>
		/// The file types, as "description|patterns|description|patterns"; the first is chosen.
		/// </summary>
		public string Filter
		{
			set
			{
				string[] parts = value.Split('|');
				_patterns = new string[parts.Length / 2];
				typeList.Items.Clear();
				for (int i = 0; i < _patterns.Length; i++)
				{
					typeList.Items.Add(parts[2 * i]);
					_patterns[i] = parts[2 * i + 1];
				}
				if (_patterns.Length > 0)
				{
					typeList.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// The file types that have options, in the form of Filter.
		/// </summary>
		public string FilterOptions
		{
			set
			{
				_filterOptions = value;
				UpdateOptions();
			}
		}

		private void UpdateOptions()
		{
			int index = typeList.SelectedIndex;
			string[] parts = _filterOptions.Split('|');
			options.Enabled = false;
			for (int i = 1; i < parts.Length && index >= 0; i += 2)
			{
				if (parts[i] == _patterns[index])
				{
					options.Enabled = true;
				}
			}
		}

		private void typeList_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateOptions();
		}

		private void options_Click(object sender, EventArgs e)
		{
			if (Option != null)
			{
				Option(typeList.SelectedIndex + 1, FileName);
			}
		}

		private void browse_Click(object sender, EventArgs e)
		{
			using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
			{
				dialog.FileName = Path.GetFileName(FileName);
				dialog.InitialDirectory = Path.IsPathRooted(FileName) ? Path.GetDirectoryName(FileName) : _initialDirectory;
				dialog.Filter = String.Join("|", Filters());
				dialog.FilterIndex = typeList.SelectedIndex + 1;
				dialog.OverwritePrompt = false;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					FileName = dialog.FileName;
					typeList.SelectedIndex = dialog.FilterIndex - 1;
				}
			}
		}

		private string[] Filters()
		{
			string[] filters = new string[_patterns.Length];
			for (int i = 0; i < _patterns.Length; i++)
			{
				filters[i] = typeList.Items[i] + "|" + _patterns[i];
			}
			return filters;
		}

		/// <summary>
		/// A name without a folder goes in InitialDirectory; one without an extension gets the
		/// first extension of the chosen type.
		/// </summary>
		private void save_Click(object sender, EventArgs e)
		{
			string path = FileName.Trim();
			if (path == "")
			{
				return;
			}
			if (!Path.IsPathRooted(path))
			{
				path = Path.Combine(_initialDirectory, path);
			}
			if (Path.GetExtension(path) == "" && typeList.SelectedIndex >= 0)
			{
				string pattern = _patterns[typeList.SelectedIndex].Split(';')[0];
				path += pattern.Substring(pattern.IndexOf('.'));
			}
			path = Path.GetFullPath(path);
			if (_overwritePrompt && File.Exists(path) &&
				MessageBox.Show(this, Path.GetFileName(path) + " already exists.\r\nDo you want to replace it?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			FileName = path;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
