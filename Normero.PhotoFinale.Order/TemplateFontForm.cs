/*
 * A modal dialog for editing the font, size, color, style flags and drop shadow of one text
 * element in a template view. The constructor copies the element's current settings into the
 * controls and disables each control whose setting is marked "No" for editable. Every control
 * change calls Refresh, which repaints the preview panel through sampleDisplay_Paint. The OK
 * handler reads the same controls and sends them back through the template view's SetTextStyle, so
 * the element itself changes only on OK.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Normero.PhotoFinale;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Summary description for TemplateFontForm.
	/// </summary>
	public class TemplateFontForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button close;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Panel sampleDisplay;
		private Normero.PhotoFinale.Controls.DataListView fontList;
		private Normero.PhotoFinale.Controls.DataComboBox sizeCombo;
		private Normero.PhotoFinale.Controls.ColorSelectorComboBox textColor;
		private System.Windows.Forms.CheckBox boldCheck;
		private System.Windows.Forms.CheckBox italicCheck;
		private System.Windows.Forms.CheckBox strikeCheck;
		private SharpLibrary.WinControls.GroupBoxEx groupBoxEx2;
		private SharpLibrary.WinControls.GroupBoxEx styleGroupBox;
		private System.Windows.Forms.Label fontLabel;
		private System.Windows.Forms.Label sizeLabel;
		private System.Windows.Forms.Label colorLabel;
		private System.Windows.Forms.CheckBox dropShadow;
		private System.Windows.Forms.CheckBox underlineCheck;
		private TemplateView _templateView = null;
		private TextContent _textContent = null;
		private List<string> _fontNameList = null;
		private string _previewText = null;

		/// <summary>
		/// Sizes offered in the size combo, in ascending order; the constructor keeps only those
		/// inside the element's minimum and maximum.
		/// </summary>
		private float[] _fontSizeList = new float[] { 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72, 96 };

		public TemplateFontForm( TemplateView templateView, TextContent textContent )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_templateView = templateView;
			_textContent = textContent;;

         // assemble the list of fonts for the list
         _fontNameList = _templateView.GetFontList( textContent );

         // An empty text is replaced by a fixed sample string so the preview panel still shows
         // something.
         if ( _textContent.Text.Value == "" )
         {
            _previewText = "Text Style Sample";
         }
         else
         {
            _previewText = _textContent.Text.Value;
         }

         // populate the font names into our list
         int i = 0;
         // Every name is added, so i always equals the index of the item just added and can be
         // used to select the element's current font.
         foreach ( string fontName in _fontNameList )
         {
            fontList.AddUserDataItem( fontName, fontName );
            if ( _textContent.Font.Value == fontName )
            {
               fontList.Items[i].Selected = true;
            }
            i++;
         }

         // default the first as selected if it weren't already done so
         if ( fontList.Items.Count > 0 && fontList.SelectedItems.Count == 0 )
         {
            // Falls back to the first font when the element's font is not in the list, so the
            // paint and OK handlers find a selected item.
            fontList.Items[0].Selected = true;
         }

         if ( _textContent.Font.editable == "No" )
         {
            fontList.Enabled = false;
            fontLabel.Enabled = false;
         }
         // i is reset because it now counts only the sizes actually added, and combo indexes
         // differ from array indexes once sizes are filtered out.
         i = 0;

         // finally ready for the size
		 foreach ( float fontSize in _fontSizeList )
		 {
            float f = (float)(fontSize);
			// A maximum of 0 means no limit, so all 18 sizes are added. For example, with a
			// minimum of 8 and a maximum of 24, only 8 through 24 are added.
			if ( (f >= _textContent.MinimumFontSize && f <= _textContent.MaximumFontSize) || _textContent.MaximumFontSize == 0.0 )
			{
				sizeCombo.AddUserDataItem( f.ToString(), f );
				// The sizes ascend, so the last match wins and the combo ends on the largest size
				// not above the current one. For example, a current size of 15 selects 14. If the
				// current size is below every added size, nothing is selected here.
				if( _textContent.FontSize.Value >= f )
				{
					 sizeCombo.SelectedIndex = i;
				}
				i++;
			}
		 }

         if ( _textContent.FontSize.editable == "No" )
         {
            sizeCombo.Enabled = false;
            sizeLabel.Enabled = false;
         }

         // The three-component FromArgb gives a fully opaque color.
         textColor.SelectedColor = Color.FromArgb( _textContent.FontColor.r, _textContent.FontColor.g, _textContent.FontColor.b );
         if ( _textContent.FontColor.editable == "No" )
         {
            textColor.Enabled = false;
            colorLabel.Enabled = false;
         }

         // finally setup the bold and italic
         FontStyle fontStyle = _templateView.GetFontStyle( _textContent );
         // Each style flag is tested separately because the style can combine several flags, such
         // as Bold | Italic.
         if ( ( fontStyle & FontStyle.Bold ) > 0 )
         {
            boldCheck.Checked = true;
         }

         if ( ( fontStyle & FontStyle.Italic ) > 0 )
         {
            italicCheck.Checked = true;
         }

         // Strike through and Underline is handled the same way as bold and italic
         if ( ( fontStyle & FontStyle.Strikeout ) > 0 )
         {
            strikeCheck.Checked = true;
         }

         if ( ( fontStyle & FontStyle.Underline ) > 0 )
         {
            underlineCheck.Checked = true;
         }

         // check for editability
         if ( _textContent.FontStyle.editable == "No" )
         {
            boldCheck.Enabled = false;
            italicCheck.Enabled = false;
            underlineCheck.Enabled = false;
            strikeCheck.Enabled = false;
         }

         dropShadow.Checked = _textContent.FontDropShadow.Value;

         if ( _textContent.FontDropShadow.editable == "No" )
         {
            dropShadow.Enabled = false;
         }
      }

      /// <summary>
      /// Rebuilds the style from the four check boxes, reversing the decoding done in the
      /// constructor. Both the preview and the OK handler use it, so the two always agree.
      /// </summary>
      private FontStyle GetFontStyle()
      {
         FontStyle fontStyle = FontStyle.Regular;
         if ( boldCheck.Checked )
         {
            fontStyle |= FontStyle.Bold;
         }
         if ( italicCheck.Checked )
         {
             fontStyle |= FontStyle.Italic;
         }
         if ( underlineCheck.Checked )
         {
            fontStyle |= FontStyle.Underline;
         }
         if ( strikeCheck.Checked )
         {
             fontStyle |= FontStyle.Strikeout;
         }

         return fontStyle;
      }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateFontForm));
			this.fontList = new Normero.PhotoFinale.Controls.DataListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.fontLabel = new System.Windows.Forms.Label();
			this.close = new System.Windows.Forms.Button();
			this.ok = new System.Windows.Forms.Button();
			this.sampleDisplay = new System.Windows.Forms.Panel();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.sizeCombo = new Normero.PhotoFinale.Controls.DataComboBox();
			this.textColor = new Normero.PhotoFinale.Controls.ColorSelectorComboBox();
			this.colorLabel = new System.Windows.Forms.Label();
			this.boldCheck = new System.Windows.Forms.CheckBox();
			this.italicCheck = new System.Windows.Forms.CheckBox();
			this.strikeCheck = new System.Windows.Forms.CheckBox();
			this.underlineCheck = new System.Windows.Forms.CheckBox();
			this.styleGroupBox = new SharpLibrary.WinControls.GroupBoxEx();
			this.dropShadow = new System.Windows.Forms.CheckBox();
			this.groupBoxEx2 = new SharpLibrary.WinControls.GroupBoxEx();
			this.styleGroupBox.SuspendLayout();
			this.groupBoxEx2.SuspendLayout();
			this.SuspendLayout();
			// 
			// fontList
			// 
			this.fontList.BackColor = System.Drawing.Color.White;
			this.fontList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.fontList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.fontList.HideSelection = false;
			this.fontList.Location = new System.Drawing.Point(12, 31);
			this.fontList.MultiSelect = false;
			this.fontList.Name = "fontList";
			this.fontList.Size = new System.Drawing.Size(170, 159);
			this.fontList.TabIndex = 1;
			this.fontList.UseCompatibleStateImageBehavior = false;
			this.fontList.View = System.Windows.Forms.View.Details;
			this.fontList.WheelFocus = null;
			this.fontList.SelectedIndexChanged += new System.EventHandler(this.fontList_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 145;
			// 
			// fontLabel
			// 
			this.fontLabel.BackColor = System.Drawing.Color.Transparent;
			this.fontLabel.Location = new System.Drawing.Point(12, 11);
			this.fontLabel.Name = "fontLabel";
			this.fontLabel.Size = new System.Drawing.Size(165, 20);
			this.fontLabel.TabIndex = 0;
			this.fontLabel.Text = "Font:";
			// 
			// close
			// 
			this.close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.close.BackColor = System.Drawing.SystemColors.Control;
			this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.close.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.close.Location = new System.Drawing.Point(451, 297);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(81, 25);
			this.close.TabIndex = 9;
			this.close.Text = "Cancel";
			this.close.UseVisualStyleBackColor = false;
			this.close.Click += new System.EventHandler(this.cancel_Click);
			// 
			// ok
			// 
			this.ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ok.Location = new System.Drawing.Point(357, 297);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(81, 25);
			this.ok.TabIndex = 8;
			this.ok.Text = "OK";
			this.ok.UseVisualStyleBackColor = false;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// sampleDisplay
			// 
			this.sampleDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sampleDisplay.BackColor = System.Drawing.Color.White;
			this.sampleDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sampleDisplay.Location = new System.Drawing.Point(10, 26);
			this.sampleDisplay.Name = "sampleDisplay";
			this.sampleDisplay.Size = new System.Drawing.Size(494, 52);
			this.sampleDisplay.TabIndex = 10;
			this.sampleDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.sampleDisplay_Paint);
			// 
			// sizeLabel
			// 
			this.sizeLabel.BackColor = System.Drawing.Color.Transparent;
			this.sizeLabel.Location = new System.Drawing.Point(214, 11);
			this.sizeLabel.Name = "sizeLabel";
			this.sizeLabel.Size = new System.Drawing.Size(105, 20);
			this.sizeLabel.TabIndex = 2;
			this.sizeLabel.Text = "Size:";
			// 
			// sizeCombo
			// 
			this.sizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sizeCombo.Location = new System.Drawing.Point(214, 32);
			this.sizeCombo.Name = "sizeCombo";
			this.sizeCombo.Size = new System.Drawing.Size(68, 21);
			this.sizeCombo.TabIndex = 3;
			this.sizeCombo.SelectedIndexChanged += new System.EventHandler(this.sizeCombo_SelectedIndexChanged);
			// 
			// textColor
			// 
			this.textColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.textColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.textColor.DropDownWidth = 143;
			this.textColor.ItemHeight = 15;
			this.textColor.Location = new System.Drawing.Point(214, 85);
			this.textColor.MaxDropDownItems = 12;
			this.textColor.Name = "textColor";
			this.textColor.SelectedColor = System.Drawing.Color.White;
			this.textColor.SelectedColorArgb = -1;
			this.textColor.Size = new System.Drawing.Size(140, 21);
			this.textColor.TabIndex = 5;
			this.textColor.SelectedIndexChanged += new System.EventHandler(this.textColor_SelectedIndexChanged);
			// 
			// colorLabel
			// 
			this.colorLabel.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel.Location = new System.Drawing.Point(214, 67);
			this.colorLabel.Name = "colorLabel";
			this.colorLabel.Size = new System.Drawing.Size(93, 20);
			this.colorLabel.TabIndex = 4;
			this.colorLabel.Text = "Color:";
			// 
			// boldCheck
			// 
			this.boldCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.boldCheck.Location = new System.Drawing.Point(19, 20);
			this.boldCheck.Name = "boldCheck";
			this.boldCheck.Size = new System.Drawing.Size(104, 24);
			this.boldCheck.TabIndex = 6;
			this.boldCheck.Text = "Bold";
			this.boldCheck.CheckedChanged += new System.EventHandler(this.boldCheck_CheckedChanged);
			// 
			// italicCheck
			// 
			this.italicCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.italicCheck.Location = new System.Drawing.Point(19, 47);
			this.italicCheck.Name = "italicCheck";
			this.italicCheck.Size = new System.Drawing.Size(104, 24);
			this.italicCheck.TabIndex = 7;
			this.italicCheck.Text = "Italic";
			this.italicCheck.CheckedChanged += new System.EventHandler(this.italicCheck_CheckedChanged);
			// 
			// strikeCheck
			// 
			this.strikeCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.strikeCheck.Location = new System.Drawing.Point(19, 101);
			this.strikeCheck.Name = "strikeCheck";
			this.strikeCheck.Size = new System.Drawing.Size(120, 24);
			this.strikeCheck.TabIndex = 9;
			this.strikeCheck.Text = "Strikethrough";
			this.strikeCheck.CheckedChanged += new System.EventHandler(this.strikeCheck_CheckedChanged);
			// 
			// underlineCheck
			// 
			this.underlineCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.underlineCheck.Location = new System.Drawing.Point(19, 74);
			this.underlineCheck.Name = "underlineCheck";
			this.underlineCheck.Size = new System.Drawing.Size(104, 24);
			this.underlineCheck.TabIndex = 8;
			this.underlineCheck.Text = "Underline";
			this.underlineCheck.CheckedChanged += new System.EventHandler(this.underlineCheck_CheckedChanged);
			// 
			// styleGroupBox
			// 
			this.styleGroupBox.Controls.Add(this.boldCheck);
			this.styleGroupBox.Controls.Add(this.italicCheck);
			this.styleGroupBox.Controls.Add(this.strikeCheck);
			this.styleGroupBox.Controls.Add(this.underlineCheck);
			this.styleGroupBox.Controls.Add(this.dropShadow);
			this.styleGroupBox.Location = new System.Drawing.Point(382, 15);
			this.styleGroupBox.Name = "styleGroupBox";
			this.styleGroupBox.Office2003LineColor = System.Drawing.Color.DimGray;
			this.styleGroupBox.Size = new System.Drawing.Size(144, 161);
			this.styleGroupBox.TabIndex = 6;
			this.styleGroupBox.TabStop = false;
			this.styleGroupBox.Text = "Style";
			this.styleGroupBox.VisualStyle = SharpLibrary.WinControls.VisualStyle.WindowsXP;
			// 
			// dropShadow
			// 
			this.dropShadow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dropShadow.Location = new System.Drawing.Point(19, 128);
			this.dropShadow.Name = "dropShadow";
			this.dropShadow.Size = new System.Drawing.Size(120, 24);
			this.dropShadow.TabIndex = 9;
			this.dropShadow.Text = "Drop Shadow";
			this.dropShadow.CheckedChanged += new System.EventHandler(this.dropShadow_CheckedChanged);
			// 
			// groupBoxEx2
			// 
			this.groupBoxEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxEx2.Controls.Add(this.sampleDisplay);
			this.groupBoxEx2.Location = new System.Drawing.Point(13, 197);
			this.groupBoxEx2.Name = "groupBoxEx2";
			this.groupBoxEx2.Office2003LineColor = System.Drawing.Color.DimGray;
			this.groupBoxEx2.Size = new System.Drawing.Size(513, 88);
			this.groupBoxEx2.TabIndex = 7;
			this.groupBoxEx2.TabStop = false;
			this.groupBoxEx2.Text = "Preview";
			this.groupBoxEx2.VisualStyle = SharpLibrary.WinControls.VisualStyle.WindowsXP;
			// 
			// TemplateFontForm
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.close;
			this.ClientSize = new System.Drawing.Size(546, 334);
			this.Controls.Add(this.groupBoxEx2);
			this.Controls.Add(this.styleGroupBox);
			this.Controls.Add(this.textColor);
			this.Controls.Add(this.sizeCombo);
			this.Controls.Add(this.close);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.fontList);
			this.Controls.Add(this.fontLabel);
			this.Controls.Add(this.sizeLabel);
			this.Controls.Add(this.colorLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateFontForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Text Style";
			this.styleGroupBox.ResumeLayout(false);
			this.groupBoxEx2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A new font and brush are made from the current control values on every paint. Any
		/// exception, such as from a missing selection or a font that cannot be created, is logged
		/// and leaves the preview blank.
		/// </summary>
		private void sampleDisplay_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Font previewFont = null;
			SolidBrush brush = null;
			try
			{
				string fontName = ( string ) fontList.GetUserData( fontList.SelectedItems[ 0 ].Index );
				float fontSize = ( float ) sizeCombo.GetUserData( sizeCombo.SelectedIndex );
				FontStyle fontStyle = GetFontStyle();
				previewFont = new Font( fontName, fontSize, fontStyle );

				brush = new SolidBrush( textColor.SelectedColor );

				// Without a shadow the text is drawn at the panel's origin. With a shadow, the
				// panel's full rectangle is passed to the shadow helper.
				if( !dropShadow.Checked )
				{
					// draw an unclipped string
					e.Graphics.DrawString( _previewText, previewFont, brush, 0, 0 );
				}
				else
				{
					// draw a clipped string based on the rectangle of the display frame.
					RectangleF rec = new RectangleF( 0, 0, sampleDisplay.Width, sampleDisplay.Height );
					ImageUtil.DrawDropShadowString( e.Graphics, _previewText, 
                        previewFont, brush, rec, StringFormat.GenericTypographic );
				}
			}
			catch( Exception ex )
			{
				Log.Exception( ex );
			}
			finally
			{
				// Disposed in finally because a new font and brush are made on every repaint.
				if( previewFont != null ) previewFont.Dispose();
				if( brush != null ) brush.Dispose();
			}
		}

		/// <summary>
		/// Reads the same controls as the preview, so the result matches what the user saw.
		/// </summary>
		private void ok_Click( object sender, System.EventArgs e )
		{
			try
			{
				string fontName = ( string ) fontList.GetUserData( fontList.SelectedItems[ 0 ].Index );
				float fontSize = ( float ) sizeCombo.GetUserData( sizeCombo.SelectedIndex );
				FontStyle fontStyle = GetFontStyle();
				_templateView.SetTextStyle( _textContent, fontName, fontSize, fontStyle, textColor.SelectedColor, dropShadow.Checked );

				_templateView.InvalidateDisplay();

				// Set only after SetTextStyle succeeds; the form still closes after a logged
				// failure.
				this.DialogResult = DialogResult.OK;
			}
			catch( Exception ex )
			{
				Normero.PhotoFinale.Utility.Log.Exception( ex );
			}

			// Runs whether or not the update succeeded.
			this.Close();
		}

		private void cancel_Click( object sender, System.EventArgs e )
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Refresh repaints the form and its children at once, which makes the preview panel redraw
		/// with the new settings.
		/// </summary>
		private void fontList_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// only when a font is selected
			if ( fontList.SelectedItems.Count > 0 )
			{
				// Skipped while the selection is briefly empty as the list view moves it from one
				// item to another.
				this.Refresh();
			}
		}

		private void sizeCombo_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// only when a size is selected
			if ( sizeCombo.SelectedIndex >= 0 )
			{
				// Index -1 means no size is selected, so the paint handler would have nothing to
				// read.
				this.Refresh();
			}
		}

		private void textColor_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			this.Refresh();
		}

		private void boldCheck_CheckedChanged( object sender, System.EventArgs e )
		{
			this.Refresh();
		}

		private void italicCheck_CheckedChanged( object sender, System.EventArgs e )
		{
			this.Refresh();
		}

		private void underlineCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		private void strikeCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		private void dropShadow_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Refresh();
		}
	}
}
