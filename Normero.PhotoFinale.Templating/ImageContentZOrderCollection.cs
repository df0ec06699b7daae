using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// 
	///		Strongly typed collection of <see cref="ImageContentZOrder"/>.
	///	
	/// </summary>
	[Serializable]
	public class ImageContentZOrderCollection : CollectionBase, ITypedList, ICloneable
	{
		//=================================================================
		//  public ImageContentZOrderCollection(ImageContentZOrderCollection value)
		//=================================================================
		///	<summary>
		/// Initializes a new instance of the <see cref="ImageContentZOrderCollection"/> class.
		///	</summary>
		public ImageContentZOrderCollection(ImageContentZOrderCollection value)
		{
			// Adds the item references of value one by one through Add, so both collections share
			// the same items. A null value throws ArgumentNullException before anything is added.
			this.AddRange(value);
		}
		
		//=================================================================
		//  public ImageContentZOrderCollection(ImageContentZOrder[] value)
		//=================================================================
		///	<summary>
		/// Initializes a new instance of the <see cref="ImageContentZOrderCollection"/> class.
		///	</summary>
		public ImageContentZOrderCollection(ImageContentZOrder[] value)
		{
			// A null array throws ArgumentNullException. A null element is refused by Add, since
			// the default CollectionBase.OnValidate rejects null.
			this.AddRange(value);
		}

		//=================================================================
		//  public ImageContentZOrderCollection()
		//=================================================================
		///	<summary>
		/// Initializes a new instance of the <see cref="ImageContentZOrderCollection"/> class.
		///	</summary>
		public ImageContentZOrderCollection(){}

		//=================================================================
		//  public ImageContentZOrder this[int index]
		//=================================================================
		///	<summary>
		/// Gets or sets the <see cref="ImageContentZOrder"/> at the specified index.
		/// <param name="index">index of the item</param>
		///	</summary>
		public virtual ImageContentZOrder this[int index]
		{
			get { return ((ImageContentZOrder)(this.List[index])); }
			// Assigning through List runs the OnValidate and OnSet hooks, so a null value throws
			// ArgumentNullException unless a derived class overrides OnValidate.
			set	{ this.List[index] = value; }
		}

		//=================================================================
		//  public int Length
		//=================================================================
		///	<summary>
		/// Returns the number of items in the collection
		///	</summary>
		public virtual int Length
		{
			// Same value as Count. It gives the "Length" sort expression and LengthComparer a
			// member to read.
			get { return this.Count; }
		}
		
		//=================================================================
		//  public void Add(ImageContentZOrder value)
		//=================================================================
		///	<summary>
		/// Add a <see cref="ImageContentZOrder"/> with the specified value to the 
		/// <see cref="ImageContentZOrderCollection"/>.
		///	</summary>
		/// <param name="value">The <see cref="ImageContentZOrder"/> to add.</param>
		public virtual void Add(ImageContentZOrder value)
		{
			// Going through List runs OnValidate and OnInsert. Duplicates are accepted.
			this.List.Add(value);
		}
		
		//=================================================================
		//  public void AddRange(ImageContentZOrder[] value)
		//=================================================================
		///	<summary>
		/// Adds the elements of a <see cref="ImageContentZOrder"/> array to the current <see cref="ImageContentZOrder"/> collection.
		/// <param name="value">
		/// An array of type <c>ImageContentZOrder</c> containing the objects to add to the end of the collection.
		///	</param>
		///	<exception cref="System.ArgumentNullException">
		///	value is null.
		///	</exception>
		/// </summary>
		public virtual void AddRange(ImageContentZOrder[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			// Items are added one at a time, so if one is refused, the earlier ones stay and the
			// rest are skipped. An empty array adds nothing.
			for (int i = 0; ((i) < (value.Length)); i = ((i) + (1)))
			{
				this.Add(value[i]);
			}
		}
		
		//=================================================================
		//  public void AddRange(ImageContentZOrderCollection value)
		//=================================================================
		///	<summary>
		/// Adds the elements of <see cref="ImageContentZOrder"/> collection to the current <see cref="ImageContentZOrder"/> collection.
		/// <param name="value">
		/// A collection of type <c>ImageContentZOrderCollection</c> containing the objects to add to the end of the collection.
		///	</param>
		///	<exception cref="System.ArgumentNullException">
		///	value is null.
		///	</exception>
		/// </summary>
		public virtual void AddRange(ImageContentZOrderCollection value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			// Stops at the first refused item and keeps the items added before it.
			for (int i = 0; ((i) < (value.Count)); i = ((i) + (1)))
			{
				this.Add(value[i]);
			}
		}
		
		//=================================================================
		//  public bool Contains(ImageContentZOrder value)
		//=================================================================
		///	<summary>
		/// Gets a value indicating whether a <see cref="ImageContentZOrder"/> exists in the collection.
		/// </summary>
		/// <param name="value">The <see cref="ImageContentZOrder"/> to locate in the collection.</param>
		/// <returns>
		/// <c>true</c> if value is found in the <see cref="ImageContentZOrder"/>; 
		/// otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Contains(ImageContentZOrder value)
		{
			// Relies on the items' Equals through the inner ArrayList.
			return this.List.Contains(value);
		}
		
		//=================================================================
		//  public void CopyTo(ImageContentZOrder[] array, int index)
		//=================================================================
		///	<summary>
		/// Copies the <see cref="ImageContentZOrder"/> values to a one-dimensional <see cref="System.Array"/> instance at the 
		/// specified index.
		///	</summary>
		/// <param name="array">The one-dimensional <see cref="System.Array"/> that is the destination of the values copied from <see cref="ImageContentZOrder"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		///	<exception cref="System.ArgumentException">
		///	<para><paramref name="array"/> is multidimensional.</para>
		///	<para>-or-</para>
		///	<para>The number of elements in the <see cref="ImageContentZOrder"/> is greater than the available space between <paramref name="index"/> and the end of <paramref name="array"/>.</para>
		///	</exception>
		///	<exception cref="System.ArgumentNullException">	
		///	<paramref name="array"/> is null. </exception>
		///	<exception cref="System.ArgumentOutOfRangeException">
		///	<paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		///	<seealso cref="System.Array"/>
		public virtual void CopyTo(ImageContentZOrder[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		
		//=================================================================
		//  public void Insert(int index, ImageContentZOrder value)
		//=================================================================
		///	<summary>
		/// Inserts a <see cref="ImageContentZOrder"/> into the <see cref="ImageContentZOrder"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="ImageContentZOrder"/> to insert.</param>
		public virtual void Insert(int index, ImageContentZOrder value)
		{
			this.List.Insert(index, value);
		}
		
		//=================================================================
		//  public int IndexOf(ImageContentZOrder value)
		//=================================================================
		///	<summary>
		/// Returns the zero-based index of the first occurrence of a <see cref="ImageContentZOrder"/> 
		/// in the <see cref="ImageContentZOrder"/>.
		///	</summary>
		/// <param name="value">The <see cref="ImageContentZOrder"/> to locate in the <see cref="ImageContentZOrder"/>.</param>
		/// <returns>
		/// The zero-based index of the first occurrence of <paramref name="value"/> in the 
		/// entire <see cref="ImageContentZOrder"/>, if found; otherwise, -1.
		/// </returns>
		public virtual int IndexOf(ImageContentZOrder value)
		{
			return this.List.IndexOf(value);
		}
		
		//=================================================================
		//  public void Remove(ImageContentZOrder value)
		//=================================================================
		///	<summary>
		/// Removes a specific <see cref="ImageContentZOrder"/> from the <see cref="ImageContentZOrder"/>.
		///	</summary>
		/// <param name="value">The <see cref="ImageContentZOrder"/> to remove from the <see cref="ImageContentZOrder"/>.</param>
		///	<exception cref="System.ArgumentException">
		///	<paramref name="value"/>	was not found in the <see cref="ImageContentZOrder"/>.
		///	</exception>
		public virtual void Remove(ImageContentZOrder value)
		{
			// Removes only the first matching entry; later duplicates stay.
			this.List.Remove(value);
		}
		
		//=================================================================
		//  public void Sort(IComparer comparer)
		//=================================================================
		///	<summary>
		/// Sorts the collection using a comparer.
		///	</summary>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList directly, so no CollectionBase hooks run. The sort is not stable, so
			// items the comparer calls equal may swap places. A null comparer falls back to
			// Comparer.Default, which needs the items to implement IComparable.
			this.InnerList.Sort(comparer);
		}

		//=================================================================
		//  public ImageContentZOrderCollection ToSortedCollection(IComparer comparer)
		//=================================================================
		///	<summary>
		/// Returns a sorted copy of the collection using a comparer.
		///	</summary>
		public virtual ImageContentZOrderCollection ToSortedCollection(IComparer comparer)
		{
			// Sorting a copy leaves this collection's order unchanged. The items are shared with
			// the copy, not cloned.
			ImageContentZOrderCollection collection = new ImageContentZOrderCollection(this);
			collection.Sort(comparer);
			return collection;
		}
		
		//=================================================================
		//  public ImageContentZOrder[] ToArray()
		//=================================================================
		///	<summary>
		/// Copies the <see cref="ImageContentZOrder"/> values to a one-dimensional <see cref="System.Array"/> instance.
		///	</summary>
		///	<returns><c>ImageContentZOrder[]</c></returns>
		public virtual ImageContentZOrder[] ToArray()
		{
			// Sized to Count, so an empty collection gives an empty array, never null.
			ImageContentZOrder[] array = new ImageContentZOrder[this.Count];
			this.CopyTo(array, 0);
			return array;
		}
		
		//=================================================================
		//  public string GetListName(PropertyDescriptor[] listAccessors)
		//=================================================================
		///	<summary>
		///	Returns the name of the list.
		///	This method is required in order to have the collection work with
		///	the ITypedList interface (eg DataGrid.DataSource = CollectionInstance)
		///	</summary>
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Returns the same fixed name whatever listAccessors holds.
			return "Normero.PhotoFinale.Templating.ImageContentZOrder Collection";
		}

		//=================================================================
		//  public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		//=================================================================
		///	<summary>
		///	Returns the properties of the item type.
		///	This method is required in order to have the collection work with
		///	the ITypedList interface (eg DataGrid.DataSource = CollectionInstance)
		///	</summary>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// listAccessors is ignored, so a bound grid always gets the item type's own properties
			// and no nested list.
			return TypeDescriptor.GetProperties(typeof(ImageContentZOrder));
		}

		//=================================================================
		//  public virtual object Clone()
		//=================================================================
		///	<summary>
		/// Performs a deep copy of the items in the 
		/// collection.
		///	</summary>
		public virtual object Clone()
		{
			// Cloned items go straight into InnerList and skip the validation hooks, which lets a
			// null entry be copied as null.
			ImageContentZOrderCollection theClone = new ImageContentZOrderCollection();
			for (int i = 0; i < this.Count; i++)
			{
				// A null entry stays null at the same index, so the clone keeps the same Count and
				// order.
				if (this[i] != null)
					theClone.InnerList.Add((ImageContentZOrder)this[i].Clone());
				else
					theClone.InnerList.Add(null);
			}
			return theClone;
		}


		#region Comparer
		//=================================================================
		//	public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		//=================================================================
		/// <summary>
		/// Gets a comparer based on a sort expression. 
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			// The caller's chainedComparer ends up innermost. It only decides pairs that every
			// term of the expression calls equal.
			IComparer currentComparer = chainedComparer;

			// A null sortExpression throws ArgumentNullException from Regex.Matches. Text between
			// terms, such as commas or spaces, is not matched and is ignored.
			MatchCollection matches = GetComparer_Expression.Matches(sortExpression);

			// An empty string, or one with no word characters, gives no match and is rejected.
			if (matches.Count == 0)
			{	
				throw new ArgumentException("invalid sort expression", "sortExpression");
			}		

			// Terms are walked from last to first, so each new comparer wraps the one built before
			// it and the first term becomes the primary key. Example: "Length, !Length" sorts by
			// Length ascending, breaks ties by Length descending, then by chainedComparer.
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match match = matches[i];
				string memberName = match.Groups["member"].Value;
				string subExpression;

				if (match.Groups["subexpression"].Success)
				{
					subExpression = match.Groups["subexpression"].Value;
				}
				else
				{
					subExpression = null;
				}
		
				// If the sort direction indicator "!" was specified we invert the default direction
				bool descendingCurrent;
				
				// Success is true however many "!" were captured, so "!!Length" still inverts only
				// once. Example: descending false with "!Length" sorts descending.
				if (match.Groups["inverse"].Success)
				{
					descendingCurrent = (descending ? false : true);
				}
				else
				{
					descendingCurrent = descending;
				}

				// Compare the current member

				if (memberName == "Length")
				{
					// Length is the only member supported. Any other name in any term rejects the
					// whole expression. A term such as "Length(x)" still lands here.
					currentComparer = new LengthComparer(descendingCurrent, null, currentComparer);
				}

				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}

				currentComparer = currentComparer;
			}

			// Never null here: at least one match was required, and each match either adds a
			// comparer or throws.
			return currentComparer;
		}

		/// <summary>
		/// IgnorePatternWhitespace drops the spaces and line breaks inside the literal. The first
		/// branch takes a name followed by a parenthesised part whose nested parentheses must
		/// balance, tracked by the DEPTH group. The second branch takes a bare name. Either may
		/// start with any number of "!".
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)"
, RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace
);

		//=========================================================
		//	Nested Class: LengthComparer
        //	This nested class implements the IComparer
		//	interface, and can be used for strongly typed sorting.
		//=========================================================
		public class LengthComparer : IComparer
		{
			/// <summary>
			/// Holds only 1 or -1. Multiplying a result by it turns ascending into descending.
			/// </summary>
			private short sortOrder;

			private IComparer memberComparer;
			private IComparer chainedComparer;
						
			public LengthComparer() : this(false, null){}
			public LengthComparer(bool descending) : this(descending, null){}
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer){}
			public LengthComparer(bool descending, IComparer chainedComparer) : this(descending, null, chainedComparer){}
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
				// Without a member comparer, Comparer.Default compares the two boxed int lengths.
				if (memberComparer == null)
				{
					this.memberComparer = Comparer.Default;
				}

				this.chainedComparer = chainedComparer;
			}

			/// <summary>
			/// Shared instances with no chained comparer. Their fields are set only in the
			/// constructor, so one instance of each is enough.
			/// </summary>
			private static IComparer _Ascending = new ImageContentZOrderCollection.LengthComparer(false);
			private static IComparer _Descending = new ImageContentZOrderCollection.LengthComparer(true);

			public static IComparer Ascending
			{
				get { return LengthComparer._Ascending; }
			}
			public static IComparer Descending
			{
				get {return LengthComparer._Descending; }
			}

			public virtual int Compare(object o1, object o2)
			{
				// A null sorts first in ascending order and last in descending order. Two nulls
				// are equal.
				if (o1 == null && o2 == null)
				{
					return 0;
				}
				else if (o1 == null)
				{
					return -1 * sortOrder;
				}
				else if (o2 == null)
				{
					return sortOrder;
				}
				else
				{
					
					// Non-null arguments must be ImageContentZOrderCollection instances; anything
					// else throws InvalidCastException.
					ImageContentZOrderCollection t1 = (ImageContentZOrderCollection)o1;
					ImageContentZOrderCollection t2 = (ImageContentZOrderCollection)o2;

					object value1 = ((ImageContentZOrderCollection)t1).Length;
					object value2 = ((ImageContentZOrderCollection)t2).Length;

					int result = memberComparer.Compare(value1, value2);

					// On a tie the chained comparer gets the original objects, and its result is
					// returned unflipped, so it keeps its own direction.
					if (result == 0)
					{
						if (chainedComparer != null)
						{
							return chainedComparer.Compare(o1, o2);
						}
						else
						{
							return 0;
						}
					}
					else
					{
						// Example: lengths 2 and 5 give -1 ascending and 1 descending.
						return result * sortOrder;
					}

				}
			}

		}
		#endregion
	}
}
