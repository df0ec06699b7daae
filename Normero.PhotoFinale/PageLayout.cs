using System;
using System.Collections.Generic;
using System.Drawing;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// One way of laying photos out on a sheet of paper: the paper size and the rectangles the
	/// photos are printed in, in inches. The rectangles are given for the page in its design
	/// orientation (portrait, unless the layout is fixed to landscape); a Dynamic layout turned to
	/// the other orientation has them transposed. A borderless layout prints up to the paper's
	/// edges.
	/// </summary>
	public class PageLayout
	{
		private string _name;
		private SizeF _paperSize;
		private PageOrientation _fixedOrientation = PageOrientation.Dynamic;
		private PageOrientation _orientation = PageOrientation.Portrait;
		private bool _borderless;
		private List<RectangleF> _photoRectangles = new List<RectangleF>();

		public PageLayout(string name, SizeF paperSize, PageOrientation fixedOrientation, bool borderless)
		{
			_name = name;
			_paperSize = paperSize;
			_fixedOrientation = fixedOrientation;
			_borderless = borderless;
			if (fixedOrientation != PageOrientation.Dynamic)
			{
				_orientation = fixedOrientation;
			}
		}

		/// <summary>
		/// A copy with its own orientation, for a page that keeps its layout.
		/// </summary>
		public PageLayout Clone()
		{
			PageLayout copy = (PageLayout)MemberwiseClone();
			copy._photoRectangles = new List<RectangleF>(_photoRectangles);
			return copy;
		}

		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The paper, portrait (its width is the shorter side), in inches.
		/// </summary>
		public SizeF PaperSize
		{
			get { return _paperSize; }
		}

		/// <summary>
		/// Dynamic when the user chooses the orientation; else the one orientation of the layout.
		/// </summary>
		public PageOrientation FixedOrientation
		{
			get { return _fixedOrientation; }
		}

		/// <summary>
		/// The orientation the page is printed in; a fixed layout keeps its own.
		/// </summary>
		public PageOrientation Orientation
		{
			get { return _orientation; }
			set
			{
				if (_fixedOrientation == PageOrientation.Dynamic)
				{
					_orientation = value;
				}
			}
		}

		public bool Borderless
		{
			get { return _borderless; }
		}

		public int PhotoCount
		{
			get { return _photoRectangles.Count; }
		}

		/// <summary>
		/// Adds a photo's place, in inches, on the page in its design orientation.
		/// </summary>
		public void AddPhotoRectangle(RectangleF rectangle)
		{
			_photoRectangles.Add(rectangle);
		}

		/// <summary>
		/// The page in its orientation, in inches.
		/// </summary>
		public SizeF PageSize
		{
			get
			{
				float shortSide = Math.Min(_paperSize.Width, _paperSize.Height);
				float longSide = Math.Max(_paperSize.Width, _paperSize.Height);
				if (_orientation == PageOrientation.Landscape)
				{
					return new SizeF(longSide, shortSide);
				}
				return new SizeF(shortSide, longSide);
			}
		}

		/// <summary>
		/// The photos' places on the page in its orientation, in inches.
		/// </summary>
		public RectangleF GetPhotoRectangle(int index)
		{
			RectangleF rectangle = _photoRectangles[index];
			if (_fixedOrientation == PageOrientation.Dynamic && _orientation == PageOrientation.Landscape)
			{
				return new RectangleF(rectangle.Y, rectangle.X, rectangle.Height, rectangle.Width);
			}
			return rectangle;
		}
	}
}
