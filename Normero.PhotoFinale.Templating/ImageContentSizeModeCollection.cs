using System;
using System.Collections;
using System.ComponentModel;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// Provides a strongly-typed collection of <see cref="ImageContentSizeMode"/> objects.
	/// </summary>
	[global::System.Serializable()]
	public class ImageContentSizeModeCollection : CollectionBase, ITypedList, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageContentSizeModeCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="ImageContentSizeModeCollection"/> from which to initialize this collection.</param>
		public ImageContentSizeModeCollection(ImageContentSizeModeCollection value)
		{
			// Item references are copied one at a time through Add. A null source throws
			// ArgumentNullException before anything is added.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageContentSizeModeCollection"/> class.
		/// </summary>
		/// <param name="value">A array of <see cref="ImageContentSizeMode"/> objects with which to initialize this collection.</param>
		public ImageContentSizeModeCollection(ImageContentSizeMode[] value)
		{
			// A null array throws ArgumentNullException. An empty array leaves the collection
			// empty.
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageContentSizeModeCollection"/> class.
		/// </summary>
		public ImageContentSizeModeCollection()
		{
		}

		#endregion #end Constructors
		
		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="ImageContentSizeMode"/> at the specified index.
		/// </summary>
		/// <value>The <see cref="ImageContentSizeMode"/>.</value>
		public virtual ImageContentSizeMode this[int index]
		{
			get { return ((ImageContentSizeMode)(this.List[index])); }
			// Assigning through List runs the CollectionBase validation hooks, which by default
			// reject null.
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Returns the number of objects in this collection.
		/// </summary>
		/// <value>The number of <see cref="ImageContentSizeMode"/> objects in this collection.</value>
		public virtual int Length
		{
			// Same value as Count, provided so LengthComparer and the "Length" sort term have a
			// member to read.
			get { return this.Count; }
		}

		#endregion #end Properties
		

		#region Methods

		/// <summary>
		/// Adds a <see cref="ImageContentSizeMode"/> object to this collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentSizeMode"/> to add to this collection.</param>
		public virtual void Add(ImageContentSizeMode value)
		{
			// Passes through List so validation runs. Adding the same item twice is allowed.
			this.List.Add(value);
		}

		/// <summary>
		/// Adds a range of <see cref="ImageContentSizeMode"/> objects to this collection.
		/// </summary>
		/// <param name="value">An array of <see cref="ImageContentSizeMode"/> objects to add to this collection.</param>
		public virtual void AddRange(ImageContentSizeMode[] value)
		{
			if (value == null) throw new ArgumentNullException("value");
			
			// Each item is added on its own, so a rejection partway through leaves the earlier
			// items added.
			for (int i = 0; i < value.Length; i++)
			{
				this.Add(value[i]);
			}
		}

		/// <summary>
		/// Adds a range of <see cref="ImageContentSizeMode"/> objects to this collection.
		/// </summary>
		/// <param name="value">A <see cref="ImageContentSizeModeCollection"/> from which to initialize this collection.</param>
		public virtual void AddRange(ImageContentSizeModeCollection value)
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
		/// <param name="value">The <see cref="ImageContentSizeMode"/> to locate in this collection.</param>
		/// <returns>True if the <see cref="ImageContentSizeMode"/> is in this collection.</returns>
		public virtual bool Contains(ImageContentSizeMode value)
		{
			// Relies on each item's Equals, so it can find an equal object that is not the same
			// reference.
			return (this.List.Contains(value));
		}

		/// <summary>
		/// Copies all <see cref="ImageContentSizeMode"/> objects in the <see cref="ImageContentSizeModeCollection"/> into
		/// an array, starting at the specified array index.
		/// </summary>
		/// <param name="array">An array to copy <see cref="ImageContentSizeMode"/> objects to.</param>
		/// <param name="index">The starting array index to begin copying elements into.</param>
		public virtual void CopyTo(ImageContentSizeMode[] array, int index)
		{
			// The target array must hold Count items starting at index, or the copy throws.
			this.List.CopyTo(array, index);
		}

		/// <summary>
		/// Inserts a <see cref="ImageContentSizeMode"/> object into this collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the location at which the <see cref="ImageContentSizeMode"/> is to be inserted.</param>
		/// <param name="value">The <see cref="ImageContentSizeMode"/> to insert into this collection.</param>
		public virtual void Insert(int index, ImageContentSizeMode value)
		{
			// index may be Count to append. Indexes outside 0..Count throw
			// ArgumentOutOfRangeException.
			this.List.Insert(index, value);
		}

		/// <summary>
		/// Retrieves the index of the specified <see cref="ImageContentSizeMode"/> object in this collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentSizeMode"/> to retrieve the index of.</param>
		/// <returns>The zero-based index of the first occurrence of the <see cref="ImageContentSizeMode"/>
		/// in this collection if found; otherwise, -1.</returns>
		public virtual int IndexOf(ImageContentSizeMode value)
		{
			return (this.List.IndexOf(value));
		}

		/// <summary>
		/// Removes a specific <see cref="ImageContentSizeMode"/> object from this collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentSizeMode"/> to remove from this collection.</param>
		public virtual void Remove(ImageContentSizeMode value)
		{
			// Only the first equal item goes. If none is present, CollectionBase throws
			// ArgumentException.
			this.List.Remove(value);
		}


		/// <summary>
		/// Sorts the elements in this collection using the specified comparer.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		public virtual void Sort(IComparer comparer)
		{
			// Reorders InnerList in place, so set hooks are not called. The sort is unstable, and
			// a null comparer uses each item's IComparable.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of this collection.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		/// <returns>A new sorted <see cref="ImageContentSizeModeCollection"/>.</returns>
		public virtual ImageContentSizeModeCollection ToSortedCollection(IComparer comparer)
		{
			// The sorted copy holds the same item references, and this collection keeps its
			// original order.
			ImageContentSizeModeCollection sortedCollection = new ImageContentSizeModeCollection(this);
			sortedCollection.Sort(comparer);
			return sortedCollection;
		}

		/// <summary>
		/// Copies the elements of this collection to a new array.
		/// </summary>
		/// <returns>An array containing the <see cref="ImageContentSizeMode"/> objects of this collection.</returns>
		public virtual ImageContentSizeMode[] ToArray()
		{
			// Length equals Count, so copying from index 0 fills the array exactly. An empty
			// collection gives an empty array.
			ImageContentSizeMode[] array = new ImageContentSizeMode[this.Count];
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
		
			// A null expression throws ArgumentNullException here. Anything between terms that
			// matches nothing, like commas, is ignored.
			System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
			
			// An empty expression, or one with only punctuation, has no terms and is rejected.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");				
			}

			// Iterating from the last term makes each comparer wrap the previous one. For "A, B",
			// A ends up outermost and decides the order; B, and finally chainedComparer, only
			// break ties.
			for (int i = (matches.Count - 1); i >= 0; i--)
			{
				System.Text.RegularExpressions.Match match = matches[i];
				string memberName = match.Groups["member"].Value;
				if (match.Groups["subexpression"].Success)
				{
					string arguments = match.Groups["subexpression"].Value;
				}
				// A '!' reverses the descending flag for this term: "!Length" with descending
				// false sorts descending. "!!Length" behaves the same as "!Length" because the
				// group only records success.
				bool inverse; if(match.Groups["inverse"].Success) { if (descending) { inverse=false; } else { inverse=true; } } else { inverse=descending; }
			
				// Case-sensitive match. Only "Length" is understood; other names throw.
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
		/// Matches Name(args) with balanced parentheses, using the DEPTH balancing group and a
		/// conditional that fails when a group stays open, or else a bare Name; either may start
		/// with '!'. IgnorePatternWhitespace keeps the pattern's own spaces and line breaks from
		/// being matched.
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
		/// to expose a method that compares two objects of <see cref="ImageContentSizeModeCollection"/>.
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
				// The ±1 sign applies to the length result and to the null ordering, never to
				// chainedComparer's result.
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
			/// Returns an ascending comparer for objects of type <see cref="ImageContentSizeModeCollection"/>.
			/// </summary>
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}

			/// <summary>
			/// Returns a descending comparer for objects of type <see cref="ImageContentSizeModeCollection"/>.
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
				// Two nulls are equal. One null sorts first when ascending and last when
				// descending.
				if (o1 == null && o2 == null) return 0;
				if (o1 == null) return -1 * sortOrder;
				if (o2 == null) return 1 * sortOrder;

				// Both arguments must be collections of this type; any other object throws
				// InvalidCastException.
				ImageContentSizeModeCollection value1 = (ImageContentSizeModeCollection)o1;
				ImageContentSizeModeCollection value2 = (ImageContentSizeModeCollection)o2;

				object member1 = value1.Length;
				object member2 = value2.Length;

				// Example: lengths 6 and 2 compare positive. With sortOrder -1 the result turns
				// negative, so the longer collection comes first.
				int rtrn = this.memberComparer.Compare(member1, member2);  
				if (rtrn == 0)
				{
					if (this.chainedComparer != null)
					{
						// Equal lengths hand over completely to chainedComparer, in its own
						// direction.
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return rtrn * sortOrder;
			}

			/// <summary>
			/// Shared instances without a chained comparer, initialised once on first use of the
			/// type.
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
			// Constant name, independent of listAccessors.
			return "Normero.PhotoFinale.Templating.ImageContentSizeMode Collection";
		}

		/// <summary>
		/// Gets the list of collection item properties.
		/// </summary>
		/// <param name="listAccessors">An array of <see cref="PropertyDescriptor"/> objects whose properties are to be returned. Can be <see langword="null"/>.</param>
		/// <returns>The list of item properties.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Columns always come from the item type's public properties, regardless of
			// listAccessors.
			return TypeDescriptor.GetProperties(typeof(ImageContentSizeMode));
		}

		/// <summary>
		/// Creates a new <see cref="ImageContentSizeModeCollection"/> that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ImageContentSizeModeCollection"/> that is a copy of this instance.</returns>
		public virtual object Clone()
		{
			ImageContentSizeModeCollection newCollection = new ImageContentSizeModeCollection();

			for (int i = 0; i < this.Count; i++)
			{
				ImageContentSizeMode myItem = this[i];
				if (myItem != null)
				{
					// Adds straight to InnerList, skipping validation, so the copy matches the
					// source in length and order. Each non-null item is replaced by the result of
					// its own Clone.
					newCollection.InnerList.Add(myItem.Clone());
				}
				else
				{
					// A null entry is kept at the same index instead of being dropped.
					newCollection.InnerList.Add(null);
				}
			}

			return newCollection;
		}
		#endregion #end ITypedList, ICloneable Members
	}
}
