/*
 * Draws a numeric spinner straight onto a host control's surface instead of giving it its own
 * window. The host sets Parent, Location and Size, passes mouse-down events to MouseDown, and
 * calls Paint when it paints itself. Setting Location or Size rebuilds the hit rectangles. Clicks
 * on the upper or lower spin area step Value by one within Minimum and Maximum. A click on the
 * value area places a borderless TextBox over the number, and edits in that box feed back into the
 * value. Each accepted change raises ValueChanged and repaints through Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Order
{
	public class WindowlessNumericUpDown
	{
        /// <summary>
        /// Sizes of each spin area in pixels; the arrow offsets in Paint (3 to 8 across, 2 to 4
        /// down) fit inside 11 by 7.
        /// </summary>
        private const int SpinWidth = 11;
        private const int SpinHeight = 7;

        protected string _name;
        protected decimal _value;
        protected Size _size;
        protected Point _location;
        protected decimal _minimum;
        protected decimal _maximum;

        /// <summary>
        /// Hit-test and drawing rectangles in parent coordinates; they stay empty until Location or
        /// Size is set and UpdateRegions runs.
        /// </summary>
        protected Rectangle _spinRectTop;
        protected Rectangle _spinRectBottom;
        protected Rectangle _valueRect;
        protected Control _parent;
        /// <summary>
        /// Null until the first click on the value area; MouseDown only creates an editor while
        /// this field is null.
        /// </summary>
        protected TextBox _textBox;

        public event EventHandler ValueChanged;

		public WindowlessNumericUpDown()
		{
		}

        /// <summary>
        /// The caller owns g and it is not disposed here; value text is painted before the border
        /// and spin areas, so those are drawn over it.
        /// </summary>
        public void Paint(Graphics g)
        {
            Font arialFont = null;
            Pen shadowPen = null;

            try
            {
                // create objects
                arialFont = new Font("Arial", 10);
                shadowPen = new Pen(Color.FromArgb(64, 64, 64));

                // fill top region
                g.FillRectangle(Brushes.White, _valueRect);

                // paint number
                StringFormat textFormat = new StringFormat();
                // Far alignment right-aligns the digits inside _valueRect, which starts 15 pixels
                // left of Location, so the number ends just before the spin column.
                textFormat.Alignment = StringAlignment.Far;
                g.DrawString(_value.ToString(), arialFont, Brushes.Black, _valueRect, textFormat);

                // draw rectangle around top and bottom region
                g.DrawRectangle(Pens.LightSteelBlue, _location.X, _location.Y, _size.Width, _size.Height);

                // fill top and bottom regions
                g.FillRectangle(Brushes.LightSteelBlue, _spinRectTop);
                g.FillRectangle(Brushes.LightSteelBlue, _spinRectBottom);

                // draw arrows
                // ^
                g.DrawLine(shadowPen, _spinRectTop.X + 5, _spinRectTop.Y + 2, _spinRectTop.X + 6, _spinRectTop.Y + 2);
                g.DrawLine(shadowPen, _spinRectTop.X + 4, _spinRectTop.Y + 3, _spinRectTop.X + 7, _spinRectTop.Y + 3);
                g.DrawLine(shadowPen, _spinRectTop.X + 3, _spinRectTop.Y + 4, _spinRectTop.X + 8, _spinRectTop.Y + 4);
                // v
                g.DrawLine(shadowPen, _spinRectBottom.X + 5, _spinRectBottom.Y + 4, _spinRectBottom.X + 6, _spinRectBottom.Y + 4);
                g.DrawLine(shadowPen, _spinRectBottom.X + 4, _spinRectBottom.Y + 3, _spinRectBottom.X + 7, _spinRectBottom.Y + 3);
                g.DrawLine(shadowPen, _spinRectBottom.X + 3, _spinRectBottom.Y + 2, _spinRectBottom.X + 8, _spinRectBottom.Y + 2);
            }
            finally
            {
                // release resources
                if (shadowPen != null)
                {
                    // Runs even if drawing throws; the stock Brushes and Pens are shared system
                    // objects and are not disposed.
                    shadowPen.Dispose();
                }
                if (arialFont != null)
                {
                    arialFont.Dispose();
                }
            }
        }

        public void Refresh()
        {
            Graphics graphics = null;
            Font arialFont = null;

            try
            {
                // Draws at once on Parent's surface rather than invalidating it; if Parent is null
                // or drawing fails, the empty catch swallows the exception and nothing is painted.
                graphics = Parent.CreateGraphics();
                arialFont = new Font("Arial", 10);

                // paint control
                Paint(graphics);
            }
            catch
            {
            }
            finally
            {
                // release resources
                if (arialFont != null)
                {
                    arialFont.Dispose();
                }
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true only when a spin area took the click, so the host can stop handling it; a
        /// click that opens the editor still returns false.
        /// </summary>
        public bool MouseDown(MouseEventArgs e)
        {
            // spin up
            if (_spinRectTop.Contains(new Point(e.X, e.Y)))
            {
                // Goes through the setter, so a step past the limits is dropped silently: with
                // Maximum 10 and Value 10, 11 fails the range check and nothing changes.
                Value = Value + 1;
                Refresh();

                // we are done processing...
                return true;
            }

            // spin down
            if (_spinRectBottom.Contains(new Point(e.X, e.Y)))
            {
                Value = Value - 1;
                Refresh();

                // we are done processing...
                return true;
            }
 
            // open an inline editor over the value
            if (_valueRect.Contains(new Point(e.X, e.Y)) && _textBox == null)
            {
                _textBox = new TextBox();
                _textBox.BorderStyle = BorderStyle.None;
                _textBox.Left = _location.X + 1;
                _textBox.Top = _location.Y + 2;
                // Spans from one pixel inside the left edge to one pixel before the spin column:
                // Location.X 100 and Width 40 give Right 139, spin left 128 and width 26.
                _textBox.Width = _spinRectTop.Left - _location.X - 2;
                _textBox.Height = _valueRect.Height;
                _textBox.Name = Name + "_edit";
                _textBox.Text = _value.ToString();
                _textBox.MaxLength = 3;
                _textBox.WordWrap = false;
                _textBox.TextChanged += new EventHandler(_textBox_TextChanged);
                _textBox.TextAlign = HorizontalAlignment.Right;
                _textBox.Font = new Font("Arial", 10);
                Parent.Controls.Add(_textBox);
                _textBox.Focus();
                _textBox.SelectAll();
            }

            // we are not done processing...return false
            return false;
        }

        public void MouseUp(MouseEventArgs e)
        {
        }

        #region Properties

        public string Name
        {
            set
            {
                _name = value;
            }
            get
            {
                return _name;
            }
        }

        public decimal Value
        {
            set
            {
                // Equal or out-of-range values are ignored without error; writing _textBox.Text
                // below raises TextChanged, but the parsed text then equals _value, so the handler
                // does nothing more.
                if (_value != value && value <= Maximum && value >= Minimum)
                {
                    _value = value;
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }

                    if (_textBox != null)
                    {
                        _textBox.Text = _value.ToString();
                    }
                    Refresh();
                }
            }
            get
            {
                return _value;
            }
        }

        public Size Size
        {
            set
            {
                _size = value;
                UpdateRegions();
            }
            get
            {
                return _size;
            }
        }

        public Point Location
        {
            set
            {
                _location = value;
                UpdateRegions();
            }
            get
            {
                return _location;
            }
        }

        /// <summary>
        /// Example: Location (100,50) and Size (40,20) give Right 139, top spin (128,52,11,7),
        /// bottom spin (128,61,11,7) and value rect (85,52,43,20).
        /// </summary>
        protected void UpdateRegions()
        {
            // top region
            _spinRectTop = new Rectangle(Right - SpinWidth, _location.Y + 2, SpinWidth, SpinHeight);
            // bottom region
            _spinRectBottom = new Rectangle(Right - SpinWidth, _spinRectTop.Bottom + 2, SpinWidth, SpinHeight);
            
            int numOffset = 15;

            // create region for mouse tracking
            _valueRect = new Rectangle(_location.X - numOffset, _location.Y + 2, _size.Width - _spinRectTop.Width - 1 + numOffset, _size.Height);
        }

        public int Right
        {
            get
            {
                // Last pixel column covered by the control, hence the minus one; Bottom follows
                // the same rule.
                return _location.X + _size.Width - 1;
            }
        }

        public int Bottom
        {
            get
            {
                return _location.Y + _size.Height - 1;
            }
        }

        /// <summary>
        /// Neither limit is checked against the other or against the current value; they only apply
        /// when a new value is assigned.
        /// </summary>
        public decimal Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                _maximum = value;
            }
        }

        public decimal Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                _minimum = value;
            }
        }

        public Control Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        #endregion

        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or non-numeric text throws here and falls to the catch; a parsed value
                // outside the range is ignored.
                decimal newValue = Convert.ToDecimal(_textBox.Text);
                if (_value != newValue && newValue <= Maximum && newValue >= Minimum)
                {
                    // Assigns the field directly instead of using the setter, so the box text is
                    // not rewritten while the user is typing.
                    _value = newValue;
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }

                    Refresh();
                }
            }
            catch
            {
                // Goes through the setter, so it only applies when 0 is within range and differs
                // from the current value; in that case the box text is replaced by "0".
                Value = 0;
            }
        }
    }
}
