#region

using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTor;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Brushes the red out of eyes. Each dab works on the round area of BrushRadius pixels about
	/// the point: the red pixels there (not skin) move toward a dark grey, worked out from the untouched copy
	/// so that brushing over a spot again goes no further than that grey. Strength (0 to 10) is how
	/// far one dab moves them; Darkness (0 to 10) how dark the grey is. Holding Control brings the
	/// untouched pixels back instead (partial undo); holding Shift blends, the dab fading from full
	/// at the centre to nothing at its edge.
	/// </summary>
	public unsafe class RedEyeBrush : PhotoBrush
	{
		/// <summary>
		/// The dab's radius in image pixels.
		/// </summary>
		public const int BrushRadius = 6;

		private int _strength;
		private int _darkness;

		public RedEyeBrush(int strength, int darkness, PFImage originalImage, PFImage image, GridCommand command)
			: base(originalImage, image, command)
		{
			_strength = strength;
			_darkness = darkness;
		}

		public int Strength
		{
			get { return _strength; }
			set { _strength = value; }
		}

		public int Darkness
		{
			get { return _darkness; }
			set { _darkness = value; }
		}

		public override void Draw(Point location, MouseEventArgs e, Keys keys)
		{
			bool restore = (keys & Keys.Control) == Keys.Control;
			bool blend = (keys & Keys.Shift) == Keys.Shift;

			SaveUndoArea(new Point(location.X - BrushRadius, location.Y - BrushRadius), new Point(location.X + BrushRadius, location.Y + BrushRadius));

			float strength = _strength / 10f;
			float shade = 1f - _darkness / 20f;
			int left = Math.Max(0, location.X - BrushRadius);
			int right = Math.Min(_image.Width - 1, location.X + BrushRadius);
			int top = Math.Max(0, location.Y - BrushRadius);
			int bottom = Math.Min(_image.Height - 1, location.Y + BrushRadius);
			for (int y = top; y <= bottom; y++)
			{
				for (int x = left; x <= right; x++)
				{
					int dx = x - location.X;
					int dy = y - location.Y;
					double distance = Math.Sqrt(dx * dx + dy * dy);
					if (distance > BrushRadius)
						continue;
					float weight = blend ? (float)(1.0 - distance / (BrushRadius + 1)) : 1f;

					PixelData* original = _originalImage.PixelAt(x, y);
					PixelData* pixel = _image.PixelAt(x, y);
					float r;
					float g;
					float b;
					if (restore)
					{
						r = original->Red;
						g = original->Green;
						b = original->Blue;
					}
					else
					{
						// Only red pixels change, the more the redder: not at all up to red 1.3
						// times the larger of green and blue (skin), fully from twice it (a red
						// pupil).
						float redness = (original->Red / (float)Math.Max(1, (int)Math.Max(original->Green, original->Blue)) - 1.3f) / 0.7f;
						if (redness <= 0)
							continue;
						float grey = (original->Green + original->Blue) / 2f * shade;
						r = grey;
						g = original->Green * shade;
						b = original->Blue * shade;
						weight *= strength * Math.Min(1f, redness);
					}
					pixel->Red = Move(pixel->Red, r, weight);
					pixel->Green = Move(pixel->Green, g, weight);
					pixel->Blue = Move(pixel->Blue, b, weight);
				}
			}
		}

		/// <summary>
		/// The value moved from current toward target by weight (0 stays, 1 arrives).
		/// </summary>
		private static byte Move(byte current, float target, float weight)
		{
			float value = current + (target - current) * weight;
			return (byte)Math.Max(0, Math.Min(255, (int)(value + 0.5f)));
		}
	}
}
