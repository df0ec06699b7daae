/*
 * Turns mouse drags on the viewer into brush strokes. A press starts a stroke at the image point
 * under the cursor, each move with the button held paints the points from the last image point to
 * the current one, and release ends the stroke. bHaveMouse and ptLast carry stroke state between
 * the handlers, and each painted step asks for a repaint through RequestDraw.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for BrushTool.
	/// </summary>
	public class BrushTool : Tool
	{
		// Display
		protected Cursor crosshairs;
		protected Cursor crosshairsPress;

		protected bool bHaveMouse = false;
		protected PhotoBrush brush;

		protected Point ptOriginal = new Point();
		protected Point ptLast = new Point();

		#region Events

		public delegate void StatusInfoChangedEventHandler(string status);

		public event StatusInfoChangedEventHandler StatusInfoChanged;

		#endregion Events

		public BrushTool(Viewer viewer, PhotoBrush brush) : base(viewer)
		{
			this.brush = brush;

			if (!ControlSystem.DesignMode)
			{
				crosshairs = ResourceUtil.GetCursor("Normero.PhotoFinale.Imaging.Images.crosshairs.cur");
				crosshairsPress = ResourceUtil.GetCursor("Normero.PhotoFinale.Imaging.Images.crosshairspress.cur");
			}
			else
			{
				crosshairs = Cursors.Default;
				crosshairsPress = Cursors.Default;
			}
		}

		private void DisplayStatus()
		{
			if (StatusInfoChanged != null)
			{
				PointF imagePoint = viewer.GetImagePoint(Cursor.Position, viewer.Zoom);
				string imageCoords = "   Location (" + imagePoint.X + "," + imagePoint.Y + ")  ";
				string mouseCoords = "   Mouse (" + Cursor.Position.X + "," + Cursor.Position.Y + ")  ";
				StatusInfoChanged(imageCoords + mouseCoords);
			}
		}

		#region Tool Members

		public override void Draw(Graphics g)
		{
		}

		public override void Initialize()
		{
		}

		public override bool MouseDown(MouseEventArgs e, Keys keys)
		{
			// Press is gated by Enabled, while move and release are gated by Visible.
			if (enabled)
			{
				Cursor.Current = crosshairsPress;
				bHaveMouse = true;

				Point pt = viewer.GetImagePoint(new PointF(e.X, e.Y), viewer.Zoom);
				ptLast = pt;

				brush.DragStartLocation = ptLast;

				// An X of -1 from GetImagePoint is treated as off the image, so such a press
				// records the drag start but paints nothing.
				if(ptLast.X != -1)
				{
					brush.StartStroke(ptLast, e, keys);
					brush.Draw(ptLast, e, keys);
					RequestDraw(true);
				}
				
				// true implies no other tool gets to handle this event
				return true;
			}

			return false;
		}

		public override bool MouseMove(MouseEventArgs e, Keys keys)
		{
			if (!toolIsActive) return false;

			DisplayStatus();

			if(bHaveMouse)
			{
				Point pt = viewer.GetImagePoint(new PointF(e.X, e.Y), viewer.Zoom);

				// Filling the gap keeps fast moves from leaving holes; ptLast is updated even off
				// the image, so re-entering starts fresh instead of bridging across.
				if (ptLast.X != -1 && pt.X != -1 && ptLast != pt)
				{
					DrawBrushedLine(ptLast, pt, e, keys);
				}
				else if (pt.X != -1)
				{
					brush.Draw(pt, e, keys);
				}

				ptLast = pt;

				Cursor.Current = crosshairsPress;
				RequestDraw(true);
			}
			else
			{
				Cursor.Current = crosshairs;
			}
			return true;
		}

		private void DrawBrushedLine(Point start, Point end, MouseEventArgs e, Keys keys)
		{
			// After the swap below, deltay holds the difference on the longer axis and deltax the
			// shorter, so each step moves one pixel on the longer axis. Example: (10,10) to
			// (13,11) gives derr 1/3 and paints (10,10), (11,10), (12,10); the end point is
			// excluded, and zero differences run no steps.
			bool isSteep = false;
			int ystep;
			int deltax = end.Y-start.Y;
			int deltay = end.X-start.X;

			if (Math.Abs(deltax) > Math.Abs(deltay))
			{             
				int t = deltax;
				deltax = deltay;
				deltay = t;
				isSteep = true;
			}

			if (deltay < 0)
				ystep = -1;
			else
				ystep = 1;

			double derr;

			if (deltay == 0)
				derr = deltax;
			else
				derr = (double)deltax / (double)deltay;

			int x;

			if (isSteep)
			{
				for (x = 0; x != deltay; x += ystep)
				{
					brush.Draw(new Point(start.X + (int)(x * derr),	start.Y + x), e, keys);
				}
			}
			else
			{
				for (x = 0; x != deltay; x += ystep)
				{
					brush.Draw(new Point(start.X + x, start.Y + (int)(x * derr)), e, keys);
				}
			}
		}

		public override bool MouseUp(MouseEventArgs e, Keys keys)
		{
			if (!toolIsActive)
			{
				return false;
			}

			bHaveMouse = false;

			Point pt = new Point(e.X, e.Y);

			brush.EndStroke(pt, e, keys);
			RequestDraw(true);
			return true;
		}

		public override void ImageChanged(PFImage pfImage, bool newSize)
		{
			brush.ImageChanged(pfImage, newSize);
		}

		public override void Dispose()
		{
		}

		#endregion
	}
}
