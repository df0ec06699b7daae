using System;
using System.Collections;
using System.ComponentModel;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// Provides a strongly-typed collection of <see cref="TemplateColorList"/> objects.
	/// </summary>
	[global::System.Serializable()]
	public class TemplateColorListCollection : CollectionBase, ITypedList, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateColorListCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="TemplateColorListCollection"/> from which to initialize this collection.</param>
		public TemplateColorListCollection(TemplateColorListCollection value)
		{
			// Copies item references one at a time through Add. A null source throws
			// ArgumentNullException before anything is added.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateColorListCollection"/> class.
		/// </summary>
		/// <param name="value">A array of <see cref="TemplateColorList"/> objects with which to initialize this collection.</param>
		public TemplateColorListCollection(TemplateColorList[] value)
		{
			// A null array throws ArgumentNullException. An empty array leaves the collection
			// empty.
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateColorListCollection"/> class.
		/// </summary>
		public TemplateColorListCollection()
		{
		}

		#endregion #end Constructors
		
		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="TemplateColorList"/> at the specified index.
		/// </summary>
		/// <value>The <see cref="TemplateColorList"/>.</value>
		public virtual TemplateColorList this[int index]
		{
			get { return ((TemplateColorList)(this.List[index])); }
			// Writing through List rather than InnerList runs the CollectionBase validation hooks,
			// which by default reject null.
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Returns the number of objects in this collection.
		/// </summary>
		/// <value>The number of <see cref="TemplateColorList"/> objects in this collection.</value>
		public virtual int Length
		{
			// Mirrors Count so that LengthComparer and the "Length" sort expression have a named
			// member to read.
			get { return this.Count; }
		}

		#endregion #end Properties
		

		#region Methods

		/// <summary>
		/// Adds a <see cref="TemplateColorList"/> object to this collection.
		/// </summary>
		/// <param name="value">The <see cref="TemplateColorList"/> to add to this collection.</param>
		public virtual void Add(TemplateColorList value)
		{
			// Goes through List so CollectionBase validation runs. Duplicates are allowed.
			this.List.Add(value);
		}

		/// <summary>
		/// Adds a range of <see cref="TemplateColorList"/> objects to this collection.
		/// </summary>
		/// <param name="value">An array of <see cref="TemplateColorList"/> objects to add to this collection.</param>
		public virtual void AddRange(TemplateColorList[] value)
		{
			if (value == null) throw new ArgumentNullException("value");
			
			// Items are added one by one, so if one is rejected, the earlier ones stay in the
			// collection.
			for (int i = 0; i < value.Length; i++)
			{
				this.Add(value[i]);
			}
		}

		/// <summary>
		/// Adds a range of <see cref="TemplateColorList"/> objects to this collection.
		/// </summary>
		/// <param name="value">A <see cref="TemplateColorListCollection"/> from which to initialize this collection.</param>
		public virtual void AddRange(TemplateColorListCollection value)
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
		/// <param name="value">The <see cref="TemplateColorList"/> to locate in this collection.</param>
		/// <returns>True if the <see cref="TemplateColorList"/> is in this collection.</returns>
		public virtual bool Contains(TemplateColorList value)
		{
			// Matching uses each item's Equals, so it finds equal items, not only the same
			// reference.
			return (this.List.Contains(value));
		}

		/// <summary>
		/// Copies all <see cref="TemplateColorList"/> objects in the <see cref="TemplateColorListCollection"/> into
		/// an array, starting at the specified array index.
		/// </summary>
		/// <param name="array">An array to copy <see cref="TemplateColorList"/> objects to.</param>
		/// <param name="index">The starting array index to begin copying elements into.</param>
		public virtual void CopyTo(TemplateColorList[] array, int index)
		{
			// The array must have room for Count items from index onward, or the copy throws.
			this.List.CopyTo(array, index);
		}

		/// <summary>
		/// Inserts a <see cref="TemplateColorList"/> object into this collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the location at which the <see cref="TemplateColorList"/> is to be inserted.</param>
		/// <param name="value">The <see cref="TemplateColorList"/> to insert into this collection.</param>
		public virtual void Insert(int index, TemplateColorList value)
		{
			// index may equal Count to append. An index outside 0..Count throws
			// ArgumentOutOfRangeException.
			this.List.Insert(index, value);
		}

		/// <summary>
		/// Retrieves the index of the specified <see cref="TemplateColorList"/> object in this collection.
		/// </summary>
		/// <param name="value">The <see cref="TemplateColorList"/> to retrieve the index of.</param>
		/// <returns>The zero-based index of the first occurrence of the <see cref="TemplateColorList"/>
		/// in this collection if found; otherwise, -1.</returns>
		public virtual int IndexOf(TemplateColorList value)
		{
			return (this.List.IndexOf(value));
		}

		/// <summary>
		/// Removes a specific <see cref="TemplateColorList"/> object from this collection.
		/// </summary>
		/// <param name="value">The <see cref="TemplateColorList"/> to remove from this collection.</param>
		public virtual void Remove(TemplateColorList value)
		{
			// Only the first equal item is removed. An item that is not present makes
			// CollectionBase throw ArgumentException.
			this.List.Remove(value);
		}


		/// <summary>
		/// Sorts the elements in this collection using the specified comparer.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place, so no set hooks run. The sort is not stable, and a null
			// comparer falls back to each item's IComparable.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of this collection.
		/// </summary>
		/// <param name="comparer">The specialized comparer used for sorting.</param>
		/// <returns>A new sorted <see cref="TemplateColorListCollection"/>.</returns>
		public virtual TemplateColorListCollection ToSortedCollection(IComparer comparer)
		{
			// The copy shares item references with this collection. Only the copy is reordered;
			// this collection keeps its order.
			TemplateColorListCollection sortedCollection = new TemplateColorListCollection(this);
			sortedCollection.Sort(comparer);
			return sortedCollection;
		}

		/// <summary>
		/// Copies the elements of this collection to a new array.
		/// </summary>
		/// <returns>An array containing the <see cref="TemplateColorList"/> objects of this collection.</returns>
		public virtual TemplateColorList[] ToArray()
		{
			// Sized to Count so that copying from index 0 fills it exactly. An empty collection
			// yields an empty array.
			TemplateColorList[] array = new TemplateColorList[this.Count];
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
		
			// A null expression throws ArgumentNullException here. Text between terms that matches
			// nothing, such as commas or spaces, is skipped.
			System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
			
			// An empty or all-punctuation expression yields no terms and is rejected.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");				
			}

			// Walking the terms backwards makes each new comparer wrap the previous one. For "A,
			// B", B wraps chainedComparer and A wraps B, so the first term decides the order and
			// later terms only break ties.
			for (int i = (matches.Count - 1); i >= 0; i--)
			{
				System.Text.RegularExpressions.Match match = matches[i];
				string memberName = match.Groups["member"].Value;
				if (match.Groups["subexpression"].Success)
				{
					string arguments = match.Groups["subexpression"].Value;
				}
				// A '!' flips the requested direction: with descending false, "!Length" sorts
				// descending. Repeated marks count once, so "!!Length" acts like "!Length".
				bool inverse; if(match.Groups["inverse"].Success) { if (descending) { inverse=false; } else { inverse=true; } } else { inverse=descending; }
			
				// Member names are case-sensitive. Only "Length" is accepted, and any other name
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
		/// Matches either Name(args) or a bare Name, both with optional leading '!'. In Name(args)
		/// the parentheses must balance: DEPTH counts open parentheses and the conditional fails a
		/// match left open. IgnorePatternWhitespace makes the pattern's own spaces and line breaks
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
		/// to expose a method that compares two objects of <see cref="TemplateColorListCollection"/>.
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
				// Both the length result and the null ordering are multiplied by this ±1 sign.
				// Results from chainedComparer are not.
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
			/// Returns an ascending comparer for objects of type <see cref="TemplateColorListCollection"/>.
			/// </summary>
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}

			/// <summary>
			/// Returns a descending comparer for objects of type <see cref="TemplateColorListCollection"/>.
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
				// Two nulls are equal. A single null sorts first when ascending and last when
				// descending.
				if (o1 == null && o2 == null) return 0;
				if (o1 == null) return -1 * sortOrder;
				if (o2 == null) return 1 * sortOrder;

				// Both arguments must be collections of this type; any other object throws
				// InvalidCastException.
				TemplateColorListCollection value1 = (TemplateColorListCollection)o1;
				TemplateColorListCollection value2 = (TemplateColorListCollection)o2;

				object member1 = value1.Length;
				object member2 = value2.Length;

				// Example: lengths 2 and 5 give a negative result, which the descending sign of -1
				// turns positive.
				int rtrn = this.memberComparer.Compare(member1, member2);  
				if (rtrn == 0)
				{
					if (this.chainedComparer != null)
					{
						// Equal lengths defer wholly to chainedComparer, which applies its own
						// direction.
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return rtrn * sortOrder;
			}

			/// <summary>
			/// Shared instances with no chained comparer, built once when the type is first used.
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
			// Fixed name. listAccessors is ignored.
			return "Normero.PhotoFinale.Templating.TemplateColorList Collection";
		}

		/// <summary>
		/// Gets the list of collection item properties.
		/// </summary>
		/// <param name="listAccessors">An array of <see cref="PropertyDescriptor"/> objects whose properties are to be returned. Can be <see langword="null"/>.</param>
		/// <returns>The list of item properties.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Columns always come from the item type's public properties, whatever listAccessors
			// holds.
			return TypeDescriptor.GetProperties(typeof(TemplateColorList));
		}

		/// <summary>
		/// Creates a new <see cref="TemplateColorListCollection"/> that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="TemplateColorListCollection"/> that is a copy of this instance.</returns>
		public virtual object Clone()
		{
			TemplateColorListCollection newCollection = new TemplateColorListCollection();

			for (int i = 0; i < this.Count; i++)
			{
				TemplateColorList myItem = this[i];
				if (myItem != null)
				{
					// Fills InnerList directly, bypassing validation, so the copy has the same
					// length and order. Each item is replaced by the result of its own Clone.
					newCollection.InnerList.Add(myItem.Clone());
				}
				else
				{
					// Null entries keep their position rather than being dropped.
					newCollection.InnerList.Add(null);
				}
			}

			return newCollection;
		}
		#endregion #end ITypedList, ICloneable Members
	}
}
