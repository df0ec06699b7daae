using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// A strongly-typed collection of <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> objects.
	/// </summary>
	[Serializable()]
	public class TextContentVerticalAlignmentCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> from which the contents are copied</param>
		public TextContentVerticalAlignmentCollection(TextContentVerticalAlignmentCollection value)
		{
			// Shallow copy: identical item references in identical order. A null value throws
			// ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> class.
		/// </summary>
		/// <param name="value">An array of <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> objects with which to intialize the collection</param>
		public TextContentVerticalAlignmentCollection(TextContentVerticalAlignment[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> class.
		/// </summary>
		public TextContentVerticalAlignmentCollection() {}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/>.
		/// </summary>
		/// <param name="index"><see cref="System.Int32"/> The zero-based index of the entry to locate in the collection.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// <para>The value of the entry to be set.</para>
		///     <para>The entry at the specified index of the collection. The value of the entry to be set.</para>
		/// </value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>

		public virtual TextContentVerticalAlignment this[int index]
		{
			// Uses List, so CollectionBase validates the index and runs the OnSet/OnValidate
			// hooks.
			get { return ((TextContentVerticalAlignment)(this.List[index])); }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Gets the count of items in the collection.
		/// </summary>
		/// <value>
		/// A count of the <see cref="TextContentVerticalAlignment" /> objects 
		/// in the <see cref="TextContentVerticalAlignmentCollection" /> collection.</value>
		public virtual int Length
		{
			get
			{
				 // Mirrors Count. This name is what a "Length" sort expression and LengthComparer
				 // read.
				 return (this.Count); 
			}
		}

		/// <summary>
		/// Add a <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> with the specified value to the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> to add.</param>
		public virtual void Add(TextContentVerticalAlignment value)
		{
			// List.Add calls OnValidate, which by default throws ArgumentNullException for null.
			List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/>.
		/// </summary>
		/// <param name="value">An array of type <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentVerticalAlignment[] value)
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
		/// Adds the contents of another <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentVerticalAlignmentCollection value)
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
		/// <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> contains the specified <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/>.
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> to locate.</param>
		/// <returns><b>true</b> if the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> is contained in the collection; 
		/// otherwise, <b>false</b>.</returns>
		public virtual bool Contains(TextContentVerticalAlignment value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Copies the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> values to a one-dimensional <see cref="System.Array"/> instance at the 
		/// specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="System.Array"/> that is the destination of the values copied from <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException"><para><paramref name="array"/> is multidimensional.</para> <para>-or-</para> <para>The number of elements in the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> is greater than the available space between <paramref name="index"/> and the end of 
		///<paramref name="array"/>.</para></exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="array"/> is <b>null</b>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		public virtual void CopyTo(TextContentVerticalAlignment[] array, int index)
		{		
			this.List.CopyTo(array, index);
		}

	
		/// <summary>
		/// Returns the index of a <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> object in the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> to locate in the collection.</param>
		/// <returns>The index of the requested <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/> or -1 if it doesn't exist in the collection</returns>
		public virtual int IndexOf(TextContentVerticalAlignment value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts the value to the collection at the specified index
		/// </summary>
		/// <param name="index">The zero-based index where the new item should be inserted.</param>
		/// <param name="value">The object to insert into the collection. </param>
		public virtual void Insert(int index, TextContentVerticalAlignment value)
		{
			List.Insert(index, value);
		}
	
		/// <summary>
		/// Remove the specified value from the collection.
		/// </summary>
		public virtual void Remove(TextContentVerticalAlignment value)
		{
			// Removes only the first entry equal by Equals. CollectionBase throws
			// ArgumentException when none matches.
			List.Remove(value);
		}

		/// <summary>
		/// Sorts the collection.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place without the CollectionBase hooks. ArrayList.Sort is not
			// stable, so equal items can swap. A null comparer relies on each item's IComparable.
			InnerList.Sort(comparer);
		}

		public virtual TextContentVerticalAlignmentCollection ToSortedCollection(IComparer comparer)
		{
			// A shallow copy is sorted, so this collection's order stays the same while the items
			// are shared.
			TextContentVerticalAlignmentCollection sorted = new TextContentVerticalAlignmentCollection(this);
			sorted.Sort(comparer);
			return sorted;
		}

		/// <summary>
		/// Copies the entire <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignmentCollection"/> to a new one-dimensional array.
		/// </summary>
		/// <returns>An array containing copies of the elements of the <see cref="Normero.PhotoFinale.Templating.TextContentVerticalAlignment"/>.</returns>
		public virtual TextContentVerticalAlignment[] ToArray()
		{
			// An empty collection returns a zero-length array rather than null.
			TextContentVerticalAlignment[] array = new TextContentVerticalAlignment[Count];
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
			return "Normero.PhotoFinale.Templating.TextContentVerticalAlignment Collection";
		}
		
        /// <summary>
        /// Returns the a descriptor object that describes the collection.
        /// </summary>
        /// <param name="listAccessors">An array of <see cref="System.ComponentModel.PropertyDescriptor"/> objects, for which to retrieve the list properties.</param>
        /// <returns>A <see cref="PropertyDescriptorCollection"/> that describes the items in the list.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Describes the TextContentVerticalAlignment item type, so bound editors show its
			// properties. listAccessors is ignored.
			return TypeDescriptor.GetProperties(typeof(TextContentVerticalAlignment));
		}

		/// <summary>
		/// Deep copy: every item is copied through its own Clone, so edits to the copy stay out of
		/// this collection.
		/// </summary>
		public virtual object Clone()
		{
			TextContentVerticalAlignmentCollection newObject = new TextContentVerticalAlignmentCollection();
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i] != null)
				{
					// Adds through InnerList, bypassing the CollectionBase hooks, so a null slot
					// is copied as null.
					newObject.InnerList.Add((TextContentVerticalAlignment)this[i].Clone());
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

			// An empty expression, or one lacking word characters, ends here. A null expression
			// throws ArgumentNullException from Regex.Matches.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			// Terms are wrapped from last to first, so the first term sorts first. Later terms,
			// then chainedComparer, only resolve ties.
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match m = matches[i];
				string memberName = m.Groups["member"].Value;

				// Since the group only records success, "!" repeated any number of times inverts
				// once. Example: descending=false with "!!Length" sorts descending.
				bool innerMemberIsDescending = m.Groups["inverse"].Success;				
				if (innerMemberIsDescending)
				{
					innerMemberIsDescending = !descending;
				}
				else
				{
					innerMemberIsDescending = descending;
				}
				
				 
					// "Length" is the only accepted name, matched case-sensitively. For
					// "Length(x)" the parenthesised text is ignored.
					if (memberName == "Length") 
						comparer = new LengthComparer(innerMemberIsDescending, null, comparer);
					else 
						throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			return comparer;
		}

		/// <summary>
		/// The first branch takes name(...) with nested parentheses: DEPTH is pushed on "(", popped
		/// on ")", and (?(DEPTH)(?!)) rejects an open one. Text such as commas or spaces between
		/// terms matches nothing and is skipped.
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
		/// Ranks collections of this type by item count, not the items within one collection. Other
		/// argument types throw InvalidCastException.
		/// </summary>
		public class LengthComparer : IComparer
		{
			public LengthComparer() : this(false, null) { }
			public LengthComparer(bool descending) : this(descending, null) {}
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer) {}
			public LengthComparer(bool descending, IComparer chainedComparer) : this(descending, null, chainedComparer) {} 


			/// <summary>
			/// A null memberComparer falls back to Comparer.Default, which compares the boxed
			/// Length values as integers.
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
			/// Shared instances with no chained comparer.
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
				// When ascending, null precedes any collection; when descending, it follows. Two
				// nulls are equal and bypass the chained comparer.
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

				TextContentVerticalAlignmentCollection r1 = (TextContentVerticalAlignmentCollection) o1;
				TextContentVerticalAlignmentCollection r2 = (TextContentVerticalAlignmentCollection) o2;
				
				object v1 = r1.Length;
				object v2 = r2.Length;
				
				
				// Example: lengths 0 and 2 give a negative result. With sortOrder -1 it becomes
				// positive, so the empty collection goes last.
				int result = memberComparer.Compare(v1, v2);

				if (result == 0)
				{
					if (chainedComparer != null)
					{
						// The tie-breaker gets the original collections, and its result is not
						// multiplied by sortOrder.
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
