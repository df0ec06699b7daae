using System.Drawing;
using System.Windows.Forms;
using SharpLibrary.WinControls;

namespace Normero.PhotoFinale
{
	public class CheckPanel : UserControl
	{
		//delta, because treeView has margins and hider - Upper, Left, Right and Bottom
		int leftBorder = 3;
		int topBorder = 4;
		int verticalMargin = 32;

		public CheckPanel()
		{
			InitializeComponent();
			this.AutoScroll  = true; //enable scrolling
		}

		/// <summary>
		/// Fills panel with checks instead of TreeNodes in TreeViewEx
		/// </summary>
		public void UpdateCheckList (TreeViewEx treeView)
		{
			// An empty tree clears any old checkboxes and adds none.
			if (treeView.Nodes.Count == 0)
			{
				this.Controls.Clear ();
				return;
			}

			int counter     = 0; 
			TreeNode   nextNode    = treeView.Nodes[0];
			this.Controls.Clear (); // clear controls (if there were others)

			// One checkbox per visible node, in display order; node 3 gets top 4 + 3 * 32 = 100.
			do
			{
				CheckBox  newCheckBox = new CheckBox ();
				newCheckBox.FlatStyle = FlatStyle.System;
				newCheckBox.Location  = new Point (leftBorder, topBorder + counter * verticalMargin);
				newCheckBox.Name      = "checkBox" + counter.ToString ();
				newCheckBox.TabIndex  = counter;
				newCheckBox.TabStop   = false;
								
				this.Controls.Add (newCheckBox);
				++counter;
				// Collapsed children are skipped, so the count follows the tree's current
				// expansion.
				nextNode = nextNode.NextVisibleNode;
			}
			while (nextNode != null);
		}


		private void InitializeComponent()
		{
			// 
			// CheckPanel
			// 
			this.BackColor = Color.WhiteSmoke;
			this.Name = "CheckPanel";
			this.Size = new Size(23, 261);

		}
	}
}
