/*
 * DrawingPanel skips background erasing so callers can repaint it rapidly themselves.
 * ColorSelectorBaseData lazily builds a shared sorted list of the named colors on Color, with a
 * matching list of swatch images whose positions equal each item's ImageIndex. ToolTipInfo is a
 * borderless form that measures up to three messages, chooses a balloon image by text width and
 * row count, shapes the window to that image's outline, and paints the text itself while its
 * labels stay hidden.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Controls
{
	#region DrawingPanel

	/// <summary>
	/// SUMMARY: Used when you need to draw something real fast.  You call the panel's OnPaint or OnPaintBackground from a loop to animate your drawing
	/// </summary>
	/// <DATE>8/20/2003</DATE>
	public class DrawingPanel : Panel
	{
		public DrawingPanel()
		{
		}

		/// <summary>
		/// The base method is not called, so the background is never erased before a paint; only
		/// when ControlSystem.DesignMode is true is the panel cleared to BackColor.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pe)
		{
			if (ControlSystem.DesignMode) pe.Graphics.Clear(this.BackColor);
		}
	} // DrawingPanel
	#endregion

	public class ColorSelectorBaseData
	{
		/// <summary>
		/// Shared by every caller; images are appended in the same loop that assigns ImageIndex, so
		/// an item's index is its image's position.
		/// </summary>
		private static ImageList _imageColorSelectorBaseData = new ImageList();
		private static Size _size = new Size(20, 14);
		private static Rectangle _rect = new Rectangle(2, 1, 17, 11);
		/// <summary>
		/// Stays null until Items is first read, which triggers the build.
		/// </summary>
		private static SortedList _colorList;
		
		public ColorSelectorBaseData()
		{
		}

		#region Properties

		public static ImageList ImageList
		{
			get { return _imageColorSelectorBaseData; }
		}
		#endregion

		public static SortedList Items
		{
			get
			{
				if (_colorList == null)
					BuildSortedColorSelectorBaseData();
				return _colorList;
			}
		}

		/// <summary>
		/// Reads every Color-typed property of Color through reflection; these are static, so
		/// GetValue takes a null target. It then walks the sorted list to give each item its index,
		/// name and swatch: a 20x14 white bitmap with the color filled into a 2,1,17,11 rectangle
		/// and outlined in 1-pixel black.
		/// </summary>
		private static void BuildSortedColorSelectorBaseData()
		{
			Type type = typeof(Color);
			PropertyInfo[] props = type.GetProperties();

			Pen pen = new Pen(Color.Black, 1);		
			_colorList = new SortedList();

			_imageColorSelectorBaseData.ImageSize = _size;
	
			
			// alloc early since ColorAdd uses it
			ColorAdd(Color.White);

			// White comes back here as a property, but its key already exists and it is skipped.
			// Transparent has the same hue, brightness and saturation as White, so it is dropped
			// too.
			for (int i = 0; i < props.Length; i++)
			{
				if (props[i].PropertyType != typeof(Color))
					continue;
				Color color = (Color)((PropertyInfo)props[i]).GetValue(null, null);
				ColorAdd(color);
			}

			int imageIndex = 0;
			foreach (DictionaryEntry kvp in _colorList)
			{
				ColorItem colorItem = (ColorItem)kvp.Value;
				colorItem.ImageIndex = imageIndex;

				Image img = new Bitmap(_size.Width, _size.Height);
				colorItem.Name = colorItem.Color.Name;

				Graphics g = Graphics.FromImage(img);
				g.Clear(Color.White);
				SolidBrush brush = new SolidBrush(colorItem.Color);
				g.FillRectangle(brush, _rect);
				g.DrawRectangle(pen, _rect);
				brush.Dispose();
				g.Dispose();
				_imageColorSelectorBaseData.Images.Add(img);
				imageIndex++;
			}
			pen.Dispose();
		}

		/// <summary>
		/// The key is hue, brightness and saturation, each formatted "000.000", compared as
		/// strings. Grays (saturation 0) get a "999" prefix and sort last. Hues below RoyalBlue's
		/// get "998" and sort just before the grays. So the order runs from RoyalBlue's hue upward,
		/// then lower hues, then grays. Red (hue 0, brightness 0.5, saturation 1) gives
		/// "998000.000000.500001.000". Colors with identical keys keep only the first one added.
		/// </summary>
		private static void ColorAdd(Color color)
		{
			ColorItem colorItem = new ColorItem();
			colorItem.Color = color;
			string key = "";
	
			// some tweaking to sort the colors based on the way we want them
			string hue = colorItem.Color.GetHue().ToString("000.000");
			string bright = colorItem.Color.GetBrightness().ToString("000.000");
			string sat = colorItem.Color.GetSaturation().ToString("000.000");
			if (colorItem.Color.GetSaturation() == 0)
				hue = "999" + hue;
			else
			{
				if (colorItem.Color.GetHue() < Color.RoyalBlue.GetHue())
					hue = "998" + hue;
			}
			key = hue + bright + sat;
			if (!(_colorList.Contains(key)))
			{
				if (colorItem != null)
					_colorList.Add(key, colorItem);
			}
		}

	} // Class ColorSelectorBaseData

	#region ToolTipInfo
	/// <summary>
	/// SUMMARY: Like standard tooltip, only multiple rows and linefeeds are allowed
	/// </summary>
	/// <DATE>11/25/2003</DATE>
	public class ToolTipInfo : Form
	{
		#region Constants

		private const string BaseImageName			= "Alpha90-ToolTipInfo";
		/// <summary>
		/// Pixels subtracted from the target X so the balloon's pointer lands on the point; the
		/// short offset is used only for the narrow one-row balloon.
		/// </summary>
		private const int LongOffset				= 170;
		private const int ShortOffset				= 121;
		/// <summary>
		/// Width thresholds in pixels: text at most 105 wide can use the narrow balloon, at most
		/// 155 gets medium labels, and wider text gets 214, which is also the wrap width passed to
		/// Measure.
		/// </summary>
		private const int BalloonShortText			= 105;
		private const int BalloonMediumText			= 155;
		private const int BalloonLargeText			= 214;
		/// <summary>
		/// Index into _regionImage and suffix of the resource name; values run 1 to 7 in an array
		/// of 8.
		/// </summary>
		private const int OneRowHigh_NarrowWidth	= 1;
		private const int OneRowHight_MediumWidth	= 2;
		private const int TwoRowsHigh_MediumWidth	= 3;
		private const int TwoRowsHigh_LongWidth		= 4;
		private const int ThreeRowsHigh_LongWidth	= 5;
		private const int FourRowsHigh_LongWidth	= 6;
		private const int FiveRowsHigh_LongWidth	= 7;
		#endregion

		#region Data

		/// <summary>
		/// Static cache shared by all instances; each balloon image is loaded once and then copied
		/// on every show.
		/// </summary>
		private static Bitmap[] _regionImage		= new Bitmap[8];
		private Label label1;
		private Label label3;
		private Label label2;
		private int _balloonPointerOffset;
		/// <summary>
		/// 3 when the balloon is mirrored, shifting the painted text right to match; otherwise 0.
		/// </summary>
		private int _reverseOffset;
		private bool _drawLabel1;
		private bool _drawLabel2;
		private bool _drawLabel3;
		private Font _font;
		float _fontHeight;
		#endregion

		#region CTOR
		public ToolTipInfo()
		{
			InitializeComponent();
			_balloonPointerOffset = LongOffset;
			_font = label1.Font;
			// Used by SetText to turn the measured height of the third message into a row count.
			_fontHeight = _font.GetHeight();
		}
		#endregion

		#region Public
		public void Show(Point screenPoint, string message1)
		{
			SetText(screenPoint, message1, "", "");
		}

		public void Show(Point screenPoint, string message1, string message2)
		{
			SetText(screenPoint, message1, message2, "");
		}

		public void Show(Point screenPoint, string message1, string message2, string message3)
		{
			SetText(screenPoint,  message1,  message2,  message3);
		}
		#endregion

		#region PriCTOR

		/// <summary>
		/// Labels only store text; the flags decide what Paint draws. With a third message, rows
		/// are its measured height divided by the font height: 40 pixels with a 13-pixel font gives
		/// 3, so the four-row image is used. Otherwise two messages pick medium or long width, and
		/// one message picks narrow or medium. The offset resets to the long value on each call.
		/// </summary>
		protected void SetText(Point screenPoint, string message1, string message2, string message3)
		{
			_balloonPointerOffset = LongOffset;

			Size size1 = StringUtil.Measure(message1, _font, BalloonLargeText);
			Size size2 = StringUtil.Measure(message2, _font, BalloonLargeText);
			Size size3 = StringUtil.Measure(message3, _font, BalloonLargeText);

			int maxWidth = Math.Max(size1.Width, size2.Width);
			maxWidth = Math.Max(maxWidth, size3.Width);
			
			if (maxWidth <= BalloonMediumText)
			{
				label1.Width = BalloonMediumText;
				label2.Width = BalloonMediumText;
				label3.Width = BalloonMediumText;
			}
			else
			{
				label1.Width = BalloonLargeText;
				label2.Width = BalloonLargeText;
				label3.Width = BalloonLargeText;
			}

			if (message1 != "")
			{
				label1.Text = message1;
				_drawLabel1 = true;
			}
			else
				_drawLabel1 = false;

			if (message2 != "")
			{
				label2.Text = message2;
				_drawLabel2 = true;
			}
			else
				_drawLabel2 = false;

			if (message3 != "")
			{
				label3.Text = message3;
				_drawLabel3 = true;
			}
			else
				_drawLabel3 = false;

			if (message3 != "")
			{
				int visibleRows = (int)(size3.Height / _fontHeight);
				if (visibleRows == 1)
					ResizeForm(screenPoint, ThreeRowsHigh_LongWidth);

				if (visibleRows == 2 || visibleRows == 3)
					ResizeForm(screenPoint, FourRowsHigh_LongWidth);

				if (visibleRows >= 4)
					ResizeForm(screenPoint, FiveRowsHigh_LongWidth);
			}
			else
			{
				if (message2 != "")
				{
					if (maxWidth <= BalloonMediumText)
						ResizeForm(screenPoint, TwoRowsHigh_MediumWidth);
					else
						ResizeForm(screenPoint, TwoRowsHigh_LongWidth);
				}
				else
				{
					if (maxWidth <= BalloonShortText)
					{
						_balloonPointerOffset = ShortOffset;
						ResizeForm(screenPoint, OneRowHigh_NarrowWidth);
					}
					else
					{
						ResizeForm(screenPoint, OneRowHight_MediumWidth);
					}
				}
			}
		}
		#endregion

		#region PriCTOR

		/// <summary>
		/// Example: X = 100 gives 100 - 170 = -70, off the left edge, so the image is mirrored and
		/// X becomes -70 + 170 - 10 = 90. Y rises by the image height minus 3 so the balloon sits
		/// above the point. Failures are logged, not rethrown.
		/// </summary>
		protected void ResizeForm(Point screenPoint, int windowSize)
		{
			Bitmap tempImage = null;
			Bitmap oldRegionImage  = null;
			try
			{
				if(_regionImage[windowSize] == null)
					_regionImage[windowSize] = ResourceUtil.GetBitmap("Normero.PhotoFinale.Controls.Images." + BaseImageName + windowSize + ".png");
				tempImage = (Bitmap)ImageUtil.Copy(_regionImage[windowSize]);
				screenPoint.X -= _balloonPointerOffset;
				if (screenPoint.X < 0)
				{
					tempImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
					screenPoint.X += _balloonPointerOffset;
					screenPoint.X -= 10;
					_reverseOffset = 3;
				}
				else
 					_reverseOffset = 0;
				screenPoint.Y -= tempImage.Height - 3;

				GraphicsPath graphPath = ImageUtil.GraphicsPathFromImage(tempImage);

				this.Left = screenPoint.X;
				this.Top = screenPoint.Y;
				this.Width = tempImage.Width;
				this.Height = tempImage.Height;
				// The previous background is disposed in finally only after the new copy replaces
				// it, so the form never holds a disposed image.
				oldRegionImage = (Bitmap)this.BackgroundImage;
				this.BackgroundImage = tempImage;
				this.Region = new Region(graphPath);
				Win32.ShowWindow(this.Handle, 4);
			} 
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				if (oldRegionImage != null)
					oldRegionImage.Dispose();
				
			}
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(207, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "line 1";
			this.label1.Visible = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(9, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(205, 86);
			this.label3.TabIndex = 0;
			this.label3.Text = "line 3 - multiple rows allowed";
			this.label3.Visible = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(9, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(205, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "line 2";
			this.label2.Visible = false;
			// 
			// ToolTipInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(225)));
			this.ClientSize = new System.Drawing.Size(219, 131);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ToolTipInfo";
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ToolTipInfo";
			this.TransparencyKey = System.Drawing.Color.Transparent;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolTipInfo_Paint);
			this.Click += new System.EventHandler(this.ToolTipInfo_Click);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Draws all three lines with label1's font, in the label rectangles shifted by
		/// _reverseOffset, because the labels themselves stay invisible.
		/// </summary>
		private void ToolTipInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// I would have thought the background color would make it so a text area covers up the opaque area top right of the graphic
				// Seems the background color attribute work much the same as it does for a image
				Rectangle rect;
				string text;

				if(_drawLabel1)
				{
					rect = new Rectangle(label1.Location, label1.Size);
					text = label1.Text;
					rect.Offset(_reverseOffset, 0);
					e.Graphics.DrawString(text, _font, Brushes.Black, rect);
				}
				if(_drawLabel2)
				{
					rect = new Rectangle(label2.Location, label2.Size);
					text = label2.Text;
					rect.Offset(_reverseOffset, 0);
					e.Graphics.DrawString(text, _font, Brushes.Black, rect);
				}
				if(_drawLabel3)
				{
					rect = new Rectangle(label3.Location, label3.Size);
					text = label3.Text;
					rect.Offset(_reverseOffset, 0);
					e.Graphics.DrawString(text, _font, Brushes.Black, rect);
				}
			} 
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		/// <summary>
		/// Clicking the balloon hides it; the form is kept for the next Show.
		/// </summary>
		private void ToolTipInfo_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}		
	}
	#endregion
} // Namespace Controls
