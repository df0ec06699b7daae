using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Templating;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// One row of the text entry list: a box holding one text of the template, written into the
	/// template as it is typed, and a button opening the text's font and colour. TextChanged is
	/// raised after each change reaches the template.
	/// </summary>
	public class TextEntryItem : System.Windows.Forms.UserControl
	{
		private TextContent _textContent;
		private TemplateView _templateView;

		private System.Windows.Forms.TextBox entry;
		private System.Windows.Forms.Button fontButton;

		public TextEntryItem(TextContent textContent)
		{
			InitializeComponent();

			_textContent = textContent;
			entry.Text = _textContent.Text.Value;
			if (_textContent.MaximumCharacters > 0)
				entry.MaxLength = _textContent.MaximumCharacters;
			entry.TextChanged += new EventHandler(entry_TextChanged);
		}

		/// <summary>
		/// The view showing the template; it is repainted after each change.
		/// </summary>
		public TemplateView TemplateView
		{
			get { return _templateView; }
			set { _templateView = value; }
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.entry = new System.Windows.Forms.TextBox();
			this.fontButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// entry
			// 
			this.entry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.entry.Location = new System.Drawing.Point(2, 2);
			this.entry.Name = "entry";
			this.entry.Size = new System.Drawing.Size(90, 20);
			this.entry.TabIndex = 0;
			// 
			// fontButton
			// 
			this.fontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fontButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fontButton.Location = new System.Drawing.Point(95, 1);
			this.fontButton.Name = "fontButton";
			this.fontButton.Size = new System.Drawing.Size(24, 22);
			this.fontButton.TabIndex = 1;
			this.fontButton.Text = "A";
			this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
			// 
			// TextEntryItem
			// 
			this.Controls.Add(this.entry);
			this.Controls.Add(this.fontButton);
			this.Name = "TextEntryItem";
			this.Size = new System.Drawing.Size(121, 25);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Event Handlers

		private void entry_TextChanged(object sender, EventArgs e)
		{
			_textContent.Text.Value = entry.Text;
			if (_templateView != null)
				_templateView.InvalidateDisplay();
			OnTextChanged(EventArgs.Empty);
		}

		private void fontButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (TemplateFontForm fontForm = new TemplateFontForm(_templateView, _textContent))
					if (fontForm.ShowDialog(this) == DialogResult.OK)
					{
						_templateView.InvalidateDisplay();
						OnTextChanged(EventArgs.Empty);
					}
			}
			catch (Exception ex)
			{
				Utility.Log.Exception(ex);
			}
		}

		#endregion
	}
}
