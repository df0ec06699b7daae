/*
 * Holds a z-order integer as an XML element's text plus an editable string attribute in the
 * template namespace, and builds chained comparers to sort such objects by either member.
 * GetComparer parses a sort expression with the same grammar as for image rectangles and nests one
 * comparer per name, first name outermost, around the caller's chained comparer.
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
	public class ImageContentZOrder
	:	ICloneable
	{
		public ImageContentZOrder (string editable, int value) 
		{
			this.editable = editable;
			this.Value = value;
		}

		/// <summary>
		/// Leaves editable null and Value 0.
		/// </summary>
		public ImageContentZOrder ()
		{
			
		}



		/// <summary>
		/// XmlSerializer omits this attribute when the string is null.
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
		/// XmlText makes Value the element's inner text; with no Specified flag it is always
		/// written, so an object from the parameterless constructor serializes as 0.
		/// </summary>
		[XmlText]
		public int Value
		{
			get
			{
				return __Value;
			}
			set
			{
				__Value = value;
			}
		}





		/// <summary>
		/// Copies both fields into a new instance; the editable string reference is shared.
		/// </summary>
		public virtual object Clone ()
		{
			// Value types can never be 'Nothing' so we don't check for deep copy
			ImageContentZOrder that = new ImageContentZOrder ();
			that.__editable = this.__editable;
			that.__Value = this.__Value;
			return that;
		}

		protected string __editable;
		protected int __Value;



		/// <summary>
		/// Accepts only the member names "editable" and "Value", case-sensitive, and walks the
		/// matches from last to first. Example: "!Value editable" with descending false yields
		/// ValueComparer descending, wrapping editableComparer ascending, wrapping chainedComparer,
		/// so higher z-orders come first and equal ones are ordered by editable.
		/// </summary>
		public static IComparer GetComparer (string sortExpression, bool descending, IComparer chainedComparer)
		{			
			IComparer returnedComparer = chainedComparer;

			MatchCollection matches = GetComparer_Expression.Matches (sortExpression);
			// An expression with nothing word-like in it gives no matches and is rejected.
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

			 	Group inverseCapture = match.Groups["inverse"];
			 	// Any run of leading '!' marks flips this member's direction once relative to
			 	// descending.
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
			 		returnedComparer = new ImageContentZOrder.editableComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else if (memberName == "Value")
			 	{
			 		returnedComparer = new ImageContentZOrder.ValueComparer
			 			(reallyDescending, null, returnedComparer);
			 	}
			 	else
			 	{
					// Any other name, for example "value" in lower case, throws even if earlier
					// names were valid.
					throw new ArgumentException ("invalid sort expression", "sortExpression");
			 	}
			}

			return returnedComparer;
		}

		/// <summary>
		/// Same grammar as in ImageContentRectangle: a name with an optional balanced,
		/// parenthesized subexpression, or a bare name, each optionally preceded by '!'.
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
		/// Orders by editable with the member comparer, defaulting to Comparer.Default, which puts
		/// null strings before others when ascending.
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
			/// sortOrder is +1 or -1; a null memberComparer falls back to Comparer.Default.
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

			static private IComparer _Ascending = new ImageContentZOrder.editableComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentZOrder.editableComparer (true);
			public static IComparer Descending
			{
				get
				{
					return _Descending;
				}
			}

			/// <summary>
			/// Null objects sort first when ascending and last when descending; equal editable
			/// values defer to chainedComparer, whose result is not multiplied by sortOrder.
			/// </summary>
			public virtual int Compare(object o1, object o2)
			{
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * sortOrder;
				if (o2 == null)
					return sortOrder;

				ImageContentZOrder x1 = (ImageContentZOrder) o1;
				ImageContentZOrder x2 = (ImageContentZOrder) o2;

				object memberValue1 = x1.__editable;
				object memberValue2 = x2.__editable;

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
		/// Orders by the integer Value; unlike the rectangle's coordinates there is no unset state,
		/// so every object has a comparable value.
		/// </summary>
		public class ValueComparer
		:	IComparer
		{


			public ValueComparer()
			:	this (false, null)
			{}

			public ValueComparer (bool descending)
			:	this (descending, null)
			{}

			public ValueComparer (IComparer chainedComparer)
			:	this (false, chainedComparer)
			{}

			public ValueComparer (bool descending, IComparer chainedComparer)
			:	this (descending, null, chainedComparer)
			{}

			public ValueComparer (bool descending, IComparer memberComparer, IComparer chainedComparer)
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

			static private IComparer _Ascending = new ImageContentZOrder.ValueComparer (false);
			public static IComparer Ascending
			{
				get
				{
					return _Ascending;
				}
			}

			static private IComparer _Descending = new ImageContentZOrder.ValueComparer (true);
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

				ImageContentZOrder x1 = (ImageContentZOrder) o1;
				ImageContentZOrder x2 = (ImageContentZOrder) o2;

				// Boxes the ints for the non-generic member comparer; Comparer.Default then
				// compares them numerically, so 3 against 10 gives a negative result, which turns
				// positive when descending.
				object memberValue1 = x1.__Value;
				object memberValue2 = x2.__Value;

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

	}
}
