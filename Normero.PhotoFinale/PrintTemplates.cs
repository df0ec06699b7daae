using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The print layouts of the print templates folder, by paper. Each *.xml file there holds
	/// papers and their layouts, sizes in inches:
	/// &lt;PrintTemplates&gt;
	///   &lt;Paper Name='8.5" x 11"' Width="8.5" Height="11"&gt;
	///     &lt;Layout Name="Full Page" Orientation="Dynamic" Borderless="false"&gt;
	///       &lt;Photo X="0.25" Y="0.5" Width="8" Height="10" /&gt;
	///     &lt;/Layout&gt;
	///   &lt;/Paper&gt;
	/// &lt;/PrintTemplates&gt;
	/// Orientation is Portrait, Landscape or Dynamic (the user turns the page; the photos are then
	/// given for portrait).
	/// </summary>
	public class PrintTemplates
	{
		private static SortedList _items = new SortedList();

		/// <summary>
		/// Paper name to the ArrayList of its PageLayouts, in file order.
		/// </summary>
		public static SortedList Items
		{
			get { return _items; }
		}

		/// <summary>
		/// Reads the templates of the folder anew. A file that can't be read is logged and left
		/// out.
		/// </summary>
		public static void Parse(string directory)
		{
			_items = new SortedList();
			if (!Directory.Exists(directory))
			{
				return;
			}

			string[] files = Directory.GetFiles(directory, "*.xml");
			Array.Sort(files);
			foreach (string file in files)
			{
				try
				{
					XmlDocument document = new XmlDocument();
					document.Load(file);
					foreach (XmlElement paper in document.DocumentElement.SelectNodes("Paper"))
					{
						ParsePaper(paper);
					}
				}
				catch (Exception ex)
				{
					Log.Exception(ex);
				}
			}
		}

		private static void ParsePaper(XmlElement paper)
		{
			string paperName = paper.GetAttribute("Name");
			SizeF paperSize = new SizeF(Number(paper, "Width"), Number(paper, "Height"));

			ArrayList layouts = (ArrayList)_items[paperName];
			if (layouts == null)
			{
				layouts = new ArrayList();
				_items[paperName] = layouts;
			}

			foreach (XmlElement layoutElement in paper.SelectNodes("Layout"))
			{
				PageOrientation orientation = PageOrientation.Dynamic;
				if (layoutElement.HasAttribute("Orientation"))
				{
					orientation = (PageOrientation)Enum.Parse(typeof(PageOrientation), layoutElement.GetAttribute("Orientation"), true);
				}
				bool borderless = layoutElement.GetAttribute("Borderless").ToLower() == "true";

				PageLayout layout = new PageLayout(layoutElement.GetAttribute("Name"), paperSize, orientation, borderless);
				foreach (XmlElement photo in layoutElement.SelectNodes("Photo"))
				{
					layout.AddPhotoRectangle(new RectangleF(Number(photo, "X"), Number(photo, "Y"), Number(photo, "Width"), Number(photo, "Height")));
				}
				layouts.Add(layout);
			}
		}

		private static float Number(XmlElement element, string attribute)
		{
			return float.Parse(element.GetAttribute(attribute), CultureInfo.InvariantCulture);
		}
	}
}
