/*
 * Lets the user drag out, move and resize a dashed selection rectangle over the viewer, optionally
 * locked to a width/height ratio, and reports its image-space bounds through StatusInfoChanged.
 * Mouse handlers move a small state machine between HandleResizing, Moving and Floating.
 * StartSelection picks the mode and the fixed anchor point (_dragStart), and MouseMove reshapes
 * _selectionRectangleScreen from that anchor. The handle hit rectangles in _handleRect are filled
 * only by the drawing code, so hit-testing reflects the last painted frame. A thread-pool timer
 * advances the dash offset and requests redraws while the tool is visible, which gives the outline
 * its moving dashes.
 */
#region Using directives

using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;

using Drawing = System.Drawing;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Normero.PhotoFinale.Utility;


#endregion

namespace Normero.PhotoFinale.Imaging
{
    public class SelectionTool : Tool
    {

        /// <summary>
        /// Receives the formatted "Selected Area" text built by DisplayStatus.
        /// </summary>
        public delegate void StatusInfoChangedEventHandler(string status);

        public event StatusInfoChangedEventHandler StatusInfoChanged;

        #region Privates

        /// <summary>
        /// Current selection in viewer (screen) coordinates; every mouse handler and every draw
        /// reads or rewrites it.
        /// </summary>
        private RectangleF _selectionRectangleScreen = new Rectangle(0, 0, 0, 0);
        private SizeF _constraint = new SizeF(0.0F, 0.0F);
        /// <summary>
        /// Size saved when a click outside the selection starts a new one, so MouseUp can restore
        /// it if the drag turns out tiny.
        /// </summary>
        private SizeF _lastSelectionSize;
        /// <summary>
        /// Fixed anchor during resizing (the corner or edge opposite the grabbed handle), or the
        /// press point when moving.
        /// </summary>
        private Point _dragStart;
        /// <summary>
        /// Last mouse position while moving; each MouseMove shifts the rectangle by the delta from
        /// it.
        /// </summary>
        private Point _dragTracker;
        /// <summary>
        /// Width divided by height of Constraint; 0 means the selection is unconstrained.
        /// </summary>
        private float _constraintRatio = 0.0F;
        private Color _selectionColor = Color.Magenta;
        private Font _selectionFont = new Font(FontFamily.GenericSansSerif, 12.0F, FontStyle.Bold);
        private Brush _selectionBrush = new SolidBrush(Color.Yellow);
        /// <summary>
        /// One of the handle constants below, set on mouse down and read by MouseMove.
        /// </summary>
        private int _currentHandle;


        /// <summary>
        /// Corner handles come first (0-3), so loops that stop at PrimarySizeHandles visit only
        /// corners.
        /// </summary>
        private const int TopLeft = 0;
        private const int TopRight = 1;
        private const int BottomLeft = 2;
        private const int BottomRight = 3;
        private const int TopMiddle = 4;
        private const int BottomMiddle = 5;
        private const int MiddleRight = 6;
        private const int MiddleLeft = 7;
        /// <summary>
        /// Equal to the array length, so it never matches a slot in _handleRect.
        /// </summary>
        private const int NoHandle = 8;

        private const int AllSizeHandles = 8;
        private const int PrimarySizeHandles = 4;

        /// <summary>
        /// Hit rectangles indexed by the handle constants, rewritten by DrawArrowHandles or
        /// DrawSquareHandles on each paint.
        /// </summary>
        private Rectangle[] _handleRect = new Rectangle[AllSizeHandles];
        private float _dashOffset;
        private System.Threading.Timer _animationTimer;
        private string _ratioText;

        private Image _image;
        private ImageAttributes _imageAttributes = new ImageAttributes();
        private ColorMatrix _colorMatrix = new ColorMatrix();

        private SelectionMode _mode = SelectionMode.HandleResizing;

        private bool _handlesAreActive;
        private bool _displaySelectionRatio;
        private bool _allowResize = true;
        /// <summary>
        /// Reentrancy flag: a draw that starts while another is running returns at once.
        /// </summary>
        private bool _drawing;
        /// <summary>
        /// Counts draws; after more than five, the ratio label is rebuilt with three decimals.
        /// </summary>
        private int _counter;
        #endregion

