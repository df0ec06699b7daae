/*
 * Runs the simple and the advanced search panels over three captioned photos, two of them about
 * beaches. Each search is checked through Shown, which lists the file names of the archive's query
 * result in ordinal order, so the checks do not depend on the thumbnail sort. The advanced tests
 * first cut the condition list down to one row. They then use Set and Select to choose the
 * condition's object and operator in its combo boxes and type its text, before clicking the
 * panel's search button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using PhotoFinale.Tests.Order;
using SharpLibrary.WinControls;
using Xunit;

namespace PhotoFinale.Tests.Organise
{
	[Collection("PhotoArchive")]
	public class SearchTests
	{
		[Fact]
		public void TheSimpleSearchShowsThePhotosWithTheWordAndAnEmptyOneShowsAll()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = Photos();
				// With the simple panel shown, typing the search text runs the query with no
				// button click.
				mainForm.ShowAdvancedSearch(false, false);

				mainForm.SearchPanelSimple.SearchText = "beach";
				// The match ignores case: "Beach at dawn" and "Long beach" both match "beach",
				// while "Forest" does not.
				Assert.Equal(new[] { "a.jpg", "b.jpg" }, Shown());

				mainForm.SearchPanelSimple.SearchText = "";
				// Empty search text removes the filter, so all three photos come back.
				Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Shown());
			});
		}

		[Fact]
		public void TheAdvancedSearchMatchesAllOrAnyOfSeveralConditions()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = Photos();
				mainForm.ShowAdvancedSearch(true, false);
				SearchPanelAdvanced panel = mainForm.SearchPanelAdvanced;
				List<SearchConditionPanel> conditions = OrderUser.Field<List<SearchConditionPanel>>(panel, "conditionList");
				// Condition row 0 is always kept, so this loop ends with exactly one row whatever
				// the panel started with.
				while (conditions.Count > 1)
				{
					OrganiseApp.Click(conditions[1], "removeConditionButton");
				}

				// caption contains "beach", and file name starts with "b"
				Set(conditions[0], ConditionObject.Caption, ConditionOperator.Contains, "beach");
				OrganiseApp.Click(conditions[0], "addConditionButton");
				Assert.Equal(2, conditions.Count);
				Set(conditions[1], ConditionObject.FileName, ConditionOperator.StartsWith, "b");

				// Going by the results, operator 0 needs every condition: only b.jpg both has
				// "beach" in its caption and a name starting with "b".
				OrderUser.Field<ComboBox>(panel, "primaryQueryOperator").SelectedIndex = 0;
				OrganiseApp.Click(panel, "startSearch");
				Assert.Equal(new[] { "b.jpg" }, Shown());

				// Operator 1 needs any condition, so a.jpg is added by its caption.
				OrderUser.Field<ComboBox>(panel, "primaryQueryOperator").SelectedIndex = 1;
				OrganiseApp.Click(panel, "startSearch");
				Assert.Equal(new[] { "a.jpg", "b.jpg" }, Shown());
			});
		}

		[Fact]
		public void AnAdvancedSearchWithAnEmptyConditionShowsAll()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				Photos();
				mainForm.ShowAdvancedSearch(true, false);
				SearchPanelAdvanced panel = mainForm.SearchPanelAdvanced;
				List<SearchConditionPanel> conditions = OrderUser.Field<List<SearchConditionPanel>>(panel, "conditionList");
				while (conditions.Count > 1)
				{
					OrganiseApp.Click(conditions[1], "removeConditionButton");
				}
				// A condition with empty text must not filter anything out.
				Set(conditions[0], ConditionObject.Text, ConditionOperator.Contains, "");

				OrganiseApp.Click(panel, "startSearch");
				Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Shown());
			});
		}

		/// <summary>
		/// A date condition "is in the last" 1 week, as the panel sets it up, finds the photos
		/// taken today and leaves out an older one.
		/// </summary>
		[Fact]
		public void AnAdvancedSearchForTheLastWeekShowsThePhotosOfToday()
		{
			OrganiseApp.Run(delegate
			{
				MainForm mainForm = OrganiseApp.Fresh();
				PhotoFolder folder = Photos();
				OrganiseApp.Photo(folder, "a.jpg").DateTaken = DateTime.Today;
				OrganiseApp.Photo(folder, "b.jpg").DateTaken = DateTime.Now;
				OrganiseApp.Photo(folder, "c.jpg").DateTaken = DateTime.Today.AddMonths(-2);
				mainForm.ShowAdvancedSearch(true, false);
				SearchPanelAdvanced panel = mainForm.SearchPanelAdvanced;
				List<SearchConditionPanel> conditions = OrderUser.Field<List<SearchConditionPanel>>(panel, "conditionList");
				while (conditions.Count > 1)
				{
					OrganiseApp.Click(conditions[1], "removeConditionButton");
				}
				// Only the object and operator are picked here; the amount of time stays as the
				// panel sets it by default.
				Select(OrderUser.Field<ComboBox>(conditions[0], "conditionObjectList"), ConditionObject.Date);
				Select(OrderUser.Field<ComboBox>(conditions[0], "conditionOperatorList"), ConditionOperator.IsInTheLast);

				OrganiseApp.Click(panel, "startSearch");
				// a.jpg is dated today and b.jpg now, so both are within the week; c.jpg, two
				// months old, is left out.
				Assert.Equal(new[] { "a.jpg", "b.jpg" }, Shown());
			});
		}

		/// <summary>
		/// Three photos: a and b captioned with beaches, c with a forest.
		/// </summary>
		private static PhotoFolder Photos()
		{
			PhotoFolder folder = OrganiseApp.AddFolder("search", 3);
			OrganiseApp.Photo(folder, "a.jpg").Title = "Beach at dawn";
			OrganiseApp.Photo(folder, "b.jpg").Title = "Long beach";
			OrganiseApp.Photo(folder, "c.jpg").Title = "Forest";
			return folder;
		}

		/// <summary>
		/// Picks the condition's object and operator from its lists and types the text.
		/// </summary>
		private static void Set(SearchConditionPanel condition, ConditionObject what, ConditionOperator how, string text)
		{
			Select(OrderUser.Field<ComboBox>(condition, "conditionObjectList"), what);
			Select(OrderUser.Field<ComboBox>(condition, "conditionOperatorList"), how);
			TextBox textControl = OrderUser.Field<TextBox>(condition, "textControl");
			// Setting the Text to its current value raises no TextChanged in Windows Forms.
			// Writing a different value first makes the final write raise the event even for "",
			// which an empty box already holds.
			textControl.Text = text + " ";
			textControl.Text = text;
		}

		private static void Select(ComboBox list, object value)
		{
			for (int i = 0; i < list.Items.Count; i++)
			{
				// The combo items are DataListItems, so the match is made on the wrapped enum
				// value, not on the text shown.
				if (((DataListItem)list.Items[i]).Value.Equals(value))
				{
					list.SelectedIndex = i;
					return;
				}
			}
			// A value that is not offered makes the test fail here, rather than running on with
			// the earlier selection.
			throw new InvalidOperationException(value + " is not in the list");
		}

		/// <summary>
		/// The file names of the photos the thumbnails show, in name order.
		/// </summary>
		private static string[] Shown()
		{
			List<string> names = new List<string>();
			foreach (PhotoInfo photoInfo in PhotoArchive.QueryItems)
			{
				names.Add(photoInfo.FileName);
			}
			// Ordinal sorting puts "a.jpg" before "b.jpg" before "c.jpg", so the expected arrays
			// are written in that order.
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}
	}
}
