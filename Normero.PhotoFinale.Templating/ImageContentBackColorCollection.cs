using System;
using System.Collections;
using System.ComponentModel;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// Provides a strongly-typed collection of <see cref="ImageContentBackColor"/> objects.
	/// </summary>
	[global::System.Serializable()]
	public class ImageContentBackColorCollection : CollectionBase, ITypedList, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageContentBackColorCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="ImageContentBackColorCollection"/> from which to initialize this collection.</param>
		public ImageContentBackColorCollection(ImageContentBackColorCollection value)
		{
			// Copies item references one by one through Add. A null source throws
			// ArgumentNullException before any item is added.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageContentBackColorCollection"/> class.
		/// </summary>
		/// <param name="value">A array of <see cref="ImageContentBackColor"/> objects with which to initialize this collection.</param>
		public ImageContentBackColorCollection(ImageContentBackColor[] value)
		{
			// A null array throws ArgumentNullException. An empty array adds nothing.
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageContentBackColorCollection"/> class.
		/// </summary>
		public ImageContentBackColorCollection()
		{
		}

		#endregion #end Constructors
		
		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="ImageContentBackColor"/> at the specified index.
		/// </summary>
		/// <value>The <see cref="ImageContentBackColor"/>.</value>
		public virtual ImageContentBackColor this[int index]
		{
			get { return ((ImageContentBackColor)(this.List[index])); }
			// Going through List rather than InnerList runs CollectionBase's validation, which by
			// default throws on null.
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Returns the number of objects in this collection.
		/// </summary>
		/// <value>The number of <see cref="ImageContentBackColor"/> objects in this collection.</value>
		public virtual int Length
		{
			// Equal to Count. It exists as a readable member for LengthComparer and the "Length"
			// sort term.
			get { return this.Count; }
		}

		#endregion #end Properties
		

		#region Methods

		/// <summary>
		/// Adds a <see cref="ImageContentBackColor"/> object to this collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentBackColor"/> to add to this collection.</param>
		public virtual void Add(ImageContentBackColor value)
		{
			// Added through List so validation hooks run. Duplicates are accepted.
			this.List.Add(value);
		}

		/// <summary>
		/// Adds a range of <see cref="ImageContentBackColor"/> objects to this collection.
		/// </summary>
		/// <param name="value">An array of <see cref="ImageContentBackColor"/> objects to add to this collection.</param>
		public virtual void AddRange(ImageContentBackColor[] value)
		{
			if (value == null) throw new ArgumentNullException("value");
			
			// Items are added individually, so if one is rejected, those before it remain added.
			for (int i = 0; i < value.Length; i++)
			{
				this.Add(value[i]);
			}
		}

		/// <summary>
		/// Adds a range of <see cref="ImageContentBackColor"/> objects to this collection.
		/// </summary>
		/// <param name="value">A <see cref="ImageContentBackColorCollection"/> from which to initialize this collection.</param>
		public virtual void AddRange(ImageContentBackColorCollection value)
		{
			if (value == null) throw new ArgumentNullException("value");

			for (int i = 0; i < value.Count; i++)
			{
				this.Add(value[i]);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this collection contains the specified object.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentBackColor"/> to locate in this collection.</param>
		/// <returns>True if the <see cref="ImageContentBackColor"/> is in this collection.</returns>
		public virtual bool Contains(ImageContentBackColor value)
		{
			// Compares with each item's Equals, so an equal but different object is found.
			return (this.List.Contains(value));
		}

		/// <summary>
		/// Copies all <see cref="ImageContentBackColor"/> objects in the <see cref="ImageContentBackColorCollection"/> into
		/// an array, starting at the specified array index.
		/// </summary>
		/// <param name="array">An array to copy <see cref="ImageContentBackColor"/> objects to.</param>
		/// <param name="index">The starting array index to begin copying elements into.</param>
		public virtual void CopyTo(ImageContentBackColor[] array, int index)
		{
			// The array needs room for Count items from index onward, otherwise the copy throws.
			this.List.CopyTo(array, index);
		}

		/// <summary>
		/// Inserts a <see cref="ImageContentBackColor"/> object into this collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the location at which the <see cref="ImageContentBackColor"/> is to be inserted.</param>
		/// <param name="value">The <see cref="ImageContentBackColor"/> to insert into this collection.</param>
		public virtual void Insert(int index, ImageContentBackColor value)
		{
			// index equal to Count appends. Values outside 0..Count throw
			// ArgumentOutOfRangeException.
			this.List.Insert(index, value);
		}

		/// <summary>
		/// Retrieves the index of the specified <see cref="ImageContentBackColor"/> object in this collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentBackColor"/> to retrieve the index of.</param>
		/// <returns>The zero-based index of the first occurrence of the <see cref="ImageContentBackColor"/>
		/// in this collection if found; otherwise, -1.</returns>
		public virtual int IndexOf(ImageContentBackColor value)
		{
			return (this.List.IndexOf(value));
		}

		/// <summary>
		/// Removes a specific <see cref="ImageContentBackColor"/> object from this collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentBackColor"/> to remove from this collection.</param>
		public virtual void Remove(ImageContentBackColor value)
		{
			// Only the first equal item is removed. An absent item makes CollectionBase throw
			// ArgumentException.
			this.List.Remove(value);
		}


		/// <summary>
		/// Sorts the elements in this collection using the specified comparer.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place, so no set hooks fire. Equal items may change order, and a
			// null comparer relies on each item's IComparable.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of this collection.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		/// <returns>A new sorted <see cref="ImageContentBackColorCollection"/>.</returns>
		public virtual ImageContentBackColorCollection ToSortedCollection(IComparer comparer)
		{
			// The copy references the same items. Sorting it does not reorder this collection.
			ImageContentBackColorCollection sortedCollection = new ImageContentBackColorCollection(this);
			sortedCollection.Sort(comparer);
			return sortedCollection;
		}

		/// <summary>
		/// Copies the elements of this collection to a new array.
		/// </summary>
		/// <returns>An array containing the <see cref="ImageContentBackColor"/> objects of this collection.</returns>
		public virtual ImageContentBackColor[] ToArray()
		{
			// Allocated with Count slots, so copying from index 0 fills it exactly. An empty
			// collection yields an empty array.
			ImageContentBackColor[] array = new ImageContentBackColor[this.Count];
			this.CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Builds a comparer from the specified sort expression.
		/// </summary>
		/// <param name="sortExpression">The member names to sort by; a leading '!' inverts the order.</param>
		/// <param name="descending">Whether to sort in descending order.</param>
		/// <param name="chainedComparer">The comparer used when the members compare equal.</param>
		/// <returns>The resulting comparer.</returns>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			IComparer comparer = chainedComparer;
		
			// A null expression throws ArgumentNullException at this call. Separators such as
			// commas or spaces fall between matches and are skipped.
			System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
			
			// An empty expression, or one containing no term, produces no matches and is rejected.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");				
			}

			// Reverse order lets each term wrap the comparer built before it. For "A, B", B wraps
			// chainedComparer and A wraps B, so the first term is compared first, and later terms
			// and chainedComparer break ties in turn.
			for (int i = (matches.Count - 1); i >= 0; i--)
			{
				System.Text.RegularExpressions.Match match = matches[i];
				string memberName = match.Groups["member"].Value;
				if (match.Groups["subexpression"].Success)
				{
					string arguments = match.Groups["subexpression"].Value;
				}
				// A '!' inverts the requested direction: with descending false, "!Length" becomes
				// descending, and with descending true it becomes ascending. Any number of marks
				// counts as one.
				bool inverse; if(match.Groups["inverse"].Success) { if (descending) { inverse=false; } else { inverse=true; } } else { inverse=descending; }
			
				// The switch is case-sensitive. "Length" is the only member recognised, and other
				// names throw.
				switch (memberName)
				{
					case "Length":
						comparer = new LengthComparer(inverse, null, comparer);
						break;
				
					default :
						throw new ArgumentException("invalid sort expression", "sortExpression");
				}

				comparer = comparer;
			}


			return comparer;
		}

		/// <summary>
		/// First alternative: Name(args), where the DEPTH balancing group counts nested parentheses
		/// and the conditional fails an unbalanced group. Second alternative: a bare Name. Both
		/// allow leading '!'. IgnorePatternWhitespace makes the pattern's spacing and line breaks
		/// insignificant.
		/// </summary>
		private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*
(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace );		
		
		/// <summary>
		/// Implements the <see cref="System.Collections.IComparer"/> interface
		/// to expose a method that compares two objects of <see cref="ImageContentBackColorCollection"/>.
		/// </summary>
		public class LengthComparer : IComparer
		{
			// nested objects are IComparable
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;

			/// <summary>
			/// Initializes a new instance of the <see cref="LengthComparer"/> class.
			/// </summary>
			public LengthComparer() : this(false, null) { }
			/// <summary>
			/// Initializes a new instance of the <see cref="LengthComparer"/> class.
			/// </summary>
			public LengthComparer(bool descending) : this(descending, null) { }
			/// <summary>
			/// Initializes a new instance of the <see cref="LengthComparer"/> class.
			/// </summary>
			public LengthComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
			/// <summary>
			/// Initializes a new instance of the <see cref="LengthComparer"/> class.
			/// </summary>
			public LengthComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
			/// <summary>
			/// Initializes a new instance of the <see cref="LengthComparer"/> class.
			/// </summary>
			public LengthComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
			{
				// Length results and null ordering are multiplied by this ±1 sign. Results from
				// chainedComparer are returned as they are.
				this.sortOrder = descending ? (short)-1 : (short)1;
				this.memberComparer = memberComparer;
				if (memberComparer == null)
				{
					// Comparer.Default compares the two boxed int lengths numerically.
					this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}

			/// <summary>
			/// Returns an ascending comparer for objects of type <see cref="ImageContentBackColorCollection"/>.
			/// </summary>
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}

			/// <summary>
			/// Returns a descending comparer for objects of type <see cref="ImageContentBackColorCollection"/>.
			/// </summary>
			public static IComparer Descending
			{
				get { return _Descending; }
			}

			/// <summary>
			/// Compares two objects and returns a value indicating whether one
			/// is less than, equal to, or greater than the other.
			/// </summary>
			public virtual int Compare(Object o1, Object o2)
			{
				// Two nulls are equal. A single null sorts before everything when ascending and
				// after everything when descending.
				if (o1 == null && o2 == null) return 0;
				if (o1 == null) return -1 * sortOrder;
				if (o2 == null) return 1 * sortOrder;

				// Both arguments have to be collections of this type, or the cast throws
				// InvalidCastException.
				ImageContentBackColorCollection value1 = (ImageContentBackColorCollection)o1;
				ImageContentBackColorCollection value2 = (ImageContentBackColorCollection)o2;

				object member1 = value1.Length;
				object member2 = value2.Length;

				// Example: lengths 3 and 3 give 0 and fall through to chainedComparer. Lengths 3
				// and 7 give a negative value, negated when sortOrder is -1.
				int rtrn = this.memberComparer.Compare(member1, member2);  
				if (rtrn == 0)
				{
					if (this.chainedComparer != null)
					{
						// Ties are passed to chainedComparer, whose own direction applies.
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return rtrn * sortOrder;
			}

			/// <summary>
			/// Shared instances without a chained comparer, created once when the type is first
			/// used.
			/// </summary>
			private static IComparer _Ascending = new LengthComparer(false);
			private static IComparer _Descending = new LengthComparer(true); 
		}

		#endregion #end Methods
		
		#region ITypedList, ICloneable Members

		/// <summary>
		/// Returns the name of the list.
		/// </summary>
		/// <param name="listAccessors">An array of <see cref="PropertyDescriptor"/> objects. Can be <see langword="null"/>.</param>
		/// <returns>The name of the list.</returns>
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Constant name. listAccessors makes no difference.
			return "Normero.PhotoFinale.Templating.ImageContentBackColor Collection";
		}

		/// <summary>
		/// Gets the list of collection item properties.
		/// </summary>
		/// <param name="listAccessors">An array of <see cref="PropertyDescriptor"/> objects whose properties are to be returned. Can be <see langword="null"/>.</param>
		/// <returns>The list of item properties.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Bound columns always come from the item type's public properties, whatever
			// listAccessors contains.
			return TypeDescriptor.GetProperties(typeof(ImageContentBackColor));
		}

		/// <summary>
		/// Creates a new <see cref="ImageContentBackColorCollection"/> that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ImageContentBackColorCollection"/> that is a copy of this instance.</returns>
		public virtual object Clone()
		{
			ImageContentBackColorCollection newCollection = new ImageContentBackColorCollection();

			for (int i = 0; i < this.Count; i++)
			{
				ImageContentBackColor myItem = this[i];
				if (myItem != null)
				{
					// Adds to InnerList directly, so validation is skipped and the copy keeps the
					// source's length and order. Each non-null item is replaced by the result of
					// its own Clone.
					newCollection.InnerList.Add(myItem.Clone());
				}
				else
				{
					// Nulls are carried over at the same index instead of being dropped.
					newCollection.InnerList.Add(null);
				}
			}

			return newCollection;
		}
		#endregion #end ITypedList, ICloneable Members
	}
}
