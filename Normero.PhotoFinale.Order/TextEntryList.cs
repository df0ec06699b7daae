/*
 * A scrollable panel that holds one text-entry row for each editable text item of a template and
 * re-raises any row's text change as a single TextChanged event from the panel. Rows are stacked
 * top to bottom as they are added, and each shares the panel's TemplateView and background color.
 * ClearItems removes the rows and drops every subscriber. TemplateView must be set before
 * AddTextItem is called. BorderStyle feeds CreateParams, so changing it rebuilds the window
 * handle.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using Normero.PhotoFinale.Templating;

namespace Normero.PhotoFinale.Order
{
	public class TextEntryList : System.Windows.Forms.UserControl
	{
        #region Define Delegates
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        #endregion

        #region Fields
        private TemplateView _templateView = null;
        private BorderStyle borderStyle = BorderStyle.None;
        public new event TextChangedEventHandler TextChanged;
        #endregion

        #region Construction
        public TextEntryList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

        #region Properties

        public TemplateView TemplateView
        {
            get { return _templateView; }
            set { _templateView = value; }
        }
        #endregion

        #region Methods
        public void ClearItems()
        {
            // Rows are gathered first and removed afterwards, because removing from Controls while
            // enumerating it would break the enumeration.
            List<TextEntryItem> toBeRemoved = new List<TextEntryItem>();
            foreach (Control control in Controls)
            {
                if (control is TextEntryItem)
                    toBeRemoved.Add((TextEntryItem)control);
            }
            foreach (TextEntryItem item in toBeRemoved)
            {
                item.Dispose();
                Controls.Remove(item);
            }
            // Clearing the event detaches all outside listeners, so callers must subscribe again
            // after refilling the list.
            TextChanged = null;

        }
        public void AddTextItem(TextContent textContent)
        {
            // Items the view reports as not editable get no row and do not take up a slot.
            if (TemplateView.ItemEditable(textContent))
            {
                TextEntryItem textEntryItem = new TextEntryItem(textContent);
                textEntryItem.TemplateView = _templateView;
                textEntryItem.Left = 0;
                textEntryItem.Name = "textEntryItem " + Controls.Count.ToString();
                // Every child is assumed to have the same height: with 40-pixel rows and two
                // children already present, the new row sits at Top 80.
                textEntryItem.Top = textEntryItem.Height * Controls.Count;
                textEntryItem.TextChanged += textEntryItem_TextChanged;
                textEntryItem.BackColor = this.BackColor;
                Controls.Add(textEntryItem);
            }
        }
        #endregion

        #region Properties
        [Category("Appearance")]
        public BorderStyle BorderStyle {
            get {
                return borderStyle;
            }
            set {
                if (value != borderStyle) {
                    borderStyle = value;
                    // RecreateHandle makes Windows read CreateParams again, so the new border is
                    // drawn.
                    RecreateHandle();
                }
            }
        }
        #endregion

        protected override CreateParams CreateParams {
            get {
                CreateParams createParams = base.CreateParams;
                // BorderStyle.None falls through both branches and adds no extended style.
                if (borderStyle == BorderStyle.Fixed3D) {
                    createParams.ExStyle |= 0x00000200; //WS_EX_CLIENTEDGE
                }
                else if (borderStyle == BorderStyle.FixedSingle) {
                    createParams.ExStyle |= 0x00800000; //WS_EX_BORDER
                }
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}
        #region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(100, 100);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Name = "TextEntryList";
            this.Size = new System.Drawing.Size(141, 176);
        }
		#endregion

        #region Event Handlers

        private void textEntryItem_TextChanged(object sender, EventArgs e)
        {
            // The panel passes itself as sender, so listeners cannot tell which row changed.
            if (TextChanged != null)
                TextChanged(this, new EventArgs());
        }
        #endregion
    }
}
