using System;
using System.Collections;
using System.ComponentModel;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// Provides a strongly-typed collection of <see cref="TemplateFontList"/> objects.
	/// </summary>
	[global::System.Serializable()]
	public class TemplateFontListCollection : CollectionBase, ITypedList, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateFontListCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="TemplateFontListCollection"/> from which to initialize this collection.</param>
		public TemplateFontListCollection(TemplateFontListCollection value)
		{
			// Copies item references one at a time through Add. A null source throws
			// ArgumentNullException before anything is added.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateFontListCollection"/> class.
		/// </summary>
		/// <param name="value">A array of <see cref="TemplateFontList"/> objects with which to initialize this collection.</param>
		public TemplateFontListCollection(TemplateFontList[] value)
		{
			// A null array throws ArgumentNullException. An empty array leaves the collection
			// empty.
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateFontListCollection"/> class.
		/// </summary>
		public TemplateFontListCollection()
		{
		}

		#endregion #end Constructors
		
		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="TemplateFontList"/> at the specified index.
		/// </summary>
		/// <value>The <see cref="TemplateFontList"/>.</value>
		public virtual TemplateFontList this[int index]
		{
			get { return ((TemplateFontList)(this.List[index])); }
			// Setting through List runs CollectionBase's set and validation hooks; the default
			// validation rejects null.
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Returns the number of objects in this collection.
		/// </summary>
		/// <value>The number of <see cref="TemplateFontList"/> objects in this collection.</value>
		public virtual int Length
		{
			// Same value as Count. It gives LengthComparer and the "Length" sort term a member to
			// read.
			get { return this.Count; }
		}

		#endregion #end Properties
		

		#region Methods

		/// <summary>
		/// Adds a <see cref="TemplateFontList"/> object to this collection.
		/// </summary>
		/// <param name="value">The <see cref="TemplateFontList"/> to add to this collection.</param>
		public virtual void Add(TemplateFontList value)
		{
			// Routed through List so validation runs. The same item may be added more than once.
			this.List.Add(value);
		}

		/// <summary>
		/// Adds a range of <see cref="TemplateFontList"/> objects to this collection.
		/// </summary>
		/// <param name="value">An array of <see cref="TemplateFontList"/> objects to add to this collection.</param>
		public virtual void AddRange(TemplateFontList[] value)
		{
			if (value == null) throw new ArgumentNullException("value");
			
			// Each item goes through Add separately, so a rejected item leaves the ones before it
			// already added.
			for (int i = 0; i < value.Length; i++)
			{
				this.Add(value[i]);
			}
		}

		/// <summary>
		/// Adds a range of <see cref="TemplateFontList"/> objects to this collection.
		/// </summary>
		/// <param name="value">A <see cref="TemplateFontListCollection"/> from which to initialize this collection.</param>
		public virtual void AddRange(TemplateFontListCollection value)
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
		/// <param name="value">The <see cref="TemplateFontList"/> to locate in this collection.</param>
		/// <returns>True if the <see cref="TemplateFontList"/> is in this collection.</returns>
		public virtual bool Contains(TemplateFontList value)
		{
			// Uses each item's Equals, so an equal but distinct object counts as contained.
			return (this.List.Contains(value));
		}

		/// <summary>
		/// Copies all <see cref="TemplateFontList"/> objects in the <see cref="TemplateFontListCollection"/> into
		/// an array, starting at the specified array index.
		/// </summary>
		/// <param name="array">An array to copy <see cref="TemplateFontList"/> objects to.</param>
		/// <param name="index">The starting array index to begin copying elements into.</param>
		public virtual void CopyTo(TemplateFontList[] array, int index)
		{
			// Throws unless the array has room for Count items starting at index.
			this.List.CopyTo(array, index);
		}

		/// <summary>
		/// Inserts a <see cref="TemplateFontList"/> object into this collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the location at which the <see cref="TemplateFontList"/> is to be inserted.</param>
		/// <param name="value">The <see cref="TemplateFontList"/> to insert into this collection.</param>
		public virtual void Insert(int index, TemplateFontList value)
		{
			// index may be Count to append. Anything outside 0..Count throws
			// ArgumentOutOfRangeException.
			this.List.Insert(index, value);
		}

		/// <summary>
		/// Retrieves the index of the specified <see cref="TemplateFontList"/> object in this collection.
		/// </summary>
		/// <param name="value">The <see cref="TemplateFontList"/> to retrieve the index of.</param>
		/// <returns>The zero-based index of the first occurrence of the <see cref="TemplateFontList"/>
		/// in this collection if found; otherwise, -1.</returns>
		public virtual int IndexOf(TemplateFontList value)
		{
			return (this.List.IndexOf(value));
		}

		/// <summary>
		/// Removes a specific <see cref="TemplateFontList"/> object from this collection.
		/// </summary>
		/// <param name="value">The <see cref="TemplateFontList"/> to remove from this collection.</param>
		public virtual void Remove(TemplateFontList value)
		{
			// Removes only the first equal item. CollectionBase throws ArgumentException when the
			// item is absent.
			this.List.Remove(value);
		}


		/// <summary>
		/// Sorts the elements in this collection using the specified comparer.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place without running set hooks. The order of equal items is not
			// kept, and a null comparer uses each item's IComparable.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of this collection.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		/// <returns>A new sorted <see cref="TemplateFontListCollection"/>.</returns>
		public virtual TemplateFontListCollection ToSortedCollection(IComparer comparer)
		{
			// The new collection holds the same item references. Sorting it leaves this
			// collection's order untouched.
			TemplateFontListCollection sortedCollection = new TemplateFontListCollection(this);
			sortedCollection.Sort(comparer);
			return sortedCollection;
		}

		/// <summary>
		/// Copies the elements of this collection to a new array.
		/// </summary>
		/// <returns>An array containing the <see cref="TemplateFontList"/> objects of this collection.</returns>
		public virtual TemplateFontList[] ToArray()
		{
			// Exactly Count slots, so copying from index 0 fills the array. An empty collection
			// gives an empty array.
			TemplateFontList[] array = new TemplateFontList[this.Count];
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
		
			// A null expression throws ArgumentNullException here. Characters that match no term,
			// like commas or spaces, are ignored.
			System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
			
			// An empty expression, or one with no word characters, produces no terms and is
			// rejected.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");				
			}

			// Terms are taken last to first so that each new comparer wraps the one built before
			// it. For "A, B", A becomes outermost and decides the order; B, then chainedComparer,
			// only break ties.
			for (int i = (matches.Count - 1); i >= 0; i--)
			{
				System.Text.RegularExpressions.Match match = matches[i];
				string memberName = match.Groups["member"].Value;
				if (match.Groups["subexpression"].Success)
				{
					string arguments = match.Groups["subexpression"].Value;
				}
				// A '!' reverses the requested direction: with descending true, "!Length" sorts
				// ascending. Several marks count as one, so "!!Length" equals "!Length".
				bool inverse; if(match.Groups["inverse"].Success) { if (descending) { inverse=false; } else { inverse=true; } } else { inverse=descending; }
			
				// Names are matched case-sensitively. Only "Length" is known, and any other name
				// throws.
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
		/// Accepts Name(args) with balanced parentheses or a bare Name, each with optional leading
		/// '!'. The DEPTH balancing group tracks nesting, and the conditional rejects an unclosed
		/// group. IgnorePatternWhitespace makes the layout whitespace in the pattern insignificant.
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
		/// to expose a method that compares two objects of <see cref="TemplateFontListCollection"/>.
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
				// This ±1 sign multiplies both the length result and the null ordering, but not
				// results from chainedComparer.
				this.sortOrder = descending ? (short)-1 : (short)1;
				this.memberComparer = memberComparer;
				if (memberComparer == null)
				{
					// Comparer.Default compares the boxed int lengths numerically.
					this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}

			/// <summary>
			/// Returns an ascending comparer for objects of type <see cref="TemplateFontListCollection"/>.
			/// </summary>
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}

			/// <summary>
			/// Returns a descending comparer for objects of type <see cref="TemplateFontListCollection"/>.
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
				// Two nulls compare equal. A lone null goes first when ascending and last when
				// descending.
				if (o1 == null && o2 == null) return 0;
				if (o1 == null) return -1 * sortOrder;
				if (o2 == null) return 1 * sortOrder;

				// Both arguments must be collections of this type, or the cast throws
				// InvalidCastException.
				TemplateFontListCollection value1 = (TemplateFontListCollection)o1;
				TemplateFontListCollection value2 = (TemplateFontListCollection)o2;

				object member1 = value1.Length;
				object member2 = value2.Length;

				// Example: lengths 4 and 1 give a positive result; with sortOrder -1 it becomes
				// negative, putting the longer one first.
				int rtrn = this.memberComparer.Compare(member1, member2);  
				if (rtrn == 0)
				{
					if (this.chainedComparer != null)
					{
						// On equal lengths the chained comparer's answer is returned unchanged, in
						// its own direction.
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return rtrn * sortOrder;
			}

			/// <summary>
			/// Shared instances without a chained comparer, created once on first use of the type.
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
			// Constant name. listAccessors is not consulted.
			return "Normero.PhotoFinale.Templating.TemplateFontList Collection";
		}

		/// <summary>
		/// Gets the list of collection item properties.
		/// </summary>
		/// <param name="listAccessors">An array of <see cref="PropertyDescriptor"/> objects whose properties are to be returned. Can be <see langword="null"/>.</param>
		/// <returns>The list of item properties.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Binding columns always come from the item type's public properties, regardless of
			// listAccessors.
			return TypeDescriptor.GetProperties(typeof(TemplateFontList));
		}

		/// <summary>
		/// Creates a new <see cref="TemplateFontListCollection"/> that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="TemplateFontListCollection"/> that is a copy of this instance.</returns>
		public virtual object Clone()
		{
			TemplateFontListCollection newCollection = new TemplateFontListCollection();

			for (int i = 0; i < this.Count; i++)
			{
				TemplateFontList myItem = this[i];
				if (myItem != null)
				{
					// Writes to InnerList directly, skipping validation, so the copy keeps the
					// same length and order. Each non-null item is replaced by the result of its
					// own Clone.
					newCollection.InnerList.Add(myItem.Clone());
				}
				else
				{
					// A null entry stays at the same position in the copy.
					newCollection.InnerList.Add(null);
				}
			}

			return newCollection;
		}
		#endregion #end ITypedList, ICloneable Members
	}
}
