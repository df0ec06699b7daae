// Stand-in for SharpLibrary.WinControls.NavigationPanel (SharpLibrary control library, not
// available): one page of a NavigationBar, made of sub-panels that fill it from the top.

using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class NavigationPanel : Panel
	{
		private string _title = "";
		private int _smallImageIndex = -1;
		private readonly SubPanelCollection _subPanels;

		public NavigationPanel()
		{
			_subPanels = new SubPanelCollection(this);
		}

		/// <summary>
		/// The name shown on the panel's button and in the bar's header.
		/// </summary>
		public string Title
		{
			get { return _title; }
			set
			{
				_title = value ?? "";
				if (Parent != null)
				{
					Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// The index of the panel's icon in the bar's SmallImageList.
		/// </summary>
		public int SmallImageIndex
		{
			get { return _smallImageIndex; }
			set
			{
				_smallImageIndex = value;
				if (Parent != null)
				{
					Parent.Invalidate();
				}
			}
		}

		public SubPanelCollection SubPanels
		{
			get { return _subPanels; }
		}

		internal void LayoutSubPanels()
		{
			for (int i = 0; i < _subPanels.Count; i++)
			{
				// The last sub-panel takes the room the others leave.
				_subPanels[i].Dock = i == _subPanels.Count - 1 ? DockStyle.Fill : DockStyle.Top;
			}
		}

		public class SubPanelCollection : Collection<NavigationSubPanel>
		{
			private readonly NavigationPanel _owner;

			internal SubPanelCollection(NavigationPanel owner)
			{
				_owner = owner;
			}

			public void AddRange(NavigationSubPanel[] subPanels)
			{
				foreach (NavigationSubPanel subPanel in subPanels)
				{
					Add(subPanel);
				}
			}

			protected override void InsertItem(int index, NavigationSubPanel item)
			{
				base.InsertItem(index, item);
				_owner.Controls.Add(item);
				// Docked controls fill from the last added, so the first sub-panel goes to the front.
				_owner.Controls.SetChildIndex(item, 0);
				_owner.LayoutSubPanels();
			}

			protected override void RemoveItem(int index)
			{
				_owner.Controls.Remove(this[index]);
				base.RemoveItem(index);
				_owner.LayoutSubPanels();
			}
		}
	}
}
