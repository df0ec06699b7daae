using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// A strongly-typed collection of <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> objects.
	/// </summary>
	[Serializable()]
	public class TextContentHorizontalAlignmentCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> from which the contents are copied</param>
		public TextContentHorizontalAlignmentCollection(TextContentHorizontalAlignmentCollection value)
		{
			// Shallow copy keeping the same item references and order. A null value throws
			// ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> class.
		/// </summary>
		/// <param name="value">An array of <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> objects with which to intialize the collection</param>
		public TextContentHorizontalAlignmentCollection(TextContentHorizontalAlignment[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> class.
		/// </summary>
		public TextContentHorizontalAlignmentCollection() {}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/>.
		/// </summary>
		/// <param name="index"><see cref="System.Int32"/> The zero-based index of the entry to locate in the collection.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// <para>The value of the entry to be set.</para>
		///     <para>The entry at the specified index of the collection. The value of the entry to be set.</para>
		/// </value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>

		public virtual TextContentHorizontalAlignment this[int index]
		{
			// Access goes through List, so CollectionBase checks the index and runs the
			// OnSet/OnValidate hooks.
			get { return ((TextContentHorizontalAlignment)(this.List[index])); }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Gets the count of items in the collection.
		/// </summary>
		/// <value>
		/// A count of the <see cref="TextContentHorizontalAlignment" /> objects 
		/// in the <see cref="TextContentHorizontalAlignmentCollection" /> collection.</value>
		public virtual int Length
		{
			get
			{
				 // Same value as Count. A "Length" sort expression and LengthComparer read it
				 // under this name.
				 return (this.Count); 
			}
		}

		/// <summary>
		/// Add a <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> with the specified value to the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> to add.</param>
		public virtual void Add(TextContentHorizontalAlignment value)
		{
			// Adding through List runs OnValidate, which by default rejects null with
			// ArgumentNullException.
			List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/>.
		/// </summary>
		/// <param name="value">An array of type <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentHorizontalAlignment[] value)
		{
			if (value == null)
			{ 
				throw new ArgumentNullException("value"); 
			}
			for (int i = 0; ( i < value.Length); i = ( i + 1))
			{
				this.Add(value[i]);
			}
		}

		/// <summary>
		/// Adds the contents of another <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentHorizontalAlignmentCollection value)
		{
			if (value == null)
			{ 
				throw new ArgumentNullException("value"); 
			}
			for (int i = 0; i < value.Count; i++)
			{
				Add(value[i]);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> contains the specified <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/>.
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> to locate.</param>
		/// <returns><b>true</b> if the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> is contained in the collection; 
		/// otherwise, <b>false</b>.</returns>
		public virtual bool Contains(TextContentHorizontalAlignment value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Copies the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> values to a one-dimensional <see cref="System.Array"/> instance at the 
		/// specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="System.Array"/> that is the destination of the values copied from <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException"><para><paramref name="array"/> is multidimensional.</para> <para>-or-</para> <para>The number of elements in the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> is greater than the available space between <paramref name="index"/> and the end of 
		///<paramref name="array"/>.</para></exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="array"/> is <b>null</b>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		public virtual void CopyTo(TextContentHorizontalAlignment[] array, int index)
		{		
			this.List.CopyTo(array, index);
		}

	
		/// <summary>
		/// Returns the index of a <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> object in the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> to locate in the collection.</param>
		/// <returns>The index of the requested <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/> or -1 if it doesn't exist in the collection</returns>
		public virtual int IndexOf(TextContentHorizontalAlignment value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts the value to the collection at the specified index
		/// </summary>
		/// <param name="index">The zero-based index where the new item should be inserted.</param>
		/// <param name="value">The object to insert into the collection. </param>
		public virtual void Insert(int index, TextContentHorizontalAlignment value)
		{
			List.Insert(index, value);
		}
	
		/// <summary>
		/// Remove the specified value from the collection.
		/// </summary>
		public virtual void Remove(TextContentHorizontalAlignment value)
		{
			// CollectionBase removes just the first entry equal by Equals, and throws
			// ArgumentException if there is no such entry.
			List.Remove(value);
		}

		/// <summary>
		/// Sorts the collection.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place, bypassing the CollectionBase hooks. ArrayList.Sort is not
			// stable, so equal items may change places. A null comparer uses each item's
			// IComparable.
			InnerList.Sort(comparer);
		}

		public virtual TextContentHorizontalAlignmentCollection ToSortedCollection(IComparer comparer)
		{
			// A shallow copy is sorted, leaving this collection's order as it was. The items
			// themselves are shared.
			TextContentHorizontalAlignmentCollection sorted = new TextContentHorizontalAlignmentCollection(this);
			sorted.Sort(comparer);
			return sorted;
		}

		/// <summary>
		/// Copies the entire <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignmentCollection"/> to a new one-dimensional array.
		/// </summary>
		/// <returns>An array containing copies of the elements of the <see cref="Normero.PhotoFinale.Templating.TextContentHorizontalAlignment"/>.</returns>
		public virtual TextContentHorizontalAlignment[] ToArray()
		{
			// For an empty collection this is a zero-length array, not null.
			TextContentHorizontalAlignment[] array = new TextContentHorizontalAlignment[Count];
			CopyTo(array, 0);
			return array;
		}


        /// <summary>
        /// Returns the a description of the collection.
        /// </summary>
        /// <param name="listAccessors">An array of <see cref="System.ComponentModel.PropertyDescriptor"/> objects, for which to retrieve the list name.</param>
        /// <returns>The name of the list.</returns>
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.TextContentHorizontalAlignment Collection";
		}
		
        /// <summary>
        /// Returns the a descriptor object that describes the collection.
        /// </summary>
        /// <param name="listAccessors">An array of <see cref="System.ComponentModel.PropertyDescriptor"/> objects, for which to retrieve the list properties.</param>
        /// <returns>A <see cref="PropertyDescriptorCollection"/> that describes the items in the list.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Describes TextContentHorizontalAlignment, not the collection, so bound editors list
			// the item properties. listAccessors is ignored.
			return TypeDescriptor.GetProperties(typeof(TextContentHorizontalAlignment));
		}

		/// <summary>
		/// Deep copy: each item is duplicated by its own Clone, so edits to the copy never touch
		/// these items.
		/// </summary>
		public virtual object Clone()
		{
			TextContentHorizontalAlignmentCollection newObject = new TextContentHorizontalAlignmentCollection();
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i] != null)
				{
					// Goes straight to InnerList, bypassing the CollectionBase hooks, so a null
					// slot is kept as null.
					newObject.InnerList.Add((TextContentHorizontalAlignment)this[i].Clone());
				}
				else
				{
					newObject.InnerList.Add(null);
				}
			}
			
			return newObject;
		}

		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			IComparer comparer = chainedComparer;

			MatchCollection matches =
				GetComparer_Expression.Matches(sortExpression);

			// Reached by an empty expression or one with no word characters. A null expression
			// throws ArgumentNullException from Regex.Matches instead.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			// Each term wraps the comparer built from the terms after it. The first term decides,
			// and later terms, then chainedComparer, only break ties.
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match m = matches[i];
				string memberName = m.Groups["member"].Value;

				// The group records only success, so "!!Length" inverts once, like "!Length".
				// Example: descending=true with "!Length" yields an ascending sort.
				bool innerMemberIsDescending = m.Groups["inverse"].Success;				
				if (innerMemberIsDescending)
				{
					innerMemberIsDescending = !descending;
				}
				else
				{
					innerMemberIsDescending = descending;
				}
				
				 
					// The member must be exactly "Length", matched case-sensitively. In
					// "Length(x)" the inner text is ignored.
					if (memberName == "Length") 
						comparer = new LengthComparer(innerMemberIsDescending, null, comparer);
					else 
						throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			return comparer;
		}

		/// <summary>
		/// The first branch matches name(...) with nested parentheses: DEPTH is pushed on "(",
		/// popped on ")", and (?(DEPTH)(?!)) fails while any remain open. Commas or spaces between
		/// terms match nothing and are skipped.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(
		@"(?<inverse>!)*(?<member>\w+)
		\((?<subexpression>
		(?>
			 [^()]+
			|\( (?<DEPTH>)
			|\)(?<-DEPTH>)
		)*(?(DEPTH)(?!))
		)\)
		|(?<inverse>!)*(?<member>\w+)",
		RegexOptions.Compiled|RegexOptions.IgnorePatternWhitespace);
		
		

		/// <summary>
		/// Orders collections of this type by their item count, not the items of a single
		/// collection. Arguments of another type throw InvalidCastException.
		/// </summary>
		public class LengthComparer : IComparer
		{
			public LengthComparer() : this(false, null) { }
			public LengthComparer(bool descending) : this(descending, null) {}
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer) {}
			public LengthComparer(bool descending, IComparer chainedComparer) : this(descending, null, chainedComparer) {} 


			/// <summary>
			/// When memberComparer is null, Comparer.Default is used and compares the boxed Length
			/// values as integers.
			/// </summary>
			public LengthComparer(
				bool descending,
				IComparer memberComparer,
				IComparer chainedComparer)
			{
				if (descending)
				{
					sortOrder = -1;
				}
				else
				{
					sortOrder = 1;
				}

				this.memberComparer = memberComparer;
				if (memberComparer == null)
				{
					this.memberComparer = Comparer.Default;
				}

				this.chainedComparer = chainedComparer;
			}

			/// <summary>
			/// Shared instances that have no chained comparer.
			/// </summary>
			private static IComparer _Ascending = new LengthComparer(false);
			private static IComparer _Descending = new LengthComparer(true);
			
			public static IComparer Ascending
			{
				get { return _Ascending; }
			}

			public static IComparer Descending
			{
				get { return _Descending; }
			}
			
			
			public virtual int Compare(object o1, object o2)
			{
				// Null comes before any collection when ascending and after it when descending.
				// Two nulls compare equal and skip the chained comparer.
				if (o1 == null && o2 == null) 
				{
					return 0;
				}

				if (o1 == null)
				{
					return -1 * sortOrder;
				}

				if (o2 == null)
				{
					return sortOrder;
				}

				TextContentHorizontalAlignmentCollection r1 = (TextContentHorizontalAlignmentCollection) o1;
				TextContentHorizontalAlignmentCollection r2 = (TextContentHorizontalAlignmentCollection) o2;
				
				object v1 = r1.Length;
				object v2 = r2.Length;
				
				
				// Example: lengths 4 and 4 give 0, so the chained comparer decides. Lengths 4 and
				// 6 with sortOrder 1 give a negative result, placing the 4-item collection first.
				int result = memberComparer.Compare(v1, v2);

				if (result == 0)
				{
					if (chainedComparer != null)
					{
						// The tie-breaker receives the original collections, and sortOrder does
						// not change its result.
						return chainedComparer.Compare(o1, o2);
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return sortOrder * result;
				}
			}
			
			private short sortOrder;
            private IComparer memberComparer;
			private IComparer chainedComparer;
		}
		
	}
}
