/*
 * Builds one editable search-condition row and keeps the public Condition in step with what the
 * user picks. A choice in the object list fills the operator list and selects a default operator.
 * That selection parks every value editor off the visible row and moves the matching one back into
 * it. The chosen editor's current value is then stored with Condition.SetContent, and each
 * editor's change handler keeps it updated afterwards. The add and remove buttons only raise
 * events that carry this row, and category choice runs through a tree hosted in a popup anchored
 * to a read-only box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using SharpLibrary;
using SharpLibrary.WinControls;
using SharpLibrary.Collections;

using Normero.Lab.Entity;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

using SearchCondition=Normero.PhotoFinale.Base.SearchCondition;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// One condition row: it exposes the edited condition through the public Condition field and
	/// asks its owner to add or remove rows through two events.
	/// </summary>
	public class SearchConditionPanel : UserControl
	{
		/// <summary>
		/// First combo; each item's value is a ConditionObject placed there by
		/// ShowConditionObjects.
		/// </summary>
		private TextComboBox conditionObjectList;
		/// <summary>
		/// Second combo, refilled on every object change with ConditionOperator values.
		/// </summary>
		private TextComboBox conditionOperatorList;
		private Label toLabel;
		/// <summary>
		/// Upper bound of a rating range; the designer starts it at 5.
		/// </summary>
		private RatingPanel ratingEnd;
		/// <summary>
		/// Sorted folder list filled by the navigation control; item values are PhotoFolder
		/// objects.
		/// </summary>
		private TextComboBox collectionListControl;
		/// <summary>
		/// Free-text value editor, limited by the designer to 255 characters.
		/// </summary>
		private TextBoxEx textControl;
		private Normero.PhotoFinale.Controls.TransparentButton removeConditionButton;
		private Normero.PhotoFinale.Controls.TransparentButton addConditionButton;
		private TextComboBox typeListControl;
		private RatingPanel ratingStart;
		/// <summary>
		/// Count for "in the last" spans, capped at 999 and starting at 1.
		/// </summary>
		private NumericUpDownEx durationQuantityControl;
		/// <summary>
		/// Unit list for spans; each item's value is read as a number of hours.
		/// </summary>
		private TextComboBox durationUnitControl;
		/// <summary>
		/// Read-only box that shows the chosen category name; its button opens the category popup.
		/// </summary>
		private ButtonTextBox categoryButtonTextBox;
		private ButtonEx editButton1;
		/// <summary>
		/// Category tree whose node Tag holds a CategoryInfo.
		/// </summary>
		private TreeViewEx categoryTreeView;
		/// <summary>
		/// Drop-down host for categoryTreeView, anchored to categoryButtonTextBox.
		/// </summary>
		private PopupControl popup;
		/// <summary>
		/// Top of a value editor while it is shown; it matches the Y of the object and operator
		/// lists.
		/// </summary>
		private const int ActiveLocation=4;
		/// <summary>
		/// Top of a parked editor. It must stay greater than the row height set in SetDefaultSize,
		/// so the editor sits outside the visible row.
		/// </summary>
		private const int InActiveLocation=100;
		/// <summary>
		/// Public and replaced in place: each value handler calls SetContent with its own type,
		/// such as string, DirectoryInfo, TimeSpan, RatingRange, DateRange, long, or int, so the
		/// stored content matches only the editor touched last.
		/// </summary>
		public SearchCondition Condition=new SearchCondition();
		/// <summary>
		/// Counts hide requests for the category popup since it was last opened; see
		/// popup_HideDropDown.
		/// </summary>
		private int ignore=0;
		/// <summary>
		/// Start picker; every DateRange built here takes its Start from this control.
		/// </summary>
		private DateTimePicker dateStartControl;
		/// <summary>
		/// End picker; every DateRange built here takes its End from this control, even when only
		/// the start picker is shown.
		/// </summary>
		private DateTimePicker dateEndControl;
		/// <summary>
		/// Pixel threshold for the width/height operators; it steps by 5 up to 999999.
		/// </summary>
		private NumericUpDownEx widthHeightControl;
		private Label widthHeightLabel;
		private Label fileSizeLabel;
		/// <summary>
		/// Size threshold in the unit shown by fileSizeLabel; it steps by 5 up to 9999999.
		/// </summary>
		private NumericUpDownEx fileSizeControl;

		/// <summary>
		/// Order matters: InitializeComponent must create the controls before ShowConditionObjects.
		/// Its selection then cascades through both SelectedIndexChanged handlers into the editors.
		/// </summary>
		public SearchConditionPanel()
		{
      InitializeComponent();
			ShowConditionObjects();
		}
    /// <summary>
    /// Raised with the row itself so the owner knows where to insert or which row to remove; the
    /// row never adds or removes itself.
    /// </summary>
    public delegate void AddConditionClickEventHandler(SearchConditionPanel searchConditionPanel);
    public event AddConditionClickEventHandler AddConditionClick;

    public delegate void RemoveConditionClickEventHandler(SearchConditionPanel searchConditionPanel);
    /// <summary>
    /// Same shape as AddConditionClick; raised only from removeConditionButton_Click.
    /// </summary>
    public event RemoveConditionClickEventHandler RemoveConditionClick;

    /// <summary>
    /// Stores the chosen object in Condition.Object, then fills the operator list. The default
    /// selection that follows picks the editor and stores a fresh content.
    /// </summary>
    private void conditionObjectList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A cleared selection changes nothing, and the previous operators stay listed.
				if(conditionObjectList.SelectedItem==null)
					return;
				// Clearing the operators first keeps choices from an earlier object out of the
				// list. Setting SelectedIndex in the Show...Operators call then raises
				// conditionOperatorList_SelectedIndexChanged, which picks the editor.
				conditionOperatorList.Items.Clear();

				// A value that is not a ConditionObject would throw here, and the catch below
				// would handle it.
				Condition.Object = (ConditionObject)((DataListItem) conditionObjectList.SelectedItem).Value;

				// Several objects share one operator set: the text-like objects use the text list,
				// Width and Height share one list, and Date and DateChanged share the date list.
				// An object added to ShowConditionObjects also needs a case here, or its operator
				// list stays empty.
				switch (Condition.Object)
				{
					case ConditionObject.Type:
						ShowTypeOperators();
						break;
					case ConditionObject.Text:
						ShowTextOperators();
					break;
					case ConditionObject.Caption:
						ShowTextOperators();
					break;

					case ConditionObject.Description:
						ShowTextOperators();
						break;

					case ConditionObject.FileName:
						ShowTextOperators();
					break;

					case ConditionObject.Attribute:
						ShowTextOperators();
						break;

					case ConditionObject.Date:
						ShowDateOperators();
						break;

					case ConditionObject.CameraInfo:
						ShowTextOperators();
						break;

					case ConditionObject.Folder:
						ShowFolderOperators();
						break;

					case ConditionObject.Category:
						ShowCategoryOperators();
						break;

					case ConditionObject.Rating:
						ShowRatingOperators();
						break;

          case ConditionObject.Width:
            ShowWidthHeightOperators();
            break;

          case ConditionObject.Height:
            ShowWidthHeightOperators();
            break;

          case ConditionObject.DateChanged:
            ShowDateOperators();
            break;

          case ConditionObject.FileSize:
            ShowFileSizeOperators();
            break;
				}

			}
			catch (Exception ex)
			{
        // Errors from the whole cascade land here, including the operator and editor setup it
        // triggers. By then Condition.Object is already assigned.
        Log.Exception(ex);
        MessageBox.Show("An error occurred while setting the search criteria", Application.ProductName);
			}
		}
    /// <summary>
    /// Lists the editors and buttons by hand; the rating panels, width/height and file-size editors
    /// are not in the list, so focus in one of them reads false.
    /// </summary>
    public bool HasChildWithFocus
    {
      get
      {
        // Each control reports only its own Focused state. A focused inner part of one of these
        // controls counts only if that control itself reports focus.
        if (textControl.Focused||
          conditionObjectList.Focused ||
          conditionOperatorList.Focused ||
          dateStartControl.Focused||
          dateEndControl.Focused||
          collectionListControl.Focused||
          removeConditionButton.Focused||
          addConditionButton.Focused||
          typeListControl.Focused||
          durationQuantityControl.Focused||
          durationUnitControl.Focused||
          categoryButtonTextBox.Focused||
          editButton1.Focused||
          categoryTreeView.Focused )
        {
          return true;
        }
        else
          return false;
      }
    }
		/// <summary>
		/// HideControls parks every editor first, then one Show...Controls method moves the right
		/// editor into the row and seeds Condition's content.
		/// </summary>
		private void conditionOperatorList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
      // Clearing the list during an object change raises this event with index -1; returning here
      // keeps the cast below from failing on a null item.
      if (conditionOperatorList.SelectedIndex == -1) return;

			HideControls();

			// The operator is stored before the editor is chosen; the Show methods only set
			// content.
			Condition.Operator = (ConditionOperator)((DataListItem)conditionOperatorList.SelectedItem).Value;
			
			// Operators are grouped by the editor they open. IsGreaterThan and IsLessThan always
			// open the rating editor. An operator with no case leaves every editor parked, because
			// HideControls has already run.
			switch (Condition.Operator)
			{
				case ConditionOperator.Contains:
					ShowTextControls();
					break;

				case ConditionOperator.DoesNotContain:
					ShowTextControls();
					break;

				case ConditionOperator.StartsWith:
					ShowTextControls();
					break;

				case ConditionOperator.EndsWith:
					ShowTextControls();
					break;

				case ConditionOperator.Is:
					ShowTextControls();
					break;

				case ConditionOperator.IsNot:
					ShowTextControls();
					break;

				case ConditionOperator.RatingIs:
					ShowRatingControls();
					break;

				case ConditionOperator.RatingIsNot:
					ShowRatingControls();
					break;

				case ConditionOperator.IsGreaterThan:
					ShowRatingControls();
					break;

				case ConditionOperator.IsLessThan:
					ShowRatingControls();
					break;

				case ConditionOperator.DateIs:
					ShowDateControls();
					break;

				case ConditionOperator.DateIsNot:
					ShowDateControls();
					break;

				case ConditionOperator.IsBefore:
					ShowDateControls();
					break;

				case ConditionOperator.IsAfter:
					ShowDateControls();
					break;

				case ConditionOperator.IsInTheLast:
					ShowDateLimitControls();
					break;

				case ConditionOperator.IsNotInTheLast:
					ShowDateLimitControls();
					break;

				case ConditionOperator.IsInTheRange:
					ShowDateRangeControls();
					break;

				case ConditionOperator.IsInFolder:
					ShowFolderListControls();
					break;

				case ConditionOperator.IsNotInFolder:
					ShowFolderListControls();
					break;

				case ConditionOperator.IsInCategory:
					ShowCategoryListControls();
					break;

				case ConditionOperator.IsNotInCategory:
					ShowCategoryListControls();
					break;

        case ConditionOperator.IsWidthGreaterThan:
          ShowWidthHeightControls();
          break;

        case ConditionOperator.IsWidthLessThan:
          ShowWidthHeightControls();
          break;

        case ConditionOperator.IsHeightGreaterThan:
          ShowWidthHeightControls();
          break;

        case ConditionOperator.IsFileSizeGreaterThan:
          ShowFileSizeControls();
          break;

        case ConditionOperator.IsFileSizeLessThan:
          ShowFileSizeControls();
          break;

        case ConditionOperator.IsFileSizeEqualTo:
          ShowFileSizeControls();
          break;

        case ConditionOperator.IsInTheRatingRange:
          ShowRatingRangeControls();
          break;

        case ConditionOperator.TypeIs:
          ShowTypeControls();
          break;

        case ConditionOperator.TypeIsNot:
          ShowTypeControls();
          break;
			}
		}
		private void ShowCollectionListControls()
		{
			collectionListControl.Top=ActiveLocation;
		}
		/// <summary>
		/// Moves the folder list into the row, has the navigation control fill it, and stores the
		/// first folder as a DirectoryInfo.
		/// </summary>
		private void ShowFolderListControls()
		{
			collectionListControl.Top=ActiveLocation;

			DirectoryInfo instructionFolder = null;
			// App.Data.MainForm and its NavigationControl are read here, so a folder operator can
			// be chosen only once the main form is set up.
			App.Data.MainForm.NavigationControl.InitializeFolderChooser(collectionListControl);
			// InitializeFolderChooser may leave the list empty; then null is stored as the folder
			// content.
			if(collectionListControl.Items.Count>0)
			{
				// collectionListControl is sorted, so index 0 is the first folder in sorted order.
				// Setting it also raises collectionList_SelectedIndexChanged, which stores the
				// same folder.
				collectionListControl.SelectedIndex=0;
				PhotoFolder instruction = (PhotoFolder) ((DataListItem) collectionListControl.SelectedItem).Value;
				instructionFolder =new DirectoryInfo(instruction.Directory);
			}
			Condition.SetContent(instructionFolder);
		}
		/// <summary>
		/// Refreshes the category tree and shows the selected node's name in the box. It then
		/// places the tree under the box and stores the category Id.
		/// </summary>
		private void ShowCategoryListControls()
		{
			App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(categoryTreeView, true, true);
			// Passing null must leave a node selected, because SelectedNode is read below with no
			// null check.
			App.Data.MainForm.NavigationControl.SelectCategory(categoryTreeView, null);
			categoryButtonTextBox.BackColor=Color.White;
			categoryButtonTextBox.Text=categoryTreeView.SelectedNode.Text;
			categoryButtonTextBox.Top=ActiveLocation;
			// The tree is not among the panel's own controls; it is the popup's child and appears
			// when editButton1 opens the popup.
			categoryTreeView.Top=ActiveLocation+  categoryButtonTextBox.Height;
			CategoryInfo category = (CategoryInfo) categoryTreeView.SelectedNode.Tag;
			// The content is the category Id, not the CategoryInfo; categoryTreeView_AfterSelect
			// stores the same form.
			Condition.SetContent(category.Id);
		}
    
		/// <summary>
		/// The text box is never cleared, so text typed under an earlier text operator carries over
		/// and becomes the content again.
		/// </summary>
		private void ShowTextControls()
		{
			textControl.Top=ActiveLocation;
			textControl.Focus();
			// An untouched box stores its current text as is, with no check for length or content.
			Condition.SetContent(textControl.Text);
		}
    
		/// <summary>
		/// Rebuilds the type list on every call: photo and video first, then one item per readable
		/// format, with the first item selected.
		/// </summary>
		private void ShowTypeControls()
		{
			typeListControl.Items.Clear();
			typeListControl.Items.Add(new DataListItem(ImageFileFormat.Image, "photo"));
			typeListControl.Items.Add(new DataListItem(ImageFileFormat.Video, "video"));
			// The handler is attached on every call and is never removed, so after the user picks
			// a type operator several times one selection raises it once for each earlier call.
			// Attaching before SelectedIndex = 0 below is what stores the first type in the
			// condition.
			typeListControl.SelectedIndexChanged+=new EventHandler(typeList_SelectedIndexChanged);

      // Each format item is labelled by its extension but valued by its ImageFileFormat, so the
      // stored content is the format kind, not the extension.
      foreach (FileFormatInfo format in FileFormat.ReadableFormats)
      {
        typeListControl.Items.Add(new DataListItem(format.ImageFileFormat, format.Extension));
      }
			typeListControl.SelectedIndex=0;
			typeListControl.Top=ActiveLocation;
			typeListControl.Focus();
		}
    /// <summary>
    /// Shows only the start picker, but the stored DateRange still takes its End from the hidden
    /// end picker.
    /// </summary>
    private void ShowDateControls()
    {
      dateStartControl.Top = ActiveLocation;
      // Editors do not raise ValueChanged when they only move into view, so the handler is called
      // directly to store the current value in the condition before the user edits anything.
      dateStart_ValueChange(null, null);
      dateEnd_ValueChange(null, null);
    }
    /// <summary>
    /// Shows both pickers with the "to" label between them: start at x 209, label at 295, end at
    /// 312.
    /// </summary>
    private void ShowDateRangeControls()
    {
      dateStartControl.Top = ActiveLocation;
      dateEndControl.Top = ActiveLocation;
      toLabel.Top = ActiveLocation;
      dateStart_ValueChange(null, null);
      dateEnd_ValueChange(null, null);
    }
    /// <summary>
    /// Units are days, weeks, months and years, valued at 24, 168, 720 and 8760 hours. So a month
    /// counts as 30 days and a year as 365.
    /// </summary>
    private void ShowDateLimitControls()
    {
      durationUnitControl.Items.Clear();
      durationUnitControl.Items.Add(new DataListItem(0, 24, "days"));
      durationUnitControl.Items.Add(new DataListItem(0, 168, "weeks"));
      durationUnitControl.Items.Add(new DataListItem(0, 720, "months"));
      durationUnitControl.Items.Add(new DataListItem(0, 8760, "years"));
      // Added here and not in InitializeComponent; the items must exist before the handler can
      // read SelectedItem.
      durationUnitControl.SelectedIndexChanged += new System.EventHandler(this.durationUnitControl_SelectedIndexChanged);
      // Setting the index after the handler is attached makes the handler run at once, so the
      // condition gets a span from the current quantity and the "weeks" unit. Each call adds the
      // handler again, so a later unit change raises it once per earlier call.
      durationUnitControl.SelectedIndex = 1;
      durationQuantityControl.Top = ActiveLocation;
      durationUnitControl.Top = ActiveLocation;
      // Runs the date handlers once so the condition holds a DateRange until the span handler
      // overwrites it; the span handler then runs again so the span is what stays.
      dateStart_ValueChange(null, null);
      dateEnd_ValueChange(null, null);
      durationUnitControl_SelectedIndexChanged(null, null);
    }
		/// <summary>
		/// Single-rating editor used by the is, is not, greater-than and less-than rating
		/// operators.
		/// </summary>
		private void ShowRatingControls()
		{
			ratingStart.Top=ActiveLocation;
			// Stores the range from both rating panels even when only the start panel is shown;
			// the end value then stays at ratingEnd's current rating, 5 by default.
			ratingStart_ValueChanged(null);
		}
		/// <summary>
		/// Shows the width/height value with its "pixels" label and stores the current value as a
		/// long at once.
		/// </summary>
		private void ShowWidthHeightControls()
		{
			widthHeightControl.Top=ActiveLocation;
      widthHeightLabel.Top = ActiveLocation;
			widthHeightControl_ValueChanged(null, null);
		}
		/// <summary>
		/// Shows the file-size value with its "kb" label and stores the current value as a long at
		/// once.
		/// </summary>
		private void ShowFileSizeControls()
		{
			fileSizeControl.Top=ActiveLocation;
      fileSizeLabel.Top = ActiveLocation;
			fileSizeControl_ValueChanged(null, null);
		}
    /// <summary>
    /// Shows both rating panels with "to" between them: ratingStart at x 210, the label at 295,
    /// ratingEnd at 311.
    /// </summary>
    private void ShowRatingRangeControls()
    {
      toLabel.Top = ActiveLocation;
      ratingStart.Top = ActiveLocation;
      ratingEnd.Top = ActiveLocation;
      // Either rating handler builds the full range, so calling the start one stores both bounds.
      ratingStart_ValueChanged(null);
    }
    /// <summary>
    /// Controls are never hidden through Visible; each editor is moved to InActiveLocation (100),
    /// below the panel's 36-pixel default height, and shown by moving it back to ActiveLocation
    /// (4). Every editor must be listed here, or it stays on view after the operator changes.
    /// </summary>
    private void HideControls()
    {
      dateStartControl.Top = InActiveLocation;
      dateEndControl.Top = InActiveLocation;
      toLabel.Top = InActiveLocation;
      ratingStart.Top = InActiveLocation;
      ratingEnd.Top = InActiveLocation;
      collectionListControl.Top = InActiveLocation;
      categoryButtonTextBox.Top = InActiveLocation;
      categoryTreeView.Top = InActiveLocation;
      textControl.Top = InActiveLocation;
      durationQuantityControl.Top = InActiveLocation;
      durationUnitControl.Top = InActiveLocation;
      typeListControl.Top = InActiveLocation;
      toLabel.Top = InActiveLocation;
      widthHeightControl.Top = InActiveLocation;
      widthHeightLabel.Top = InActiveLocation;
      fileSizeControl.Top = InActiveLocation;
      fileSizeLabel.Top = InActiveLocation;
    }

		/// <summary>
		/// The order of these items is the order the user sees. The switch in
		/// conditionObjectList_SelectedIndexChanged maps each value to its operators.
		/// </summary>
		private void ShowConditionObjects()
		{
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Text, "Any Text"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Rating, "Rating"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Category, "Category"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Caption, "Caption"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Description, "Description"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.FileName, "File Name"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.FileSize, "File Size"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Folder, "Folder"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Date, "Date Taken"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.DateChanged, "Date Changed"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Type, "Type"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Width, "Width"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.Height, "Height"));
			conditionObjectList.Items.Add(new DataListItem(ConditionObject.CameraInfo, "Camera Info"));
			// Selecting index 0 ("Any Text") raises conditionObjectList_SelectedIndexChanged, so a
			// new row starts with text operators and the text editor shown.
			conditionObjectList.SelectedIndex=0;
		}
		/// <summary>
		/// Text operators; the default at index 0 is "contains", which opens the text editor.
		/// </summary>
		private void ShowTextOperators()
		{
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.Contains, "contains"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.DoesNotContain, "does not contain"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.Is, "is"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsNot, "is not"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.StartsWith, "starts with"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.EndsWith, "ends width"));
			conditionOperatorList.SelectedIndex=0;
		}
    /// <summary>
    /// Type operators; the default at index 0 is TypeIs, which opens the type list.
    /// </summary>
    private void ShowTypeOperators()
    {
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.TypeIs, "is"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.TypeIsNot, "is not"));
      conditionOperatorList.SelectedIndex = 0;
    }
    /// <summary>
    /// Folder operators; the default at index 0 is IsInFolder, which opens the folder list.
    /// </summary>
    private void ShowFolderOperators()
    {
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsInFolder, "is"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsNotInFolder, "is not"));
			conditionOperatorList.SelectedIndex=0;
    }
		/// <summary>
		/// Category operators; the default at index 0 is IsInCategory, which opens the category
		/// tree.
		/// </summary>
		private void ShowCategoryOperators()
		{
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsInCategory, "is"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsNotInCategory, "is not"));
			conditionOperatorList.SelectedIndex=0;
		}
    private void ShowDateOperators()
    {
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.DateIs, "is"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.DateIsNot, "is not"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsAfter, "is after"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsBefore, "is before"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsInTheLast, "is in the last"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsNotInTheLast, "is not in the last"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsInTheRange, "is in the range"));
      // Index 6 is "is in the range"; the default index in each operator method depends on this
      // item order.
      conditionOperatorList.SelectedIndex = 6;
    }
    private void ShowRatingOperators()
    {
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.RatingIs, "is"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsGreaterThan, "is greater than"));
      conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsInTheRatingRange, "is in the range"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsLessThan, "is less than"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.RatingIsNot, "is not"));
			// Index 1 is "is greater than" for ratings; index 1 is also the default in the
			// width/height and file-size lists, and indexes 1 there too are "is greater than".
			conditionOperatorList.SelectedIndex=1;
    }

		/// <summary>
		/// Shared by the Width and Height objects. Every entry opens ShowWidthHeightControls, and
		/// index 1 is the default.
		/// </summary>
		private void ShowWidthHeightOperators()
		{
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsWidthGreaterThan, "is"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsHeightGreaterThan, "is greater than"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsWidthLessThan, "is less than"));
			conditionOperatorList.SelectedIndex=1;
		}
		/// <summary>
		/// File-size operators; the default at index 1 is IsFileSizeGreaterThan, and every entry
		/// opens the file-size editor.
		/// </summary>
		private void ShowFileSizeOperators()
		{
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsFileSizeEqualTo, "is"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsFileSizeGreaterThan, "is greater than"));
			conditionOperatorList.Items.Add(new DataListItem(ConditionOperator.IsFileSizeLessThan, "is less than"));
			conditionOperatorList.SelectedIndex=1;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchConditionPanel));
			this.conditionObjectList = new TextComboBox();
			this.toLabel = new System.Windows.Forms.Label();
			this.conditionOperatorList = new TextComboBox();
			this.collectionListControl = new TextComboBox();
			this.textControl = new TextBoxEx();
			this.durationQuantityControl = new NumericUpDownEx();
			this.durationUnitControl = new TextComboBox();
			this.removeConditionButton = new Normero.PhotoFinale.Controls.TransparentButton();
			this.addConditionButton = new Normero.PhotoFinale.Controls.TransparentButton();
			this.typeListControl = new TextComboBox();
			this.categoryButtonTextBox = new ButtonTextBox();
			this.editButton1 = new ButtonEx();
			this.categoryTreeView = new TreeViewEx();
			this.popup = new PopupControl();
			this.dateStartControl = new System.Windows.Forms.DateTimePicker();
			this.dateEndControl = new System.Windows.Forms.DateTimePicker();
			this.widthHeightControl = new NumericUpDownEx();
			this.widthHeightLabel = new System.Windows.Forms.Label();
			this.fileSizeLabel = new System.Windows.Forms.Label();
			this.fileSizeControl = new NumericUpDownEx();
			this.ratingEnd = new RatingPanel();
			this.ratingStart = new RatingPanel();
			((System.ComponentModel.ISupportInitialize)(this.durationQuantityControl)).BeginInit();
			this.categoryButtonTextBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.widthHeightControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileSizeControl)).BeginInit();
			this.SuspendLayout();
			// 
			// conditionObjectList
			// 
			this.conditionObjectList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.conditionObjectList.DropDownWidth = 100;
			this.conditionObjectList.Location = new System.Drawing.Point(0, 4);
			this.conditionObjectList.MaxDropDownItems = 10;
			this.conditionObjectList.Name = "conditionObjectList";
			this.conditionObjectList.Size = new System.Drawing.Size(85, 21);
			this.conditionObjectList.TabIndex = 0;
			this.conditionObjectList.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.conditionObjectList.SelectedIndexChanged += new System.EventHandler(this.conditionObjectList_SelectedIndexChanged);
			// 
			// toLabel
			// 
			this.toLabel.Location = new System.Drawing.Point(295, 4);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(18, 23);
			this.toLabel.TabIndex = 3;
			this.toLabel.Text = "to";
			this.toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// conditionOperatorList
			// 
			this.conditionOperatorList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.conditionOperatorList.Location = new System.Drawing.Point(94, 4);
			this.conditionOperatorList.MaxDropDownItems = 10;
			this.conditionOperatorList.Name = "conditionOperatorList";
			this.conditionOperatorList.Size = new System.Drawing.Size(106, 21);
			this.conditionOperatorList.TabIndex = 1;
			this.conditionOperatorList.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.conditionOperatorList.SelectedIndexChanged += new System.EventHandler(this.conditionOperatorList_SelectedIndexChanged);
			// 
			// collectionListControl
			// 
			this.collectionListControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.collectionListControl.Location = new System.Drawing.Point(211, 62);
			this.collectionListControl.MaxDropDownItems = 15;
			this.collectionListControl.Name = "collectionListControl";
			this.collectionListControl.Size = new System.Drawing.Size(164, 21);
			this.collectionListControl.Sorted = true;
			this.collectionListControl.TabIndex = 12;
			this.collectionListControl.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.collectionListControl.SelectedIndexChanged += new System.EventHandler(this.collectionList_SelectedIndexChanged);
			// 
			// textControl
			// 
			this.textControl.Location = new System.Drawing.Point(211, 250);
			this.textControl.MaxLength = 255;
			this.textControl.Name = "textControl";
			this.textControl.Size = new System.Drawing.Size(151, 20);
			this.textControl.TabIndex = 14;
			this.textControl.TextChanged += new System.EventHandler(this.textControl_TextChanged);
			// 
			// durationQuantityControl
			// 
			this.durationQuantityControl.Location = new System.Drawing.Point(211, 281);
			this.durationQuantityControl.Maximum = new Decimal(new int[] {
                                                                       999,
                                                                       0,
                                                                       0,
                                                                       0});
			this.durationQuantityControl.Name = "durationQuantityControl";
			this.durationQuantityControl.Size = new System.Drawing.Size(49, 20);
			this.durationQuantityControl.TabIndex = 15;
			this.durationQuantityControl.Value = new Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
			this.durationQuantityControl.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.durationQuantityControl.ValueChanged += new System.EventHandler(this.durationQuantityControl_ValueChanged);
			// 
			// durationUnitControl
			// 
			this.durationUnitControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.durationUnitControl.Location = new System.Drawing.Point(275, 281);
			this.durationUnitControl.Name = "durationUnitControl";
			this.durationUnitControl.Size = new System.Drawing.Size(74, 21);
			this.durationUnitControl.TabIndex = 0;
			this.durationUnitControl.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			// 
			// removeConditionButton
			// 
			this.removeConditionButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.removeConditionButton.BackColor = System.Drawing.Color.Transparent;
			this.removeConditionButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("removeConditionButton.ButtonImage")));
			this.removeConditionButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("removeConditionButton.ButtonImageHover")));
			this.removeConditionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.removeConditionButton.Image = ((System.Drawing.Image)(resources.GetObject("removeConditionButton.Image")));
			this.removeConditionButton.Location = new System.Drawing.Point(430, 1);
			this.removeConditionButton.Name = "removeConditionButton";
			this.removeConditionButton.PadLeft = 0;
			this.removeConditionButton.PadMiddle = 0;
			this.removeConditionButton.PadTop = 0;
			this.removeConditionButton.RepeatOnHold = false;
			this.removeConditionButton.RepeatOnHoldInitialDelay = 1000;
			this.removeConditionButton.RepeatOnHoldInterval = 500;
			this.removeConditionButton.ShowPress = true;
			this.removeConditionButton.Size = new System.Drawing.Size(28, 28);
			this.removeConditionButton.TabIndex = 8;
			this.removeConditionButton.Tooltip = "Remove Search Condition";
			this.removeConditionButton.Click += new System.EventHandler(this.removeConditionButton_Click);
			// 
			// addConditionButton
			// 
			this.addConditionButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.addConditionButton.BackColor = System.Drawing.Color.Transparent;
			this.addConditionButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("addConditionButton.ButtonImage")));
			this.addConditionButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("addConditionButton.ButtonImageHover")));
			this.addConditionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.addConditionButton.Image = ((System.Drawing.Image)(resources.GetObject("addConditionButton.Image")));
			this.addConditionButton.Location = new System.Drawing.Point(401, 1);
			this.addConditionButton.Name = "addConditionButton";
			this.addConditionButton.PadLeft = 0;
			this.addConditionButton.PadMiddle = 0;
			this.addConditionButton.PadTop = 0;
			this.addConditionButton.RepeatOnHold = false;
			this.addConditionButton.RepeatOnHoldInitialDelay = 1000;
			this.addConditionButton.RepeatOnHoldInterval = 500;
			this.addConditionButton.ShowPress = true;
			this.addConditionButton.Size = new System.Drawing.Size(28, 28);
			this.addConditionButton.TabIndex = 5;
			this.addConditionButton.Tooltip = "Add Search Condition";
			this.addConditionButton.Click += new System.EventHandler(this.addConditionButton_Click);
			// 
			// typeListControl
			// 
			this.typeListControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeListControl.Location = new System.Drawing.Point(211, 312);
			this.typeListControl.Name = "typeListControl";
			this.typeListControl.Size = new System.Drawing.Size(90, 21);
			this.typeListControl.TabIndex = 16;
			this.typeListControl.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			// 
			// categoryButtonTextBox
			// 
			this.categoryButtonTextBox.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.categoryButtonTextBox.Buttons.AddRange(new SharpLibrary.WinControls.ButtonEx[] {
                                                                                              this.editButton1});
			this.categoryButtonTextBox.ButtonsMargin = 1;
			this.categoryButtonTextBox.ButtonsWidth = 24;
			this.categoryButtonTextBox.Controls.Add(this.editButton1);
			this.categoryButtonTextBox.DisableBackColor = System.Drawing.SystemColors.Control;
			this.categoryButtonTextBox.DrawBorder = true;
			this.categoryButtonTextBox.DrawFlat = false;
			this.categoryButtonTextBox.Location = new System.Drawing.Point(210, 96);
			this.categoryButtonTextBox.Name = "categoryButtonTextBox";
			this.categoryButtonTextBox.ReadOnly = true;
			this.categoryButtonTextBox.Size = new System.Drawing.Size(182, 20);
			this.categoryButtonTextBox.TabIndex = 17;
			this.categoryButtonTextBox.Text = "Cat";
			this.categoryButtonTextBox.WordWrap = false;
			// 
			// editButton1
			// 
			this.editButton1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.editButton1.DrawFocusRectangle = false;
			this.editButton1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.editButton1.Location = new System.Drawing.Point(153, 1);
			this.editButton1.Name = "editButton1";
			this.editButton1.Size = new System.Drawing.Size(24, 14);
			this.editButton1.TabIndex = 0;
			this.editButton1.Text = "...";
			this.editButton1.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.editButton1.Click += new System.EventHandler(this.editButton1_Click);
			// 
			// categoryTreeView
			// 
			this.categoryTreeView.BackColor = System.Drawing.SystemColors.Window;
			this.categoryTreeView.Location = new System.Drawing.Point(210, 116);
			this.categoryTreeView.Name = "categoryTreeView";
			this.categoryTreeView.ShowLines = false;
			this.categoryTreeView.ShowPlusMinus = false;
			this.categoryTreeView.ShowRootLines = false;
			this.categoryTreeView.Size = new System.Drawing.Size(161, 111);
			this.categoryTreeView.TabIndex = 18;
			this.categoryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.categoryTreeView_AfterSelect);
			// 
			// popup
			// 
			this.popup.ChildControl = this.categoryTreeView;
			this.popup.DropDownBorderColor = System.Drawing.Color.DimGray;
			this.popup.DropDownCloseMode = SharpLibrary.WinControls.DropDownCloseMode.MouseOutCloseNoOnControlPoint;
			this.popup.DropDownHeight = 200;
			this.popup.DropDownWidth = 155;
			this.popup.ParentControl = this.categoryButtonTextBox;
			this.popup.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.popup.ShowDropDown += new System.EventHandler(this.popup_ShowDropDown);
			this.popup.HideDropDown += new SharpLibrary.WinControls.PopupControlHideDropDownEventHandler(this.popup_HideDropDown);
			// 
			// dateStartControl
			// 
			this.dateStartControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateStartControl.Location = new System.Drawing.Point(209, 4);
			this.dateStartControl.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.dateStartControl.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateStartControl.Name = "dateStartControl";
			this.dateStartControl.Size = new System.Drawing.Size(84, 20);
			this.dateStartControl.TabIndex = 19;
			this.dateStartControl.Value = new System.DateTime(2005, 10, 15, 0, 0, 0, 0);
			this.dateStartControl.ValueChanged += new System.EventHandler(this.dateStart_ValueChanged);
			// 
			// dateEndControl
			// 
			this.dateEndControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateEndControl.Location = new System.Drawing.Point(312, 4);
			this.dateEndControl.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.dateEndControl.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateEndControl.Name = "dateEndControl";
			this.dateEndControl.Size = new System.Drawing.Size(84, 20);
			this.dateEndControl.TabIndex = 19;
			this.dateEndControl.Value = new System.DateTime(2005, 10, 15, 0, 0, 0, 0);
			this.dateEndControl.ValueChanged += new System.EventHandler(this.dateEnd_ValueChanged);
			// 
			// widthHeightControl
			// 
			this.widthHeightControl.Increment = new Decimal(new int[] {
                                                                    5,
                                                                    0,
                                                                    0,
                                                                    0});
			this.widthHeightControl.Location = new System.Drawing.Point(209, 345);
			this.widthHeightControl.Maximum = new Decimal(new int[] {
                                                                 999999,
                                                                 0,
                                                                 0,
                                                                 0});
			this.widthHeightControl.Name = "widthHeightControl";
			this.widthHeightControl.Size = new System.Drawing.Size(84, 20);
			this.widthHeightControl.TabIndex = 15;
			this.widthHeightControl.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.widthHeightControl.ValueChanged += new System.EventHandler(this.widthHeightControl_ValueChanged);
			// 
			// widthHeightLabel
			// 
			this.widthHeightLabel.AutoSize = true;
			this.widthHeightLabel.Location = new System.Drawing.Point(300, 348);
			this.widthHeightLabel.Name = "widthHeightLabel";
			this.widthHeightLabel.Size = new System.Drawing.Size(33, 13);
			this.widthHeightLabel.TabIndex = 3;
			this.widthHeightLabel.Text = "pixels";
			this.widthHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileSizeLabel
			// 
			this.fileSizeLabel.AutoSize = true;
			this.fileSizeLabel.Location = new System.Drawing.Point(300, 381);
			this.fileSizeLabel.Name = "fileSizeLabel";
			this.fileSizeLabel.Size = new System.Drawing.Size(19, 13);
			this.fileSizeLabel.TabIndex = 3;
			this.fileSizeLabel.Text = "kb";
			this.fileSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileSizeControl
			// 
			this.fileSizeControl.Increment = new Decimal(new int[] {
                                                                 5,
                                                                 0,
                                                                 0,
                                                                 0});
			this.fileSizeControl.Location = new System.Drawing.Point(209, 378);
			this.fileSizeControl.Maximum = new Decimal(new int[] {
                                                              9999999,
                                                              0,
                                                              0,
                                                              0});
			this.fileSizeControl.Name = "fileSizeControl";
			this.fileSizeControl.Size = new System.Drawing.Size(84, 20);
			this.fileSizeControl.TabIndex = 15;
			this.fileSizeControl.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.fileSizeControl.ValueChanged += new System.EventHandler(this.fileSizeControl_ValueChanged);
			// 
			// ratingEnd
			// 
			this.ratingEnd.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ratingEnd.Location = new System.Drawing.Point(311, 36);
			this.ratingEnd.Name = "ratingEnd";
			this.ratingEnd.Rating = 5;
			this.ratingEnd.Size = new System.Drawing.Size(87, 18);
			this.ratingEnd.TabIndex = 11;
			this.ratingEnd.ValueChanged += new Normero.PhotoFinale.RatingPanel.ValueChangedHandler(this.ratingEnd_ValueChanged);
			// 
			// ratingStart
			// 
			this.ratingStart.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ratingStart.Location = new System.Drawing.Point(210, 36);
			this.ratingStart.Name = "ratingStart";
			this.ratingStart.Rating = 2;
			this.ratingStart.Size = new System.Drawing.Size(87, 18);
			this.ratingStart.TabIndex = 10;
			this.ratingStart.ValueChanged += new Normero.PhotoFinale.RatingPanel.ValueChangedHandler(this.ratingStart_ValueChanged);
			// 
			// SearchConditionPanel
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                   this.dateStartControl,
                                                                   this.categoryButtonTextBox,
                                                                   this.typeListControl,
                                                                   this.removeConditionButton,
                                                                   this.addConditionButton,
                                                                   this.fileSizeControl,
                                                                   this.widthHeightControl,
                                                                   this.durationQuantityControl,
                                                                   this.textControl,
                                                                   this.ratingEnd,
                                                                   this.conditionObjectList,
                                                                   this.fileSizeLabel,
                                                                   this.widthHeightLabel,
                                                                   this.toLabel,
                                                                   this.conditionOperatorList,
                                                                   this.collectionListControl,
                                                                   this.durationUnitControl,
                                                                   this.ratingStart,
                                                                   this.dateEndControl});
			this.Name = "SearchConditionPanel";
			this.Size = new System.Drawing.Size(464, 406);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchConditionPanel_KeyPress);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchConditionPanel_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.durationQuantityControl)).EndInit();
			this.categoryButtonTextBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.widthHeightControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileSizeControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    /// <summary>
    /// Until this is called, the panel keeps the designer's 464 by 406 size. At that size, editors
    /// parked at 100 are still inside the visible area.
    /// </summary>
    public void SetDefaultSize()
    {
      // 36 pixels shows just the object, operator and active editor row; everything parked at
      // InActiveLocation falls below it.
      Width = 491;
      Height = 36;
    }
    /// <summary>
    /// Passes straight through to addConditionButton.Enabled and keeps no state of its own.
    /// </summary>
    public bool AddButtonEnabled
    {
      get
      {
        return this.addConditionButton.Enabled;
      }
      set
      {
        this.addConditionButton.Enabled = value;
      }
    }
    /// <summary>
    /// Passes straight through to removeConditionButton.Enabled and keeps no state of its own.
    /// </summary>
    public bool RemoveButtonEnabled
    {
      get
      {
        return this.removeConditionButton.Enabled;
      }
      set
      {
        this.removeConditionButton.Enabled = value;
      }
    }
    
    private void addConditionButton_Click(object sender, EventArgs e)
    {
      // Copying the field first is not done, so a handler removed on another thread between the
      // check and the call would throw; on the UI thread the check is enough.
      if(AddConditionClick!=null)
        AddConditionClick(this);
    }

    /// <summary>
    /// Raises the event with this row; the row changes none of its own controls or Condition here,
    /// so any removal is up to the handler.
    /// </summary>
    private void removeConditionButton_Click(object sender, EventArgs e)
    {
      if(RemoveConditionClick!=null)
        RemoveConditionClick(this);
    }

		private void typeList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The value is cast to int, so every item put into typeListControl must carry a value
			// that unboxes to int.
			Condition.SetContent((int) ((DataListItem) typeListControl.SelectedItem).Value);
		}
    
		private void durationUnitControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reads both controls fresh each time, so it works when raised by the unit list and
			// when called directly with null arguments.
			int quantity = (int) durationQuantityControl.Value;
			int hours =(int)((DataListItem) durationUnitControl.SelectedItem).Value;
			// The unit item's value is a number of hours, so the span is quantity times hours.
			// Example: 3 with "weeks" (168) gives 504 hours. Quantity is capped at 999 by the
			// control, so the largest product is 999 x 8760 = 8,751,240 hours, which fits in an
			// int.
			TimeSpan time =new TimeSpan(quantity*hours, 0, 0);
			Condition.SetContent(time);
		}

		/// <summary>
		/// Recomputes the span when the quantity changes. Example: 2 with "days" (24) gives 48
		/// hours.
		/// </summary>
		private void durationQuantityControl_ValueChanged(object sender, System.EventArgs e)
		{
			int quantity = (int) durationQuantityControl.Value;
			// Throws if no unit is selected yet, for example when the quantity changes before
			// ShowDateLimitControls has filled the unit list;
			// durationUnitControl_SelectedIndexChanged has the same dependency.
			int hours =(int)((DataListItem) durationUnitControl.SelectedItem).Value;
			TimeSpan time =new TimeSpan(quantity*hours, 0, 0);
			Condition.SetContent(time);
		}

		/// <summary>
		/// Each change to the text replaces the content with the whole current string.
		/// </summary>
		private void textControl_TextChanged(object sender, System.EventArgs e)
		{
			Condition.SetContent(textControl.Text);
		}



		/// <summary>
		/// Both rating handlers build the same RatingRange from the two panels' current ratings, so
		/// each edit keeps the other bound. With the designer defaults this gives Start 2 and End
		/// 5. Nothing here orders the two bounds.
		/// </summary>
		private void ratingStart_ValueChanged(RatingPanel control)
		{
			RatingRange ratingRange = new RatingRange();
			ratingRange.Start=ratingStart.Rating;
			ratingRange.End=ratingEnd.Rating;
			Condition.SetContent(ratingRange);
		}

		/// <summary>
		/// Mirror of ratingStart_ValueChanged, raised by the end panel.
		/// </summary>
		private void ratingEnd_ValueChanged(RatingPanel control)
		{
			RatingRange ratingRange = new RatingRange();
			ratingRange.Start=ratingStart.Rating;
			ratingRange.End=ratingEnd.Rating;
			Condition.SetContent(ratingRange);
		}
    

		/// <summary>
		/// Anchors the popup to the category box and opens it at offset (0, 0). popup_ShowDropDown,
		/// wired to the popup's ShowDropDown event, resets the close guard on each open.
		/// </summary>
		private void editButton1_Click(object sender, System.EventArgs e)
		{
			popup.ParentControl=categoryButtonTextBox;
			popup.ShowPopup(new Point(0,0));
		}

		/// <summary>
		/// Each tree selection updates the box text and stores the category Id; every node's Tag
		/// must hold a CategoryInfo, or the cast throws.
		/// </summary>
		private void categoryTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			categoryButtonTextBox.Text=e.Node.Text;
			CategoryInfo category = (CategoryInfo) e.Node.Tag;
			Condition.SetContent(category.Id);
		}

		/// <summary>
		/// Stores the chosen folder as a DirectoryInfo. It also runs when ShowFolderListControls
		/// selects index 0, so the same folder is stored twice then.
		/// </summary>
		private void collectionList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DirectoryInfo instructionFolder = null;
			if(collectionListControl.Items.Count>0)
			{
				PhotoFolder instruction = (PhotoFolder) ((DataListItem) collectionListControl.SelectedItem).Value;
				instructionFolder =new DirectoryInfo(instruction.Directory);
			}
			Condition.SetContent(instructionFolder);
		}

		private void popup_ShowDropDown(object sender, System.EventArgs e)
		{
			// Resets the one-shot guard that popup_HideDropDown reads; without it only the first
			// popup of this row's lifetime would get its first close cancelled.
			ignore=0;
		}

		/// <summary>
		/// Cancels the first hide request after each show, so the first close the popup sees is
		/// swallowed and only a later one closes it. popup_ShowDropDown resets the counter to zero
		/// on every open.
		/// </summary>
		private void popup_HideDropDown(PopupEventArgs e)
		{
			// Example: an open sets ignore to 0. The first hide sees 0 < 1, is cancelled and sets
			// ignore to 1. The second hide is let through.
			if(ignore < 1)
			{
				e.Cancel = true;
				ignore++;
			}
		}

		private void SearchConditionPanel_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled=false;
			switch (e.KeyCode)
			{
				case Keys.Escape:
					break;
			}
		}

		private void SearchConditionPanel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// dateStart_ValueChange and dateEnd_ValueChange are called only from the Show methods; the
		/// designer wires the ValueChanged versions. Both pairs rebuild the full range from both
		/// pickers.
		/// </summary>
		private void dateStart_ValueChange(object sender, System.EventArgs e)
		{
			DateRange dateRange = new DateRange();
			dateRange.Start=dateStartControl.Value;
			dateRange.End=dateEndControl.Value;
			Condition.SetContent(dateRange);
		}

		private void dateEnd_ValueChange(object sender, System.EventArgs e)
		{
			DateRange dateRange = new DateRange();
			dateRange.Start=dateStartControl.Value;
			dateRange.End=dateEndControl.Value;
			Condition.SetContent(dateRange);
		}

		/// <summary>
		/// Designer-wired: runs when the user changes the start picker and rebuilds the range from
		/// both pickers.
		/// </summary>
		private void dateStart_ValueChanged(object sender, System.EventArgs e)
		{
			DateRange dateRange = new DateRange();
			dateRange.Start=dateStartControl.Value;
			dateRange.End=dateEndControl.Value;
			Condition.SetContent(dateRange);
		}

		/// <summary>
		/// Designer-wired: runs when the user changes the end picker and rebuilds the same range
		/// from both pickers.
		/// </summary>
		private void dateEnd_ValueChanged(object sender, System.EventArgs e)
		{
			DateRange dateRange = new DateRange();
			dateRange.Start=dateStartControl.Value;
			dateRange.End=dateEndControl.Value;
			Condition.SetContent(dateRange);
		}

		private void widthHeightControl_ValueChanged(object sender, System.EventArgs e)
		{
			// Decimal to long truncates. The control's maximum of 999999 fits easily.
			long size = (long) widthHeightControl.Value;
			Condition.SetContent(size);
		}

		private void fileSizeControl_ValueChanged(object sender, System.EventArgs e)
		{
			// The value is stored as entered, in the unit shown by fileSizeLabel ("kb"); nothing
			// here converts it to bytes.
			long size = (long) fileSizeControl.Value;
			Condition.SetContent(size);
		}
	}
}
