using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// A strongly-typed collection of <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> objects.
	/// </summary>
	[Serializable()]
	public class TextContentFontDropShadowCollection : CollectionBase, ITypedList, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> class.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> from which the contents are copied</param>
		public TextContentFontDropShadowCollection(TextContentFontDropShadowCollection value)
		{
			// Shallow copy: the new collection shares the same item references, in the same order.
			// A null value throws ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> class.
		/// </summary>
		/// <param name="value">An array of <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> objects with which to intialize the collection</param>
		public TextContentFontDropShadowCollection(TextContentFontDropShadow[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> class.
		/// </summary>
		public TextContentFontDropShadowCollection() {}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/>.
		/// </summary>
		/// <param name="index"><see cref="System.Int32"/> The zero-based index of the entry to locate in the collection.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// <para>The value of the entry to be set.</para>
		///     <para>The entry at the specified index of the collection. The value of the entry to be set.</para>
		/// </value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>

		public virtual TextContentFontDropShadow this[int index]
		{
			// Goes through List, so the CollectionBase range checks and the OnSet/OnValidate hooks
			// run on every read and write.
			get { return ((TextContentFontDropShadow)(this.List[index])); }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Gets the count of items in the collection.
		/// </summary>
		/// <value>
		/// A count of the <see cref="TextContentFontDropShadow" /> objects 
		/// in the <see cref="TextContentFontDropShadowCollection" /> collection.</value>
		public virtual int Length
		{
			get
			{
				 // Same as Count. A "Length" sort expression and LengthComparer read this name.
				 return (this.Count); 
			}
		}

		/// <summary>
		/// Add a <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> with the specified value to the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> to add.</param>
		public virtual void Add(TextContentFontDropShadow value)
		{
			// List.Add runs OnValidate, which by default rejects null with ArgumentNullException.
			List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/>.
		/// </summary>
		/// <param name="value">An array of type <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentFontDropShadow[] value)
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
		/// Adds the contents of another <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> containing the objects to add to the collection.</param>
		public virtual void AddRange(TextContentFontDropShadowCollection value)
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
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> contains the specified <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/>.
		/// </summary>
		/// <param name="value">The <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> to locate.</param>
		/// <returns><b>true</b> if the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> is contained in the collection; 
		/// otherwise, <b>false</b>.</returns>
		public virtual bool Contains(TextContentFontDropShadow value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Copies the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> values to a one-dimensional <see cref="System.Array"/> instance at the 
		/// specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="System.Array"/> that is the destination of the values copied from <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException"><para><paramref name="array"/> is multidimensional.</para> <para>-or-</para> <para>The number of elements in the 
		/// <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> is greater than the available space between <paramref name="index"/> and the end of 
		///<paramref name="array"/>.</para></exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="array"/> is <b>null</b>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		public virtual void CopyTo(TextContentFontDropShadow[] array, int index)
		{		
			this.List.CopyTo(array, index);
		}

	
		/// <summary>
		/// Returns the index of a <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> object in the collection.
		/// </summary>
		/// <param name="value">A <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> to locate in the collection.</param>
		/// <returns>The index of the requested <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/> or -1 if it doesn't exist in the collection</returns>
		public virtual int IndexOf(TextContentFontDropShadow value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts the value to the collection at the specified index
		/// </summary>
		/// <param name="index">The zero-based index where the new item should be inserted.</param>
		/// <param name="value">The object to insert into the collection. </param>
		public virtual void Insert(int index, TextContentFontDropShadow value)
		{
			List.Insert(index, value);
		}
	
		/// <summary>
		/// Remove the specified value from the collection.
		/// </summary>
		public virtual void Remove(TextContentFontDropShadow value)
		{
			// CollectionBase removes only the first entry equal by Equals, and throws
			// ArgumentException if none is found.
			List.Remove(value);
		}

		/// <summary>
		/// Sorts the collection.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place without the CollectionBase hooks. ArrayList.Sort is not
			// stable, so equal items may swap. A null comparer uses each item's IComparable.
			InnerList.Sort(comparer);
		}

		public virtual TextContentFontDropShadowCollection ToSortedCollection(IComparer comparer)
		{
			// Sorts a shallow copy, so this collection keeps its order while the items are shared.
			TextContentFontDropShadowCollection sorted = new TextContentFontDropShadowCollection(this);
			sorted.Sort(comparer);
			return sorted;
		}

		/// <summary>
		/// Copies the entire <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadowCollection"/> to a new one-dimensional array.
		/// </summary>
		/// <returns>An array containing copies of the elements of the <see cref="Normero.PhotoFinale.Templating.TextContentFontDropShadow"/>.</returns>
		public virtual TextContentFontDropShadow[] ToArray()
		{
			// An empty collection yields a zero-length array, not null.
			TextContentFontDropShadow[] array = new TextContentFontDropShadow[Count];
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
			return "Normero.PhotoFinale.Templating.TextContentFontDropShadow Collection";
		}
		
        /// <summary>
        /// Returns the a descriptor object that describes the collection.
        /// </summary>
        /// <param name="listAccessors">An array of <see cref="System.ComponentModel.PropertyDescriptor"/> objects, for which to retrieve the list properties.</param>
        /// <returns>A <see cref="PropertyDescriptorCollection"/> that describes the items in the list.</returns>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Describes the item type, so bound editors show the properties of
			// TextContentFontDropShadow. listAccessors is ignored.
			return TypeDescriptor.GetProperties(typeof(TextContentFontDropShadow));
		}

		/// <summary>
		/// Deep copy: each item is copied with its own Clone, so edits to the copy do not reach
		/// this collection's items.
		/// </summary>
		public virtual object Clone()
		{
			TextContentFontDropShadowCollection newObject = new TextContentFontDropShadowCollection();
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i] != null)
				{
					// Writes to InnerList, bypassing the CollectionBase hooks, so a null slot is
					// carried over as null.
					newObject.InnerList.Add((TextContentFontDropShadow)this[i].Clone());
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

			// An empty expression, or one with no word characters, fails here. A null expression
			// throws ArgumentNullException from Regex.Matches.
			if (matches.Count == 0)
			{
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			// Terms are wrapped from last to first. The first term decides, and each later term,
			// then chainedComparer, only breaks ties.
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match m = matches[i];
				string memberName = m.Groups["member"].Value;

				// Any number of "!" counts once, since the group only records success. Example:
				// descending=true with "!Length" sorts ascending, and "!!Length" does too.
				bool innerMemberIsDescending = m.Groups["inverse"].Success;				
				if (innerMemberIsDescending)
				{
					innerMemberIsDescending = !descending;
				}
				else
				{
					innerMemberIsDescending = descending;
				}
				
				 
					// Only the exact, case-sensitive name "Length" is accepted. In the form
					// "Length(x)" the text inside the parentheses is ignored.
					if (memberName == "Length") 
						comparer = new LengthComparer(innerMemberIsDescending, null, comparer);
					else 
						throw new ArgumentException("invalid sort expression", "sortExpression");
			}

			return comparer;
		}

		/// <summary>
		/// The first branch takes name(...) with nested parentheses: DEPTH is pushed on "(", popped
		/// on ")", and (?(DEPTH)(?!)) rejects any left open. Commas or spaces between terms match
		/// nothing and are skipped.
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
		/// Orders whole collections of this type by item count, not the items inside one
		/// collection. Other argument types throw InvalidCastException.
		/// </summary>
		public class LengthComparer : IComparer
		{
			public LengthComparer() : this(false, null) { }
			public LengthComparer(bool descending) : this(descending, null) {}
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer) {}
			public LengthComparer(bool descending, IComparer chainedComparer) : this(descending, null, chainedComparer) {} 


			/// <summary>
			/// A null memberComparer becomes Comparer.Default, which compares the boxed Length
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
				// Null sorts before any collection when ascending and after it when descending.
				// Two nulls are equal and skip the chained comparer.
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

				TextContentFontDropShadowCollection r1 = (TextContentFontDropShadowCollection) o1;
				TextContentFontDropShadowCollection r2 = (TextContentFontDropShadowCollection) o2;
				
				object v1 = r1.Length;
				object v2 = r2.Length;
				
				
				// Example: lengths 2 and 5 give a negative result. With sortOrder -1 it turns
				// positive, so the 5-item collection comes first.
				int result = memberComparer.Compare(v1, v2);

				if (result == 0)
				{
					if (chainedComparer != null)
					{
						// The tie-breaker gets the original collections, and its result is
						// returned as is, unaffected by sortOrder.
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
