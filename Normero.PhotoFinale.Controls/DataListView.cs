using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// A list view whose rows each carry a data object (kept in the row's Tag), with helpers to
	/// find, remove and reorder rows by that data.
	/// </summary>
	public class DataListView : ListView
	{
		private Control _wheelFocus;

		public DataListView()
		{
		}

		/// <summary>
		/// The control meant to take the mouse wheel for this list; null leaves the wheel with the
		/// list itself.
		/// </summary>
		public Control WheelFocus
		{
			get { return _wheelFocus; }
			set { _wheelFocus = value; }
		}

		public ListViewItem AddUserDataItem(string text, object data)
		{
			return AddUserDataItem(new ListViewItem(text), data);
		}

		public ListViewItem AddUserDataItem(ListViewItem item, object data)
		{
			item.Tag = data;
			return Items.Add(item);
		}

		public object GetUserData(int index)
		{
			return Items[index].Tag;
		}

		public object GetUserData(ListViewItem item)
		{
			return item.Tag;
		}

		/// <summary>
		/// The data of the first row with this text, or null when no row has it.
		/// </summary>
		public object GetUserData(string text)
		{
			foreach (ListViewItem item in Items)
			{
				if (item.Text == text)
					return item.Tag;
			}
			return null;
		}

		/// <summary>
		/// The index of the first row carrying data equal to the given object, or -1.
		/// </summary>
		public int IndexOfUserData(object data)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (object.Equals(Items[i].Tag, data))
					return i;
			}
			return -1;
		}

		public void RemoveUserDataItem(ListViewItem item)
		{
			Items.Remove(item);
		}

		public void RemoveSelectedItems()
		{
			ListViewItem[] selected = new ListViewItem[SelectedItems.Count];
			SelectedItems.CopyTo(selected, 0);
			BeginUpdate();
			foreach (ListViewItem item in selected)
			{
				Items.Remove(item);
			}
			EndUpdate();
		}

		/// <summary>
		/// Moves the selected rows up one place as a block; nothing moves when the first row is
		/// among them.
		/// </summary>
		public void MoveSelectedItemsUp()
		{
			int[] indices = SelectedIndicesAscending();
			if (indices.Length == 0 || indices[0] == 0)
				return;
			BeginUpdate();
			for (int i = 0; i < indices.Length; i++)
			{
				MoveItem(indices[i], indices[i] - 1);
			}
			EndUpdate();
		}

		/// <summary>
		/// Moves the selected rows down one place as a block; nothing moves when the last row is
		/// among them.
		/// </summary>
		public void MoveSelectedItemsDown()
		{
			int[] indices = SelectedIndicesAscending();
			if (indices.Length == 0 || indices[indices.Length - 1] == Items.Count - 1)
				return;
			BeginUpdate();
			for (int i = indices.Length - 1; i >= 0; i--)
			{
				MoveItem(indices[i], indices[i] + 1);
			}
			EndUpdate();
		}

		public void ClearAll()
		{
			Items.Clear();
		}

		/// <summary>
		/// Sets a column's width to the given fraction of the list's client width.
		/// </summary>
		public void SetColumnWidth(int index, float fraction)
		{
			Columns[index].Width = (int)(ClientSize.Width * fraction);
		}

		private int[] SelectedIndicesAscending()
		{
			int[] indices = new int[SelectedIndices.Count];
			SelectedIndices.CopyTo(indices, 0);
			System.Array.Sort(indices);
			return indices;
		}

		private void MoveItem(int from, int to)
		{
			ListViewItem item = Items[from];
			Items.RemoveAt(from);
			Items.Insert(to, item);
			item.Selected = true;
		}
	}
}
