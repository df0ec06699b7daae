/*
 * Shows a small image tool bar with five transparent buttons for rotating right, rotating left,
 * zooming in, zooming out and deleting, plus a label. Each button's Click goes through a private
 * handler that raises the matching public event. A static helper uses Invoke with one cached
 * delegate to set the bar's position, Tag and label text on the thread that owns it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// Summary description for ImageToolBarEdit.
	/// </summary>
	public class ImageToolBarEdit : System.Windows.Forms.UserControl
	{
		#region Delegates
		/// <summary>
		/// Built once for the type and reused by every SetDataOnUIThread call, so no new delegate
		/// is made per call.
		/// </summary>
		private static SetDataOnUIThreadDelegate _setDataOnUIThread = new SetDataOnUIThreadDelegate(SetDataOnUIThreadInternal);
		#endregion

        private TransparentButton delete;
        private TransparentButton zoomIn;
        /// <summary>
        /// Public so that SetDataOnUIThreadInternal can write its Text after casting the target
        /// control.
        /// </summary>
        public System.Windows.Forms.Label Label;
        private TransparentButton rotateLeft;
        private TransparentButton rotateRight;
        private TransparentButton zoomOut;


		/// <summary>
		/// Occurs when the rotate image 90 degrees left button is clicked.
		/// </summary>
		public event ButtonClickEventHandler RotateLeftClick;

		/// <summary>
		/// Occurs when the rotate image 90 degrees right button is clicked.
		/// </summary>
		public event ButtonClickEventHandler RotateRightClick;

		/// <summary>
		/// Occurs when the zoom-in button is clicked
		/// </summary>
		public event ButtonClickEventHandler ZoomInClick;

		/// <summary>
		/// Occurs when the zoom-out button is clicked
		/// </summary>
		public event ButtonClickEventHandler ZoomOutClick;

		/// <summary>
		/// Occurs when the delete button is clicked
		/// </summary>
		public event ButtonClickEventHandler DeleteClick;

        /// <summary>
        /// Delegates for ImageToolBarEdit
        /// </summary>
		public delegate void ButtonClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// The parameter order must match the object array passed to Invoke.
        /// </summary>
        delegate void SetDataOnUIThreadDelegate(Control control, int top, int left, int index, string text);

		/// <summary>
		/// Constructor for the ImageToolBarEdit control.
		/// </summary>
		public ImageToolBarEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

        #region Thread-Safe methods

        /////////////////////////////////////////////////////////
        // Thread-Safe methods follow:

        /// <summary>
        /// Sets the position of the control on the UI thread.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="top"></param>
        /// <param name="left"></param>
        public static void SetDataOnUIThread(Control control, int top, int left, int index, string text)
        {
            try
            {
                // Invoke blocks until SetDataOnUIThreadInternal has run on the control's owning
                // thread. An exception raised inside that method comes back here.
                control.Invoke(_setDataOnUIThread, new object[] { control, top, left, index, text });
            }
            catch (System.InvalidOperationException)
            {
                // thrown when trying to invoke while app is shutting down -- ignore...
            }
            catch (Exception ex)
            {
                // This includes an InvalidCastException from a control that is not an
                // ImageToolBarEdit.
                Log.Exception(ex);
            }
        }
        /// <summary>
        /// Top, Left and Tag are set before the cast, so a control of another type is moved before
        /// the cast fails. The index is stored boxed in Tag.
        /// </summary>
        protected static void SetDataOnUIThreadInternal(Control control, int top, int left, int index, string text)
        {
            control.Top = top;
            control.Left = left;
            control.Tag = index;
            ((ImageToolBarEdit)control).Label.Text = text;
        }
        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// The buttons are 23 wide at x = 2, 31, 60, 89 and 118 in a 144×27 bar. The label spans x
        /// 53–139 and is added last, so it sits beneath the buttons. Only the rotate buttons repeat
        /// while held, once every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImageToolBarEdit));
            this.delete = new Normero.PhotoFinale.Controls.TransparentButton();
            this.rotateLeft = new Normero.PhotoFinale.Controls.TransparentButton();
            this.rotateRight = new Normero.PhotoFinale.Controls.TransparentButton();
            this.zoomIn = new Normero.PhotoFinale.Controls.TransparentButton();
            this.zoomOut = new Normero.PhotoFinale.Controls.TransparentButton();
            this.Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // delete
            // 
            this.delete.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.delete.BackColor = System.Drawing.Color.Transparent;
            this.delete.ButtonImage = ((System.Drawing.Image)(resources.GetObject("delete.ButtonImage")));
            this.delete.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("delete.ButtonImageHover")));
            this.delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.delete.ForeColor = System.Drawing.Color.DarkRed;
            this.delete.Image = null;
            this.delete.Location = new System.Drawing.Point(118, 1);
            this.delete.Name = "delete";
            this.delete.PadLeft = 0;
            this.delete.PadMiddle = -3;
            this.delete.PadTop = 0;
            this.delete.RepeatOnHold = false;
            this.delete.RepeatOnHoldInitialDelay = 1000;
            this.delete.RepeatOnHoldInterval = 500;
            this.delete.Size = new System.Drawing.Size(23, 24);
            this.delete.TabIndex = 7;
            this.delete.Text = "x";
            this.delete.Tooltip = "Remove";
            this.delete.Click += new System.EventHandler(this.delete_Click);
            // 
            // rotateLeft
            // 
            this.rotateLeft.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rotateLeft.BackColor = System.Drawing.Color.Transparent;
            this.rotateLeft.ButtonImage = ((System.Drawing.Image)(resources.GetObject("rotateLeft.ButtonImage")));
            this.rotateLeft.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("rotateLeft.ButtonImageHover")));
            this.rotateLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rotateLeft.ForeColor = System.Drawing.Color.Black;
            this.rotateLeft.Image = ((System.Drawing.Image)(resources.GetObject("rotateLeft.Image")));
            this.rotateLeft.Location = new System.Drawing.Point(31, 1);
            this.rotateLeft.Name = "rotateLeft";
            this.rotateLeft.PadLeft = 0;
            this.rotateLeft.PadMiddle = 0;
            this.rotateLeft.PadTop = 0;
            this.rotateLeft.RepeatOnHold = true;
            this.rotateLeft.RepeatOnHoldInitialDelay = 1000;
            this.rotateLeft.RepeatOnHoldInterval = 1000;
            this.rotateLeft.Size = new System.Drawing.Size(23, 24);
            this.rotateLeft.TabIndex = 6;
            this.rotateLeft.Tooltip = "Rotate Left 90°";
            this.rotateLeft.Click += new System.EventHandler(this.rotateLeft_Click);
            // 
            // rotateRight
            // 
            this.rotateRight.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rotateRight.BackColor = System.Drawing.Color.Transparent;
            this.rotateRight.ButtonImage = ((System.Drawing.Image)(resources.GetObject("rotateRight.ButtonImage")));
            this.rotateRight.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("rotateRight.ButtonImageHover")));
            this.rotateRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rotateRight.ForeColor = System.Drawing.Color.Black;
            this.rotateRight.Image = ((System.Drawing.Image)(resources.GetObject("rotateRight.Image")));
            this.rotateRight.Location = new System.Drawing.Point(2, 1);
            this.rotateRight.Name = "rotateRight";
            this.rotateRight.PadLeft = 0;
            this.rotateRight.PadMiddle = 0;
            this.rotateRight.PadTop = 0;
            this.rotateRight.RepeatOnHold = true;
            this.rotateRight.RepeatOnHoldInitialDelay = 1000;
            this.rotateRight.RepeatOnHoldInterval = 1000;
            this.rotateRight.Size = new System.Drawing.Size(23, 24);
            this.rotateRight.TabIndex = 5;
            this.rotateRight.Tooltip = "Rotate Right 90°";
            this.rotateRight.Click += new System.EventHandler(this.rotateRight_Click);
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
            this.zoomIn.Location = new System.Drawing.Point(60, 1);
            this.zoomIn.Name = "zoomIn";
            this.zoomIn.PadLeft = 0;
            this.zoomIn.PadMiddle = -2;
            this.zoomIn.PadTop = 0;
            this.zoomIn.RepeatOnHold = false;
            this.zoomIn.RepeatOnHoldInitialDelay = 1000;
            this.zoomIn.RepeatOnHoldInterval = 500;
            this.zoomIn.Size = new System.Drawing.Size(23, 24);
            this.zoomIn.TabIndex = 8;
            this.zoomIn.Text = "+";
            this.zoomIn.Tooltip = "Zoom In";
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
            this.zoomOut.Location = new System.Drawing.Point(89, 1);
            this.zoomOut.Name = "zoomOut";
            this.zoomOut.PadLeft = 0;
            this.zoomOut.PadMiddle = -4;
            this.zoomOut.PadTop = 0;
            this.zoomOut.RepeatOnHold = false;
            this.zoomOut.RepeatOnHoldInitialDelay = 1000;
            this.zoomOut.RepeatOnHoldInterval = 500;
            this.zoomOut.Size = new System.Drawing.Size(23, 24);
            this.zoomOut.TabIndex = 9;
            this.zoomOut.Text = "-";
            this.zoomOut.Tooltip = "Zoom Out";
            this.zoomOut.Click += new System.EventHandler(this.zoomOut_Click);
            // 
            // Label
            // 
            this.Label.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Label.Location = new System.Drawing.Point(53, 0);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(86, 27);
            this.Label.TabIndex = 10;
            this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ImageToolBarEdit
            // 
            this.BackColor = System.Drawing.Color.Khaki;
            this.Controls.Add(this.zoomIn);
            this.Controls.Add(this.zoomOut);
            this.Controls.Add(this.delete);
            this.Controls.Add(this.rotateLeft);
            this.Controls.Add(this.rotateRight);
            this.Controls.Add(this.Label);
            this.Name = "ImageToolBarEdit";
            this.Size = new System.Drawing.Size(144, 27);
            this.ResumeLayout(false);

        }
        #endregion

        private void zoomIn_Click(object sender, EventArgs e)
		{
			// With no subscriber the click is dropped. The sender passed on is the clicked button,
			// not this control.
			if( null != ZoomInClick )
				ZoomInClick( sender, e );
		}

		private void zoomOut_Click(object sender, EventArgs e)
		{
			if( null != ZoomOutClick )
				ZoomOutClick( sender, e );
		}

		private void delete_Click(object sender, EventArgs e)
		{
			if( null != DeleteClick )
				DeleteClick( sender, e );
		}

		private void rotateLeft_Click(object sender, EventArgs e)
		{
			if( null != RotateLeftClick )
				RotateLeftClick( sender, e );
		}

		private void rotateRight_Click(object sender, EventArgs e)
		{
			if( null != RotateRightClick )
				RotateRightClick( sender, e );
		}
    }
}
