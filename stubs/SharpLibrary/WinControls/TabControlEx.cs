// Stand-in for SharpLibrary.WinControls.TabControlEx (SharpLibrary control library, not available):
// a WinForms tab control of TabPageEx pages that reports the page selected.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	/// <summary>
	/// A WinForms TabControl that only stores its colour, style, close and icon settings;
	/// TabsFitting also sets Multiline and SizeMode, TabsLocation sets Alignment, and
	/// ShowFixedWidthTooltip sets ShowToolTips. Each selection change calls SelectedTabChange with
	/// the selected page cast to TabPageEx, which is null when the page is not one.
	/// </summary>
	public class TabControlEx : TabControl, ISupportInitialize
	{
		private readonly OneNoteColors _oneNoteCustomColors = new OneNoteColors();
		private Color _flatStyleSelectedTabBorderColor = SystemColors.Highlight;
		private Color _flatStyleSelectedTabColor = SystemColors.Window;
		private Color _office2003TabStartGradient = SystemColors.ControlLightLight;
		private Color _office2003TabEndGradient = SystemColors.Control;
		private Color _tabsAreaBackColor = SystemColors.Control;
		private TabsFitting _tabsFitting = TabsFitting.Normal;
		private TabsLocation _tabsLocation = TabsLocation.Top;
		private TabsStyle _tabsStyle = TabsStyle.Normal;
		private bool _showClose = true;
		private bool _showIcon = true;
		private bool _showFixedWidthTooltip;

		/// <summary>
		/// Raised when another page is selected, by the user or by code.
		/// </summary>
		public event TabControlExTabChangeEventHandler SelectedTabChange;

		public int SelectedTabIndex
		{
			get { return SelectedIndex; }
			set { SelectedIndex = value; }
		}

		public OneNoteColors OneNoteCustomColors
		{
			get { return _oneNoteCustomColors; }
		}

		public Color FlatStyleSelectedTabBorderColor
		{
			get { return _flatStyleSelectedTabBorderColor; }
			set { _flatStyleSelectedTabBorderColor = value; }
		}

		public Color FlatStyleSelectedTabColor
		{
			get { return _flatStyleSelectedTabColor; }
			set { _flatStyleSelectedTabColor = value; }
		}

		public Color Office2003TabStartGradient
		{
			get { return _office2003TabStartGradient; }
			set { _office2003TabStartGradient = value; }
		}

		public Color Office2003TabEndGradient
		{
			get { return _office2003TabEndGradient; }
			set { _office2003TabEndGradient = value; }
		}

		public Color TabsAreaBackColor
		{
			get { return _tabsAreaBackColor; }
			set { _tabsAreaBackColor = value; }
		}

		/// <summary>
		/// Expand stretches the tabs across the control; the others size them to their titles.
		/// </summary>
		public TabsFitting TabsFitting
		{
			get { return _tabsFitting; }
			set
			{
				_tabsFitting = value;
				// Tabs fill the row only when the control is multiline.
				Multiline = value == TabsFitting.Expand;
				SizeMode = value == TabsFitting.Expand ? TabSizeMode.FillToRight : TabSizeMode.Normal;
			}
		}

		public TabsLocation TabsLocation
		{
			get { return _tabsLocation; }
			set
			{
				_tabsLocation = value;
				Alignment = value == TabsLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
			}
		}

		public TabsStyle TabsStyle
		{
			get { return _tabsStyle; }
			set { _tabsStyle = value; }
		}

		public bool ShowClose
		{
			get { return _showClose; }
			set { _showClose = value; }
		}

		public bool ShowIcon
		{
			get { return _showIcon; }
			set { _showIcon = value; }
		}

		public bool ShowFixedWidthTooltip
		{
			get { return _showFixedWidthTooltip; }
			set
			{
				_showFixedWidthTooltip = value;
				ShowToolTips = value;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectedTabChange != null)
			{
				SelectedTabChange(SelectedTab as TabPageEx);
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
