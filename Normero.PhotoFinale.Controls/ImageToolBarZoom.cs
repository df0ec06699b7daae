/*
 * Shows four image buttons as a zoom toolbar and re-raises each button's click as a public event,
 * so a host viewer can react without reaching the buttons. The constructor builds and wires the
 * buttons before any event can fire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
    public class ImageToolBarZoom : UserControl
    {
        #region Controls
        private TransparentButton zoomIn;
		private TransparentButton zoomFit;
		private TransparentButton zoom1to1;
		private TransparentButton zoomOut;
        #endregion
        #region "Custom Events"
		public delegate void ButtonClickEventHandler(object sender, EventArgs e);

		public event ButtonClickEventHandler Zoom1to1;

		public event ButtonClickEventHandler ZoomFit;

		public event ButtonClickEventHandler ZoomInClick;

		public event ButtonClickEventHandler ZoomOutClick;
        #endregion

        public ImageToolBarZoom()
            : base()
        {
			InitializeComponent();
        }
		#region "Dispose"
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
		#endregion
		#region "Windows Form Designer generated code"
        /// <summary>
        /// Images come from this control's resource file; x positions 5, 34, 63 and 92 place in,
        /// out, 1:1 and fit left to right.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageToolBarZoom));
			this.zoomFit = new TransparentButton();
			this.zoom1to1 = new TransparentButton();
			this.zoomIn = new TransparentButton();
			this.zoomOut = new TransparentButton();
			this.SuspendLayout();
			// 
			// zoomFit
			// 
			this.zoomFit.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.zoomFit.BackColor = System.Drawing.Color.Transparent;
			this.zoomFit.ButtonImage = ((System.Drawing.Image)(resources.GetObject("zoomFit.ButtonImage")));
			this.zoomFit.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("zoomFit.ButtonImageHover")));
			this.zoomFit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.zoomFit.ForeColor = System.Drawing.Color.Black;
			this.zoomFit.Image = null;
			this.zoomFit.Location = new System.Drawing.Point(92, 1);
			this.zoomFit.Name = "zoomFit";
			this.zoomFit.PadLeft = 0;
			this.zoomFit.PadMiddle = 0;
			this.zoomFit.PadTop = 0;
			this.zoomFit.RepeatOnHold = true;
			this.zoomFit.RepeatOnHoldInitialDelay = 1000;
			this.zoomFit.RepeatOnHoldInterval = 1000;
			this.zoomFit.ShowPress = true;
			this.zoomFit.Size = new System.Drawing.Size(23, 24);
			this.zoomFit.TabIndex = 6;
			this.zoomFit.Text = "Fit";
			this.zoomFit.Tooltip = "Zoom to Fit Viewer";
			this.zoomFit.Click += new System.EventHandler(this.zoomFit_Click);
			// 
			// zoom1to1
			// 
			this.zoom1to1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.zoom1to1.BackColor = System.Drawing.Color.Transparent;
			this.zoom1to1.ButtonImage = ((System.Drawing.Image)(resources.GetObject("zoom1to1.ButtonImage")));
			this.zoom1to1.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("zoom1to1.ButtonImageHover")));
			this.zoom1to1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.zoom1to1.ForeColor = System.Drawing.Color.Black;
			this.zoom1to1.Image = null;
			this.zoom1to1.Location = new System.Drawing.Point(63, 1);
			this.zoom1to1.Name = "zoom1to1";
			this.zoom1to1.PadLeft = 0;
			this.zoom1to1.PadMiddle = 0;
			this.zoom1to1.PadTop = 0;
			this.zoom1to1.RepeatOnHold = true;
			this.zoom1to1.RepeatOnHoldInitialDelay = 1000;
			this.zoom1to1.RepeatOnHoldInterval = 1000;
			this.zoom1to1.ShowPress = true;
			this.zoom1to1.Size = new System.Drawing.Size(23, 24);
			this.zoom1to1.TabIndex = 5;
			this.zoom1to1.Text = "1:1";
			this.zoom1to1.Tooltip = "Zoom to Actual Size";
			this.zoom1to1.Click += new System.EventHandler(this.zoom1to1_Click);
			// 
			// zoomIn
			// 
			this.zoomIn.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.zoomIn.BackColor = System.Drawing.Color.Transparent;
			this.zoomIn.ButtonImage = ((System.Drawing.Image)(resources.GetObject("zoomIn.ButtonImage")));
			this.zoomIn.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("zoomIn.ButtonImageHover")));
			this.zoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.zoomIn.ForeColor = System.Drawing.Color.Black;
			this.zoomIn.Image = null;
			this.zoomIn.Location = new System.Drawing.Point(5, 1);
			this.zoomIn.Name = "zoomIn";
			this.zoomIn.PadLeft = 0;
			this.zoomIn.PadMiddle = -2;
			this.zoomIn.PadTop = 0;
			this.zoomIn.RepeatOnHold = false;
			this.zoomIn.RepeatOnHoldInitialDelay = 1000;
			this.zoomIn.RepeatOnHoldInterval = 500;
			this.zoomIn.ShowPress = true;
			this.zoomIn.Size = new System.Drawing.Size(23, 24);
			this.zoomIn.TabIndex = 8;
			this.zoomIn.Text = "+";
			this.zoomIn.Tooltip = "Zoom In   (mouse wheel down)";
			this.zoomIn.Click += new System.EventHandler(this.zoomIn_Click);
			// 
			// zoomOut
			// 
			this.zoomOut.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.zoomOut.BackColor = System.Drawing.Color.Transparent;
			this.zoomOut.ButtonImage = ((System.Drawing.Image)(resources.GetObject("zoomOut.ButtonImage")));
			this.zoomOut.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("zoomOut.ButtonImageHover")));
			this.zoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.zoomOut.ForeColor = System.Drawing.Color.Black;
			this.zoomOut.Image = null;
			this.zoomOut.Location = new System.Drawing.Point(34, 1);
			this.zoomOut.Name = "zoomOut";
			this.zoomOut.PadLeft = 0;
			this.zoomOut.PadMiddle = -4;
			this.zoomOut.PadTop = 0;
			this.zoomOut.RepeatOnHold = false;
			this.zoomOut.RepeatOnHoldInitialDelay = 1000;
			this.zoomOut.RepeatOnHoldInterval = 500;
			this.zoomOut.ShowPress = true;
			this.zoomOut.Size = new System.Drawing.Size(23, 24);
			this.zoomOut.TabIndex = 9;
			this.zoomOut.Text = "-";
			this.zoomOut.Tooltip = "Zoom Out   (mouse wheel up)";
			this.zoomOut.Click += new System.EventHandler(this.zoomOut_Click);
			// 
			// ImageToolBarZoom
			// 
			this.BackColor = System.Drawing.Color.Khaki;
			this.Controls.Add(this.zoomIn);
			this.Controls.Add(this.zoomOut);
			this.Controls.Add(this.zoomFit);
			this.Controls.Add(this.zoom1to1);
			this.Name = "ImageToolBarZoom";
			this.Size = new System.Drawing.Size(122, 27);
			this.ResumeLayout(false);
		}
		#endregion
		#region "Event Handlers"
		/// <summary>
		/// Each handler passes on the inner button as sender, not this toolbar, and does nothing
		/// when no one has subscribed.
		/// </summary>
		private void zoomIn_Click(object sender, EventArgs e)
		{
			if (ZoomInClick != null)
				ZoomInClick(sender,e);
		}
		private void zoomOut_Click(object sender, EventArgs e)
		{
			if (ZoomOutClick != null)
				ZoomOutClick(sender,e);
		}
		private void zoomFit_Click(object sender, EventArgs e)
		{
			if (ZoomFit != null)
				ZoomFit(sender,e);
		}
		private void zoom1to1_Click(object sender, EventArgs e)
		{
			if (Zoom1to1 != null)
				Zoom1to1(sender,e);
		}
		#endregion

    }
}
