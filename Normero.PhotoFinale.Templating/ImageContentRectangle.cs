/*
 * Holds a rectangle of four float coordinates plus an editable string as XML attributes in the
 * template namespace, and builds chained comparers for sorting such rectangles by any mix of these
 * members. Each float setter also raises a matching Specified flag, which XmlSerializer reads to
 * decide whether to write that attribute, and which the coordinate comparers read to treat an
 * unset value as null. GetComparer parses a sort expression into member names and nests one
 * comparer per name around the caller's chained comparer, so the first name decides the order and
 * each later name breaks ties left by the ones before it.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating
{
	[Serializable]
	[XmlType (Namespace="http://www.normero.com/template")]
	public class ImageContentRectangle
	:	ICloneable
	{
		/// <summary>
		/// Assigning through the properties rather than the fields marks all four coordinates as
		/// specified, so every one of them is serialized and takes part in sorting.
		/// </summary>
		public ImageContentRectangle (float top, float left, float width, float height, string editable) 
		{
			this.top = top;
			this.left = left;
			this.width = width;
			this.height = height;
			this.editable = editable;
		}
		/// <summary>
		/// Leaves all four Specified flags false, so the coordinates hold 0 but are left out of XML
		/// output and compare as null in the coordinate comparers.
		/// </summary>
		public ImageContentRectangle (string editable) 
		{
			this.editable = editable;
		}

		public ImageContentRectangle ()
		{
			
		}



		/// <summary>
		/// Setting this, even to 0, sets topSpecified; reading it while unspecified still returns
		/// whatever __top holds, with no sign that the value is absent.
		/// </summary>
		[XmlAttribute]
		public float top
		{
			get
			{
				return __top;
			}
			set
			{
				__top = value;
				__topSpecified = true;
			}
		}

		/// <summary>
		/// XmlSerializer pairs a bool property named after a member plus 'Specified' with that
		/// member, so false here suppresses the top attribute when serializing; clearing it leaves
		/// __top as it was.
		/// </summary>
		[XmlIgnore]
		public bool topSpecified
		{
			get
			{
				return __topSpecified;
			}
			set
			{
				__topSpecified = value;
			}
		}
		[XmlAttribute]
		public float left
		{
			get
			{
				return __left;
			}
			set
			{
				__left = value;
				__leftSpecified = true;
			}
		}

		/// <summary>
		/// Same pairing as topSpecified, for the left attribute and leftComparer.
		/// </summary>
		[XmlIgnore]
		public bool leftSpecified
		{
			get
			{
				return __leftSpecified;
			}
			set
			{
				__leftSpecified = value;
			}
		}
		[XmlAttribute]
		public float width
		{
			get
			{
				return __width;
			}
			set
			{
				__width = value;
				__widthSpecified = true;
			}
		}

		[XmlIgnore]
		public bool widthSpecified
		{
			get
			{
				return __widthSpecified;
			}
			set
			{
				__widthSpecified = value;
			}
		}
		[XmlAttribute]
		public float height
		{
			get
			{
				return __height;
			}
			set
			{
				__height = value;
				__heightSpecified = true;
			}
		}

		[XmlIgnore]
		public bool heightSpecified
		{
			get
			{
				return __heightSpecified;
			}
			set
			{
				__heightSpecified = value;
			}
		}
		/// <summary>
		/// Unlike the coordinates, editable has no Specified flag; XmlSerializer simply omits the
		/// attribute when the string is null.
		/// </summary>
		[XmlAttribute]
		public string editable
		{
			get
			{
				return __editable;
			}
			set
			{
				__editable = value;
			}
		}





		/// <summary>
		/// Copies the fields directly instead of going through the setters, because the setters
		/// would force every Specified flag to true; the copy therefore keeps which coordinates are
		/// unset. The editable string reference is shared, and strings cannot be changed in place.
		/// </summary>
		public virtual object Clone ()
		{
			// Value types can never be 'Nothing' so we don't check for deep copy
			ImageContentRectangle that = new ImageContentRectangle ();
			that.__editable = this.__editable;
			that.__height = this.__height;
			that.__topSpecified = this.__topSpecified;
			that.__widthSpecified = this.__widthSpecified;
			that.__heightSpecified = this.__heightSpecified;
			that.__top = this.__top;
			that.__leftSpecified = this.__leftSpecified;
			that.__width = this.__width;
			that.__left = this.__left;
			return that;
		}

		/// <summary>
		/// The nested comparer classes read these fields directly; the floats stay 0 until set.
		/// </summary>
		protected float __top;
		protected bool __topSpecified;
		protected float __left;
		protected bool __leftSpecified;
		protected float __width;
		protected bool __widthSpecified;
		protected float __height;
		protected bool __heightSpecified;
		protected string __editable;



		/// <summary>
		/// Builds the chain from the end of the expression backward: each match wraps the comparer
		/// built so far, so the last name sits innermost next to chainedComparer and the first name
		/// becomes the outermost, primary key. Example: "left,!top" with descending false gives
		/// leftComparer ascending, then topComparer descending, then chainedComparer. Names are
		/// matched case-sensitively, and text between matches such as commas or spaces is skipped
		/// by the regex.
		/// </summary>
		public static IComparer GetComparer (string sortExpression, bool descending, IComparer chainedComparer)
		{			
			IComparer returnedComparer = chainedComparer;

			MatchCollection matches = GetComparer_Expression.Matches (sortExpression);
			// An expression with no word characters, such as an empty one, yields no matches and
			// is rejected here; a null expression makes Matches throw ArgumentNullException before
			// this check.
			if (matches.Count == 0)
				throw new ArgumentException ("invalid sort expression", "sortExpression");

			 for (int i = matches.Count - 1; 0 <= i; i--)
			 {
			 	Match match = matches[i];
			 	string memberName = match.Groups["member"].Value;
			 	Group subexpressionCapture = match.Groups["subexpression"];
			 	string subexpression;
			 	if (subexpressionCapture.Success)
			 		subexpression = subexpressionCapture.Value;
			 	else
			 		subexpression = null;
			 	bool reallyDescending;

			 	// A leading '!' flips the requested direction for this member only; since only the
			 	// group's success is tested, '!!top' still counts as a single flip.
			 	Group inverseCapture = match.Groups["inverse"];
			 	if (inverseCapture.Success)
			 	{
			 		if (descending)
			 			reallyDescending = false;
					else
						reallyDescending = true;
				}
				else
					reallyDescending = descending;

			 	if (memberName == "editable")
			 	{
			 		// The member comparer is passed as null, so the nested comparer falls back to
			 		// Comparer.Default.
			 		returnedComparer = new ImageContentRectangle.editableComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else if (memberName == "left")
			 	{
			 		returnedComparer = new ImageContentRectangle.leftComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else if (memberName == "top")
			 	{
			 		returnedComparer = new ImageContentRectangle.topComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else if (memberName == "width")
			 	{
			 		returnedComparer = new ImageContentRectangle.widthComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else if (memberName == "height")
			 	{
			 		returnedComparer = new ImageContentRectangle.heightComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else
			 	{
					// An unknown name aborts the whole build even if earlier names were valid,
					// since nothing is returned until the loop ends.
					throw new ArgumentException ("invalid sort expression", "sortExpression");
			 	}
			}

			return returnedComparer;
		}

		/// <summary>
		/// The first alternative matches name(...) with balanced parentheses: each '(' pushes a
		/// DEPTH capture, each ')' pops one, and (?(DEPTH)(?!)) fails while any stay open, so
		/// 'a(b(c))' captures 'b(c)' as the subexpression. If they do not balance, the bare-name
		/// alternative matches instead, so 'top(x' yields 'top' and then 'x' as separate names.
		/// IgnorePatternWhitespace makes the layout spaces and line breaks in the pattern
		/// insignificant.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(
			 @"(?<inverse>!)*(?<member>\w+)
			 \((?<subexpression>
			   (?>
			    [^()]+
			    |\( (?<DEPTH>)
			    |\) (?<-DEPTH>)
			   )*(?(DEPTH)(?!))
			 )\)
			|(?<inverse>!)*(?<member>\w+)",
			RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);


		/// <summary>
		/// Orders rectangles by editable using the member comparer, Comparer.Default unless one is
		/// given, which compares strings by the current culture, and hands ties to chainedComparer.
		/// </summary>
		public class editableComparer
		:	IComparer
		{


			public editableComparer()
			:	this (false, null)
			{}

			public editableComparer (bool descending)
			:	this (descending, null)
			{}

			public editableComparer (IComparer chainedComparer)
			:	this (false, chainedComparer)
			{}

			public editableComparer (bool descending, IComparer chainedComparer)
			:	this (descending, null, chainedComparer)
			{}

			/// <summary>
			/// sortOrder is +1 or -1 and multiplies only this member's own result; results from
			/// chainedComparer are returned unchanged because that comparer applies its own
			/// direction.
			/// </summary>
			public editableComparer (bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
					this.sortOrder = -1;
				else
					this.sortOrder = 1;

				this.memberComparer = memberComparer;
				if (memberComparer == null)
					this.memberComparer = Comparer.Default;

				this.chainedComparer = chainedComparer;
			}



			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;

			/// <summary>
			/// Shared instances with no chained comparer, for a single-key sort.
			/// </summary>
			static private IComparer _Ascending = new ImageContentRectangle.editableComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentRectangle.editableComparer (true);
			public static IComparer Descending
			{
				get
				{
					return _Descending;
				}
			}

			/// <summary>
			/// Null objects sort before non-null ones when ascending and after them when
			/// descending, and never reach chainedComparer. A non-null argument of another type
			/// makes the casts throw InvalidCastException.
			/// </summary>
			public virtual int Compare(object o1, object o2)
			{
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * sortOrder;
				if (o2 == null)
					return sortOrder;

				ImageContentRectangle x1 = (ImageContentRectangle) o1;
				ImageContentRectangle x2 = (ImageContentRectangle) o2;

				object memberValue1 = x1.__editable;
				object memberValue2 = x2.__editable;

				// Comparer.Default ranks a null string below any non-null string, so rectangles
				// without editable come first when ascending.
				int returnValue = memberComparer.Compare (memberValue1, memberValue2);
				if (returnValue == 0)
				{
					if (chainedComparer != null)
						return chainedComparer.Compare (o1, o2);
					return 0;
				}
				return returnValue * sortOrder;
			}
		}
		/// <summary>
		/// Same scheme as editableComparer, keyed on left and leftSpecified.
		/// </summary>
		public class leftComparer
		:	IComparer
		{


			public leftComparer()
			:	this (false, null)
			{}

			public leftComparer (bool descending)
			:	this (descending, null)
			{}

			public leftComparer (IComparer chainedComparer)
			:	this (false, chainedComparer)
			{}

			public leftComparer (bool descending, IComparer chainedComparer)
			:	this (descending, null, chainedComparer)
			{}

			public leftComparer (bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
					this.sortOrder = -1;
				else
					this.sortOrder = 1;

				this.memberComparer = memberComparer;
				if (memberComparer == null)
					this.memberComparer = Comparer.Default;

				this.chainedComparer = chainedComparer;
			}



			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;

			static private IComparer _Ascending = new ImageContentRectangle.leftComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentRectangle.leftComparer (true);
			public static IComparer Descending
			{
				get
				{
					return _Descending;
				}
			}

			public virtual int Compare(object o1, object o2)
			{
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * sortOrder;
				if (o2 == null)
					return sortOrder;

				ImageContentRectangle x1 = (ImageContentRectangle) o1;
				ImageContentRectangle x2 = (ImageContentRectangle) o2;

				// An unspecified left is compared as null rather than as its stored 0. Example:
				// unset versus -5 ascending gives Compare(null, -5f), which is negative, so the
				// unset rectangle comes first even ahead of negative values.
				object memberValue1;
				if (x1.leftSpecified)
					memberValue1 = x1.__left;
				else
					memberValue1 = null;

				object memberValue2;
				if (x2.leftSpecified)
					memberValue2 = x2.__left;
				else
					memberValue2 = null;

				// Set values are boxed floats, which Comparer.Default compares numerically through
				// their IComparable implementation.
				int returnValue = memberComparer.Compare (memberValue1, memberValue2);
				if (returnValue == 0)
				{
					if (chainedComparer != null)
						return chainedComparer.Compare (o1, o2);
					return 0;
				}
				return returnValue * sortOrder;
			}
		}
		/// <summary>
		/// Same scheme as leftComparer, keyed on top and topSpecified.
		/// </summary>
		public class topComparer
		:	IComparer
		{


			public topComparer()
			:	this (false, null)
			{}

			public topComparer (bool descending)
			:	this (descending, null)
			{}

			public topComparer (IComparer chainedComparer)
			:	this (false, chainedComparer)
			{}

			public topComparer (bool descending, IComparer chainedComparer)
			:	this (descending, null, chainedComparer)
			{}

			public topComparer (bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
					this.sortOrder = -1;
				else
					this.sortOrder = 1;

				this.memberComparer = memberComparer;
				if (memberComparer == null)
					this.memberComparer = Comparer.Default;

				this.chainedComparer = chainedComparer;
			}



			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;

			static private IComparer _Ascending = new ImageContentRectangle.topComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentRectangle.topComparer (true);
			public static IComparer Descending
			{
				get
				{
					return _Descending;
				}
			}

			public virtual int Compare(object o1, object o2)
			{
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * sortOrder;
				if (o2 == null)
					return sortOrder;

				ImageContentRectangle x1 = (ImageContentRectangle) o1;
				ImageContentRectangle x2 = (ImageContentRectangle) o2;

				object memberValue1;
				if (x1.topSpecified)
					memberValue1 = x1.__top;
				else
					memberValue1 = null;

				object memberValue2;
				if (x2.topSpecified)
					memberValue2 = x2.__top;
				else
					memberValue2 = null;

				int returnValue = memberComparer.Compare (memberValue1, memberValue2);
				if (returnValue == 0)
				{
					if (chainedComparer != null)
						return chainedComparer.Compare (o1, o2);
					return 0;
				}
				return returnValue * sortOrder;
			}
		}
		/// <summary>
		/// Same scheme as leftComparer, keyed on width and widthSpecified.
		/// </summary>
		public class widthComparer
		:	IComparer
		{


			public widthComparer()
			:	this (false, null)
			{}

			public widthComparer (bool descending)
			:	this (descending, null)
			{}

			public widthComparer (IComparer chainedComparer)
			:	this (false, chainedComparer)
			{}

			public widthComparer (bool descending, IComparer chainedComparer)
			:	this (descending, null, chainedComparer)
			{}

			public widthComparer (bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
					this.sortOrder = -1;
				else
					this.sortOrder = 1;

				this.memberComparer = memberComparer;
				if (memberComparer == null)
					this.memberComparer = Comparer.Default;

				this.chainedComparer = chainedComparer;
			}



			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;

			static private IComparer _Ascending = new ImageContentRectangle.widthComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentRectangle.widthComparer (true);
			public static IComparer Descending
			{
				get
				{
					return _Descending;
				}
			}

			public virtual int Compare(object o1, object o2)
			{
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * sortOrder;
				if (o2 == null)
					return sortOrder;

				ImageContentRectangle x1 = (ImageContentRectangle) o1;
				ImageContentRectangle x2 = (ImageContentRectangle) o2;

				object memberValue1;
				if (x1.widthSpecified)
					memberValue1 = x1.__width;
				else
					memberValue1 = null;

				object memberValue2;
				if (x2.widthSpecified)
					memberValue2 = x2.__width;
				else
					memberValue2 = null;

				int returnValue = memberComparer.Compare (memberValue1, memberValue2);
				if (returnValue == 0)
				{
					if (chainedComparer != null)
						return chainedComparer.Compare (o1, o2);
					return 0;
				}
				return returnValue * sortOrder;
			}
		}
		/// <summary>
		/// Same scheme as leftComparer, keyed on height and heightSpecified.
		/// </summary>
		public class heightComparer
		:	IComparer
		{


			public heightComparer()
			:	this (false, null)
			{}

			public heightComparer (bool descending)
			:	this (descending, null)
			{}

			public heightComparer (IComparer chainedComparer)
			:	this (false, chainedComparer)
			{}

			public heightComparer (bool descending, IComparer chainedComparer)
			:	this (descending, null, chainedComparer)
			{}

			public heightComparer (bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
					this.sortOrder = -1;
				else
					this.sortOrder = 1;

				this.memberComparer = memberComparer;
				if (memberComparer == null)
					this.memberComparer = Comparer.Default;

				this.chainedComparer = chainedComparer;
			}



			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;

			static private IComparer _Ascending = new ImageContentRectangle.heightComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentRectangle.heightComparer (true);
			public static IComparer Descending
			{
				get
				{
					return _Descending;
				}
			}

			public virtual int Compare(object o1, object o2)
			{
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * sortOrder;
				if (o2 == null)
					return sortOrder;

				ImageContentRectangle x1 = (ImageContentRectangle) o1;
				ImageContentRectangle x2 = (ImageContentRectangle) o2;

				object memberValue1;
				if (x1.heightSpecified)
					memberValue1 = x1.__height;
				else
					memberValue1 = null;

				object memberValue2;
				if (x2.heightSpecified)
					memberValue2 = x2.__height;
				else
					memberValue2 = null;

				int returnValue = memberComparer.Compare (memberValue1, memberValue2);
				if (returnValue == 0)
				{
					if (chainedComparer != null)
						return chainedComparer.Compare (o1, o2);
					return 0;
				}
				// When descending, a -1 from the member comparer becomes +1, which reverses only
				// this key.
				return returnValue * sortOrder;
			}
		}

	}
}