        #region Constructor
        public SelectionTool(Viewer viewer)
            : base(viewer)
        {
            // disable high quality when displaying images
            viewer.UseHighQuality = false;

            // An alpha scale of 1 leaves the overlay image's alpha unchanged until
            // ImageTransparency is set.
            _colorMatrix.Matrix33 = 1.0F;
        }

        #endregion

        #region Public Properties

        public override void Initialize()
        {
        }


        /// <summary>
        /// Converts the screen rectangle to image pixels by mapping its top-left and bottom-right
        /// corners through the viewer at the current zoom and taking their difference as the size.
        /// </summary>
        public Rectangle SelectionRectangleImage
        {
            get
            {
                PointF lowerRight = new PointF(_selectionRectangleScreen.Right, _selectionRectangleScreen.Bottom);
                Point ur = viewer.GetImagePoint(lowerRight, viewer.Zoom);
                Point ul = viewer.GetImagePoint(_selectionRectangleScreen.Location, viewer.Zoom);
                int width = ur.X - ul.X;
                int height = ur.Y - ul.Y;
                Rectangle rect = new Rectangle(ul.X, ul.Y, width, height);
                return rect;
            }
        }

        public RectangleF SelectionRectangleScreen
        {
            get { return _selectionRectangleScreen; }
            set { _selectionRectangleScreen = value; }
        }

        /// <summary>
        /// Setting the constraint also derives the ratio; for example 4 x 3 gives about 1.333, and
        /// a zero height turns the constraint off (ratio 0).
        /// </summary>
        public SizeF Constraint
        {
            get { return _constraint; }
            set
            {
                _constraint = value;
                if (_constraint.Height != 0.0F)
                    _constraintRatio = _constraint.Width / _constraint.Height;
                else
                    _constraintRatio = 0.0F;
            }
        }


