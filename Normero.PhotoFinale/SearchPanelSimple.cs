/*
 * A search bar: typing in the text box forwards each edit to SimpleSearchTextChange subscribers,
 * while the two buttons ask the main form in App.Data.MainForm to toggle its calendar or search
 * panels, so that form must be set before the buttons are clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Slideshow;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Simple search panel with a quick search box.
	/// </summary>
	public class SearchPanelSimple : System.Windows.Forms.UserControl
	{
		public Normero.PhotoFinale.Controls.TransparentButton ToggleCalendar;
		private Normero.PhotoFinale.Controls.TransparentButton searchOptions;
		private Normero.PhotoFinale.Controls.TransparentButton searchIcon;
		private System.Windows.Forms.TextBox quickSearch;

		public delegate void SimpleSearchTextChangeEventHandler(string text);
		public event SimpleSearchTextChangeEventHandler SimpleSearchTextChange;

		/// <summary>
		/// Assigning a different value here changes the text box, which raises TextChanged and so
		/// fires SimpleSearchTextChange.
		/// </summary>
		public string SearchText
		{
			get
			{
				return this.quickSearch.Text;
			}
			set
			{
				this.quickSearch.Text = value;
			}
		}

		#region Constructors
		public SearchPanelSimple()
		{
			InitializeComponent();

			// Goes through the SkinColor setter so BackColor and the stored skin color agree from
			// the start.
			this.SkinColor = Color.LightSteelBlue;
		}
		#endregion

		#region Visual Skin
		private Color _skinColor;
		public Color SkinColor
		{
			get {return _skinColor;}
			set
			{
				_skinColor = value;
				this.BackColor = _skinColor;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchPanelSimple));
			this.quickSearch = new System.Windows.Forms.TextBox();
			this.ToggleCalendar = new Normero.PhotoFinale.Controls.TransparentButton();
			this.searchOptions = new Normero.PhotoFinale.Controls.TransparentButton();
			this.searchIcon = new Normero.PhotoFinale.Controls.TransparentButton();
			this.SuspendLayout();
			// 
			// quickSearch
			// 
			this.quickSearch.Location = new System.Drawing.Point(36, 6);
			this.quickSearch.Name = "quickSearch";
			this.quickSearch.TabIndex = 14;
			this.quickSearch.Text = "";
			this.quickSearch.TextChanged += new System.EventHandler(quickSearch_TextChanged);
			// 
			// ToggleCalendar
			// 
			this.ToggleCalendar.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.ToggleCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ToggleCalendar.BackColor = System.Drawing.Color.Transparent;
			this.ToggleCalendar.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ToggleCalendar.ButtonImage")));
			this.ToggleCalendar.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("ToggleCalendar.ButtonImageHover")));
			this.ToggleCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.ToggleCalendar.Image = null;
			this.ToggleCalendar.Location = new System.Drawing.Point(517, 4);
			this.ToggleCalendar.Name = "ToggleCalendar";
			this.ToggleCalendar.PadLeft = 0;
			this.ToggleCalendar.PadMiddle = -1;
			this.ToggleCalendar.PadTop = 0;
			this.ToggleCalendar.RepeatOnHold = true;
			this.ToggleCalendar.RepeatOnHoldInitialDelay = 2000;
			this.ToggleCalendar.RepeatOnHoldInterval = 2000;
			this.ToggleCalendar.ShowPress = true;
			this.ToggleCalendar.Size = new System.Drawing.Size(82, 24);
			this.ToggleCalendar.TabIndex = 15;
			this.ToggleCalendar.Text = "Show Calendar";
			this.ToggleCalendar.Tooltip = "";
			this.ToggleCalendar.Click += new System.EventHandler(ToggleCalendar_Click);
			// 
			// searchOptions
			// 
			this.searchOptions.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.searchOptions.BackColor = System.Drawing.Color.Transparent;
			this.searchOptions.ButtonImage = ((System.Drawing.Image)(resources.GetObject("searchOptions.ButtonImage")));
			this.searchOptions.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("searchOptions.ButtonImageHover")));
			this.searchOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.searchOptions.Image = null;
			this.searchOptions.Location = new System.Drawing.Point(154, 4);
			this.searchOptions.Name = "searchOptions";
			this.searchOptions.PadLeft = 0;
			this.searchOptions.PadMiddle = -1;
			this.searchOptions.PadTop = 0;
			this.searchOptions.RepeatOnHold = true;
			this.searchOptions.RepeatOnHoldInitialDelay = 2000;
			this.searchOptions.RepeatOnHoldInterval = 2000;
			this.searchOptions.ShowPress = true;
			this.searchOptions.Size = new System.Drawing.Size(82, 24);
			this.searchOptions.TabIndex = 15;
			this.searchOptions.Text = "Search Options";
			this.searchOptions.Tooltip = "";
			this.searchOptions.Click += new System.EventHandler(searchOptions_Click);
			// 
			// searchIcon
			// 
			this.searchIcon.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.searchIcon.BackColor = System.Drawing.Color.Transparent;
			this.searchIcon.ButtonImage = null;
			this.searchIcon.ButtonImageHover = null;
			this.searchIcon.Image = ((System.Drawing.Image)(resources.GetObject("searchIcon.Image")));
			this.searchIcon.Location = new System.Drawing.Point(7, 4);
			this.searchIcon.Name = "searchIcon";
			this.searchIcon.PadLeft = 0;
			this.searchIcon.PadMiddle = -1;
			this.searchIcon.PadTop = 0;
			this.searchIcon.RepeatOnHold = false;
			this.searchIcon.RepeatOnHoldInitialDelay = 1000;
			this.searchIcon.RepeatOnHoldInterval = 333;
			this.searchIcon.ShowPress = false;
			this.searchIcon.Size = new System.Drawing.Size(75, 38);
			this.searchIcon.TabIndex = 15;
			this.searchIcon.Tooltip = "Instant Search";
			// 
			// SearchPanelSimple
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.Controls.Add(this.quickSearch);
			this.Controls.Add(this.ToggleCalendar);
			this.Controls.Add(this.searchOptions);
			this.Controls.Add(this.searchIcon);
			this.Name = "SearchPanelSimple";
			this.Size = new System.Drawing.Size(614, 33);
			this.ResumeLayout(false);

		}
		#endregion

		private void ToggleCalendar_Click(object sender, System.EventArgs e)
		{
			App.Data.MainForm.ToggleCanlendarPanel();
		}

		private void searchOptions_Click(object sender, System.EventArgs e)
		{
			App.Data.MainForm.ToggleSearchPanels(true);
		}

		private void quickSearch_TextChanged(object sender, System.EventArgs e)
		{
			// The event is null when nothing has subscribed, so edits are then ignored.
			if (this.SimpleSearchTextChange != null)
			{
				this.SimpleSearchTextChange.Invoke(this.quickSearch.Text);
			}
		}
	}
}
