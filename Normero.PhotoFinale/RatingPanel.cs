/*
 * A five-star rating control. Clicking star N sets Rating to N, except that the first star toggles
 * between one and zero, and each click then raises ValueChanged with the panel itself. Setting
 * Rating redraws the stars by copying images from two holder boxes, starOn and starOff, which sit
 * beyond the panel's 94-pixel width.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

#endregion

namespace Normero.PhotoFinale
{
	public class RatingPanel : System.Windows.Forms.UserControl
	{
        private PictureBox star2;
        private PictureBox star3;
        private PictureBox star4;
        private PictureBox star1;
        private PictureBox star5;
        /// <summary>
        /// Holds the lit-star image that the five visible stars share; Dispose releases it.
        /// </summary>
        private PictureBox starOn;
        private PictureBox starOff;
        private int _rating;

        private ValueChangedHandler _valueChanged;


		public event ValueChangedHandler ValueChanged
        {
	        add { _valueChanged += value; }
	        remove { _valueChanged -= value; }
        }


		public RatingPanel()
		{
			InitializeComponent();

            // _rating starts at 0, so this assignment passes the equality check and gives the
            // stars their first images; without it they would show none.
            this.Rating = 1; // Default to 1 star
		}

        public int Rating
        {
            get
            {
                return _rating;
            }
   
            set
            {
                // Equal values return early, so the images are redrawn only on a real change.
                if (this._rating == value)
                {
                    return;
                }

                this._rating = value;

                // All five stars are reset to off first, then the first Rating stars are lit. A
                // rating of 3 lights stars one to three, any value above 5 lights all five, and 0
                // or less lights none.
                this.star1.Image = starOff.Image;
                this.star2.Image = starOff.Image;
                this.star3.Image = starOff.Image;
                this.star4.Image = starOff.Image;
                this.star5.Image = starOff.Image;

                if (this._rating > 0)
                    this.star1.Image = starOn.Image;
			
                if (this._rating > 1)
                    this.star2.Image = starOn.Image;
			
                if (this._rating > 2)
                    this.star3.Image = starOn.Image;
			
				if (this._rating > 3)
                    this.star4.Image = starOn.Image;
			
				if (this._rating > 4)
                    this.star5.Image = starOn.Image;
			}
        }

        /// <summary>
        /// In this class it is called only from the star click handlers, so setting Rating in code
        /// does not raise ValueChanged.
        /// </summary>
        protected void FireChangedEvent()
		{
			if (_valueChanged != null)
				_valueChanged(this);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// These two images are shared by all five star boxes, so they are disposed once
				// here.
				starOn.Image.Dispose();
				starOff.Image.Dispose();
			}
			
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Normero.PhotoFinale.RatingPanel));
			this.starOn = new System.Windows.Forms.PictureBox();
			this.starOff = new System.Windows.Forms.PictureBox();
			this.star2 = new System.Windows.Forms.PictureBox();
			this.star3 = new System.Windows.Forms.PictureBox();
			this.star4 = new System.Windows.Forms.PictureBox();
			this.star1 = new System.Windows.Forms.PictureBox();
			this.star5 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// starOn
			// 
			this.starOn.Image = ((System.Drawing.Image)(resources.GetObject("starOn.Image")));
			this.starOn.Location = new System.Drawing.Point(150, 10);
			this.starOn.Name = "starOn";
			this.starOn.Size = new System.Drawing.Size(16, 15);
			this.starOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.starOn.TabIndex = 0;
			this.starOn.TabStop = false;
			// 
			// starOff
			// 
			this.starOff.Image = ((System.Drawing.Image)(resources.GetObject("starOff.Image")));
			this.starOff.Location = new System.Drawing.Point(173, 10);
			this.starOff.Name = "starOff";
			this.starOff.Size = new System.Drawing.Size(16, 15);
			this.starOff.TabIndex = 1;
			this.starOff.TabStop = false;
			// 
			// star2
			// 
			this.star2.Location = new System.Drawing.Point(17, 2);
			this.star2.Name = "star2";
			this.star2.Size = new System.Drawing.Size(16, 15);
			this.star2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.star2.TabIndex = 0;
			this.star2.TabStop = false;
			this.star2.Click += new System.EventHandler(this.star2_Click);
			// 
			// star3
			// 
			this.star3.Location = new System.Drawing.Point(34, 2);
			this.star3.Name = "star3";
			this.star3.Size = new System.Drawing.Size(16, 15);
			this.star3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.star3.TabIndex = 0;
			this.star3.TabStop = false;
			this.star3.Click += new System.EventHandler(this.star3_Click);
			// 
			// star4
			// 
			this.star4.Location = new System.Drawing.Point(51, 2);
			this.star4.Name = "star4";
			this.star4.Size = new System.Drawing.Size(16, 15);
			this.star4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.star4.TabIndex = 0;
			this.star4.TabStop = false;
			this.star4.Click += new System.EventHandler(this.star4_Click);
			// 
			// star1
			// 
			this.star1.Location = new System.Drawing.Point(0, 2);
			this.star1.Name = "star1";
			this.star1.Size = new System.Drawing.Size(16, 15);
			this.star1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.star1.TabIndex = 0;
			this.star1.TabStop = false;
			this.star1.Click += new System.EventHandler(this.star1_Click);
			// 
			// star5
			// 
			this.star5.Location = new System.Drawing.Point(68, 2);
			this.star5.Name = "star5";
			this.star5.Size = new System.Drawing.Size(16, 15);
			this.star5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.star5.TabIndex = 0;
			this.star5.TabStop = false;
			this.star5.Click += new System.EventHandler(this.star5_Click);
			// 
			// RatingPanel
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.Controls.Add(this.starOff);
			this.Controls.Add(this.starOn);
			this.Controls.Add(this.star2);
			this.Controls.Add(this.star3);
			this.Controls.Add(this.star4);
			this.Controls.Add(this.star1);
			this.Controls.Add(this.star5);
			this.Name = "RatingPanel";
			this.Size = new System.Drawing.Size(94, 20);
			this.ResumeLayout(false);
		}

		#endregion

		#region Event Handlers

        private void star1_Click(object sender, EventArgs e)
        {
            // The first star is the only click that reaches zero: clicking it at a rating of 1
            // clears the rating.
            if (this.Rating == 1)
                this.Rating = 0;
            else
                this.Rating = 1;

            // The event fires after every click, even when the rating did not change, such as
            // clicking star 3 at a rating of 3.
            this.FireChangedEvent();
        }

        private void star2_Click(object sender, EventArgs e)
        {
            this.Rating = 2;
            this.FireChangedEvent();
        }

        private void star3_Click(object sender, EventArgs e)
        {
            this.Rating = 3;
            this.FireChangedEvent();
        }

        private void star4_Click(object sender, EventArgs e)
        {
            this.Rating = 4;

            this.FireChangedEvent();
        }

        private void star5_Click(object sender, EventArgs e)
        {
            this.Rating = 5;
            this.FireChangedEvent();
        }

		#endregion

        #region Private Data

        /// <summary>
        /// Handlers receive the panel and read the new value from Rating.
        /// </summary>
        public delegate void ValueChangedHandler(RatingPanel control);

        #endregion
    }
}