        public bool DisplaySelectionRatio
        {
            get { return _displaySelectionRatio; }
            set { _displaySelectionRatio = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public bool AllowResize
        {
            get { return _allowResize; }
            set { _allowResize = value; }
        }

        /// <summary>
        /// Matrix33 scales the alpha channel; for example 0.5 draws the overlay image at half
        /// opacity. The matrix must be pushed into _imageAttributes, because that object is what
        /// DrawImage uses.
        /// </summary>
        public float ImageTransparency
        {
            get { return _colorMatrix.Matrix33; }
            set
            {
                _colorMatrix.Matrix33 = value;
                _imageAttributes.SetColorMatrix(_colorMatrix);
            }
        }

        public Color Color
        {
            get { return _selectionColor; }
            set { _selectionColor = value; }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Showing the tool starts a floating selection centred in the display area; hiding it
        /// stops the animation timer.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return toolIsActive;
            }
            set
            {
                if (value)
                {
                    toolIsActive = true;

                    // Starts floating with handles shown, so the first mouse down can grab a
                    // handle or move the rectangle.
                    _mode = SelectionMode.Floating;
                    _handlesAreActive = true;

                    _ratioText = _constraint.Width.ToString("######.##") + " x " + _constraint.Height.ToString("######.##") + " ratio";
                    DisplayStatus();

                    // Half the display area, with the width recomputed from the height when a
                    // ratio is set. For example, an 800x600 area at (10,20) with ratio 1.5 gives
                    // 450x300 at (210,170).
                    SizeF initialSize = new SizeF(viewer.ViewerDisplayArea.Width / 2, viewer.ViewerDisplayArea.Height / 2);
                    if (_constraintRatio != 0.0F)
                        initialSize.Width = (int)(_constraintRatio * initialSize.Height);

                    PointF initialLocation = new PointF(viewer.ViewerDisplayArea.Width / 4, viewer.ViewerDisplayArea.Height / 4);
                    initialLocation.X += viewer.ViewerDisplayArea.X;
                    initialLocation.Y += viewer.ViewerDisplayArea.Y;

                    _dragStart = Point.Round(initialLocation);
                    _dragTracker = _dragStart;

                    _selectionRectangleScreen.Location = initialLocation;
                    _selectionRectangleScreen.Size = initialSize;

                    StartTimer();
                }
                else
                {
                    toolIsActive = false;

                    if (_animationTimer != null)
                    {
                        // Stops further callbacks before disposing; the final redraw clears the
                        // selection graphics.
                        _animationTimer.Change(0, Timeout.Infinite);
                        _animationTimer.Dispose();
                        _animationTimer = null;

                        RequestDraw(false);
                    }

                }
            }
        }

        /// <summary>
        /// Raises StatusInfoChanged only while the tool is active and has a subscriber.
        /// </summary>
        private void DisplayStatus()
        {
            if (Visible == true)
                if (StatusInfoChanged != null)
                {
                    Rectangle rect = SelectionRectangleImage;
                    string status = "   Selected Area:  " + "Location (" + rect.Left + "," + rect.Top +
                        ")  Size (" + rect.Width + "," + rect.Height + ")";
                    StatusInfoChanged(status);
                }
        }

        /// <summary>
        /// Creates the timer once; it fires immediately and then every 200 ms on a thread-pool
        /// thread.
        /// </summary>
        private void StartTimer()
        {
            if (_animationTimer == null)
            {
                TimerCallback tc = new TimerCallback(AnimationTimer);
                _animationTimer = new System.Threading.Timer(tc, null, 0, 200);
            }
        }
        public override void Draw(Graphics g)
        {
            DrawSelectionRectangle(g);
        }

        /// <summary>
        /// Only the left button starts a selection action, and only when the tool is enabled.
        /// </summary>
        public override bool MouseDown(System.Windows.Forms.MouseEventArgs e, System.Windows.Forms.Keys keys)
        {
            bool handled = false;
            if (e.Button == MouseButtons.Left && enabled == true)
            {
                StartSelection(new Point(e.X, e.Y));
                handled = true;
            }
            return handled;
        }

        public override bool MouseUp(System.Windows.Forms.MouseEventArgs e, System.Windows.Forms.Keys keys)
        {
            if (toolIsActive == false)
                return false;

            Point mp = new Point(e.X, e.Y);

            // Only when both sides are under 5 px does a click without a real drag get the
            // previous size back; the location stays at the click point.
            if (_selectionRectangleScreen.Width < 5 && _selectionRectangleScreen.Height < 5)
                _selectionRectangleScreen.Size = _lastSelectionSize;

            // Ending any drag returns to Floating, where MouseMove only updates the cursor.
            _mode = SelectionMode.Floating;
            _handlesAreActive = true;

            System.Windows.Forms.Cursor.Current = SizingHandleCursor(mp);

            return true;
        }

        public override bool MouseMove(System.Windows.Forms.MouseEventArgs e, System.Windows.Forms.Keys keys)
        {
            if (toolIsActive == false)
                return false;

            System.Windows.Forms.Cursor.Current = SizingHandleCursor(new Point(e.X, e.Y));

            if (_mode == SelectionMode.Floating)
                return true;

            if (_mode == SelectionMode.HandleResizing)
            {
                // Side handles change only the horizontal extent, and top/bottom handles only the
                // vertical one. In both cases Min/Abs lets the drag cross the anchor without
                // producing a negative size.
                if (_currentHandle == MiddleRight || _currentHandle == MiddleLeft)
                {
                    _selectionRectangleScreen.X = Math.Min(e.X, _dragStart.X);
                    _selectionRectangleScreen.Width = Math.Abs(e.X - _dragStart.X);
                }
                else if (_currentHandle == TopMiddle || _currentHandle == BottomMiddle)
                {
                    _selectionRectangleScreen.Y = Math.Min(e.Y, _dragStart.Y);
                    _selectionRectangleScreen.Height = Math.Abs(e.Y - _dragStart.Y);
                }
                else
                {
                    // Corner drags take the height from the mouse; with a ratio, the width follows
                    // the height and sits left or right of the anchor depending on where the mouse
                    // is.
                    _selectionRectangleScreen.Y = Math.Min(e.Y, _dragStart.Y);
                    _selectionRectangleScreen.Height = Math.Abs(e.Y - _dragStart.Y);

                    if (_constraintRatio != 0)
                    {
                        // For example, ratio 1.5, anchor (100,100) and mouse at (50,160) give
                        // Y=100, H=60 and W=90; because 50 < 100, X = 100 - 90 = 10.
                        _selectionRectangleScreen.Width = (int)(_constraintRatio * _selectionRectangleScreen.Height);
                        if (e.X < _dragStart.X)
                            _selectionRectangleScreen.X = _dragStart.X - _selectionRectangleScreen.Width;
                        else
                            _selectionRectangleScreen.X = _dragStart.X;
                    }
                    else
                    {
                        _selectionRectangleScreen.X = Math.Min(e.X, _dragStart.X);
                        _selectionRectangleScreen.Width = Math.Abs(e.X - _dragStart.X);
                    }
                }

                RequestDraw(true);
            }
            else if (_mode == SelectionMode.Moving)
            {
                // Moves by the delta since the last event, so the rectangle keeps its offset from
                // the cursor.
                _selectionRectangleScreen.X += e.X - _dragTracker.X;
                _selectionRectangleScreen.Y += e.Y - _dragTracker.Y;

                _dragTracker = new Point(e.X, e.Y);

                RequestDraw(true);
            }

            DisplayStatus();
            return true;
        }

        /// <summary>
        /// Decides what a press does. On a handle it resizes from the opposite anchor; inside the
        /// rectangle it moves; outside it starts a fresh 1x1 selection at the press point.
        /// </summary>
        private void StartSelection(Point location)
        {
            _currentHandle = SizingHandleAtPoint(location);

            if (_currentHandle != NoHandle)
            {
                _mode = SelectionMode.HandleResizing;
                _dragStart = SizingHandleAnchorPoint(_currentHandle);
            }
            else if (_selectionRectangleScreen.Contains(location))
            {
                _mode = SelectionMode.Moving;
                _dragStart = location;
                _dragTracker = location;
            }
            else
            {
                // Hiding stops the timer; the tool is then reactivated by hand with handles hidden
                // while the new rectangle is dragged out.
                this.Visible = false;

                _mode = SelectionMode.HandleResizing;
                toolIsActive = true;
                _handlesAreActive = false;

                _dragStart = location;
                _dragTracker = location;

                _selectionRectangleScreen.Location = location;
                // Remembered so that MouseUp can restore this size if the new drag stays smaller
                // than 5 px.
                _lastSelectionSize = _selectionRectangleScreen.Size;
                _selectionRectangleScreen.Width = 1.0F;
                _selectionRectangleScreen.Height = 1.0F;

                StartTimer();
            }
        }


        /// <summary>
        /// Paints the overlay image, the dashed outline, the handles and the optional ratio label.
        /// Handle geometry is chosen by size: arrows above 55 px, 3 px squares above 20 px, and 1
        /// px squares otherwise.
        /// </summary>
        public void DrawSelectionRectangle(Graphics g)
        {
            Pen selectionPen = null;
            Pen handlePen = null;
            Brush handleBrush = null;
            Brush textBrush = null;

            try
            {
                if (toolIsActive == false)
                {
                    return;
                }
                if (_drawing == false)
                {
                    _drawing = true;
                }
                else
                {
                    return;
                }

                // The whole overlay image is stretched into the rounded selection rectangle, using
                // the alpha set through ImageTransparency.
                if (Image != null)
                    g.DrawImage(Image, Drawing.Rectangle.Round(_selectionRectangleScreen), 0, 0, Image.Width,
                        Image.Height, GraphicsUnit.Pixel, _imageAttributes);

                selectionPen = GetSelectionPen(_dashOffset);
                g.DrawRectangle(selectionPen, Drawing.Rectangle.Round(_selectionRectangleScreen));

                // Handles are drawn, and so recorded for hit-testing, only when resizing is
                // allowed and no new rectangle is being dragged out.
                if (_allowResize && _handlesAreActive)
                {
                    handlePen = new Pen(Color.Yellow);
                    handleBrush = new SolidBrush(Color.Green);

                    if (_selectionRectangleScreen.Width > 55 && _selectionRectangleScreen.Height > 55)
                    {
                        DrawArrowHandles(g, handlePen, handleBrush);
                    }
                    else if (_selectionRectangleScreen.Width > 20 && _selectionRectangleScreen.Height > 20)
                    {
                        DrawSquareHandles(g, handlePen, handleBrush, 3);
                    }
                    else
                    {
                        DrawSquareHandles(g, handlePen, handleBrush, 1);
                    }
                }

                if (this.DisplaySelectionRatio == true && _constraintRatio != 0)
                {
                    textBrush = new SolidBrush(Color.FromArgb(192, 192, 0));
                    // The label sits 23 px above the rectangle's top edge, offset 5 px to the
                    // right.
                    PointF textLocation = new PointF(_selectionRectangleScreen.X + 5, _selectionRectangleScreen.Y - 23);
                    g.DrawString(_ratioText, _selectionFont, textBrush, textLocation.X, textLocation.Y);
                }
                _counter++;
                if (_counter > 5)
                {
                    if (_constraintRatio != 0)
                    {
                        _ratioText = _constraint.Width.ToString("####.###") + " x " + _constraint.Height.ToString("######.###")
                        + " ratio";
                    }
                    else
                        _ratioText = "";
                }
            }
            finally
            {
                if (selectionPen != null)
                    selectionPen.Dispose();
                if (handlePen != null)
                    handlePen.Dispose();
                if (handleBrush != null)
                    handleBrush.Dispose();
                if (textBrush != null)
                    textBrush.Dispose();
                // Cleared in finally so that an exception does not block all later draws.
                _drawing = false;
            }
        }

        /// <summary>
        /// Timer callback. Each tick advances the dash offset by 0.5 and wraps it to 0 once it
        /// passes 32. The offset keeps advancing while inactive, but a redraw is requested only
        /// when the tool is active.
        /// </summary>
        private void AnimationTimer(object state)
        {
            _dashOffset = _dashOffset + (float)0.5;
            if (_dashOffset > 32)
                _dashOffset = 0;

            if (!toolIsActive)
            {
                return;
            }
            RequestDraw(false);
        }

        /// <summary>
        /// Draws 10 px triangular handles and records 10x10 hit rectangles. The top-left triangle
        /// is mirrored across the rectangle to get the other corners, and the top and right edge
        /// triangles are mirrored to get the bottom and left ones. Under a ratio constraint only
        /// the four corner arrows are drawn.
        /// </summary>
        private void DrawArrowHandles(Graphics g, Pen pen, Brush brush)
        {
            Rectangle rect = Drawing.Rectangle.Round(_selectionRectangleScreen);
            int length = 10;
            int height = 5;
            int middleHor = rect.Left + ((rect.Right - rect.Left) / 2) - length / 2;
            int middleVer = rect.Top + ((rect.Bottom - rect.Top) / 2) - length / 2;
            Point[] al, at, ar, ab, at1, ar1, ab1, al1;

            al = new[] { new Point(rect.Left - 1, rect.Top - 1), new Point(rect.Left + length - 3, rect.Top - 1), new Point(rect.Left - 1, rect.Top + length - 3) };
            _handleRect[TopLeft] = new Rectangle(rect.Left - 3, rect.Top - 3, length, length);

            at = new[] { new Point(middleHor, rect.Top + height - 3), new Point(middleHor + length, rect.Top + height - 3), new Point(middleHor + height, rect.Top - height) };
            _handleRect[TopMiddle] = new Rectangle(middleHor, rect.Top - height - 1, length, length);

            // Each point x is reflected as rect.Right + (rect.Left - x), which mirrors the
            // top-left triangle onto the top-right corner.
            ar = new[] { new Point(rect.Right + (rect.Left - al[0].X), al[0].Y), new Point(rect.Right + (rect.Left - al[1].X), al[1].Y), new Point(rect.Right + (rect.Left - al[2].X), al[2].Y) };
            _handleRect[TopRight] = new Rectangle(rect.Right - length + 3, rect.Top - 3, length, length);

            ab = new[] { new Point(al[0].X, rect.Bottom + (rect.Top - al[0].Y)), new Point(al[1].X, rect.Bottom + (rect.Top - al[1].Y)), new Point(al[2].X, rect.Bottom + (rect.Top - al[2].Y)) };
            _handleRect[BottomLeft] = new Rectangle(rect.Left - 3, rect.Bottom - length + 3, length, length);

            at1 = new[] { new Point(at[0].X, rect.Bottom + (rect.Top - at[0].Y)), new Point(at[1].X, rect.Bottom + (rect.Top - at[1].Y)), new Point(at[2].X, rect.Bottom + (rect.Top - at[2].Y)) };
            _handleRect[BottomMiddle] = new Rectangle(middleHor, rect.Bottom - height + 1, length, length);

            ar1 = new[] { new Point(ar[0].X, rect.Bottom + (rect.Top - ar[0].Y)), new Point(ar[1].X, rect.Bottom + (rect.Top - ar[1].Y)), new Point(ar[2].X, rect.Bottom + (rect.Top - ar[2].Y)) };
            _handleRect[BottomRight] = new Rectangle(rect.Right - length + 3, rect.Bottom - length + 3, length, length);

            ab1 = new[] { new Point(rect.Right - height + 3, middleVer), new Point(rect.Right - height + 3, middleVer + length), new Point(rect.Right + height, middleVer + height) };
            _handleRect[MiddleRight] = new Rectangle(rect.Right - height + 1, middleVer, length, length);

            al1 = new[] { new Point(rect.Left + (rect.Right - ab1[0].X), ab1[0].Y), new Point(rect.Left + (rect.Right - ab1[1].X), ab1[1].Y), new Point(rect.Left + (rect.Right - ab1[2].X), ab1[2].Y) };
            _handleRect[MiddleLeft] = new Rectangle(rect.Left - height - 1, middleVer, length, length);

            if (_constraintRatio == 0)
            {
                DrawArrow(g, pen, brush, at);
                DrawArrow(g, pen, brush, al1);
                DrawArrow(g, pen, brush, ab1);
                DrawArrow(g, pen, brush, at1);
            }

            DrawArrow(g, pen, brush, al);
            DrawArrow(g, pen, brush, ar);
            DrawArrow(g, pen, brush, ab);
            DrawArrow(g, pen, brush, ar1);
        }

        private void DrawArrow(Graphics g, Pen pen, Brush brush, Point[] arrow)
        {
            g.FillPolygon(brush, arrow);
            g.DrawPolygon(pen, arrow);
        }

        /// <summary>
        /// Places squares of the given size just outside each corner and edge midpoint; only the
        /// first recCount are painted.
        /// </summary>
        private void DrawSquareHandles(Graphics g, Pen pen, Brush brush, int size)
        {
            int recCount;
            Rectangle rect = Drawing.Rectangle.Round(_selectionRectangleScreen);

            int middleHor = rect.Left + ((rect.Right - rect.Left - size) / 2);
            int middleVer = rect.Top + ((rect.Bottom - rect.Top - size) / 2);

            _handleRect[TopLeft] = new Rectangle(rect.Left - size, rect.Top - size, size, size);
            _handleRect[TopMiddle] = new Rectangle(middleHor, rect.Top - size, size, size);
            _handleRect[TopRight] = new Rectangle(rect.Right, rect.Top - size, size, size);

            _handleRect[BottomLeft] = new Rectangle(rect.Left - size, rect.Bottom, size, size);
            _handleRect[BottomMiddle] = new Rectangle(middleHor, rect.Bottom, size, size);
            _handleRect[BottomRight] = new Rectangle(rect.Right, rect.Bottom, size, size);

            _handleRect[MiddleRight] = new Rectangle(rect.Right, middleVer, size, size);
            _handleRect[MiddleLeft] = new Rectangle(rect.Left - size, middleVer, size, size);

            // Do we limit the number of handles?
            if (_constraintRatio == 0)
                recCount = AllSizeHandles;
            else
                recCount = PrimarySizeHandles;

            for (int ix = 0; ix < recCount; ix++)
            {
                g.FillRectangle(brush, _handleRect[ix]);
                g.DrawRectangle(pen, _handleRect[ix]);
            }
        }

        /// <summary>
        /// Returns the first handle whose last-drawn rectangle contains the point. With a ratio
        /// only corners are tested, and with resizing disallowed it always returns NoHandle.
        /// </summary>
        private int SizingHandleAtPoint(Point location)
        {
            int recCount;

            if (!_allowResize)
                return NoHandle;

            // Do we allow mutiple handles?
            if (_constraintRatio == 0)
                recCount = AllSizeHandles;
            else
                recCount = PrimarySizeHandles;

            for (int ix = 0; ix < recCount; ix++)
            {
                if (_handleRect[ix].Contains(location))
                    return ix;
            }

            return NoHandle;
        }

        /// <summary>
        /// Returns the point that stays fixed while the handle is dragged: the opposite corner for
        /// corners, and a point on the opposite edge for side handles. MouseMove uses only that
        /// point's X for left/right handles and only its Y for top/bottom handles.
        /// </summary>
        private Point SizingHandleAnchorPoint(int handle)
        {
            PointF point;

            switch (handle)
            {
                case TopLeft:
                    point = new PointF(_selectionRectangleScreen.Right, _selectionRectangleScreen.Bottom);
                    break;

                case TopRight:
                    point = new PointF(_selectionRectangleScreen.Left, _selectionRectangleScreen.Bottom);
                    break;

                case BottomLeft:
                    point = new PointF(_selectionRectangleScreen.Right, _selectionRectangleScreen.Top);
                    break;

                case BottomRight:
                    point = new PointF(_selectionRectangleScreen.Left, _selectionRectangleScreen.Top);
                    break;

                case MiddleRight:
                    point = new PointF(_selectionRectangleScreen.Left, _selectionRectangleScreen.Top);
                    break;

                case MiddleLeft:
                    point = new PointF(_selectionRectangleScreen.Right, _selectionRectangleScreen.Top);
                    break;

                case TopMiddle:
                    point = new PointF(_selectionRectangleScreen.Left, _selectionRectangleScreen.Bottom);
                    break;

                case BottomMiddle:
                    point = new PointF(_selectionRectangleScreen.Left, _selectionRectangleScreen.Top);
                    break;

                default:
                    point = new PointF(_selectionRectangleScreen.Right, _selectionRectangleScreen.Bottom);
                    break;
            } // Switch

            return Point.Round(point);
        }


        /// <summary>
        /// Chooses a resize cursor matching the handle's drag direction. Over the body it shows the
        /// move cursor, and otherwise the default one.
        /// </summary>
        private Cursor SizingHandleCursor(Point location)
        {
            Cursor point;
            int handle = SizingHandleAtPoint(location);

            switch (handle)
            {
                case TopLeft:
                    point = Cursors.SizeNWSE;
                    break;

                case TopRight:
                    point = Cursors.SizeNESW;
                    break;

                case BottomLeft:
                    point = Cursors.SizeNESW;
                    break;

                case BottomRight:
                    point = Cursors.SizeNWSE;
                    break;

                case MiddleLeft:
                    point = Cursors.SizeWE;
                    break;

                case MiddleRight:
                    point = Cursors.SizeWE;
                    break;

                case TopMiddle:
                    point = Cursors.SizeNS;
                    break;

                case BottomMiddle:
                    point = Cursors.SizeNS;
                    break;

                default: // NoHandle

                    if (_selectionRectangleScreen.Contains(location))
                        point = Cursors.SizeAll;
                    else
                        point = Cursors.Default;
                    break;

            }  // switch

            return point;
        }

        /// <summary>
        /// Creates a new 2 px dashed pen whose offset animates the outline; the caller disposes it.
        /// </summary>
        private Pen GetSelectionPen(float _dashOffset)
        {

            Pen cropPen = new Pen(_selectionColor, 2.0F);
            cropPen.DashOffset = _dashOffset;
            cropPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            return cropPen;
        }
        #endregion

        #region Overrideable Methods
        public override void ImageChanged(PFImage pfImage, bool newSize)
        {
        }

        /// <summary>
        /// Restores high-quality rendering in the viewer and releases the label font and brush.
        /// </summary>
        public override void Dispose()
        {
            viewer.UseHighQuality = true;

            if (_selectionFont != null)
                _selectionFont.Dispose();

            if (_selectionBrush != null)
                _selectionBrush.Dispose();
        }

        #endregion


    }
}
