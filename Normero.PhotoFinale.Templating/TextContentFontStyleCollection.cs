using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// A strongly-typed collection of <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> objects.
	/// </summary>
	[Serializable()]
	public class TextContentFontStyleCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> from which the contents are copied</param>
		public TextContentFontStyleCollection(TextContentFontStyleCollection value)
		{
			// Shallow copy: the same item references in the same order. A null value throws
			// ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> class.
		/// </summary>
		/// <param name="value">An array of <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> objects with which to intialize the collection</param>
		public TextContentFontStyleCollection(TextContentFontStyle[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> class.
		/// </summary>
		public TextContentFontStyleCollection() {}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/>.
		/// </summary>
		/// <param name="index"><see cref="System.Int32"/> The zero-based index of the entry to locate in the collection.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// <para>The value of the entry to be set.</para>
		///     <para>The entry at the specified index of the collection. The value of the entry to be set.</para>
		/// </value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>

		public virtual TextContentFontStyle this[int index]
		{
			// Reads and writes go through List, so the CollectionBase range checks and the
			// OnSet/OnValidate hooks apply.
			get { return ((TextContentFontStyle)(this.List[index])); }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Gets the count of items in the collection.
		/// </summary>
		/// <value>
		/// A count of the <see cref="TextContentFontStyle" /> objects 
		/// in the <see cref="TextContentFontStyleCollection" /> collection.</value>
		public virtual int Length
		{
			get
			{
				 // Equal to Count. This is the name a "Length" sort expression and LengthComparer
				 // read.
				 return (this.Count); 
			}
		}

		/// <summary>
		/// Add a <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> with the specified value to the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> to add.</param>
		public virtual void Add(TextContentFontStyle value)
		{
			// List.Add runs OnValidate, which by default throws ArgumentNullException for null.
			List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/>.
		/// </summary>
		/// <param name="value">An array of type <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentFontStyle[] value)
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
		/// Adds the contents of another <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentFontStyleCollection value)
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
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> contains the specified <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/>.
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> to locate.</param>
		/// <returns><b>true</b> if the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> is contained in the collection; 
		/// otherwise, <b>false</b>.</returns>
		public virtual bool Contains(TextContentFontStyle value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Copies the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> values to a one-dimensional <see cref="System.Array"/> instance at the 
		/// specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="System.Array"/> that is the destination of the values copied from <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException"><para><paramref name="array"/> is multidimensional.</para> <para>-or-</para> <para>The number of elements in the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> is greater than the available space between <paramref name="index"/> and the end of 
		///<paramref name="array"/>.</para></exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="array"/> is <b>null</b>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		public virtual void CopyTo(TextContentFontStyle[] array, int index)
		{		
			this.List.CopyTo(array, index);
		}

	
		/// <summary>
		/// Returns the index of a <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> object in the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> to locate in the collection.</param>
		/// <returns>The index of the requested <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/> or -1 if it doesn't exist in the collection</returns>
		public virtual int IndexOf(TextContentFontStyle value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts the value to the collection at the specified index
		/// </summary>
		/// <param name="index">The zero-based index where the new item should be inserted.</param>
		/// <param name="value">The object to insert into the collection. </param>
		public virtual void Insert(int index, TextContentFontStyle value)
		{
			List.Insert(index, value);
		}
	
		/// <summary>
		/// Remove the specified value from the collection.
		/// </summary>
		public virtual void Remove(TextContentFontStyle value)
		{
			// Only the first entry equal by Equals is removed. CollectionBase throws
			// ArgumentException when there is none.
			List.Remove(value);
		}

		/// <summary>
		/// Sorts the collection.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// In-place sort of InnerList that skips the CollectionBase hooks. ArrayList.Sort is
			// not stable, so equal items may swap. A null comparer falls back to each item's
			// IComparable.
			InnerList.Sort(comparer);
		}

		public virtual TextContentFontStyleCollection ToSortedCollection(IComparer comparer)
		{
			// The sort works on a shallow copy, so this collection's order is untouched while the
			// items are shared.
			TextContentFontStyleCollection sorted = new TextContentFontStyleCollection(this);
			sorted.Sort(comparer);
			return sorted;
		}

		/// <summary>
		/// Copies the entire <see cref="Normero.PhotoFinale.Templating.TextContentFontStyleCollection"/> to a new one-dimensional array.
		/// </summary>
		/// <returns>An array containing copies of the elements of the <see cref="Normero.PhotoFinale.Templating.TextContentFontStyle"/>.</returns>
		public virtual TextContentFontStyle[] ToArray()
		{
			// An empty collection gives a zero-length array, not null.
			TextContentFontStyle[] array = new TextContentFontStyle[Count];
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
			return "Normero.PhotoFinale.Templating.TextContentFontStyle Collection";
		}
		
        /// <summary>
        /// Returns the a descriptor object that describes the collection.
        /// </summary>
        /// <param name="listAccessors">An array of <see cref="System.ComponentModel.PropertyDescriptor"/> objects, for which to retrieve the list properties.</param>
        /// <returns>A <see cref="PropertyDescriptorCollection"/> that describes the items in the list.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Returns the properties of TextContentFontStyle rather than of the collection, so
			// bound editors show item fields. listAccessors is ignored.
			return TypeDescriptor.GetProperties(typeof(TextContentFontStyle));
		}

		/// <summary>
		/// Deep copy: every item is copied by its own Clone, so changing the copy leaves these
		/// items alone.
		/// </summary>
		public virtual object Clone()
		{
			TextContentFontStyleCollection newObject = new TextContentFontStyleCollection();
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i] != null)
				{
					// Adds through InnerList, skipping the CollectionBase hooks, so a null slot
					// stays null in the copy.
					newObject.InnerList.Add((TextContentFontStyle)this[i].Clone());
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

			// An empty expression, or one without word characters, fails here. A null expression
			// throws ArgumentNullException from Regex.Matches.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			// Building from the last term back means the first term decides. Each later term, and
			// finally chainedComparer, only settles ties.
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match m = matches[i];
				string memberName = m.Groups["member"].Value;

				// The group only records success, so any run of "!" inverts once. Example:
				// descending=false with "!Length" sorts descending, and so does "!!Length".
				bool innerMemberIsDescending = m.Groups["inverse"].Success;				
				if (innerMemberIsDescending)
				{
					innerMemberIsDescending = !descending;
				}
				else
				{
					innerMemberIsDescending = descending;
				}
				
				 
					// The name must be exactly "Length", case-sensitive. For "Length(x)" the
					// parenthesised text is ignored.
					if (memberName == "Length") 
						comparer = new LengthComparer(innerMemberIsDescending, null, comparer);
					else 
						throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			return comparer;
		}

		/// <summary>
		/// The first branch matches name(...) with nested parentheses: DEPTH is pushed on "(",
		/// popped on ")", and (?(DEPTH)(?!)) rejects any still open. Separators such as commas or
		/// spaces match nothing and are skipped.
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
		/// Compares two collections of this type by item count, not the items within one
		/// collection. Any other argument type throws InvalidCastException.
		/// </summary>
		public class LengthComparer : IComparer
		{
			public LengthComparer() : this(false, null) { }
			public LengthComparer(bool descending) : this(descending, null) {}
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer) {}
			public LengthComparer(bool descending, IComparer chainedComparer) : this(descending, null, chainedComparer) {} 


			/// <summary>
			/// A null memberComparer is replaced by Comparer.Default, which compares the boxed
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
			/// Shared instances without a chained comparer.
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
				// Ascending puts null before any collection, and descending puts it after. Two
				// nulls are equal and never reach the chained comparer.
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

				TextContentFontStyleCollection r1 = (TextContentFontStyleCollection) o1;
				TextContentFontStyleCollection r2 = (TextContentFontStyleCollection) o2;
				
				object v1 = r1.Length;
				object v2 = r2.Length;
				
				
				// Example: lengths 3 and 1 give a positive result. With sortOrder -1 it turns
				// negative, so the 3-item collection comes first.
				int result = memberComparer.Compare(v1, v2);

				if (result == 0)
				{
					if (chainedComparer != null)
					{
						// The tie-breaker sees the original collections, and its result is
						// returned unchanged by sortOrder.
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
