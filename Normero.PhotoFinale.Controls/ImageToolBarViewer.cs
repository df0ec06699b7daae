/*
 * Raises one public event for each of five TransparentButton children when that button is clicked,
 * passing the button as sender and the original EventArgs. The control keeps no state; a click is
 * forwarded only when a handler is attached. The buttons are each 23 by 24 pixels, placed 29
 * pixels apart from x = 2, so the last ends at 141 within the 144-pixel width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// The toolbar the viewer shows while the mouse is over a photo: rotate right, rotate left,
	/// straighten, zoom in and zoom out, left to right. Each button's Click is raised as its own
	/// event, with the button as sender.
	/// </summary>
	public class ImageToolBarViewer : UserControl
	{
		#region Controls
		private TransparentButton rotateRight;
		private TransparentButton rotateLeft;
		private TransparentButton straighten;
		private TransparentButton zoomIn;
		private TransparentButton zoomOut;
		#endregion

		#region Events
		/// <summary>
		/// Same signature as EventHandler, so button handlers and these events take the same
		/// methods.
		/// </summary>
		public delegate void ButtonClickEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the rotate image 90 degrees left button is clicked.
		/// </summary>
		public event ButtonClickEventHandler RotateLeftClick;

		/// <summary>
		/// Occurs when the rotate image 90 degrees right button is clicked.
		/// </summary>
		public event ButtonClickEventHandler RotateRightClick;

		/// <summary>
		/// Occurs when the straighten button is clicked.
		/// </summary>
		public event ButtonClickEventHandler StraightenClick;

		/// <summary>
		/// Occurs when the zoom-in button is clicked.
		/// </summary>
		public event ButtonClickEventHandler ZoomInClick;

		/// <summary>
		/// Occurs when the zoom-out button is clicked.
		/// </summary>
		public event ButtonClickEventHandler ZoomOutClick;
		#endregion

		public ImageToolBarViewer()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.rotateRight = new TransparentButton();
			this.rotateLeft = new TransparentButton();
			this.straighten = new TransparentButton();
			this.zoomIn = new TransparentButton();
			this.zoomOut = new TransparentButton();
			this.SuspendLayout();
			// 
			// rotateRight
			// 
			this.rotateRight.BackColor = System.Drawing.Color.Transparent;
			this.rotateRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.rotateRight.ForeColor = System.Drawing.Color.Black;
			this.rotateRight.Location = new System.Drawing.Point(2, 1);
			this.rotateRight.Name = "rotateRight";
			this.rotateRight.ShowPress = true;
			this.rotateRight.Size = new System.Drawing.Size(23, 24);
			this.rotateRight.TabIndex = 0;
			this.rotateRight.Text = "\u21bb";
			this.rotateRight.Tooltip = "Rotate Right 90°";
			this.rotateRight.Click += new System.EventHandler(this.rotateRight_Click);
			// 
			// rotateLeft
			// 
			this.rotateLeft.BackColor = System.Drawing.Color.Transparent;
			this.rotateLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.rotateLeft.ForeColor = System.Drawing.Color.Black;
			this.rotateLeft.Location = new System.Drawing.Point(31, 1);
			this.rotateLeft.Name = "rotateLeft";
			this.rotateLeft.ShowPress = true;
			this.rotateLeft.Size = new System.Drawing.Size(23, 24);
			this.rotateLeft.TabIndex = 1;
			this.rotateLeft.Text = "\u21ba";
			this.rotateLeft.Tooltip = "Rotate Left 90°";
			this.rotateLeft.Click += new System.EventHandler(this.rotateLeft_Click);
			// 
			// straighten
			// 
			this.straighten.BackColor = System.Drawing.Color.Transparent;
			this.straighten.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.straighten.ForeColor = System.Drawing.Color.Black;
			this.straighten.Location = new System.Drawing.Point(60, 1);
			this.straighten.Name = "straighten";
			this.straighten.ShowPress = true;
			this.straighten.Size = new System.Drawing.Size(23, 24);
			this.straighten.TabIndex = 2;
			this.straighten.Text = "/";
			this.straighten.Tooltip = "Straighten";
			this.straighten.Click += new System.EventHandler(this.straighten_Click);
			// 
			// zoomIn
			// 
			this.zoomIn.BackColor = System.Drawing.Color.Transparent;
			this.zoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.zoomIn.ForeColor = System.Drawing.Color.Black;
			this.zoomIn.Location = new System.Drawing.Point(89, 1);
			this.zoomIn.Name = "zoomIn";
			this.zoomIn.PadMiddle = -2;
			this.zoomIn.ShowPress = true;
			this.zoomIn.Size = new System.Drawing.Size(23, 24);
			this.zoomIn.TabIndex = 3;
			this.zoomIn.Text = "+";
			this.zoomIn.Tooltip = "Zoom In";
			this.zoomIn.Click += new System.EventHandler(this.zoomIn_Click);
			// 
			// zoomOut
			// 
			this.zoomOut.BackColor = System.Drawing.Color.Transparent;
			this.zoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.zoomOut.ForeColor = System.Drawing.Color.Black;
			this.zoomOut.Location = new System.Drawing.Point(118, 1);
			this.zoomOut.Name = "zoomOut";
			this.zoomOut.PadMiddle = -4;
			this.zoomOut.ShowPress = true;
			this.zoomOut.Size = new System.Drawing.Size(23, 24);
			this.zoomOut.TabIndex = 4;
			this.zoomOut.Text = "-";
			this.zoomOut.Tooltip = "Zoom Out";
			this.zoomOut.Click += new System.EventHandler(this.zoomOut_Click);
			// 
			// ImageToolBarViewer
			// 
			this.BackColor = System.Drawing.Color.Khaki;
			this.Controls.Add(this.rotateRight);
			this.Controls.Add(this.rotateLeft);
			this.Controls.Add(this.straighten);
			this.Controls.Add(this.zoomIn);
			this.Controls.Add(this.zoomOut);
			this.Name = "ImageToolBarViewer";
			this.Size = new System.Drawing.Size(144, 27);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Without the null check, a click with no subscriber would throw NullReferenceException;
		/// the same holds for each handler below.
		/// </summary>
		private void rotateRight_Click(object sender, EventArgs e)
		{
			if (RotateRightClick != null)
				RotateRightClick(sender, e);
		}

		private void rotateLeft_Click(object sender, EventArgs e)
		{
			if (RotateLeftClick != null)
				RotateLeftClick(sender, e);
		}

		private void straighten_Click(object sender, EventArgs e)
		{
			if (StraightenClick != null)
				StraightenClick(sender, e);
		}

		/// <summary>
		/// Forwards the zoom-in button's click to ZoomInClick.
		/// </summary>
		private void zoomIn_Click(object sender, EventArgs e)
		{
			if (ZoomInClick != null)
				ZoomInClick(sender, e);
		}

		/// <summary>
		/// Forwards the zoom-out button's click to ZoomOutClick.
		/// </summary>
		private void zoomOut_Click(object sender, EventArgs e)
		{
			if (ZoomOutClick != null)
				ZoomOutClick(sender, e);
		}
		#endregion
	}
}
