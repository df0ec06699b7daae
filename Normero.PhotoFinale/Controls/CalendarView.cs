/*
 * A calendar panel: a Months/Years tab strip sits above a CalendarViewLayout that fills the rest,
 * with a note button at the bottom. Clicking a tab sets the layout's display mode, and DisplayMode
 * and Selection pass straight through to that layout. CalendarVisible stores its value, clears the
 * selection and writes the value to Config. The note button reads the note for the one selected
 * day from PhotoArchive and opens a DailyNote dialog. On OK it writes the note back and calls
 * PhotoArchive.Query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using System.Resources;
using Normero.PhotoFinale.Base;


namespace Normero.PhotoFinale.Controls
{
    /// <summary>
    /// Summary description for CalendarView.
    /// </summary>
    public class CalendarView : System.Windows.Forms.UserControl
    {
        #region Variables

        /// <summary>
        /// Backing field for CalendarVisible; it holds the enum's default until the setter runs,
        /// and the setter compares new values against it.
        /// </summary>
        private CalendarVisible _calendarVisible;
        /// <summary>
        /// Both tab pages are 0 pixels high, so the strip shows only the tabs; tabControl_Click
        /// tells them apart by Name.
        /// </summary>
        private SharpLibrary.WinControls.TabPageEx tabPageMonths;
        private SharpLibrary.WinControls.TabPageEx tabPageYears;
        private SharpLibrary.WinControls.TabControlEx tabControl;
        /// <summary>
        /// A 1-pixel dim gray line at y 30, just above where the layout begins at 31.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Anchored bottom-left at y 403 of the 430-pixel control, so it sits inside the 33-pixel
        /// bottom padding.
        /// </summary>
        private TransparentButton dailyNote;

        /// <summary>
        /// Created in the constructor rather than in InitializeComponent; the display mode and
        /// selection this control exposes are read from it.
        /// </summary>
        private CalendarViewLayout calendarViewLayout;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CalendarView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Paints only in WM_PAINT and through an off-screen buffer, which cuts flicker when
            // the panel redraws.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Added after InitializeComponent, so Dock Fill places it inside the Padding set there
            // (31 top, 33 bottom), leaving the tab strip above and the note button below
            // uncovered.
            this.calendarViewLayout = new CalendarViewLayout();
            this.calendarViewLayout.AllowDrop = true;
            this.calendarViewLayout.AutoScroll = true;
            this.calendarViewLayout.BackColor = System.Drawing.Color.LightSteelBlue;
            this.calendarViewLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendarViewLayout.Name = "calendarViewLayout1";
            this.Controls.Add(this.calendarViewLayout);
            // The tab strip spans y 8 to 33 and the layout starts at 31, so sending the strip back
            // keeps the layout drawn over the 2-pixel overlap.
            this.tabControl.SendToBack();

        }

        #endregion
        #region Properties

        /// <summary>
        /// Get/Set Calendar visible
        /// </summary>
        public CalendarVisible CalendarVisible
        {
            get { return _calendarVisible; }
            set 
            {
                // Setting the same value returns early, so the selection is kept and the config is
                // not rewritten.
                if ( _calendarVisible == value )
                {
                    return;
                }

                _calendarVisible = value;
                // Any change of visibility drops the current selection before the new value is
                // saved as an int.
                Selection.Clear();

                Config.SetValue( "CalendarVisible", (int) _calendarVisible );
            }
        }

        /// <summary>
        /// Get/Set Display mode
        /// </summary>
        public CalendarDisplayMode DisplayMode
        {
            // Only the layout's mode changes here; the tab strip's selected tab is left as it is.
            get { return this.calendarViewLayout.DisplayMode; }
            set { this.calendarViewLayout.DisplayMode = value; }
        }

        /// <summary>
        /// Get selected date
        /// </summary>
        public PhotoCalendarSelection Selection
        {
            // There is no setter; callers change the selection through the returned object, as the
            // CalendarVisible setter does with Clear.
            get { return this.calendarViewLayout.Selection; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Places the tab strip at y 8 with height 25 and the divider at y 30. It sets Padding to
        /// 31 top and 33 bottom, which frames the layout the constructor adds afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Normero.PhotoFinale.Controls.CalendarView));
            this.tabControl = new SharpLibrary.WinControls.TabControlEx();
            this.tabPageMonths = new SharpLibrary.WinControls.TabPageEx();
            this.tabPageYears = new SharpLibrary.WinControls.TabPageEx();
            this.dailyNote = new Normero.PhotoFinale.Controls.TransparentButton();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMonths);
            this.tabControl.Controls.Add(this.tabPageYears);
            this.tabControl.FlatStyleSelectedTabBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.tabControl.FlatStyleSelectedTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(214)))), ((int)(((byte)(239)))));
            this.tabControl.Location = new System.Drawing.Point(0, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.Office2003TabEndGradient = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(169)))), ((int)(((byte)(226)))));
            this.tabControl.Office2003TabStartGradient = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.tabControl.OneNoteCustomColors.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.tabControl.OneNoteCustomColors.DarkDarkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControl.OneNoteCustomColors.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(190)))), ((int)(((byte)(179)))));
            this.tabControl.OneNoteCustomColors.LightColor = System.Drawing.SystemColors.ControlLight;
            this.tabControl.OneNoteCustomColors.LightLightColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControl.SelectedTab = this.tabPageMonths;
            this.tabControl.ShowClose = false;
            this.tabControl.ShowFixedWidthTooltip = true;
            this.tabControl.Size = new System.Drawing.Size(229, 25);
            this.tabControl.TabIndex = 3;
            this.tabControl.TabPages.AddRange(new SharpLibrary.WinControls.TabPageEx[] {
            this.tabPageMonths,
            this.tabPageYears});
            this.tabControl.TabsAreaBackColor = System.Drawing.Color.LightSteelBlue;
            this.tabControl.TabsFitting = SharpLibrary.WinControls.TabsFitting.Expand;
            this.tabControl.TabsLocation = SharpLibrary.WinControls.TabsLocation.Top;
            this.tabControl.TabsStyle = SharpLibrary.WinControls.TabsStyle.FlatStyle;
            this.tabControl.Text = "tabControlEx1";
            this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabPageMonths
            // 
            this.tabPageMonths.Location = new System.Drawing.Point(0, 25);
            this.tabPageMonths.Name = "tabPageMonths";
            this.tabPageMonths.Size = new System.Drawing.Size(229, 0);
            this.tabPageMonths.TabFixedWidth = -1;
            this.tabPageMonths.TabIndex = 0;
            this.tabPageMonths.Title = "Months";
            this.tabPageMonths.Tooltip = "";
            // 
            // tabPageYears
            // 
            this.tabPageYears.Location = new System.Drawing.Point(0, 25);
            this.tabPageYears.Name = "tabPageYears";
            this.tabPageYears.Size = new System.Drawing.Size(229, 0);
            this.tabPageYears.TabFixedWidth = -1;
            this.tabPageYears.TabIndex = 1;
            this.tabPageYears.Title = "Years";
            this.tabPageYears.Tooltip = "";
            // 
            // dailyNote
            // 
            this.dailyNote.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.dailyNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dailyNote.BackColor = System.Drawing.Color.Transparent;
            this.dailyNote.ButtonImage = ((System.Drawing.Image)(resources.GetObject("dailyNote.ButtonImage")));
            this.dailyNote.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("dailyNote.ButtonImageHover")));
            this.dailyNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.dailyNote.Image = null;
            this.dailyNote.Location = new System.Drawing.Point(2, 403);
            this.dailyNote.Name = "dailyNote";
            this.dailyNote.PadLeft = 0;
            this.dailyNote.PadMiddle = -1;
            this.dailyNote.PadTop = 0;
            this.dailyNote.RepeatOnHold = true;
            this.dailyNote.RepeatOnHoldInitialDelay = 2000;
            this.dailyNote.RepeatOnHoldInterval = 2000;
            this.dailyNote.ShowPress = true;
            this.dailyNote.Size = new System.Drawing.Size(92, 24);
            this.dailyNote.TabIndex = 57;
            this.dailyNote.Text = "Date Note...";
            this.dailyNote.Tooltip = "";
            this.dailyNote.Click += new System.EventHandler(this.dailyNote_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 1);
            this.panel2.TabIndex = 59;
            // 
            // CalendarView
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dailyNote);
            this.Controls.Add(this.tabControl);
            this.Name = "CalendarView";
            this.Padding = new System.Windows.Forms.Padding(0, 31, 0, 33);
            this.Size = new System.Drawing.Size(176, 430);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #endregion


        private void tabControl_Click(object sender, EventArgs e)
        {
            // The tab is matched by Name, and any tab other than Months switches to Years.
            if (this.tabControl.SelectedTab.Name == "tabPageMonths")
                this.calendarViewLayout.DisplayMode = Normero.PhotoFinale.Controls.CalendarDisplayMode.Months;
            else
                this.calendarViewLayout.DisplayMode = Normero.PhotoFinale.Controls.CalendarDisplayMode.Years;
            return;


        }

        private void dailyNote_Click(object sender, EventArgs e)
        {
            // A note belongs to one day, so StartDate is used only when a single date is selected.
            if (!this.calendarViewLayout.Selection.SingleDateSelected)
            {
                MessageBox.Show("Please click on a single date to set a daily note.",
                    App.Data.ProductName);
                return;
            }

            // The stored note for the selected day fills the dialog, so the user edits the
            // existing text rather than starting empty.
            string sNote = PhotoArchive.GetDailyNote(this.calendarViewLayout.Selection.StartDate);
            Normero.PhotoFinale.DailyNote noteDlg = new DailyNote(this.calendarViewLayout.Selection.StartDate, sNote);
            // The note is saved, and Query is run, only when the dialog returns OK.
            if (DialogResult.OK == noteDlg.ShowDialog())
            {
                PhotoArchive.SetDailyNote(
                    this.calendarViewLayout.Selection.StartDate,
                    noteDlg.Note);
                // Called after SetDailyNote, so it runs once the new note has been written.
                PhotoArchive.Query();
            }
        }

        /// <summary>
        /// Shows a fixed message with the product name as caption and changes no state.
        /// </summary>
        private void applyCategory_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Apply Category",
                    App.Data.ProductName);
            return;
        }
    }
}
