/*
 * Lets the user place an inset picture over the photo in a Viewer. A SelectionTool created in the
 * constructor carries the inset, restricts its frame to the inset's size and is registered with
 * the viewer until Dispose. Its status messages are forwarded through StatusInfoChanged. Moving
 * the slider updates the tool's ImageTransparency. On OK, a frame with positive width and height
 * feeds an AddGraphicCommand, its output replaces the viewer's image, and Close is raised; cancel
 * raises Close alone.
 */
namespace Normero.PhotoFinale
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using Normero.Lab.Entity;

    using Normero.PhotoFinale.Controls;
    using SharpLibrary.WinControls;
    using Normero.PhotoFinale.Imaging;
    using Normero.PhotoFinale.Utility;

    /// <summary>
    /// Panel that places an inset picture over the viewer's photo, sized and positioned with a
    /// selection frame and blended by the transparency slider.
    /// </summary>
    public class AddPictureInPicturePanel : UserControl
    {
        /// <summary>
        /// Assigned once in the constructor and cleared in Dispose; ok_Click and the slider handler
        /// dereference it, so they expect a live panel.
        /// </summary>
        private SelectionTool selectionTool;
        /// <summary>
        /// The caller's viewer is the source of PFImage and PhotoInfo and the target of LoadImage;
        /// the panel does not dispose it.
        /// </summary>
        private Viewer viewer;
        private Label titleLabel;
        private Label descriptionLabel;
        private Label label1;
        private PictureBox pictureBox1;
        private TransparentButton transparentButton1;
        private TransparentButton transparentButton2;
        private TransparentButton ok;
        private TransparentButton cancel;
        private ImageListEx imageListEx1;
        /// <summary>
        /// Its position divided by its Maximum gives the blend fraction stored on the tool.
        /// </summary>
        private HSkinnedSlider transparency;
        private CloseEventHandler closeHandler;
        /// <summary>
        /// Null when nothing subscribes, so SelectionTool_StatusInfoChanged checks it before
        /// calling.
        /// </summary>
        private StatusInfoChangedEventHandler statusInfoChangedHandler;
        /// <summary>
        /// Kept as passed in; the same image is assigned to selectionTool.Image, from which
        /// ok_Click reads the graphic.
        /// </summary>
        private Image inputImage;

        /// <summary>
        /// Subscription to closing is serialized by locking this instance.
        /// </summary>
        public event CloseEventHandler Close
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.closeHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.closeHandler -= value; }
        }

        /// <summary>
        /// Add and remove are locked like Close; each raise hands on one status string.
        /// </summary>
        public event StatusInfoChangedEventHandler StatusInfoChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.statusInfoChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.statusInfoChangedHandler -= value; }
        }

        /// <summary>
        /// Attaches a selection tool to the viewer for the panel's lifetime; Dispose detaches it.
        /// </summary>
        public AddPictureInPicturePanel(Viewer viewer, Image inputImage)
        {
            // Child controls and their event wiring come first; selectionTool is assigned only
            // afterwards.
            InitializeComponent();

            this.inputImage = inputImage;
            this.viewer = viewer;
            selectionTool = new SelectionTool(viewer);
            selectionTool.StatusInfoChanged += SelectionTool_StatusInfoChanged;
            // The frame is limited to the inset picture's size, and that picture is drawn inside
            // it.
            selectionTool.Constraint = inputImage.Size;
            selectionTool.DisplaySelectionRatio = false;
            selectionTool.Visible = true;
            selectionTool.Enabled = true;
            selectionTool.Color = Color.Chartreuse;
            selectionTool.Image = inputImage;
            // Hands the tool over once its frame limit, image and colour are set.
            viewer.UseTool(selectionTool);

            Dock = DockStyle.Fill;

            Log.Trace("AddPictureInPicture Initialize complete.");

        }

        /// <summary>
        /// Forwards status text from the selection tool; nothing happens when no one subscribes.
        /// </summary>
        void SelectionTool_StatusInfoChanged(string status)
        {
            if (statusInfoChangedHandler != null)
                statusInfoChangedHandler(status);
        }

        protected override void Dispose(bool disposing)
        {
            // Hides and disables the tool and removes it from the viewer before dropping the
            // reference.
            if (disposing)
            {
                selectionTool.Visible = false;
                selectionTool.Enabled = false;
                viewer.StopUsingTool(selectionTool);
                selectionTool = null;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPictureInPicturePanel));
            this.titleLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.transparentButton1 = new Normero.PhotoFinale.Controls.TransparentButton();
            this.transparentButton2 = new Normero.PhotoFinale.Controls.TransparentButton();
            this.ok = new Normero.PhotoFinale.Controls.TransparentButton();
            this.cancel = new Normero.PhotoFinale.Controls.TransparentButton();
            this.imageListEx1 = new SharpLibrary.WinControls.ImageListEx();
            this.transparency = new SharpLibrary.WinControls.HSkinnedSlider();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Name = "titleLabel";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // transparentButton1
            // 
            this.transparentButton1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.transparentButton1.ButtonImage = null;
            this.transparentButton1.ButtonImageHover = null;
            this.transparentButton1.Image = null;
            resources.ApplyResources(this.transparentButton1, "transparentButton1");
            this.transparentButton1.Name = "transparentButton1";
            this.transparentButton1.PadLeft = 0;
            this.transparentButton1.PadMiddle = 0;
            this.transparentButton1.PadTop = 0;
            this.transparentButton1.RepeatOnHold = false;
            this.transparentButton1.RepeatOnHoldInitialDelay = 1000;
            this.transparentButton1.RepeatOnHoldInterval = 333;
            this.transparentButton1.ShowPress = true;
            this.transparentButton1.Tooltip = "";
            // 
            // transparentButton2
            // 
            this.transparentButton2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.transparentButton2.ButtonImage = null;
            this.transparentButton2.ButtonImageHover = null;
            this.transparentButton2.Image = null;
            resources.ApplyResources(this.transparentButton2, "transparentButton2");
            this.transparentButton2.Name = "transparentButton2";
            this.transparentButton2.PadLeft = 0;
            this.transparentButton2.PadMiddle = 0;
            this.transparentButton2.PadTop = 0;
            this.transparentButton2.RepeatOnHold = false;
            this.transparentButton2.RepeatOnHoldInitialDelay = 1000;
            this.transparentButton2.RepeatOnHoldInterval = 333;
            this.transparentButton2.ShowPress = true;
            this.transparentButton2.Tooltip = "";
            // 
            // ok
            // 
            this.ok.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ok.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ok.ButtonImage")));
            this.ok.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("ok.ButtonImageHover")));
            resources.ApplyResources(this.ok, "ok");
            this.ok.ForeColor = System.Drawing.Color.White;
            this.ok.Image = null;
            this.ok.Name = "ok";
            this.ok.PadLeft = 0;
            this.ok.PadMiddle = 0;
            this.ok.PadTop = 0;
            this.ok.RepeatOnHold = false;
            this.ok.RepeatOnHoldInitialDelay = 1000;
            this.ok.RepeatOnHoldInterval = 333;
            this.ok.ShowPress = true;
            this.ok.Tooltip = "";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancel.ButtonImage = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImage")));
            this.cancel.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("cancel.ButtonImageHover")));
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.ForeColor = System.Drawing.Color.White;
            this.cancel.Image = null;
            this.cancel.Name = "cancel";
            this.cancel.PadLeft = 0;
            this.cancel.PadMiddle = 0;
            this.cancel.PadTop = 0;
            this.cancel.RepeatOnHold = false;
            this.cancel.RepeatOnHoldInitialDelay = 1000;
            this.cancel.RepeatOnHoldInterval = 333;
            this.cancel.ShowPress = true;
            this.cancel.Tooltip = "";
            this.cancel.Click += new System.EventHandler(this.cancel_Click_1);
            // 
            // imageListEx1
            // 
            this.imageListEx1.Images.AddRange(new System.Drawing.Image[] {
            ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images"))),
            ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images1"))),
            ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images2"))),
            ((System.Drawing.Image)(resources.GetObject("imageListEx1.Images3")))});
            resources.ApplyResources(this.imageListEx1, "imageListEx1");
          
            // 
            // transparency
            // 
            resources.ApplyResources(this.transparency, "transparency");
            this.transparency.Name = "transparency";
            this.transparency.TrackerImageList = this.imageListEx1;
            this.transparency.ValueChange += new System.EventHandler(this.transparency_ValueChange);
            // 
            // AddPictureInPicturePanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(139)))), ((int)(((byte)(191)))));
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.transparentButton1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.transparentButton2);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.transparency);
            this.Name = "AddPictureInPicturePanel";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private void ok_Click(object sender, EventArgs e)
        {
            Rectangle imageSelectionRectangle = selectionTool.SelectionRectangleImage;
            // A zero or negative width or height cancels the apply and keeps the panel open for
            // another try.
            if (imageSelectionRectangle.Width <= 0 || imageSelectionRectangle.Height <= 0)
            {
                MessageBox.Show(
                    "   The area width and height cannot be zero.   ",
                    Application.ProductName,
                    MessageBoxButtons.OK);
                return;
            }
            Log.Trace("AddPictureInPicture viewer.StopUsingTool");
            // The tool is released from the viewer before the command runs and before the viewer
            // reloads.
            viewer.StopUsingTool(selectionTool);
            // The instance must exist before App.Command.Available can be asked about it.
            AddGraphicCommand commandApplyFilter = new AddGraphicCommand();
            // The close event fires whether or not the command was available and ran.
            if (App.Command.Available(commandApplyFilter))
            {
                // The base is the viewer's current image; the overlay, position and blend come
                // from the tool and the validated rectangle.
                commandApplyFilter.Image = this.viewer.PFImage;
                commandApplyFilter.GraphicImage = this.selectionTool.Image;
                commandApplyFilter.GraphicPosition = imageSelectionRectangle;
                commandApplyFilter.AlphaBlend = selectionTool.ImageTransparency;
                // OutputImage is read once Do returns.
                commandApplyFilter.Do();
                // Shows the composited output in the viewer, keeping the current photo info.
                viewer.LoadImage(this.viewer.PhotoInfo, commandApplyFilter.OutputImage);
                Log.Trace("AddPictureInPicture command executed");
            }
             
            if (this.closeHandler != null)
            {
                this.closeHandler();
            }
        }

        /// <summary>
        /// Leaves the photo untouched and only asks the owner to close; the tool is released later
        /// by Dispose.
        /// </summary>
        private void cancel_Click_1(object sender, EventArgs e)
        {
            if (closeHandler != null)
            {
                closeHandler();
            }
        }

        /// <summary>
        /// Fires on each slider change; the last fraction set is what ok_Click copies into
        /// AlphaBlend.
        /// </summary>
        private void transparency_ValueChange(object sender, EventArgs e)
        {
            // Converts the slider position to a fraction; value 50 of maximum 200 gives 0.25.
            selectionTool.ImageTransparency = (float)this.transparency.Value / (float)transparency.Maximum;
        }

        /// <summary>
        /// Parameterless; the subscriber removes the panel.
        /// </summary>
        public delegate void CloseEventHandler();
        /// <summary>
        /// Delivers the tool's status text as is.
        /// </summary>
        public delegate void StatusInfoChangedEventHandler(string status);
    }
}
