/*
 * Builds an advanced photo search from up to 12 stacked condition panels joined by "all" or "any",
 * and also filters photos for the simple keyword search. It subscribes to PhotoArchive's query
 * events, and PhotoArchive_QueryItem decides each photo: by the keyword condition while
 * UseSimpleSearch is set, otherwise by the condition panels, but only during a query launched from
 * StartSearch. Before querying, StartSearch and the simple-text handler clear the previous query
 * with _selectEventsDisabled set, so the QueryClear handler leaves the simple search text alone.
 * Adding or removing a condition runs UpdateUI, which restacks the panels and resizes this control
 * and its parent.
 */
using System;using System.Collections.Generic;using System.ComponentModel;using System.Drawing;using System.Windows.Forms;using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using SharpLibrary.WinControls;namespace Normero.PhotoFinale{public class SearchPanelAdvanced : UserControl {private const int MaxSearchConditions=12;private Point conditionLocation=new Point(56,38);private List<SearchConditionPanel> conditionList=new List<SearchConditionPanel>();private PictureBox pictureBox3;private Label matchLabel2;private TextComboBox primaryQueryOperator;private Label matchLabel;private Size originalFormSize;private MasterConditionOperator masterOperator;private Button startSearch;private Button saveSearch;private Button toggleSearch;private SearchCondition _simpleSearchCondition=new SearchCondition();private string _simpleSearchText="";public TransparentButton ToggleCalendar;private Color _skinColor;
/// <summary>
/// The setter also repaints the panel background in the skin color.
/// </summary>
public Color SkinColor{ get {return _skinColor;}
set {_skinColor=value;
BackColor=_skinColor;
}
}

public bool UseSimpleSearch=true;private bool _selectEventsDisabled;private bool _searchButtonStartedQuery;public SearchPanelAdvanced()      {InitializeComponent();
// The designer size, 625 by 115, becomes the base height that UpdateUI grows from.
originalFormSize=Size;
primaryQueryOperator.Items.Add(new DataListItem(MasterConditionOperator.And, "all"));
primaryQueryOperator.Items.Add(new DataListItem(MasterConditionOperator.Or, "any"));
primaryQueryOperator.SelectedIndexChanged+=new EventHandler(primaryQueryOperator_SelectedIndexChanged);
// The handler is attached first, so selecting index 0 sets masterOperator to And.
primaryQueryOperator.SelectedIndex=0;
// The first condition is added here and RemoveCondition never removes the last one, so UpdateUI
// can always read conditionList[0].
AddCondition();
PhotoArchive.QueryItem+=new PhotoArchive.QueryItemHandler(PhotoArchive_QueryItem);
PhotoArchive.QueryClear +=new PhotoArchive.QueryClearHandler(PhotoArchive_QueryClear);
PhotoArchive.QueryEnd+=new PhotoArchive.QueryEndHandler(PhotoArchive_QueryEnd);
App.Data.MainForm.SearchPanelSimple.SimpleSearchTextChange +=new Normero.PhotoFinale.SearchPanelSimple.SimpleSearchTextChangeEventHandler(searchPanelSimple_SimpleSearchTextChange);
 // Simple search means "keyword contains"; the text arrives later through SetContent.
 _simpleSearchCondition.Object=ConditionObject.Keyword;
_simpleSearchCondition.Operator=ConditionOperator.Contains;
SkinColor=Color.LightSteelBlue;
 }private void AddCondition() {if (conditionList.Count >= MaxSearchConditions) {			return;		}
		
		
		// The count before adding is the new panel's zero-based position; with two panels present,
		// the new one gets tab index 2 and the name searchConditionPanel2.
		int index = conditionList.Count;
		SearchConditionPanel searchConditionPanel = new SearchConditionPanel();
		searchConditionPanel.TabIndex = index;
  searchConditionPanel.Name="searchConditionPanel" + index;
		
		searchConditionPanel.AddConditionClick +=new SearchConditionPanel.AddConditionClickEventHandler(searchConditionPanel_AddConditionClick);
		searchConditionPanel.RemoveConditionClick +=new SearchConditionPanel.RemoveConditionClickEventHandler(searchConditionPanel_RemoveConditionClick);
		
		
		searchConditionPanel.SetDefaultSize();
		
		
		this.Controls.Add(searchConditionPanel);
		conditionList.Add(searchConditionPanel);


		UpdateUI();

		toggleSearch.Focus();
	}
	
	
	private void RemoveCondition(SearchConditionPanel searchConditionPanel) {		
		
		// Keeps at least one condition panel.
		if(conditionList.Count == 1) {
			return;
		}
		
		
		this.Controls.Remove(searchConditionPanel);
		conditionList.Remove(searchConditionPanel);
		
		
		UpdateUI();
	}
	
	
	private void UpdateUI() {
		// With one condition, the all/any combo and the second label are hidden; with more, the
		// labels read "Match [all/any] of the following:".
		if(conditionList.Count <= 1) {
			conditionList[0].RemoveButtonEnabled = false;
			primaryQueryOperator.Visible = false;
			matchLabel2.Visible = false;
			matchLabel.Text = "Match the following:";
		} else {
			conditionList[0].RemoveButtonEnabled = true;
			primaryQueryOperator.Visible = true;
			matchLabel2.Visible = true;
			matchLabel.Text = "Match";
		}
		
		// At the 12-condition limit, every add button is disabled.
		if(conditionList.Count == MaxSearchConditions) {
			foreach(SearchConditionPanel searchConditionPanel in conditionList) {
				searchConditionPanel.AddButtonEnabled = false;
			}
		} else {
			foreach(SearchConditionPanel searchConditionPanel in conditionList) {
				searchConditionPanel.AddButtonEnabled = true;
			}
		}																

		
		// Each extra condition adds one panel height; for example, three panels 24 high give 115 +
		// 2 × 24 = 163.
		Height = originalFormSize.Height + ((conditionList.Count - 1) * conditionList[0].Height);

		if(Parent !=null)
		Parent.Height = Height;
			int index = 0;										
		foreach(SearchConditionPanel searchConditionPanel in conditionList) {
			searchConditionPanel.Left = conditionLocation.X;
			// Panels stack downward from (56, 38), so the second panel's top is 38 plus one panel
			// height.
			searchConditionPanel.Top = conditionLocation.Y + (index * searchConditionPanel.Height);				
			
			index++;
		}
	}
	
		protected override void Dispose(bool disposing)
		{
				base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchPanelAdvanced));
			this.startSearch = new System.Windows.Forms.Button();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.matchLabel2 = new System.Windows.Forms.Label();
			this.primaryQueryOperator = new SharpLibrary.WinControls.TextComboBox();
			this.matchLabel = new System.Windows.Forms.Label();
			this.saveSearch = new System.Windows.Forms.Button();
			this.toggleSearch = new System.Windows.Forms.Button();
			this.ToggleCalendar = new Normero.PhotoFinale.Controls.TransparentButton();
			this.SuspendLayout();
			// 
			// startSearch
			// 
			this.startSearch.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.startSearch.BackColor = System.Drawing.SystemColors.Control;
			this.startSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.startSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.startSearch.Location = new System.Drawing.Point(278, 89);
			this.startSearch.Name = "startSearch";
			this.startSearch.Size = new System.Drawing.Size(70, 22);
			this.startSearch.TabIndex = 3;
			this.startSearch.Text = "Search";
			this.startSearch.Click += new System.EventHandler(this.startSearch_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(7, 17);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 55;
			this.pictureBox3.TabStop = false;
			// 
			// matchLabel2
			// 
			this.matchLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.matchLabel2.ForeColor = System.Drawing.Color.Black;
			this.matchLabel2.Location = new System.Drawing.Point(142, 9);
			this.matchLabel2.Name = "matchLabel2";
			this.matchLabel2.Size = new System.Drawing.Size(100, 16);
			this.matchLabel2.TabIndex = 2;
			this.matchLabel2.Text = "of the following:";
			this.matchLabel2.Visible = false;
			// 
			// primaryQueryOperator
			// 
			this.primaryQueryOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.primaryQueryOperator.Location = new System.Drawing.Point(94, 5);
			this.primaryQueryOperator.Name = "primaryQueryOperator";
			this.primaryQueryOperator.Size = new System.Drawing.Size(44, 21);
			this.primaryQueryOperator.TabIndex = 1;
			this.primaryQueryOperator.Visible = false;
			// 
			// matchLabel
			// 
			this.matchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.matchLabel.ForeColor = System.Drawing.Color.Black;
			this.matchLabel.Location = new System.Drawing.Point(56, 9);
			this.matchLabel.Name = "matchLabel";
			this.matchLabel.Size = new System.Drawing.Size(195, 23);
			this.matchLabel.TabIndex = 0;
			this.matchLabel.Text = "Match the following:";
			// 
			// saveSearch
			// 
			this.saveSearch.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.saveSearch.BackColor = System.Drawing.SystemColors.Control;
			this.saveSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.saveSearch.Location = new System.Drawing.Point(538, 88);
			this.saveSearch.Name = "saveSearch";
			this.saveSearch.Size = new System.Drawing.Size(70, 22);
			this.saveSearch.TabIndex = 4;
			this.saveSearch.Text = "Save...";
			this.saveSearch.Visible = false;
			this.saveSearch.Click += new System.EventHandler(this.saveSearch_Click);
			// 
			// toggleSearch
			// 
			this.toggleSearch.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.toggleSearch.BackColor = System.Drawing.SystemColors.Control;
			this.toggleSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.toggleSearch.Location = new System.Drawing.Point(358, 89);
			this.toggleSearch.Name = "toggleSearch";
			this.toggleSearch.Size = new System.Drawing.Size(70, 22);
			this.toggleSearch.TabIndex = 5;
			this.toggleSearch.Text = "Close";
			this.toggleSearch.Click += new System.EventHandler(this.toggleSearch_Click);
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
			this.ToggleCalendar.Location = new System.Drawing.Point(528, 4);
			this.ToggleCalendar.Name = "ToggleCalendar";
			this.ToggleCalendar.PadLeft = 0;
			this.ToggleCalendar.PadMiddle = -1;
			this.ToggleCalendar.PadTop = 0;
			this.ToggleCalendar.RepeatOnHold = true;
			this.ToggleCalendar.RepeatOnHoldInitialDelay = 2000;
			this.ToggleCalendar.RepeatOnHoldInterval = 2000;
			this.ToggleCalendar.Size = new System.Drawing.Size(82, 24);
			this.ToggleCalendar.TabIndex = 6;
			this.ToggleCalendar.Text = "Show Calendar";
			this.ToggleCalendar.Tooltip = "";
			this.ToggleCalendar.Click += new System.EventHandler(this.ToggleCalendar_Click);
			// 
			// SearchPanelAdvanced
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.Controls.Add(this.ToggleCalendar);
			this.Controls.Add(this.primaryQueryOperator);
			this.Controls.Add(this.saveSearch);
			this.Controls.Add(this.startSearch);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.matchLabel2);
			this.Controls.Add(this.matchLabel);
			this.Controls.Add(this.toggleSearch);
			this.Name = "SearchPanelAdvanced";
			this.Size = new System.Drawing.Size(625, 115);
			this.ResumeLayout(false);

		}
		#endregion

	
	
	#region Event Handlers	
		
	
	/// <summary>
	/// The clicked panel is ignored; a new condition is always appended at the end.
	/// </summary>
	private void searchConditionPanel_AddConditionClick(SearchConditionPanel searchConditionPanel) {		
		AddCondition();		
	}
	
	
	private void searchConditionPanel_RemoveConditionClick(SearchConditionPanel searchConditionPanel) {		
		RemoveCondition(searchConditionPanel);
	}
	
	#endregion
	
	//implementing search
	private bool PhotoArchive_QueryItem(PhotoInfo photoInfo)
	{
		// An empty simple search matches no photo.
		if (UseSimpleSearch && _simpleSearchText == "")
			return false;
	  
		if (UseSimpleSearch)
			return _simpleSearchCondition.Match(photoInfo);

		// Advanced conditions apply only while StartSearch runs a query; any other query matches
		// nothing.
		if (!_searchButtonStartedQuery) 
			return false;

		// With And, the first failed condition returns false, and passing every condition returns
		// true. With Or, the result is true if any condition matched; for conditions A true and B
		// false, And gives false and Or gives true.
		bool AtLeastOneMatched = false;

		foreach(SearchConditionPanel searchConditionPanel in conditionList) 
		{
			if (!searchConditionPanel.Condition.Match(photoInfo)) 
			{
				if (masterOperator != MasterConditionOperator.And) continue;

				return false;
			}

			if (masterOperator == MasterConditionOperator.Or)
			{
				// make sure we return false if there's no matches
				AtLeastOneMatched = true;
			}
		}

		if (masterOperator == MasterConditionOperator.And)
			return true;

		return AtLeastOneMatched;
	}
	
	private void primaryQueryOperator_SelectedIndexChanged(object sender, EventArgs e)
	{
		//if user un-selected all items
		if(primaryQueryOperator.SelectedIndex == -1) {
			// A cleared selection keeps the previous masterOperator.
			return;
		}
					
		DataListItem dataListItem =(DataListItem)primaryQueryOperator.SelectedItem;				
		masterOperator = (MasterConditionOperator)dataListItem.Value;		
							
	}
	
	/// <summary>
	/// Enter starts a search only when focus is inside one of the condition panels.
	/// </summary>
	public  void EnterPressed()
	{
		foreach(SearchConditionPanel searchConditionPanel in conditionList)
		{
			if (searchConditionPanel.HasChildWithFocus)
			{
				StartSearch();
				return;
			}
		}
	}
		
	
	private void startSearch_Click(object sender, EventArgs e) {
		StartSearch();
	}
	
	private void StartSearch()
	{
	  BusyForm busyForm=null;
	  try
	  {
		  AdvancedSearchCommand appCommand = new AdvancedSearchCommand();
		  bool enabled = App.Command.Available(appCommand);

		  // The finally block still runs here, with busyForm null.
		  if (!enabled)
			  return;



		  busyForm = new BusyForm("Searching");
		  busyForm.Show();
		  // Lets the busy form paint before the query runs.
		  Application.DoEvents();


		  // The flag stops PhotoArchive_QueryClear from blanking the simple search text while
		  // ClearQuery runs.
		  _selectEventsDisabled = true;
		  //This must be called in order to clear the currently displayed photos.
		  PhotoArchive.ClearQuery();
		  _selectEventsDisabled = false;

		  // Lets PhotoArchive_QueryItem evaluate the condition panels during this query; the
		  // finally block resets it so later queries don't use them.
		  _searchButtonStartedQuery = true;
		  PhotoArchive.Query();
	  }
	  finally
	  {
		  _searchButtonStartedQuery = false;
		  if (busyForm != null)
			  busyForm.Close();
	  }
	}
	
	private void saveSearch_Click(object sender, EventArgs e) {
	}
		
	private void ClearSelection()
	{
		App.Data.MainForm.SearchPanelSimple.SearchText = "";
	}
	
	private void toggleSearch_Click(object sender, EventArgs e)
	{
		App.Data.MainForm.ToggleSearchPanels(true);
	}
	
	private void ToggleCalendar_Click(object sender, EventArgs e)
	{
		App.Data.MainForm.ToggleCanlendarPanel();
	}
	
	#region Simple Search Events
	private void searchPanelSimple_SimpleSearchTextChange(string text)
	{
		//when the user enters a value into the search textbox,
		//we update the navigation to display all photos

		if (text=="")
		{
		  // Empty text shows every photo in navigation; non-empty text first clears any earlier
		  // results.
		  App.Data.MainForm.NavigationControl.SelectAll();
		}
		else
		{
		  //we clear the collection to clear out any photos from an advanced query
		  _selectEventsDisabled = true;
		  PhotoArchive.ClearQuery();
		  _selectEventsDisabled = false;
		}	
		
		_simpleSearchText = text;
		_simpleSearchCondition.SetContent(text);
		// Reruns the query, and PhotoArchive_QueryItem then filters with the stored text.
		PhotoArchive.Query();
	}
	#endregion
	
	#region PhotoArchiveEvents
	
	private void PhotoArchive_QueryClear()
	{
	  // Clears triggered by this panel are skipped; other clears reset the simple search text.
	  if (!_selectEventsDisabled)
		ClearSelection();
	}
	
	private void PhotoArchive_QueryEnd()
	{
		//noop
	}
	#endregion
}
}
