/*
 * Hosts one of two toolbar variants, a large and a small panel, and swaps them in and out of its
 * own Controls when DisplayMode is assigned. Each mode change is saved through Config and the
 * parent's width is set to match the active panel, or to zero when hidden. A panel is created on
 * first use and then kept, so its ButtonClick handler is attached only once and later mode
 * switches reuse it. Skin colour and the image-loaded state are pushed to whichever panels exist,
 * and clicks from either panel are re-raised through this control's own ButtonClick event.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	public class MainToolPanel : System.Windows.Forms.UserControl
	{
		private ToolbarDisplay _displayMode;
		private MainToolPanelSmall _toolPanelSmall;
		private MainToolPanelLarge _toolPanelLarge;
		private System.Drawing.Color _skinColor;
		/// <summary>
		/// Last value passed to ValidateUI, kept so a resize can re-validate with it.
		/// </summary>
		private bool _viewerImageLoaded;

		public delegate void ButtonClickEventHandler (string name);
		public event ButtonClickEventHandler ButtonClick;


		#region Constructor and Properties

		public MainToolPanel()
		{
			InitializeComponent();
			// Runs after InitializeComponent, when no panel exists yet, so this only records the
			// colour that new panels will receive.
			SkinColor = System.Drawing.Color.LightSteelBlue;
		}

		public ToolbarDisplay DisplayMode
		{
			get
			{
				return _displayMode;
			}
			// The parent must already be set before this is assigned, because each branch writes
			// Parent.Width.
			set
			{
				_displayMode = value;
				Config.SetValue("ToolbarDisplay", (int)_displayMode);
				if (_displayMode == ToolbarDisplay.Large)
				{
					// Only the other panel is removed; the existing instance stays in its field
					// for reuse when switching back.
					if (_toolPanelSmall != null)
						this.Controls.Remove(_toolPanelSmall);
					if (_toolPanelLarge == null)
					{
						_toolPanelLarge = new MainToolPanelLarge();
						_toolPanelLarge.ButtonClick += new MainToolPanelLarge.ButtonClickEventHandler(toolPanelLarge_ButtonClick);
						_toolPanelLarge.BackColor = _skinColor;
					}
					this.Parent.Width = _toolPanelLarge.Width;
					_toolPanelLarge.Dock = DockStyle.Fill;
					this.Controls.Add(_toolPanelLarge);
				}
				else if (_displayMode == ToolbarDisplay.Small)
				{
					if (_toolPanelLarge != null)
						this.Controls.Remove(_toolPanelLarge);
					if (_toolPanelSmall == null)
					{
						_toolPanelSmall = new MainToolPanelSmall();
						_toolPanelSmall.ButtonClick += new MainToolPanelSmall.ButtonClickEventHandler(toolPanelSmall_ButtonClick);
						_toolPanelSmall.BackColor = _skinColor;
					}
					this.Parent.Width = _toolPanelSmall.Width;
					_toolPanelSmall.Dock = DockStyle.Fill;
					this.Controls.Add(_toolPanelSmall);
				}
				else if (_displayMode == ToolbarDisplay.Hide)
				{
					if (_toolPanelLarge != null)
						this.Controls.Remove(_toolPanelLarge);
					if (_toolPanelSmall != null)
						this.Controls.Remove(_toolPanelSmall);
					// Hiding removes both panels but keeps the instances, so ValidateUI and
					// SkinColor still reach them while hidden.
					this.Width = 0;
					this.Parent.Width = 0;
				}
			}
		}

		public System.Drawing.Color SkinColor
		{
			get
			{
				return _skinColor;
			}
			set
			{
				_skinColor = value;
				if (_toolPanelSmall != null)
					_toolPanelSmall.BackColor = _skinColor;
				if (_toolPanelLarge != null)
					_toolPanelLarge.BackColor = _skinColor;
			}
		}

		public void ValidateUI(bool viewerImageLoaded)
		{
			_viewerImageLoaded = viewerImageLoaded;
			if (_toolPanelSmall != null)
				_toolPanelSmall.ValidateUI(viewerImageLoaded);
			if (_toolPanelLarge != null)
				_toolPanelLarge.ValidateUI(viewerImageLoaded);
		}

		#endregion

		#region Event Handlers

		private void InitializeComponent() 
		{
			this.BackColor = System.Drawing.Color.LightGray;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.Name = "MainToolPanel";
			this.Size = new System.Drawing.Size(102, 600);
			this.SizeChanged += new EventHandler(MainToolPanel_SizeChanged);
		}


		private void MainToolPanel_SizeChanged(object sender, EventArgs e)
		{
			// Every resize re-validates both panels with the last known image state.
			ValidateUI(_viewerImageLoaded);
		}

		/// <summary>
		/// Small and large clicks pass the same button name through unchanged; the null check skips
		/// raising when nothing is subscribed.
		/// </summary>
		private void toolPanelSmall_ButtonClick(string name)
		{
			if (ButtonClick != null)
				ButtonClick(name);
		}

		private void toolPanelLarge_ButtonClick(string name)
		{
			if (ButtonClick != null)
				ButtonClick(name);
		}
		#endregion
	
	}
}
