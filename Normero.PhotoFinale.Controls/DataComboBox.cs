using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// A combo box whose entries each carry a data object beside the text shown. The data travels
	/// inside the entry, so sorting the list keeps each text with its own data.
	/// </summary>
	public class DataComboBox : ComboBox
	{
		/// <summary>
		/// One entry: the text shown (ToString, which FindString and sorting use) and its data.
		/// </summary>
		private class UserDataItem
		{
			public string Text;
			public object Data;

			public UserDataItem(string text, object data)
			{
				Text = text;
				Data = data;
			}

			public override string ToString()
			{
				return Text;
			}
		}

		public DataComboBox()
		{
		}

		public int AddUserDataItem(string text, object data)
		{
			return Items.Add(new UserDataItem(text, data));
		}

		public void InsertUserDataItem(int index, string text, object data)
		{
			Items.Insert(index, new UserDataItem(text, data));
		}

		public object GetUserData(int index)
		{
			return ((UserDataItem)Items[index]).Data;
		}

		/// <summary>
		/// The data of the first entry showing this text, or null when no entry shows it.
		/// </summary>
		public object GetUserData(string text)
		{
			foreach (UserDataItem item in Items)
			{
				if (item.Text == text)
					return item.Data;
			}
			return null;
		}

		/// <summary>
		/// The index of the first entry carrying data equal to the given object, or -1.
		/// </summary>
		public int IndexOfUserData(object data)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (object.Equals(((UserDataItem)Items[i]).Data, data))
					return i;
			}
			return -1;
		}

		public void SelectUserDataItem(object data)
		{
			SelectedIndex = IndexOfUserData(data);
		}

		public void RemoveUserDataItem(object data)
		{
			int index = IndexOfUserData(data);
			if (index >= 0)
				Items.RemoveAt(index);
		}

		public void ClearAll()
		{
			Items.Clear();
		}
	}
}
