/*
 * A panel where the user chooses a print layout and prints, while a separate preview control shows
 * that layout. Print templates are read from the application data folder's "Print Templates"
 * directory and grouped by category in a combo box. Picking a category fills the layout list.
 * Picking a layout, an orientation or the "same for all" option pushes that setting into the
 * preview. The preview control is created here but added to a parent supplied by the caller, so
 * this panel has to dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Collections;

using System.Windows.Forms;
using System.Resources;

using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	public class PrintPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label printLabel;
		private System.Windows.Forms.RadioButton printLandscape;
		private System.Windows.Forms.RadioButton printPortrait;
		private System.Windows.Forms.CheckBox printSameForAll;
		private System.Windows.Forms.Label printSizeLabel;
		private System.Windows.Forms.Label printLongLabel;
		private Normero.PhotoFinale.Controls.DataComboBox printSizeCategory;
		private System.Windows.Forms.Label printSizeCatLabel;
		private Viewer viewer;
		/// <summary>
		/// Host that receives the preview control; the preview is not among this panel's own
		/// Controls.
		/// </summary>
		private Control printPreviewParent;
		private PrintPreview printPreview;
		private Normero.PhotoFinale.Controls.DataListView printSizeList;
		private System.Windows.Forms.PictureBox pictureBox1;
		private TransparentButton print;
		private TransparentButton close;

		public delegate void CloseEventHandler();
		public event CloseEventHandler Close;

		/// <summary>
		/// InitializeComponent must run before InitializeTemplateCategories, because that method
		/// fills the designer-created combo box and list.
		/// </summary>
		public PrintPanel(Control printPreviewParent, Viewer viewer)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.viewer = viewer;

			this.printPreviewParent = printPreviewParent;
			this.Dock = DockStyle.Fill;

			InitializeTemplateCategories();

			//Print Preview
			printPreview = new PrintPreview();
			printPreviewParent.Controls.Add(printPreview);
			printPreview.BackColor = Color.DarkSeaGreen;
			printPreview.Location=new Point(18,17);
			printPreview.Name="printPreview";
			printPreview.SameForAll=false;
			
			printPreview.Initialize();
		}

		/// <summary>
		/// Only the preview is reskinned; the panel's own background colour and image stay as the
		/// designer set them.
		/// </summary>
		public void SetSkin (Color color, Image texture)
		{
			printPreview.BackColor = color;
			printPreview.BackgroundImage = texture;
		}

		/// <summary>
		/// Reads the PageLayout stored as user data on the first selected list item and stops if
		/// nothing is selected or the data is null. A Dynamic template enables both orientation
		/// buttons and takes the current choice. A fixed template disables them and keeps its own
		/// orientation.
		/// </summary>
		private void SetPrintTemplate ()
		{
			PageLayout template;

			if (printSizeList.SelectedItems.Count == 0)
				return;
			ListViewItem item = printSizeList.SelectedItems[0];
			
			template = (PageLayout)printSizeList.GetUserData(item);

			if (template == null)
				return;

			if (template.FixedOrientation == PageOrientation.Dynamic)
			{
				printPortrait.Enabled = true;
				printLandscape.Enabled = true;
				if (printPortrait.Checked)
					template.Orientation = PageOrientation.Portrait;
				else
					template.Orientation = PageOrientation.Landscape;
			}
			else
			{
				printPortrait.Enabled = false;
				printLandscape.Enabled = false;
			}

			printPreview.SetPageLayout (template);
		}

		public void AddPreviewPhoto (PhotoInfo photoInfo)
		{
			if (photoInfo == null)
				return;

			printPreview.AddPhoto (photoInfo);
		}

		/// <summary>
		/// Only printPortrait's CheckedChanged is wired to this handler. Checking either radio
		/// button unchecks the other, so the event fires in both directions.
		/// </summary>
		private void PrintOrientation_CheckedChanged(object sender, System.EventArgs e)
		{
			if (printLandscape.Checked)
				printPreview.Orientation = PageOrientation.Landscape;
			else
				printPreview.Orientation = PageOrientation.Portrait;
		}


		private void PrintSameForAll_CheckedChanged(object sender, System.EventArgs e)
		{
			printPreview.SameForAll = printSameForAll.Checked;
		}

		/// <summary>
		/// Rebuilds the layout list from the ArrayList stored on the chosen category. It uses one
		/// header-less column sized to the client width minus 5; for example, a 200px-wide list
		/// gives a 195px column.
		/// </summary>
		private void printSizeCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = printSizeCategory.SelectedIndex;
			if (index == -1)
				return;

			printSizeList.ClearAll();
			printSizeList.Columns.Clear();

			ColumnHeader nameColumn = new ColumnHeader();
			nameColumn.Width = printSizeList.ClientRectangle.Width - 5;
			printSizeList.Columns.Add (nameColumn);

			ArrayList layoutList = (ArrayList)printSizeCategory.GetUserData (index);
			for (int i=0; i!= layoutList.Count; ++i)
			{
				PageLayout template = (PageLayout)layoutList[i];
				printSizeList.AddUserDataItem (template.Name, template);
			}

			// Selecting the first item raises printSizeList_SelectedIndexChanged, which applies
			// that layout to the preview. An empty category leaves nothing selected, and the
			// preview keeps its previous layout.
			if (printSizeList.Items.Count > 0)
				printSizeList.Items[0].Selected = true;
			printSizeList.Focus();
		}

		private void InitializeTemplateCategories ()
		{
			// Each parsed entry is expected to pair a category name key with an ArrayList of
			// PageLayout values; the casts below fail otherwise.
			PrintTemplates.Parse (App.Data.ApplicationDataDirectory + @"\Print Templates\");
			string name;
			ArrayList layoutList;
			foreach (DictionaryEntry entry in PrintTemplates.Items)
			{
				name = (string)entry.Key;
				layoutList = (ArrayList)entry.Value;
				printSizeCategory.AddUserDataItem (name, layoutList);
			}

			// Setting Sorted to true sorts the items already added, and setting it back to false
			// keeps that order. The insert at index 0 below therefore stays at the top instead of
			// being re-sorted.
			printSizeCategory.Sorted = true;
			printSizeCategory.Sorted = false;
			// The configured default category is moved to the first slot. If the lookup yields
			// null, the alphabetical order is left unchanged.
			string defaultTemplate = (string)Config.GetValue ("Default Print Template");
			ArrayList temp;
			temp = (ArrayList)printSizeCategory.GetUserData (defaultTemplate);
			if (temp != null)
			{
				printSizeCategory.RemoveUserDataItem(temp);
				printSizeCategory.InsertUserDataItem (0, defaultTemplate, temp);
			}

			// Selecting index 0 raises printSizeCategory_SelectedIndexChanged, which fills the
			// layout list.
			if (printSizeCategory.Items.Count > 0)
				printSizeCategory.SelectedIndex = 0;
			if (printSizeList.Items.Count > 0)
				printSizeList.Items[0].Selected = true;
		}

		private void printSizeList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPrintTemplate();
		}

		/// <summary>
		/// The preview lives in another parent's Controls, so the panel has to dispose it
		/// explicitly.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				printPreview.Dispose();
				printPreview.Visible=false;
			}
			base.Dispose (disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintPanel));
			this.printSizeCatLabel = new System.Windows.Forms.Label();
			this.printLabel = new System.Windows.Forms.Label();
			this.printLandscape = new System.Windows.Forms.RadioButton();
			this.printPortrait = new System.Windows.Forms.RadioButton();
			this.printSameForAll = new System.Windows.Forms.CheckBox();
			this.printSizeLabel = new System.Windows.Forms.Label();
			this.printLongLabel = new System.Windows.Forms.Label();
			this.printSizeCategory = new Normero.PhotoFinale.Controls.DataComboBox();
			this.printSizeList = new Normero.PhotoFinale.Controls.DataListView();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.print = new Normero.PhotoFinale.Controls.TransparentButton();
			this.close = new Normero.PhotoFinale.Controls.TransparentButton();
			this.SuspendLayout();
			// 
			// printSizeCatLabel
			// 
			this.printSizeCatLabel.AccessibleDescription = resources.GetString("printSizeCatLabel.AccessibleDescription");
			this.printSizeCatLabel.AccessibleName = resources.GetString("printSizeCatLabel.AccessibleName");
			this.printSizeCatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printSizeCatLabel.Anchor")));
			this.printSizeCatLabel.AutoSize = ((bool)(resources.GetObject("printSizeCatLabel.AutoSize")));
			this.printSizeCatLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printSizeCatLabel.Dock")));
			this.printSizeCatLabel.Enabled = ((bool)(resources.GetObject("printSizeCatLabel.Enabled")));
			this.printSizeCatLabel.Font = ((System.Drawing.Font)(resources.GetObject("printSizeCatLabel.Font")));
			this.printSizeCatLabel.ForeColor = System.Drawing.Color.White;
			this.printSizeCatLabel.Image = ((System.Drawing.Image)(resources.GetObject("printSizeCatLabel.Image")));
			this.printSizeCatLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSizeCatLabel.ImageAlign")));
			this.printSizeCatLabel.ImageIndex = ((int)(resources.GetObject("printSizeCatLabel.ImageIndex")));
			this.printSizeCatLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printSizeCatLabel.ImeMode")));
			this.printSizeCatLabel.Location = ((System.Drawing.Point)(resources.GetObject("printSizeCatLabel.Location")));
			this.printSizeCatLabel.Name = "printSizeCatLabel";
			this.printSizeCatLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printSizeCatLabel.RightToLeft")));
			this.printSizeCatLabel.Size = ((System.Drawing.Size)(resources.GetObject("printSizeCatLabel.Size")));
			this.printSizeCatLabel.TabIndex = ((int)(resources.GetObject("printSizeCatLabel.TabIndex")));
			this.printSizeCatLabel.Text = resources.GetString("printSizeCatLabel.Text");
			this.printSizeCatLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSizeCatLabel.TextAlign")));
			this.printSizeCatLabel.Visible = ((bool)(resources.GetObject("printSizeCatLabel.Visible")));
			// 
			// printLabel
			// 
			this.printLabel.AccessibleDescription = resources.GetString("printLabel.AccessibleDescription");
			this.printLabel.AccessibleName = resources.GetString("printLabel.AccessibleName");
			this.printLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printLabel.Anchor")));
			this.printLabel.AutoSize = ((bool)(resources.GetObject("printLabel.AutoSize")));
			this.printLabel.BackColor = System.Drawing.Color.Transparent;
			this.printLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printLabel.Dock")));
			this.printLabel.Enabled = ((bool)(resources.GetObject("printLabel.Enabled")));
			this.printLabel.Font = ((System.Drawing.Font)(resources.GetObject("printLabel.Font")));
			this.printLabel.ForeColor = System.Drawing.Color.White;
			this.printLabel.Image = ((System.Drawing.Image)(resources.GetObject("printLabel.Image")));
			this.printLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLabel.ImageAlign")));
			this.printLabel.ImageIndex = ((int)(resources.GetObject("printLabel.ImageIndex")));
			this.printLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printLabel.ImeMode")));
			this.printLabel.Location = ((System.Drawing.Point)(resources.GetObject("printLabel.Location")));
			this.printLabel.Name = "printLabel";
			this.printLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printLabel.RightToLeft")));
			this.printLabel.Size = ((System.Drawing.Size)(resources.GetObject("printLabel.Size")));
			this.printLabel.TabIndex = ((int)(resources.GetObject("printLabel.TabIndex")));
			this.printLabel.Text = resources.GetString("printLabel.Text");
			this.printLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLabel.TextAlign")));
			this.printLabel.Visible = ((bool)(resources.GetObject("printLabel.Visible")));
			// 
			// printLandscape
			// 
			this.printLandscape.AccessibleDescription = resources.GetString("printLandscape.AccessibleDescription");
			this.printLandscape.AccessibleName = resources.GetString("printLandscape.AccessibleName");
			this.printLandscape.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printLandscape.Anchor")));
			this.printLandscape.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("printLandscape.Appearance")));
			this.printLandscape.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printLandscape.BackgroundImage")));
			this.printLandscape.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLandscape.CheckAlign")));
			this.printLandscape.Checked = true;
			this.printLandscape.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printLandscape.Dock")));
			this.printLandscape.Enabled = ((bool)(resources.GetObject("printLandscape.Enabled")));
			this.printLandscape.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("printLandscape.FlatStyle")));
			this.printLandscape.Font = ((System.Drawing.Font)(resources.GetObject("printLandscape.Font")));
			this.printLandscape.ForeColor = System.Drawing.Color.White;
			this.printLandscape.Image = ((System.Drawing.Image)(resources.GetObject("printLandscape.Image")));
			this.printLandscape.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLandscape.ImageAlign")));
			this.printLandscape.ImageIndex = ((int)(resources.GetObject("printLandscape.ImageIndex")));
			this.printLandscape.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printLandscape.ImeMode")));
			this.printLandscape.Location = ((System.Drawing.Point)(resources.GetObject("printLandscape.Location")));
			this.printLandscape.Name = "printLandscape";
			this.printLandscape.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printLandscape.RightToLeft")));
			this.printLandscape.Size = ((System.Drawing.Size)(resources.GetObject("printLandscape.Size")));
			this.printLandscape.TabIndex = ((int)(resources.GetObject("printLandscape.TabIndex")));
			this.printLandscape.TabStop = true;
			this.printLandscape.Text = resources.GetString("printLandscape.Text");
			this.printLandscape.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLandscape.TextAlign")));
			this.printLandscape.Visible = ((bool)(resources.GetObject("printLandscape.Visible")));
			// 
			// printPortrait
			// 
			this.printPortrait.AccessibleDescription = resources.GetString("printPortrait.AccessibleDescription");
			this.printPortrait.AccessibleName = resources.GetString("printPortrait.AccessibleName");
			this.printPortrait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printPortrait.Anchor")));
			this.printPortrait.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("printPortrait.Appearance")));
			this.printPortrait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printPortrait.BackgroundImage")));
			this.printPortrait.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printPortrait.CheckAlign")));
			this.printPortrait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printPortrait.Dock")));
			this.printPortrait.Enabled = ((bool)(resources.GetObject("printPortrait.Enabled")));
			this.printPortrait.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("printPortrait.FlatStyle")));
			this.printPortrait.Font = ((System.Drawing.Font)(resources.GetObject("printPortrait.Font")));
			this.printPortrait.ForeColor = System.Drawing.Color.White;
			this.printPortrait.Image = ((System.Drawing.Image)(resources.GetObject("printPortrait.Image")));
			this.printPortrait.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printPortrait.ImageAlign")));
			this.printPortrait.ImageIndex = ((int)(resources.GetObject("printPortrait.ImageIndex")));
			this.printPortrait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printPortrait.ImeMode")));
			this.printPortrait.Location = ((System.Drawing.Point)(resources.GetObject("printPortrait.Location")));
			this.printPortrait.Name = "printPortrait";
			this.printPortrait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printPortrait.RightToLeft")));
			this.printPortrait.Size = ((System.Drawing.Size)(resources.GetObject("printPortrait.Size")));
			this.printPortrait.TabIndex = ((int)(resources.GetObject("printPortrait.TabIndex")));
			this.printPortrait.Text = resources.GetString("printPortrait.Text");
			this.printPortrait.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printPortrait.TextAlign")));
			this.printPortrait.Visible = ((bool)(resources.GetObject("printPortrait.Visible")));
			this.printPortrait.CheckedChanged += new System.EventHandler(this.PrintOrientation_CheckedChanged);
			// 
			// printSameForAll
			// 
			this.printSameForAll.AccessibleDescription = resources.GetString("printSameForAll.AccessibleDescription");
			this.printSameForAll.AccessibleName = resources.GetString("printSameForAll.AccessibleName");
			this.printSameForAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printSameForAll.Anchor")));
			this.printSameForAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("printSameForAll.Appearance")));
			this.printSameForAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printSameForAll.BackgroundImage")));
			this.printSameForAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSameForAll.CheckAlign")));
			this.printSameForAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printSameForAll.Dock")));
			this.printSameForAll.Enabled = ((bool)(resources.GetObject("printSameForAll.Enabled")));
			this.printSameForAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("printSameForAll.FlatStyle")));
			this.printSameForAll.Font = ((System.Drawing.Font)(resources.GetObject("printSameForAll.Font")));
			this.printSameForAll.ForeColor = System.Drawing.Color.White;
			this.printSameForAll.Image = ((System.Drawing.Image)(resources.GetObject("printSameForAll.Image")));
			this.printSameForAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSameForAll.ImageAlign")));
			this.printSameForAll.ImageIndex = ((int)(resources.GetObject("printSameForAll.ImageIndex")));
			this.printSameForAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printSameForAll.ImeMode")));
			this.printSameForAll.Location = ((System.Drawing.Point)(resources.GetObject("printSameForAll.Location")));
			this.printSameForAll.Name = "printSameForAll";
			this.printSameForAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printSameForAll.RightToLeft")));
			this.printSameForAll.Size = ((System.Drawing.Size)(resources.GetObject("printSameForAll.Size")));
			this.printSameForAll.TabIndex = ((int)(resources.GetObject("printSameForAll.TabIndex")));
			this.printSameForAll.Text = resources.GetString("printSameForAll.Text");
			this.printSameForAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSameForAll.TextAlign")));
			this.printSameForAll.Visible = ((bool)(resources.GetObject("printSameForAll.Visible")));
			this.printSameForAll.CheckedChanged += new System.EventHandler(this.PrintSameForAll_CheckedChanged);
			// 
			// printSizeLabel
			// 
			this.printSizeLabel.AccessibleDescription = resources.GetString("printSizeLabel.AccessibleDescription");
			this.printSizeLabel.AccessibleName = resources.GetString("printSizeLabel.AccessibleName");
			this.printSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printSizeLabel.Anchor")));
			this.printSizeLabel.AutoSize = ((bool)(resources.GetObject("printSizeLabel.AutoSize")));
			this.printSizeLabel.BackColor = System.Drawing.Color.Transparent;
			this.printSizeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printSizeLabel.Dock")));
			this.printSizeLabel.Enabled = ((bool)(resources.GetObject("printSizeLabel.Enabled")));
			this.printSizeLabel.Font = ((System.Drawing.Font)(resources.GetObject("printSizeLabel.Font")));
			this.printSizeLabel.ForeColor = System.Drawing.Color.White;
			this.printSizeLabel.Image = ((System.Drawing.Image)(resources.GetObject("printSizeLabel.Image")));
			this.printSizeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSizeLabel.ImageAlign")));
			this.printSizeLabel.ImageIndex = ((int)(resources.GetObject("printSizeLabel.ImageIndex")));
			this.printSizeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printSizeLabel.ImeMode")));
			this.printSizeLabel.Location = ((System.Drawing.Point)(resources.GetObject("printSizeLabel.Location")));
			this.printSizeLabel.Name = "printSizeLabel";
			this.printSizeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printSizeLabel.RightToLeft")));
			this.printSizeLabel.Size = ((System.Drawing.Size)(resources.GetObject("printSizeLabel.Size")));
			this.printSizeLabel.TabIndex = ((int)(resources.GetObject("printSizeLabel.TabIndex")));
			this.printSizeLabel.Text = resources.GetString("printSizeLabel.Text");
			this.printSizeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printSizeLabel.TextAlign")));
			this.printSizeLabel.Visible = ((bool)(resources.GetObject("printSizeLabel.Visible")));
			// 
			// printLongLabel
			// 
			this.printLongLabel.AccessibleDescription = resources.GetString("printLongLabel.AccessibleDescription");
			this.printLongLabel.AccessibleName = resources.GetString("printLongLabel.AccessibleName");
			this.printLongLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printLongLabel.Anchor")));
			this.printLongLabel.AutoSize = ((bool)(resources.GetObject("printLongLabel.AutoSize")));
			this.printLongLabel.BackColor = System.Drawing.Color.Transparent;
			this.printLongLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printLongLabel.Dock")));
			this.printLongLabel.Enabled = ((bool)(resources.GetObject("printLongLabel.Enabled")));
			this.printLongLabel.Font = ((System.Drawing.Font)(resources.GetObject("printLongLabel.Font")));
			this.printLongLabel.ForeColor = System.Drawing.Color.White;
			this.printLongLabel.Image = ((System.Drawing.Image)(resources.GetObject("printLongLabel.Image")));
			this.printLongLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLongLabel.ImageAlign")));
			this.printLongLabel.ImageIndex = ((int)(resources.GetObject("printLongLabel.ImageIndex")));
			this.printLongLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printLongLabel.ImeMode")));
			this.printLongLabel.Location = ((System.Drawing.Point)(resources.GetObject("printLongLabel.Location")));
			this.printLongLabel.Name = "printLongLabel";
			this.printLongLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printLongLabel.RightToLeft")));
			this.printLongLabel.Size = ((System.Drawing.Size)(resources.GetObject("printLongLabel.Size")));
			this.printLongLabel.TabIndex = ((int)(resources.GetObject("printLongLabel.TabIndex")));
			this.printLongLabel.Text = resources.GetString("printLongLabel.Text");
			this.printLongLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printLongLabel.TextAlign")));
			this.printLongLabel.Visible = ((bool)(resources.GetObject("printLongLabel.Visible")));
			// 
			// printSizeCategory
			// 
			this.printSizeCategory.AccessibleDescription = resources.GetString("printSizeCategory.AccessibleDescription");
			this.printSizeCategory.AccessibleName = resources.GetString("printSizeCategory.AccessibleName");
			this.printSizeCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printSizeCategory.Anchor")));
			this.printSizeCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printSizeCategory.BackgroundImage")));
			this.printSizeCategory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printSizeCategory.Dock")));
			this.printSizeCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.printSizeCategory.DropDownWidth = 120;
			this.printSizeCategory.Enabled = ((bool)(resources.GetObject("printSizeCategory.Enabled")));
			this.printSizeCategory.Font = ((System.Drawing.Font)(resources.GetObject("printSizeCategory.Font")));
			this.printSizeCategory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printSizeCategory.ImeMode")));
			this.printSizeCategory.IntegralHeight = ((bool)(resources.GetObject("printSizeCategory.IntegralHeight")));
			this.printSizeCategory.ItemHeight = ((int)(resources.GetObject("printSizeCategory.ItemHeight")));
			this.printSizeCategory.Location = ((System.Drawing.Point)(resources.GetObject("printSizeCategory.Location")));
			this.printSizeCategory.MaxDropDownItems = ((int)(resources.GetObject("printSizeCategory.MaxDropDownItems")));
			this.printSizeCategory.MaxLength = ((int)(resources.GetObject("printSizeCategory.MaxLength")));
			this.printSizeCategory.Name = "printSizeCategory";
			this.printSizeCategory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printSizeCategory.RightToLeft")));
			this.printSizeCategory.Size = ((System.Drawing.Size)(resources.GetObject("printSizeCategory.Size")));
			this.printSizeCategory.TabIndex = ((int)(resources.GetObject("printSizeCategory.TabIndex")));
			this.printSizeCategory.Text = resources.GetString("printSizeCategory.Text");
			this.printSizeCategory.Visible = ((bool)(resources.GetObject("printSizeCategory.Visible")));
			this.printSizeCategory.SelectedIndexChanged += new System.EventHandler(this.printSizeCategory_SelectedIndexChanged);
			// 
			// printSizeList
			// 
			this.printSizeList.AccessibleDescription = resources.GetString("printSizeList.AccessibleDescription");
			this.printSizeList.AccessibleName = resources.GetString("printSizeList.AccessibleName");
			this.printSizeList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("printSizeList.Alignment")));
			this.printSizeList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printSizeList.Anchor")));
			this.printSizeList.AutoArrange = false;
			this.printSizeList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printSizeList.BackgroundImage")));
			this.printSizeList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printSizeList.Dock")));
			this.printSizeList.Enabled = ((bool)(resources.GetObject("printSizeList.Enabled")));
			this.printSizeList.Font = ((System.Drawing.Font)(resources.GetObject("printSizeList.Font")));
			this.printSizeList.FullRowSelect = true;
			this.printSizeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.printSizeList.HideSelection = false;
			this.printSizeList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printSizeList.ImeMode")));
			this.printSizeList.LabelWrap = ((bool)(resources.GetObject("printSizeList.LabelWrap")));
			this.printSizeList.Location = ((System.Drawing.Point)(resources.GetObject("printSizeList.Location")));
			this.printSizeList.MultiSelect = false;
			this.printSizeList.Name = "printSizeList";
			this.printSizeList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printSizeList.RightToLeft")));
			this.printSizeList.Size = ((System.Drawing.Size)(resources.GetObject("printSizeList.Size")));
			this.printSizeList.TabIndex = ((int)(resources.GetObject("printSizeList.TabIndex")));
			this.printSizeList.Text = resources.GetString("printSizeList.Text");
			this.printSizeList.View = System.Windows.Forms.View.Details;
			this.printSizeList.Visible = ((bool)(resources.GetObject("printSizeList.Visible")));
			this.printSizeList.WheelFocus = null;
			this.printSizeList.SelectedIndexChanged += new System.EventHandler(this.printSizeList_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
			this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
			this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
			this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
			this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
			this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
			this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
			this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
			this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
			// 
			// print
			// 
			this.print.AccessibleDescription = resources.GetString("print.AccessibleDescription");
			this.print.AccessibleName = resources.GetString("print.AccessibleName");
			this.print.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.print.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("print.Anchor")));
			this.print.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("print.BackgroundImage")));
			this.print.ButtonImage = ((System.Drawing.Image)(resources.GetObject("print.ButtonImage")));
			this.print.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("print.ButtonImageHover")));
			this.print.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("print.Dock")));
			this.print.Enabled = ((bool)(resources.GetObject("print.Enabled")));
			this.print.Font = ((System.Drawing.Font)(resources.GetObject("print.Font")));
			this.print.ForeColor = System.Drawing.Color.White;
			this.print.Image = null;
			this.print.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("print.ImeMode")));
			this.print.Location = ((System.Drawing.Point)(resources.GetObject("print.Location")));
			this.print.Name = "print";
			this.print.PadLeft = 0;
			this.print.PadMiddle = 0;
			this.print.PadTop = 0;
			this.print.RepeatOnHold = false;
			this.print.RepeatOnHoldInitialDelay = 1000;
			this.print.RepeatOnHoldInterval = 333;
			this.print.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("print.RightToLeft")));
			this.print.Size = ((System.Drawing.Size)(resources.GetObject("print.Size")));
			this.print.TabIndex = ((int)(resources.GetObject("print.TabIndex")));
			this.print.Text = resources.GetString("print.Text");
			this.print.Tooltip = "";
			this.print.Visible = ((bool)(resources.GetObject("print.Visible")));
			this.print.Click += new System.EventHandler(this.print_Click);
			// 
			// close
			// 
			this.close.AccessibleDescription = resources.GetString("close.AccessibleDescription");
			this.close.AccessibleName = resources.GetString("close.AccessibleName");
			this.close.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.close.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("close.Anchor")));
			this.close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("close.BackgroundImage")));
			this.close.ButtonImage = ((System.Drawing.Image)(resources.GetObject("close.ButtonImage")));
			this.close.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("close.ButtonImageHover")));
			this.close.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("close.Dock")));
			this.close.Enabled = ((bool)(resources.GetObject("close.Enabled")));
			this.close.Font = ((System.Drawing.Font)(resources.GetObject("close.Font")));
			this.close.ForeColor = System.Drawing.Color.White;
			this.close.Image = null;
			this.close.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("close.ImeMode")));
			this.close.Location = ((System.Drawing.Point)(resources.GetObject("close.Location")));
			this.close.Name = "close";
			this.close.PadLeft = 0;
			this.close.PadMiddle = 0;
			this.close.PadTop = 0;
			this.close.RepeatOnHold = false;
			this.close.RepeatOnHoldInitialDelay = 1000;
			this.close.RepeatOnHoldInterval = 333;
			this.close.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("close.RightToLeft")));
			this.close.Size = ((System.Drawing.Size)(resources.GetObject("close.Size")));
			this.close.TabIndex = ((int)(resources.GetObject("close.TabIndex")));
			this.close.Text = resources.GetString("close.Text");
			this.close.Tooltip = "";
			this.close.Visible = ((bool)(resources.GetObject("close.Visible")));
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// PrintPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(139)), ((System.Byte)(191)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.printSizeCatLabel);
			this.Controls.Add(this.print);
			this.Controls.Add(this.close);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.printSizeList);
			this.Controls.Add(this.printSizeCategory);
			this.Controls.Add(this.printLongLabel);
			this.Controls.Add(this.printSizeLabel);
			this.Controls.Add(this.printSameForAll);
			this.Controls.Add(this.printPortrait);
			this.Controls.Add(this.printLandscape);
			this.Controls.Add(this.printLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PrintPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The work runs in two guarded phases, and their error messages are tagged (1) and (2).
		/// The first phase checks that the command is available, that a printer is valid, and that
		/// the preview has photos. It also shows the borderless prompt when the "Notify Borderless
		/// Photos" setting is false. Every early exit disposes the PrintDocument it created.
		/// </summary>
		private void print_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			System.Drawing.Printing.PrintDocument printDocument = null;
			try
			{
				PrintCommand command = new PrintCommand ();
				if (!App.Command.Available (command))
					return;

				printDocument = new PrintDocument ();

				if (!printDocument.PrinterSettings.IsValid)
				{
					MessageBox.Show ("Cannot find a printer connected to this computer.", "Printer Error");
					printDocument.Dispose();
					return;
				}

				if (printPreview.PhotoCount == 0)
				{
					MessageBox.Show ("No photos have been added for printing.", "Print Page is Empty");
					printDocument.Dispose();
					return;
				}

				if (printPreview.HasBorderlessPages && !(bool)Config.GetValue ("Notify Borderless Photos"))
				{
					BorderlessNotify notifyPrompt = new BorderlessNotify();
					result = notifyPrompt.ShowDialog (this);
					if (result == DialogResult.Cancel)
					{
						printDocument.Dispose();
						return;
					}
				}
			}
			catch (Exception ex)
			{
				Log.Exception (ex);
				MessageBox.Show (this, "A printer error has occurred (1).  " + ex.Message, System.Windows.Forms.Application.ProductName);
				return;
			}

			try
			{
				PrintDialog printDialog = new PrintDialog();
				printDocument.DocumentName = "Photo Sheet 1";
				printDialog.Document = printDocument;
				printDialog.ShowNetwork = false;
				result = printDialog.ShowDialog (this);
				if (result != DialogResult.OK)
				{
					printDocument.Dispose();
					return;
				}
				// The printer the user picked in the dialog is copied onto the document before
				// printing starts.
				printDocument.PrinterSettings = printDialog.PrinterSettings;

				// From here the preview drives the printing of the document, and this method does
				// not dispose it on success.
				printPreview.StartPrinting(printDocument);
			}
			catch (Exception ex)
			{
				Log.Exception (ex);
				MessageBox.Show (this, "A printer error has occurred (2).  " + ex.Message, System.Windows.Forms.Application.ProductName);
			}

		}

		/// <summary>
		/// Close is raised only when a handler is subscribed.
		/// </summary>
		private void close_Click(object sender, System.EventArgs e)
		{
			if (Close != null)
				Close();
		}
	}
}
