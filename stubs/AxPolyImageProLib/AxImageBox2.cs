// Stands in for the AxPolyImageProLib.AxImageBox2 ActiveX control (no ActiveX under Mono): a
// WinForms control that shows the image of a managed ImageBox2Class (stubs/PolyImageProLib),
// scaled to fit the control or at full size, centred or at the top left, lets the user drag a
// larger image about, and brings a newly loaded image in with a transition. It has the members
// the program calls.
namespace AxPolyImageProLib
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Threading;
	using System.Windows.Forms;
	using PolyImageProLib;

	public class AxImageBox2 : Control, ISupportInitialize
	{
		private readonly ImageBox2Class _box = new ImageBox2Class();
		private MouseFunctionType _mouseFunction = MouseFunctionType.NoMouseFunction;
		private bool _centerImage;
		private string _loadInProgressString = "";
		private AxHost.State _ocxState;
		private Point _offset = Point.Empty;
		private Point _dragFrom;
		private bool _dragging;

		public AxImageBox2()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.Black;
		}

		/// <summary>
		/// The saved state of the ActiveX control; a stand-in has none to restore, so it is kept.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AxHost.State OcxState
		{
			get { return _ocxState; }
			set { _ocxState = value; }
		}

		public virtual string ImageComments
		{
			get { return _box.ImageComments; }
			set { _box.ImageComments = value; }
		}

		/// <summary>
		/// Text shown while an image loads. Loading here finishes within the call, so it is kept.
		/// </summary>
		public virtual string LoadInProgressString
		{
			get { return _loadInProgressString; }
			set { _loadInProgressString = value; }
		}

		/// <summary>
		/// With PanningFunction, dragging with the mouse moves an image larger than the control.
		/// </summary>
		public virtual MouseFunctionType MouseFunction
		{
			get { return _mouseFunction; }
			set { _mouseFunction = value; }
		}

		/// <summary>
		/// Whether the image stands in the middle of the control rather than at its top left.
		/// </summary>
		public virtual bool CenterImage
		{
			get { return _centerImage; }
			set
			{
				_centerImage = value;
				Invalidate();
			}
		}

		public virtual bool Load(string ImageName, short Page)
		{
			bool loaded = _box.Load(ImageName, Page);
			Shown();
			return loaded;
		}

		public virtual bool LoadBitmap(int BitmapHandle)
		{
			bool loaded = _box.LoadBitmap(BitmapHandle);
			Shown();
			return loaded;
		}

		public virtual bool LoadDIB(object DIB)
		{
			bool loaded = _box.LoadDIB(DIB);
			Shown();
			return loaded;
		}

		public virtual object GetDIB()
		{
			return _box.GetDIB();
		}

		public virtual void Unload()
		{
			_box.Unload();
			Shown();
		}

		public virtual void OpBrightness(short Percent)
		{
			_box.OpBrightness(Percent);
			Invalidate();
		}

		public virtual void OpContrast(short Percent)
		{
			_box.OpContrast(Percent);
			Invalidate();
		}

		public virtual void OpHSVAdjust(short PercentHue, short PercentSaturation, short PercentValue)
		{
			_box.OpHSVAdjust(PercentHue, PercentSaturation, PercentValue);
			Invalidate();
		}

		public virtual void OpRGBAdjust(short PercentRed, short PercentGreen, short PercentBlue)
		{
			_box.OpRGBAdjust(PercentRed, PercentGreen, PercentBlue);
			Invalidate();
		}

		public virtual bool OpSetColorPoint(ColorPointType ColorPoint, short Red, short Green, short Blue)
		{
			bool done = _box.OpSetColorPoint(ColorPoint, Red, Green, Blue);
			Invalidate();
			return done;
		}

		public virtual void OpUnsharpMaskEx(double Radius, short Percentage, short Threshold)
		{
			_box.OpUnsharpMaskEx(Radius, Percentage, Threshold);
			Invalidate();
		}

		public virtual void OpBlur(short PercentBlur)
		{
			_box.OpBlur(PercentBlur);
			Invalidate();
		}

		/// <summary>
		/// Shows the image now loaded by a transition from what the control showed before: wipes
		/// from a side, blinds, louvres, or a box opening from the centre; the other effects and
		/// Dissolve fade one picture into the other. EffectSpeed is the length in hundredths of a
		/// second.
		/// </summary>
		public virtual void DisplayWithEffect(TransitionEffectType Effect, short EffectSpeed, bool Dissolve)
		{
			if (!IsHandleCreated || ClientSize.Width <= 0 || ClientSize.Height <= 0)
			{
				Invalidate();
				return;
			}
			Rectangle client = ClientRectangle;
			using (Bitmap before = new Bitmap(client.Width, client.Height))
			using (Bitmap after = new Bitmap(client.Width, client.Height))
			{
				DrawToBitmap(before, client);
				using (Graphics g = Graphics.FromImage(after))
					Render(g);

				const int steps = 10;
				int pause = Math.Max(0, (int)EffectSpeed) * 10 / steps;
				using (Graphics screen = CreateGraphics())
				using (Bitmap frame = new Bitmap(client.Width, client.Height))
				using (Graphics g = Graphics.FromImage(frame))
				{
					for (int step = 1; step <= steps; step++)
					{
						float t = (float)step / steps;
						g.DrawImageUnscaled(before, 0, 0);
						using (Region clip = Dissolve ? null : Clip(Effect, t, client))
						using (System.Drawing.Imaging.ImageAttributes fade = new System.Drawing.Imaging.ImageAttributes())
						{
							if (clip != null)
								g.Clip = clip;
							else
							{
								System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
								matrix.Matrix33 = t;
								fade.SetColorMatrix(matrix);
							}
							g.DrawImage(after, client, 0, 0, client.Width, client.Height, GraphicsUnit.Pixel, fade);
							g.ResetClip();
						}
						screen.DrawImageUnscaled(frame, 0, 0);
						Thread.Sleep(pause);
					}
				}
			}
			Invalidate();
		}

		/// <summary>
		/// The part of the control the new picture covers at time t (0 to 1) of a transition; null
		/// for an effect that fades instead.
		/// </summary>
		private static Region Clip(TransitionEffectType effect, float t, Rectangle r)
		{
			int w = (int)(r.Width * t), h = (int)(r.Height * t);
			Region region;
			switch (effect)
			{
				case TransitionEffectType.WipeFromLeftEffect:
					return new Region(new Rectangle(0, 0, w, r.Height));
				case TransitionEffectType.WipeFromRightEffect:
					return new Region(new Rectangle(r.Width - w, 0, w, r.Height));
				case TransitionEffectType.WipeFromTopEffect:
					return new Region(new Rectangle(0, 0, r.Width, h));
				case TransitionEffectType.WipeFromBottomEffect:
					return new Region(new Rectangle(0, r.Height - h, r.Width, h));
				case TransitionEffectType.CenterEffect:
					return new Region(new Rectangle((r.Width - w) / 2, (r.Height - h) / 2, w, h));
				case TransitionEffectType.BlindsEffect:
				case TransitionEffectType.LouvresEffect:
					const int bands = 8;
					region = new Region(Rectangle.Empty);
					for (int i = 0; i < bands; i++)
					{
						if (effect == TransitionEffectType.BlindsEffect)
							region.Union(new Rectangle(0, i * r.Height / bands, r.Width, (int)Math.Ceiling(r.Height / (float)bands * t)));
						else
							region.Union(new Rectangle(i * r.Width / bands, 0, (int)Math.Ceiling(r.Width / (float)bands * t), r.Height));
					}
					return region;
			}
			return null;
		}

		/// <summary>
		/// Where the image stands in the control: scaled to fit inside it when AutoscaleImage is
		/// set, centred when CenterImage is set, moved by the user's dragging.
		/// </summary>
		private Rectangle Placement()
		{
			Bitmap image = _box.Image;
			Size size = image.Size;
			Size client = ClientSize;
			if (_box.AutoscaleImage && client.Width > 0 && client.Height > 0)
			{
				double scale = Math.Min((double)client.Width / size.Width, (double)client.Height / size.Height);
				size = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
			}
			Point at = _centerImage ? new Point((client.Width - size.Width) / 2, (client.Height - size.Height) / 2) : Point.Empty;
			return new Rectangle(at.X + _offset.X, at.Y + _offset.Y, size.Width, size.Height);
		}

		private void Render(Graphics g)
		{
			g.Clear(BackColor);
			if (_box.Image == null)
				return;
			g.InterpolationMode = InterpolationMode.HighQualityBilinear;
			g.DrawImage(_box.Image, Placement());
		}

		private void Shown()
		{
			_offset = Point.Empty;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Render(e.Graphics);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (_mouseFunction == MouseFunctionType.PanningFunction && e.Button == MouseButtons.Left && _box.Image != null)
			{
				_dragging = true;
				_dragFrom = e.Location;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!_dragging)
				return;
			Rectangle placed = Placement();
			Size client = ClientSize;
			int x = _offset.X + e.X - _dragFrom.X;
			int y = _offset.Y + e.Y - _dragFrom.Y;
			// An image side larger than the control moves only as far as its edges allow.
			int baseX = placed.X - _offset.X, baseY = placed.Y - _offset.Y;
			x = placed.Width > client.Width ? Math.Min(-baseX, Math.Max(client.Width - placed.Width - baseX, x)) : _offset.X;
			y = placed.Height > client.Height ? Math.Min(-baseY, Math.Max(client.Height - placed.Height - baseY, y)) : _offset.Y;
			_offset = new Point(x, y);
			_dragFrom = e.Location;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_dragging = false;
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_box.Unload();
			base.Dispose(disposing);
		}
	}
}
