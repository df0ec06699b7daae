/*
 * Defines four strongly typed lists, for TextContentText, TextContentFont, TextContentFontColor
 * and TextContentFontSize items, each built on CollectionBase with the same shape. Each list
 * offers typed add, insert, lookup and removal, copying to arrays, sorting through an IComparer,
 * deep cloning, and ITypedList so data-bound controls can read the item type's properties. Each
 * also parses a sort expression into a chain of nested LengthComparer objects. The only member
 * name the parser accepts is Length, and every LengthComparer compares two whole collections of
 * its own type by item count, passing ties to the next comparer in the chain.
 */
#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using Normero.Platform;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Templating;
#endregion
namespace Normero.PhotoFinale.Templating
{
	#region TextContentTextCollection
	/// <summary>
	/// Typed list of TextContentText items. Public members that go through List pass through
	/// CollectionBase's validation and change hooks, while Sort and Clone write to InnerList
	/// directly and skip those hooks.
	/// </summary>
	[Serializable()]
	public class TextContentTextCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Copy constructor: the new list holds the same item references as value, not copies; use
		/// Clone for independent items. A null value throws ArgumentNullException from AddRange.
		/// </summary>
		public TextContentTextCollection(TextContentTextCollection value)
		{
			this.AddRange(value);
		}
		/// <summary>
		/// Fills the list from an array in array order; a null array throws ArgumentNullException.
		/// </summary>
		public TextContentTextCollection(TextContentText[] value)
		{
			this.AddRange(value);
		}
		public TextContentTextCollection()
		{
		}
		/// <summary>
		/// Reads cast the stored object back to TextContentText; writes replace the item in place
		/// through List, so an out-of-range index throws rather than growing the list.
		/// </summary>
		public virtual TextContentText this[int index]
		{
			get { return ((TextContentText)(this.List[index])); }
			set { this.List[index] = value; }
		}
		/// <summary>
		/// Same value as Count under another name; LengthComparer reads this property to rank
		/// collections.
		/// </summary>
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}
		/// <summary>
		/// Appends at the end through List, so CollectionBase's OnValidate and OnInsert hooks run
		/// for each item.
		/// </summary>
		public virtual void Add(TextContentText value)
		{
			this.List.Add(value);
		}
		/// <summary>
		/// Adds items one by one through Add, so every item goes through the same hooks as a single
		/// Add and keeps its array order.
		/// </summary>
		public virtual void AddRange(TextContentText[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		/// <summary>
		/// Walks the source by index and adds each item reference to this list, so the source is
		/// read but not changed.
		/// </summary>
		public virtual void AddRange(TextContentTextCollection value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		/// <summary>
		/// Contains, IndexOf and Remove match items through Equals on the stored objects, so
		/// matching follows TextContentText's equality rules; Remove does nothing when no item
		/// matches.
		/// </summary>
		public virtual bool Contains(TextContentText value)
		{
			return this.List.Contains(value);
		}
		public virtual void CopyTo(TextContentText[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		public virtual void Insert(int index, TextContentText value)
		{
			this.List.Insert(index, value);
		}
		public virtual int IndexOf(TextContentText value)
		{
			return this.List.IndexOf(value);
		}
		public virtual void Remove(TextContentText value)
		{
			this.List.Remove(value);
		}
		/// <summary>
		/// Sorts in place on InnerList. ArrayList sorting is not stable, so items that compare
		/// equal may change their relative order; a null comparer falls back to each item's own
		/// IComparable.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			this.InnerList.Sort(comparer);
		}
		/// <summary>
		/// Builds a copy that shares item references, sorts only the copy and returns it, so this
		/// list keeps its order.
		/// </summary>
		public virtual TextContentTextCollection ToSortedCollection(IComparer comparer)
		{
			TextContentTextCollection result = new TextContentTextCollection(this);
			result.Sort(comparer);
			return result;
		}
		/// <summary>
		/// Allocates an array of exactly Count slots and fills it from index 0; an empty list gives
		/// an empty array, not null.
		/// </summary>
		public virtual TextContentText[] ToArray()
		{
			TextContentText[] resultArray = new TextContentText[this.Count];
			this.CopyTo(resultArray, 0);
			return resultArray;
		}
		/// <summary>
		/// ITypedList name reported to data binding; listAccessors is ignored, so the same name
		/// comes back for every call.
		/// </summary>
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.TextContentText Collection";
		}
		/// <summary>
		/// Column descriptors come from the item type rather than from any stored item, so a bound
		/// grid can build its columns even while the list is empty.
		/// </summary>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return TypeDescriptor.GetProperties(typeof(TextContentText));
		}
		/// <summary>
		/// Deep copy: every non-null item is replaced by the result of its own Clone, and null
		/// slots stay null at the same index, so the copy keeps both the count and the positions of
		/// the source.
		/// </summary>
		public virtual object Clone()
		{
			TextContentTextCollection myCollection = new TextContentTextCollection();
			for (int i = 0; (i < this.Count); i = (i + 1))
			{
				if (this[i] != null)
				{
					// Goes straight to InnerList, so the clone is filled without running the
					// collection's insert hooks.
					myCollection.InnerList.Add(((TextContentText)(this[i])).Clone());
				}
				else
				{
					myCollection.InnerList.Add(null);
				}
			}
			return myCollection;
		}
		/// <summary>
		/// With IgnorePatternWhitespace the embedded line breaks and spaces are ignored. Each match
		/// is any number of "!" signs, then a word, then optionally a balanced parenthesized part;
		/// the DEPTH balancing group counts open and close parentheses and the final check fails
		/// the match unless they pair up. For "!Length" the inverse group succeeds and member is
		/// "Length".
		/// </summary>
		private static Regex GetComparer_Expression = new Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
		/// <summary>
		/// Turns a sort expression into a comparer chain. Each match wraps the comparer built so
		/// far, and the comparer passed in as chainedComparer ends up innermost, deciding only when
		/// every parsed key ties. A null sortExpression throws ArgumentNullException from
		/// Regex.Matches.
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			IComparer currentChainedComparer = chainedComparer;
			MatchCollection matches = GetComparer_Expression.Matches(sortExpression);

			// A string with no word characters, such as "" or "!!", yields no match and is
			// rejected here.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			// Matches are handled last to first so the first key in the text becomes the outermost
			// comparer. For "Length !Length" the second match is wrapped around chainedComparer
			// first, then the first match wraps that, so the first key is compared first.
			for (int i = (matches.Count - 1); 0 <= i; i--)
			{
				Match m = matches[i];

				string memberName = m.Groups["member"].Value;
				string subExpression = null;
				if (m.Groups["subexpression"].Success)
				{
					subExpression = m.Groups["subexpression"].Value;
				}
				bool descendingModifier;
				
				// The inverse group succeeds for one "!" or for several, so "!!Length" flips the
				// direction just once: with descending false it sorts descending.
				if (m.Groups["inverse"].Success)
				{
					descendingModifier = (((descending == true)) ? (false) : (true));
				}
				else
				{
					descendingModifier = descending;
				}
				
				// Length is the only accepted member; any other word, including one followed by a
				// parenthesized part, throws ArgumentException, so the whole expression fails when
				// any single key is unknown.
				if ((memberName == "Length"))
				{
					currentChainedComparer = new TextContentTextCollection.LengthComparer(descendingModifier, null, currentChainedComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
				
				currentChainedComparer = currentChainedComparer;
			}

			return currentChainedComparer;
		}
		/// <summary>
		/// Ranks two TextContentTextCollection objects by their Length. Compare casts both
		/// arguments to the collection type, so this comparer orders collections of collections,
		/// not the text items inside one list.
		/// </summary>
		public class LengthComparer : IComparer
		{
			/// <summary>
			/// Holds 1 for ascending or -1 for descending; Compare multiplies results by it to flip
			/// the order.
			/// </summary>
			private short sortOrder;
			private IComparer memberComparer;
			/// <summary>
			/// Next comparer asked when the lengths are equal; null ends the chain and makes ties
			/// compare as 0.
			/// </summary>
			private IComparer chainedComparer;
			public LengthComparer() : 
					this(false, null)
			{
			}
			public LengthComparer(bool descending) : 
					this(descending, null)
			{
			}
			public LengthComparer(IComparer chainedComparer) : 
					this(false, chainedComparer)
			{
			}
			public LengthComparer(bool descending, IComparer chainedComparer) : 
					this(descending, null, chainedComparer)
			{
			}
			/// <summary>
			/// All the shorter constructors funnel here. A null memberComparer is replaced by
			/// Comparer.Default, so Compare never has to check it for null.
			/// </summary>
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
				{
					this.sortOrder = -1;
				}
				else
				{
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if ((memberComparer == null))
				{
					this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			/// <summary>
			/// Shared ready-made instances with no chain; each comparer keeps no state that changes
			/// after construction, so one instance can serve every caller.
			/// </summary>
			private static IComparer _Ascending = new LengthComparer(false);
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}
			private static IComparer _Descending = new LengthComparer(true);
			public static IComparer Descending
			{
				get { return _Descending; }
			}
			/// <summary>
			/// Nulls are placed before non-null values when ascending and after them when
			/// descending. Otherwise the two lengths are compared, and only a tie reaches the
			/// chained comparer.
			/// </summary>
			public virtual int Compare(object o1, object o2)
			{
				if (((o1 == null) 
							&& (o2 == null)))
				{
					return 0;
				}
				// Ascending (sortOrder 1): Compare(null, x) returns -1, so null sorts first;
				// descending (sortOrder -1) returns 1, so null sorts last.
				if ((o1 == null))
				{
					return (-1 * this.sortOrder);
				}
				if ((o2 == null))
				{
					return this.sortOrder;
				}
				TextContentTextCollection x = ((TextContentTextCollection)(o1));
				TextContentTextCollection y = ((TextContentTextCollection)(o2));
				object xValue = x.Length;
				object yValue = y.Length;
				// Lengths are boxed ints, so Comparer.Default compares them numerically; lengths 3
				// and 5 give a negative result.
				int memberCompare = this.memberComparer.Compare(xValue, yValue);
				if ((memberCompare == 0))
				{
					if ((this.chainedComparer != null))
					{
						// The chained result is returned as is, not multiplied by sortOrder, so
						// each link in the chain keeps its own direction.
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				// Flips the sign for descending: lengths 3 and 5 give a negative result ascending
				// and a positive one descending, putting the longer collection first.
				return (memberCompare * this.sortOrder);
			}
		}
	}
	#endregion
	#region TextContentFontCollection
	/// <summary>
	/// Typed list of TextContentFont items with the same members and rules as the text list:
	/// List-based members run CollectionBase hooks, and Sort and Clone work on InnerList.
	/// </summary>
	[Serializable()]
	public class TextContentFontCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Shares item references with value; a null value throws ArgumentNullException.
		/// </summary>
		public TextContentFontCollection(TextContentFontCollection value)
		{
			this.AddRange(value);
		}
		public TextContentFontCollection(TextContentFont[] value)
		{
			this.AddRange(value);
		}
		public TextContentFontCollection()
		{
		}
		public virtual TextContentFont this[int index]
		{
			get { return ((TextContentFont)(this.List[index])); }
			set { this.List[index] = value; }
		}
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}
		public virtual void Add(TextContentFont value)
		{
			this.List.Add(value);
		}
		public virtual void AddRange(TextContentFont[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		public virtual void AddRange(TextContentFontCollection value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		public virtual bool Contains(TextContentFont value)
		{
			return this.List.Contains(value);
		}
		public virtual void CopyTo(TextContentFont[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		public virtual void Insert(int index, TextContentFont value)
		{
			this.List.Insert(index, value);
		}
		public virtual int IndexOf(TextContentFont value)
		{
			return this.List.IndexOf(value);
		}
		public virtual void Remove(TextContentFont value)
		{
			this.List.Remove(value);
		}
		/// <summary>
		/// In-place, unstable ArrayList sort; ToSortedCollection below applies it to a shallow copy
		/// instead.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			this.InnerList.Sort(comparer);
		}
		public virtual TextContentFontCollection ToSortedCollection(IComparer comparer)
		{
			TextContentFontCollection result = new TextContentFontCollection(this);
			result.Sort(comparer);
			return result;
		}
		public virtual TextContentFont[] ToArray()
		{
			TextContentFont[] resultArray = new TextContentFont[this.Count];
			this.CopyTo(resultArray, 0);
			return resultArray;
		}
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.TextContentFont Collection";
		}
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return TypeDescriptor.GetProperties(typeof(TextContentFont));
		}
		/// <summary>
		/// Each non-null font is replaced by its own Clone and null slots are kept at their
		/// positions, so edits to the copy's items do not reach this list.
		/// </summary>
		public virtual object Clone()
		{
			TextContentFontCollection myCollection = new TextContentFontCollection();
			for (int i = 0; (i < this.Count); i = (i + 1))
			{
				if (this[i] != null)
				{
					myCollection.InnerList.Add(((TextContentFont)(this[i])).Clone());
				}
				else
				{
					myCollection.InnerList.Add(null);
				}
			}
			return myCollection;
		}
		/// <summary>
		/// Same pattern as the text list: optional "!" signs, a word, and an optional balanced
		/// parenthesized part tracked by the DEPTH balancing group.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
		/// <summary>
		/// Builds the chain from the last match back to the first, so the first key in the
		/// expression decides first and chainedComparer breaks the final tie; an unknown member
		/// name or an empty match set throws ArgumentException.
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			IComparer currentChainedComparer = chainedComparer;
			MatchCollection matches = GetComparer_Expression.Matches(sortExpression);

			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			for (int i = (matches.Count - 1); 0 <= i; i--)
			{
				Match m = matches[i];

				string memberName = m.Groups["member"].Value;
				string subExpression = null;
				if (m.Groups["subexpression"].Success)
				{
					subExpression = m.Groups["subexpression"].Value;
				}
				bool descendingModifier;
				
				// Any number of "!" signs, one or more, inverts the requested direction once.
				if (m.Groups["inverse"].Success)
				{
					descendingModifier = (((descending == true)) ? (false) : (true));
				}
				else
				{
					descendingModifier = descending;
				}
				
				if ((memberName == "Length"))
				{
					currentChainedComparer = new TextContentFontCollection.LengthComparer(descendingModifier, null, currentChainedComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
				
				currentChainedComparer = currentChainedComparer;
			}

			return currentChainedComparer;
		}
		/// <summary>
		/// Compares two TextContentFontCollection objects by item count, with the same null
		/// placement and tie passing as the text list's comparer.
		/// </summary>
		public class LengthComparer : IComparer
		{
			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;
			public LengthComparer() : 
					this(false, null)
			{
			}
			public LengthComparer(bool descending) : 
					this(descending, null)
			{
			}
			public LengthComparer(IComparer chainedComparer) : 
					this(false, chainedComparer)
			{
			}
			public LengthComparer(bool descending, IComparer chainedComparer) : 
					this(descending, null, chainedComparer)
			{
			}
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
				{
					this.sortOrder = -1;
				}
				else
				{
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if ((memberComparer == null))
				{
					this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			private static IComparer _Ascending = new LengthComparer(false);
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}
			private static IComparer _Descending = new LengthComparer(true);
			public static IComparer Descending
			{
				get { return _Descending; }
			}
			/// <summary>
			/// Example: descending, lengths 4 and 2: Comparer.Default gives a positive value, and
			/// multiplying by -1 gives a negative one, so the four-item collection sorts first.
			/// </summary>
			public virtual int Compare(object o1, object o2)
			{
				if (((o1 == null) 
							&& (o2 == null)))
				{
					return 0;
				}
				if ((o1 == null))
				{
					return (-1 * this.sortOrder);
				}
				if ((o2 == null))
				{
					return this.sortOrder;
				}
				TextContentFontCollection x = ((TextContentFontCollection)(o1));
				TextContentFontCollection y = ((TextContentFontCollection)(o2));
				object xValue = x.Length;
				object yValue = y.Length;
				int memberCompare = this.memberComparer.Compare(xValue, yValue);
				if ((memberCompare == 0))
				{
					if ((this.chainedComparer != null))
					{
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (memberCompare * this.sortOrder);
			}
		}
	}
	#endregion
	#region TextContentFontColorCollection
	/// <summary>
	/// Typed list of TextContentFontColor items; it behaves like the other lists in this file, with
	/// List-based edits going through CollectionBase hooks.
	/// </summary>
	[Serializable()]
	public class TextContentFontColorCollection : CollectionBase, ITypedList, ICloneable
	{
		public TextContentFontColorCollection(TextContentFontColorCollection value)
		{
			this.AddRange(value);
		}
		/// <summary>
		/// Items are added in array order through Add; a null array throws ArgumentNullException.
		/// </summary>
		public TextContentFontColorCollection(TextContentFontColor[] value)
		{
			this.AddRange(value);
		}
		public TextContentFontColorCollection()
		{
		}
		public virtual TextContentFontColor this[int index]
		{
			get { return ((TextContentFontColor)(this.List[index])); }
			set { this.List[index] = value; }
		}
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}
		public virtual void Add(TextContentFontColor value)
		{
			this.List.Add(value);
		}
		public virtual void AddRange(TextContentFontColor[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		public virtual void AddRange(TextContentFontColorCollection value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		public virtual bool Contains(TextContentFontColor value)
		{
			return this.List.Contains(value);
		}
		public virtual void CopyTo(TextContentFontColor[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		public virtual void Insert(int index, TextContentFontColor value)
		{
			this.List.Insert(index, value);
		}
		public virtual int IndexOf(TextContentFontColor value)
		{
			return this.List.IndexOf(value);
		}
		public virtual void Remove(TextContentFontColor value)
		{
			this.List.Remove(value);
		}
		public virtual void Sort(IComparer comparer)
		{
			this.InnerList.Sort(comparer);
		}
		public virtual TextContentFontColorCollection ToSortedCollection(IComparer comparer)
		{
			TextContentFontColorCollection result = new TextContentFontColorCollection(this);
			result.Sort(comparer);
			return result;
		}
		public virtual TextContentFontColor[] ToArray()
		{
			TextContentFontColor[] resultArray = new TextContentFontColor[this.Count];
			this.CopyTo(resultArray, 0);
			return resultArray;
		}
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.TextContentFontColor Collection";
		}
		/// <summary>
		/// Properties of TextContentFontColor itself are reported to data binding, whatever the
		/// list holds at the time.
		/// </summary>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return TypeDescriptor.GetProperties(typeof(TextContentFontColor));
		}
		/// <summary>
		/// Deep copy that calls each color item's Clone and keeps null slots in place.
		/// </summary>
		public virtual object Clone()
		{
			TextContentFontColorCollection myCollection = new TextContentFontColorCollection();
			for (int i = 0; (i < this.Count); i = (i + 1))
			{
				if (this[i] != null)
				{
					myCollection.InnerList.Add(((TextContentFontColor)(this[i])).Clone());
				}
				else
				{
					myCollection.InnerList.Add(null);
				}
			}
			return myCollection;
		}
		private static Regex GetComparer_Expression = new Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
		/// <summary>
		/// A key such as "Length(x)" matches the parenthesized branch, but the captured part is not
		/// used for comparing; the chain is built from the last match to the first and rejects any
		/// member other than Length.
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			IComparer currentChainedComparer = chainedComparer;
			MatchCollection matches = GetComparer_Expression.Matches(sortExpression);

			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			for (int i = (matches.Count - 1); 0 <= i; i--)
			{
				Match m = matches[i];

				string memberName = m.Groups["member"].Value;
				string subExpression = null;
				if (m.Groups["subexpression"].Success)
				{
					subExpression = m.Groups["subexpression"].Value;
				}
				bool descendingModifier;
				
				if (m.Groups["inverse"].Success)
				{
					descendingModifier = (((descending == true)) ? (false) : (true));
				}
				else
				{
					descendingModifier = descending;
				}
				
				if ((memberName == "Length"))
				{
					currentChainedComparer = new TextContentFontColorCollection.LengthComparer(descendingModifier, null, currentChainedComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
				
				currentChainedComparer = currentChainedComparer;
			}

			return currentChainedComparer;
		}
		/// <summary>
		/// Orders TextContentFontColorCollection objects by Length, passing equal lengths to the
		/// chained comparer.
		/// </summary>
		public class LengthComparer : IComparer
		{
			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;
			public LengthComparer() : 
					this(false, null)
			{
			}
			public LengthComparer(bool descending) : 
					this(descending, null)
			{
			}
			public LengthComparer(IComparer chainedComparer) : 
					this(false, chainedComparer)
			{
			}
			public LengthComparer(bool descending, IComparer chainedComparer) : 
					this(descending, null, chainedComparer)
			{
			}
			/// <summary>
			/// descending picks the sign stored in sortOrder; a null memberComparer becomes
			/// Comparer.Default.
			/// </summary>
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
				{
					this.sortOrder = -1;
				}
				else
				{
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if ((memberComparer == null))
				{
					this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			private static IComparer _Ascending = new LengthComparer(false);
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}
			private static IComparer _Descending = new LengthComparer(true);
			public static IComparer Descending
			{
				get { return _Descending; }
			}
			/// <summary>
			/// Both null gives 0; a single null goes first when ascending and last when descending;
			/// otherwise the counts are compared and a tie goes to the chain.
			/// </summary>
			public virtual int Compare(object o1, object o2)
			{
				if (((o1 == null) 
							&& (o2 == null)))
				{
					return 0;
				}
				if ((o1 == null))
				{
					return (-1 * this.sortOrder);
				}
				if ((o2 == null))
				{
					return this.sortOrder;
				}
				TextContentFontColorCollection x = ((TextContentFontColorCollection)(o1));
				TextContentFontColorCollection y = ((TextContentFontColorCollection)(o2));
				object xValue = x.Length;
				object yValue = y.Length;
				int memberCompare = this.memberComparer.Compare(xValue, yValue);
				if ((memberCompare == 0))
				{
					if ((this.chainedComparer != null))
					{
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (memberCompare * this.sortOrder);
			}
		}
	}
	#endregion
	#region TextContentFontSizeCollection
	/// <summary>
	/// Typed list of TextContentFontSize items, shaped like the other three lists, including the
	/// Length-only sort expression support.
	/// </summary>
	[Serializable()]
	public class TextContentFontSizeCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Copies references from value, so both lists share the same size items.
		/// </summary>
		public TextContentFontSizeCollection(TextContentFontSizeCollection value)
		{
			this.AddRange(value);
		}
		public TextContentFontSizeCollection(TextContentFontSize[] value)
		{
			this.AddRange(value);
		}
		public TextContentFontSizeCollection()
		{
		}
		public virtual TextContentFontSize this[int index]
		{
			get { return ((TextContentFontSize)(this.List[index])); }
			set { this.List[index] = value; }
		}
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}
		public virtual void Add(TextContentFontSize value)
		{
			this.List.Add(value);
		}
		public virtual void AddRange(TextContentFontSize[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		public virtual void AddRange(TextContentFontSizeCollection value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		public virtual bool Contains(TextContentFontSize value)
		{
			return this.List.Contains(value);
		}
		public virtual void CopyTo(TextContentFontSize[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		public virtual void Insert(int index, TextContentFontSize value)
		{
			this.List.Insert(index, value);
		}
		public virtual int IndexOf(TextContentFontSize value)
		{
			return this.List.IndexOf(value);
		}
		public virtual void Remove(TextContentFontSize value)
		{
			this.List.Remove(value);
		}
		public virtual void Sort(IComparer comparer)
		{
			this.InnerList.Sort(comparer);
		}
		/// <summary>
		/// Sorts a shallow copy and returns it; the original order and items stay as they were.
		/// </summary>
		public virtual TextContentFontSizeCollection ToSortedCollection(IComparer comparer)
		{
			TextContentFontSizeCollection result = new TextContentFontSizeCollection(this);
			result.Sort(comparer);
			return result;
		}
		public virtual TextContentFontSize[] ToArray()
		{
			TextContentFontSize[] resultArray = new TextContentFontSize[this.Count];
			this.CopyTo(resultArray, 0);
			return resultArray;
		}
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.TextContentFontSize Collection";
		}
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return TypeDescriptor.GetProperties(typeof(TextContentFontSize));
		}
		/// <summary>
		/// Calls each size item's Clone, keeping nulls in place, so the copy's count and item
		/// positions match the source.
		/// </summary>
		public virtual object Clone()
		{
			TextContentFontSizeCollection myCollection = new TextContentFontSizeCollection();
			for (int i = 0; (i < this.Count); i = (i + 1))
			{
				if (this[i] != null)
				{
					myCollection.InnerList.Add(((TextContentFontSize)(this[i])).Clone());
				}
				else
				{
					myCollection.InnerList.Add(null);
				}
			}
			return myCollection;
		}
		/// <summary>
		/// Parses sort keys the same way as the other lists; the balancing group rejects keys whose
		/// parentheses do not pair up.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
		/// <summary>
		/// For "!Length" with descending true, the inverse flips the key to ascending, and the
		/// resulting comparer wraps chainedComparer.
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			IComparer currentChainedComparer = chainedComparer;
			MatchCollection matches = GetComparer_Expression.Matches(sortExpression);

			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			for (int i = (matches.Count - 1); 0 <= i; i--)
			{
				Match m = matches[i];

				string memberName = m.Groups["member"].Value;
				string subExpression = null;
				if (m.Groups["subexpression"].Success)
				{
					subExpression = m.Groups["subexpression"].Value;
				}
				bool descendingModifier;
				
				if (m.Groups["inverse"].Success)
				{
					descendingModifier = (((descending == true)) ? (false) : (true));
				}
				else
				{
					descendingModifier = descending;
				}
				
				if ((memberName == "Length"))
				{
					currentChainedComparer = new TextContentFontSizeCollection.LengthComparer(descendingModifier, null, currentChainedComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
				
				currentChainedComparer = currentChainedComparer;
			}

			return currentChainedComparer;
		}
		/// <summary>
		/// Ranks TextContentFontSizeCollection objects by item count; the shared Ascending and
		/// Descending instances carry no chain.
		/// </summary>
		public class LengthComparer : IComparer
		{
			private short sortOrder;
			private IComparer memberComparer;
			private IComparer chainedComparer;
			public LengthComparer() : 
					this(false, null)
			{
			}
			public LengthComparer(bool descending) : 
					this(descending, null)
			{
			}
			public LengthComparer(IComparer chainedComparer) : 
					this(false, chainedComparer)
			{
			}
			public LengthComparer(bool descending, IComparer chainedComparer) : 
					this(descending, null, chainedComparer)
			{
			}
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
			{
				if (descending)
				{
					this.sortOrder = -1;
				}
				else
				{
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if ((memberComparer == null))
				{
					this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			private static IComparer _Ascending = new LengthComparer(false);
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}
			private static IComparer _Descending = new LengthComparer(true);
			public static IComparer Descending
			{
				get { return _Descending; }
			}
			/// <summary>
			/// Example: ascending, equal lengths 2 and 2 with no chain returns 0; with a chain, the
			/// chained comparer's own result is returned unchanged.
			/// </summary>
			public virtual int Compare(object o1, object o2)
			{
				if (((o1 == null) 
							&& (o2 == null)))
				{
					return 0;
				}
				if ((o1 == null))
				{
					return (-1 * this.sortOrder);
				}
				if ((o2 == null))
				{
					return this.sortOrder;
				}
				TextContentFontSizeCollection x = ((TextContentFontSizeCollection)(o1));
				TextContentFontSizeCollection y = ((TextContentFontSizeCollection)(o2));
				object xValue = x.Length;
				object yValue = y.Length;
				int memberCompare = this.memberComparer.Compare(xValue, yValue);
				if ((memberCompare == 0))
				{
					if ((this.chainedComparer != null))
					{
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (memberCompare * this.sortOrder);
			}
		}
	}
	#endregion
}
