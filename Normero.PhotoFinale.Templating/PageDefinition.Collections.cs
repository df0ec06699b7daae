using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// The class providing a collection of Normero.PhotoFinale.Templating.PageDefinitionBackColor objects with
	/// sorting and type-checking functionality.
	/// </summary>
	[Serializable()]
	public class PageDefinitionBackColorCollection : CollectionBase, System.ComponentModel.ITypedList, System.ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection
		///  class, containing elements copied from another collection.
		/// </summary>
		public PageDefinitionBackColorCollection(PageDefinitionBackColorCollection value)
		{
			// Shares the item references of value; use Clone for copied items. A null value throws
			// ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection
		///  class, containing elements copied from an array.
		/// </summary>
		public PageDefinitionBackColorCollection(PageDefinitionBackColor[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new, empty instance of the Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection
		///  class.
		/// </summary>
		public PageDefinitionBackColorCollection()
		{
		}

		/// <summary>
		/// Gets or sets the 
		/// Normero.PhotoFinale.Templating.PageDefinitionBackColor object's at the specified index.
		/// </summary>
		public virtual PageDefinitionBackColor this[int index]
		{
			get
			{
				return ((PageDefinitionBackColor)(this.List[index]));
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Gets the length of the collection.
		/// </summary>
		public virtual int Length
		{
			// Same as Count; LengthComparer orders collections by this value.
			get
			{
				return this.Count;
			}
		}

		/// <summary>
		/// Add a object of type PageDefinitionBackColor to the end of the PageDefinitionBackColorCollection.
		/// </summary>
		public virtual void Add(PageDefinitionBackColor value)
		{
			// Adding through List runs CollectionBase validation, which throws
			// ArgumentNullException for a null item.
			this.List.Add(value);
		}
		
		/// <summary>
		/// Add the elements from an array to the end of the PageDefinitionBackColorCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionBackColor[] value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			// Items are added one by one; if one fails, the ones before it stay added.
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Add the elements of another PageDefinitionBackColorCollection to the end of the PageDefinitionBackColorCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionBackColorCollection value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Returns true if the PageDefinitionBackColorCollection contains the specified value, otherwise false. 
		/// </summary>
		public virtual bool Contains(PageDefinitionBackColor value)
		{
			// Contains, IndexOf and Remove find items by their Equals method. IndexOf returns -1
			// when nothing matches.
			return this.List.Contains(value);
		}
		
		/// <summary>
		/// Copies the PageDefinitionBackColorCollection values to a one-dimensional array, starting at the 
		/// specified index in the array.
		/// </summary>
		public virtual void CopyTo(PageDefinitionBackColor[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Inserts a object of type PageDefinitionBackColor into the PageDefinitionBackColorCollection at the specified
		/// index.
		/// </summary>
		public virtual void Insert(int index, PageDefinitionBackColor value)
		{
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns the numeric index of the specified PageDefinitionBackColor object in the PageDefinitionBackColorCollection.
		/// </summary>
		public virtual int IndexOf(PageDefinitionBackColor value)
		{
			return this.List.IndexOf(value);
		}
		
		/// <summary>
		/// Removes the specified object of type PageDefinitionBackColor from the PageDefinitionBackColorCollection.
		/// </summary>
		public virtual void Remove(PageDefinitionBackColor value)
		{
			// Through List, removing an item that is not present throws ArgumentException, and
			// removing a null item throws ArgumentNullException.
			this.List.Remove(value);
		}

		/// <summary>
		/// Sorts the contents of the collection
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// Sorts InnerList in place without the CollectionBase hooks. ArrayList.Sort is not
			// stable, so items that compare equal may change their relative order.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of the collection
		/// </summary>
		public virtual PageDefinitionBackColorCollection ToSortedCollection(IComparer comparer)
		{
			// The copy constructor copies item references, so the sorted copy shares its items
			// with this collection; only the order differs.
			PageDefinitionBackColorCollection lCol = new PageDefinitionBackColorCollection(this);
			lCol.Sort(comparer);
			return lCol;
		}
		
		/// <summary>
		/// Returns an array containing a copy of all objects in the collection
		/// </summary>
		public virtual PageDefinitionBackColor[] ToArray()
		{
			// An empty collection yields a zero-length array.
			PageDefinitionBackColor[] lArray = new PageDefinitionBackColor[this.Count];
			this.CopyTo(lArray, 0);
			return lArray;
		}

		/// <summary>
		/// The name is fixed and the accessors are ignored.
		/// </summary>
		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.PageDefinitionBackColor Collection";
		}
		
		/// <summary>
		/// Columns come from the properties of PageDefinitionBackColor whatever the accessors are,
		/// so a bound control can show them even when the list is empty.
		/// </summary>
		public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return System.ComponentModel.TypeDescriptor.GetProperties(typeof(PageDefinitionBackColor));
		}

		/// <summary>
		/// Returns a deep copy of the collection
		/// </summary>
		public virtual object Clone()
		{
			PageDefinitionBackColorCollection lCol = new PageDefinitionBackColorCollection();
			for (int i=0; i < this.Count; ++i)
			{
				// Items go straight into InnerList, so the CollectionBase OnValidate and OnInsert
				// hooks do not run. This lets a null slot be copied as null and keeps positions
				// aligned with the source. How deep the copy goes depends on each item's own
				// Clone.
				if (this[i] != null)
					lCol.InnerList.Add(this[i].Clone());
				else
					lCol.InnerList.Add(null);
			}
			return lCol;
		}
	
		/// <summary>
		/// Represents an object which can compare instances of PageDefinitionBackColorCollection
		/// based on the value of one or more properties.
		/// </summary>
		public class LengthComparer : IComparer
		{
			
			private short sortOrder; // 1 indicates sorting in ascending order, -1 descending
			private IComparer memberComparer; // used to compare the members of the collection objects
			private IComparer chainedComparer; // used when multiple properties are being compared

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionBackColorCollection based on the Length
			/// property. Defaults to ascending order.
			/// </summary>
			public LengthComparer() : this(false, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionBackColorCollection based on the Length
			/// property, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			public LengthComparer(bool descending) : this(descending, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionBackColorCollection using a custom
			/// IComparer object. Defaults to ascending order.
			/// </summary>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionBackColorCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(bool descending, IComparer chainedComparer) :
				this(descending, null, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionBackColorCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="memberComparer">IComparer object used for comparing Length values</param>
			/// <param name="chainedComparer">IComparer object used if Length properties are equal</param>
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
				  // A null member comparer falls back to Comparer.Default, which compares the
				  // boxed Length integers.
				  this.memberComparer = Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}

			/// <summary>
			/// Static property for a PageDefinitionBackColorCollection Length comparer
			/// in ascending order
			/// </summary>
			public static IComparer Ascending
			{
			  get
			  {
				return _Ascending;
			  }
			}
			
			/// <summary>
			/// These are shared instances. All three fields are set only in the constructor, so one
			/// instance can serve many sorts.
			/// </summary>
			private static IComparer _Ascending = new PageDefinitionBackColorCollection.LengthComparer(false);
			
			/// <summary>
			/// Static property for a PageDefinitionBackColorCollection Length comparer
			/// in descending order
			/// </summary>
			public static IComparer Descending
			{
			  get
			  {
				return _Descending;
			  }
			}
			
			private static IComparer _Descending = new PageDefinitionBackColorCollection.LengthComparer(true);

		   	/// <summary>
			/// Implements IComparer for objects of type Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection.
			/// Compares two Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection objects and returns an
			/// indication of their relative values.
			/// </summary>
			/// <param name="o1">First Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection object to compare.</param> 
			/// <param name="o2">Second Normero.PhotoFinale.Templating.PageDefinitionBackColorCollection object to compare.</param>
			/// <returns>0 if the objects are equal, -1 if o1 is less than o2, 1 if o1 is greater than o2</returns>
			public virtual int Compare(object o1, object o2)
			{
				// Two nulls tie. A null sorts before any collection when ascending and after it
				// when descending: ascending gives -1 for (null, x) and 1 for (x, null).
				if ((o1 == null) && (o2 == null))
					return 0;
				if (o1 == null)
					return -1*this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				// Each non-null argument must itself be a PageDefinitionBackColorCollection;
				// anything else makes the cast throw InvalidCastException.
				PageDefinitionBackColorCollection lPDBCC1 = (PageDefinitionBackColorCollection) o1;
				PageDefinitionBackColorCollection lPDBCC2 = (PageDefinitionBackColorCollection) o2;
							
				object lValue1 = lPDBCC1.Length;
				object lValue2 = lPDBCC2.Length;

				// The lengths are boxed so that the general comparer can compare them as integers.
				// With lengths 2 and 5, Comparer.Default gives a negative result. Multiplied by 1
				// (ascending) it stays negative; multiplied by -1 (descending) it turns positive.
				int lResult = this.memberComparer.Compare(lValue1, lValue2);				
				// On a tie the chained comparer's result is returned as is, not multiplied by
				// sortOrder, so the chained comparer keeps its own direction.
				if ((lResult == 0) && (this.chainedComparer != null))
					return this.chainedComparer.Compare(o1,o2);
				else
					return (lResult*this.sortOrder);

			}
			
		}
		
		/// <summary>
		/// This method returns a comparer based upon the sort expression
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			
			// The caller's comparer, which may be null, becomes the innermost tie-breaker and is
			// used only when every listed term ties.
			IComparer lComparer = chainedComparer;
			// Characters that are not word characters, such as commas and spaces, lie between
			// matches and are skipped. A null expression throws ArgumentNullException from
			// Regex.Matches. An expression with no word characters gives no matches and throws
			// below.
			MatchCollection lMatches = GetComparer_Expression.Matches(sortExpression);
			if (lMatches.Count == 0) throw new System.ArgumentException("invalid sort expression", "sortExpression");
			
			// Matches are walked from last to first so that each earlier term wraps the comparer
			// built so far as its tie-breaker, and the first term in the expression decides first.
			// For "Length, !Length" with descending false, the outer comparer sorts by Length
			// ascending and hands ties to one sorting by Length descending.
			for (int i = lMatches.Count - 1; i >= 0; i -= 1)
			{
				
				Match lMatch = lMatches[i];  
				
				string lMember = lMatch.Groups["member"].Value;
				bool lDescending;
				// One or more leading "!" marks flip the requested direction once. "!!Length"
				// flips the same as "!Length", because the group only reports that it matched, not
				// how often.
				if (lMatch.Groups["inverse"].Success)
				{
				  if (descending)
				  {
				    lDescending = false;
				  }
				  else
				  {
				    lDescending = true;
				  }
				}
				else
				{
					lDescending = descending;
				}
				// The member name is compared case-sensitively, and only "Length" is accepted. Any
				// other word throws, so no partial comparer is returned. Text inside parentheses
				// after the name is not read here.
				if (lMember == "Length")
				{
					lComparer = new LengthComparer(lDescending, null, lComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
			}
			return lComparer;
		}
		
		/// <summary>
		/// IgnorePatternWhitespace lets the pattern span lines; without it the spaces and line
		/// breaks would have to appear in the input. The first branch takes a name followed by a
		/// parenthesised part. Nested parentheses in that part must balance: the DEPTH group counts
		/// them, and (?(DEPTH)(?!)) fails the match if any stay open. The second branch takes a
		/// bare name.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"
	(?<inverse>!)*(?<member>\w+)
	\( (?<subexpression>
		(?>
		 [^()]+
		 |\( (?<DEPTH>)
		 |\) (?<-DEPTH>)
		 )*
		(?(DEPTH)(?!))
		)\)
	|(?<inverse>!)*(?<member>\w+)
	", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
	}

	/// <summary>
	/// The class providing a collection of Normero.PhotoFinale.Templating.PageDefinitionSize objects with
	/// sorting and type-checking functionality.
	/// </summary>
	[Serializable()]
	public class PageDefinitionSizeCollection : CollectionBase, System.ComponentModel.ITypedList, System.ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the Normero.PhotoFinale.Templating.PageDefinitionSizeCollection
		///  class, containing elements copied from another collection.
		/// </summary>
		public PageDefinitionSizeCollection(PageDefinitionSizeCollection value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the Normero.PhotoFinale.Templating.PageDefinitionSizeCollection
		///  class, containing elements copied from an array.
		/// </summary>
		public PageDefinitionSizeCollection(PageDefinitionSize[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new, empty instance of the Normero.PhotoFinale.Templating.PageDefinitionSizeCollection
		///  class.
		/// </summary>
		public PageDefinitionSizeCollection()
		{
		}

		/// <summary>
		/// Gets or sets the 
		/// Normero.PhotoFinale.Templating.PageDefinitionSize object's at the specified index.
		/// </summary>
		public virtual PageDefinitionSize this[int index]
		{
			get
			{
				return ((PageDefinitionSize)(this.List[index]));
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Gets the length of the collection.
		/// </summary>
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}

		/// <summary>
		/// Add a object of type PageDefinitionSize to the end of the PageDefinitionSizeCollection.
		/// </summary>
		public virtual void Add(PageDefinitionSize value)
		{
			// CollectionBase validation rejects a null item with ArgumentNullException.
			this.List.Add(value);
		}
		
		/// <summary>
		/// Add the elements from an array to the end of the PageDefinitionSizeCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionSize[] value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			// A failing Add leaves the earlier items in place.
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Add the elements of another PageDefinitionSizeCollection to the end of the PageDefinitionSizeCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionSizeCollection value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Returns true if the PageDefinitionSizeCollection contains the specified value, otherwise false. 
		/// </summary>
		public virtual bool Contains(PageDefinitionSize value)
		{
			return this.List.Contains(value);
		}
		
		/// <summary>
		/// Copies the PageDefinitionSizeCollection values to a one-dimensional array, starting at the 
		/// specified index in the array.
		/// </summary>
		public virtual void CopyTo(PageDefinitionSize[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Inserts a object of type PageDefinitionSize into the PageDefinitionSizeCollection at the specified
		/// index.
		/// </summary>
		public virtual void Insert(int index, PageDefinitionSize value)
		{
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns the numeric index of the specified PageDefinitionSize object in the PageDefinitionSizeCollection.
		/// </summary>
		public virtual int IndexOf(PageDefinitionSize value)
		{
			return this.List.IndexOf(value);
		}
		
		/// <summary>
		/// Removes the specified object of type PageDefinitionSize from the PageDefinitionSizeCollection.
		/// </summary>
		public virtual void Remove(PageDefinitionSize value)
		{
			// Removing an absent item throws ArgumentException.
			this.List.Remove(value);
		}

		/// <summary>
		/// Sorts the contents of the collection
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// ArrayList.Sort is not stable, so equal items may be reordered.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of the collection
		/// </summary>
		public virtual PageDefinitionSizeCollection ToSortedCollection(IComparer comparer)
		{
			// The copy shares item references with this collection.
			PageDefinitionSizeCollection lCol = new PageDefinitionSizeCollection(this);
			lCol.Sort(comparer);
			return lCol;
		}
		
		/// <summary>
		/// Returns an array containing a copy of all objects in the collection
		/// </summary>
		public virtual PageDefinitionSize[] ToArray()
		{
			PageDefinitionSize[] lArray = new PageDefinitionSize[this.Count];
			this.CopyTo(lArray, 0);
			return lArray;
		}

		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.PageDefinitionSize Collection";
		}
		
		public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Bound controls get their columns from PageDefinitionSize even for an empty list.
			return System.ComponentModel.TypeDescriptor.GetProperties(typeof(PageDefinitionSize));
		}

		/// <summary>
		/// Returns a deep copy of the collection
		/// </summary>
		public virtual object Clone()
		{
			PageDefinitionSizeCollection lCol = new PageDefinitionSizeCollection();
			for (int i=0; i < this.Count; ++i)
			{
				// InnerList.Add skips CollectionBase validation, so null slots are copied as null
				// at the same index.
				if (this[i] != null)
					lCol.InnerList.Add(this[i].Clone());
				else
					lCol.InnerList.Add(null);
			}
			return lCol;
		}
	
		/// <summary>
		/// Represents an object which can compare instances of PageDefinitionSizeCollection
		/// based on the value of one or more properties.
		/// </summary>
		public class LengthComparer : IComparer
		{
			
			private short sortOrder; // 1 indicates sorting in ascending order, -1 descending
			private IComparer memberComparer; // used to compare the members of the collection objects
			private IComparer chainedComparer; // used when multiple properties are being compared

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionSizeCollection based on the Length
			/// property. Defaults to ascending order.
			/// </summary>
			public LengthComparer() : this(false, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionSizeCollection based on the Length
			/// property, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			public LengthComparer(bool descending) : this(descending, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionSizeCollection using a custom
			/// IComparer object. Defaults to ascending order.
			/// </summary>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionSizeCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(bool descending, IComparer chainedComparer) :
				this(descending, null, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionSizeCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="memberComparer">IComparer object used for comparing Length values</param>
			/// <param name="chainedComparer">IComparer object used if Length properties are equal</param>
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
			/// Static property for a PageDefinitionSizeCollection Length comparer
			/// in ascending order
			/// </summary>
			public static IComparer Ascending
			{
			  get
			  {
				return _Ascending;
			  }
			}
			
			private static IComparer _Ascending = new PageDefinitionSizeCollection.LengthComparer(false);
			
			/// <summary>
			/// Static property for a PageDefinitionSizeCollection Length comparer
			/// in descending order
			/// </summary>
			public static IComparer Descending
			{
			  get
			  {
				return _Descending;
			  }
			}
			
			private static IComparer _Descending = new PageDefinitionSizeCollection.LengthComparer(true);

		   	/// <summary>
			/// Implements IComparer for objects of type Normero.PhotoFinale.Templating.PageDefinitionSizeCollection.
			/// Compares two Normero.PhotoFinale.Templating.PageDefinitionSizeCollection objects and returns an
			/// indication of their relative values.
			/// </summary>
			/// <param name="o1">First Normero.PhotoFinale.Templating.PageDefinitionSizeCollection object to compare.</param> 
			/// <param name="o2">Second Normero.PhotoFinale.Templating.PageDefinitionSizeCollection object to compare.</param>
			/// <returns>0 if the objects are equal, -1 if o1 is less than o2, 1 if o1 is greater than o2</returns>
			public virtual int Compare(object o1, object o2)
			{
				// A null sorts first when ascending and last when descending; two nulls tie.
				if ((o1 == null) && (o2 == null))
					return 0;
				if (o1 == null)
					return -1*this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				// Non-null arguments must be PageDefinitionSizeCollection instances, or the cast
				// throws InvalidCastException.
				PageDefinitionSizeCollection lPDBCC1 = (PageDefinitionSizeCollection) o1;
				PageDefinitionSizeCollection lPDBCC2 = (PageDefinitionSizeCollection) o2;
							
				object lValue1 = lPDBCC1.Length;
				object lValue2 = lPDBCC2.Length;

				int lResult = this.memberComparer.Compare(lValue1, lValue2);				
				// Tie results from the chained comparer are not multiplied by sortOrder.
				if ((lResult == 0) && (this.chainedComparer != null))
					return this.chainedComparer.Compare(o1,o2);
				else
					return (lResult*this.sortOrder);

			}
			
		}
		
		/// <summary>
		/// This method returns a comparer based upon the sort expression
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			
			IComparer lComparer = chainedComparer;
			MatchCollection lMatches = GetComparer_Expression.Matches(sortExpression);
			if (lMatches.Count == 0) throw new System.ArgumentException("invalid sort expression", "sortExpression");
			
			// As in the other collections, the last term is built first, so the first term in the
			// expression is the outermost comparer and later terms only break its ties.
			for (int i = lMatches.Count - 1; i >= 0; i -= 1)
			{
				
				Match lMatch = lMatches[i];  
				
				string lMember = lMatch.Groups["member"].Value;
				bool lDescending;
				// Any number of leading "!" marks flips the direction exactly once.
				if (lMatch.Groups["inverse"].Success)
				{
				  if (descending)
				  {
				    lDescending = false;
				  }
				  else
				  {
				    lDescending = true;
				  }
				}
				else
				{
					lDescending = descending;
				}
				// Only "Length", matched case-sensitively, is accepted; any other name throws.
				if (lMember == "Length")
				{
					lComparer = new LengthComparer(lDescending, null, lComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
			}
			return lComparer;
		}
		
		/// <summary>
		/// The pattern relies on IgnorePatternWhitespace. Parenthesised parts after a name must
		/// have balanced parentheses for the first branch to match.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"
	(?<inverse>!)*(?<member>\w+)
	\( (?<subexpression>
		(?>
		 [^()]+
		 |\( (?<DEPTH>)
		 |\) (?<-DEPTH>)
		 )*
		(?(DEPTH)(?!))
		)\)
	|(?<inverse>!)*(?<member>\w+)
	", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
	}

	/// <summary>
	/// The class providing a collection of Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputArea objects with
	/// sorting and type-checking functionality.
	/// </summary>
	[Serializable()]
	public class PageDefinitionPrinterOutputAreaCollection : CollectionBase, System.ComponentModel.ITypedList, System.ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the
		/// Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection
		///  class, containing elements copied from another collection.
		/// </summary>
		public PageDefinitionPrinterOutputAreaCollection(PageDefinitionPrinterOutputAreaCollection value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the
		/// Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection
		///  class, containing elements copied from an array.
		/// </summary>
		public PageDefinitionPrinterOutputAreaCollection(PageDefinitionPrinterOutputArea[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new, empty instance of the
		/// Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection
		///  class.
		/// </summary>
		public PageDefinitionPrinterOutputAreaCollection()
		{
		}

		/// <summary>
		/// Gets or sets the 
		/// Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputArea object's at the
		/// specified index.
		/// </summary>
		public virtual PageDefinitionPrinterOutputArea this[int index]
		{
			get
			{
				return ((PageDefinitionPrinterOutputArea)(this.List[index]));
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Gets the length of the collection.
		/// </summary>
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}

		/// <summary>
		/// Add a object of type PageDefinitionPrinterOutputArea to the end of the
		/// PageDefinitionPrinterOutputAreaCollection.
		/// </summary>
		public virtual void Add(PageDefinitionPrinterOutputArea value)
		{
			this.List.Add(value);
		}
		
		/// <summary>
		/// Add the elements from an array to the end of the
		/// PageDefinitionPrinterOutputAreaCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionPrinterOutputArea[] value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			// Items added before a failing one stay in the collection.
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Add the elements of another PageDefinitionPrinterOutputAreaCollection to the end of the
		/// PageDefinitionPrinterOutputAreaCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionPrinterOutputAreaCollection value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Returns true if the PageDefinitionPrinterOutputAreaCollection contains the specified value,
		/// otherwise false. 
		/// </summary>
		public virtual bool Contains(PageDefinitionPrinterOutputArea value)
		{
			return this.List.Contains(value);
		}
		
		/// <summary>
		/// Copies the PageDefinitionPrinterOutputAreaCollection values to a one-dimensional array,
		/// starting at the specified index in the array.
		/// </summary>
		public virtual void CopyTo(PageDefinitionPrinterOutputArea[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Inserts a object of type PageDefinitionPrinterOutputArea into the
		/// PageDefinitionPrinterOutputAreaCollection at the specified
		/// index.
		/// </summary>
		public virtual void Insert(int index, PageDefinitionPrinterOutputArea value)
		{
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns the numeric index of the specified PageDefinitionPrinterOutputArea
		/// object in the PageDefinitionPrinterOutputAreaCollection.
		/// </summary>
		public virtual int IndexOf(PageDefinitionPrinterOutputArea value)
		{
			return this.List.IndexOf(value);
		}
		
		/// <summary>
		/// Removes the specified object of type PageDefinitionPrinterOutputArea from the
		/// PageDefinitionPrinterOutputAreaCollection.
		/// </summary>
		public virtual void Remove(PageDefinitionPrinterOutputArea value)
		{
			// An absent item makes Remove throw ArgumentException; a null item makes it throw
			// ArgumentNullException.
			this.List.Remove(value);
		}

		/// <summary>
		/// Sorts the contents of the collection
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// The sort is done on InnerList and is not stable.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of the collection
		/// </summary>
		public virtual PageDefinitionPrinterOutputAreaCollection ToSortedCollection(IComparer comparer)
		{
			// The copy shares item references; only the copy is reordered.
			PageDefinitionPrinterOutputAreaCollection lCol =
				new PageDefinitionPrinterOutputAreaCollection(this);
			lCol.Sort(comparer);
			return lCol;
		}
		
		/// <summary>
		/// Returns an array containing a copy of all objects in the collection
		/// </summary>
		public virtual PageDefinitionPrinterOutputArea[] ToArray()
		{
			PageDefinitionPrinterOutputArea[] lArray = new PageDefinitionPrinterOutputArea[this.Count];
			this.CopyTo(lArray, 0);
			return lArray;
		}

		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputArea Collection";
		}
		
		public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Binding columns come from PageDefinitionPrinterOutputArea whatever the accessors
			// are.
			return System.ComponentModel.TypeDescriptor.GetProperties(typeof(PageDefinitionPrinterOutputArea));
		}

		/// <summary>
		/// Returns a deep copy of the collection
		/// </summary>
		public virtual object Clone()
		{
			PageDefinitionPrinterOutputAreaCollection lCol =
				new PageDefinitionPrinterOutputAreaCollection();
			for (int i=0; i < this.Count; ++i)
			{
				// Bypassing List keeps null slots in place and skips the CollectionBase hooks.
				if (this[i] != null)
					lCol.InnerList.Add(this[i].Clone());
				else
					lCol.InnerList.Add(null);
			}
			return lCol;
		}
	
		/// <summary>
		/// Represents an object which can compare instances of PageDefinitionPrinterOutputAreaCollection
		/// based on the value of one or more properties.
		/// </summary>
		public class LengthComparer : IComparer
		{
			
			private short sortOrder; // 1 indicates sorting in ascending order, -1 descending
			private IComparer memberComparer; // used to compare the members of the collection objects
			private IComparer chainedComparer; // used when multiple properties are being compared

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionPrinterOutputAreaCollection based on the Length
			/// property. Defaults to ascending order.
			/// </summary>
			public LengthComparer() : this(false, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionPrinterOutputAreaCollection based on the Length
			/// property, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			public LengthComparer(bool descending) : this(descending, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionPrinterOutputAreaCollection using a custom
			/// IComparer object. Defaults to ascending order.
			/// </summary>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionPrinterOutputAreaCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(bool descending, IComparer chainedComparer) :
				this(descending, null, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionPrinterOutputAreaCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="memberComparer">IComparer object used for comparing Length values</param>
			/// <param name="chainedComparer">IComparer object used if Length properties are equal</param>
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
			/// Static property for a PageDefinitionPrinterOutputAreaCollection Length comparer
			/// in ascending order
			/// </summary>
			public static IComparer Ascending
			{
			  get
			  {
				return _Ascending;
			  }
			}
			
			private static IComparer _Ascending = new PageDefinitionPrinterOutputAreaCollection.LengthComparer(false);
			
			/// <summary>
			/// Static property for a PageDefinitionPrinterOutputAreaCollection Length comparer
			/// in descending order
			/// </summary>
			public static IComparer Descending
			{
			  get
			  {
				return _Descending;
			  }
			}
			
			private static IComparer _Descending = new PageDefinitionPrinterOutputAreaCollection.LengthComparer(true);

		   	/// <summary>
			/// Implements IComparer for objects of type Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection.
			/// Compares two Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection objects and returns an
			/// indication of their relative values.
			/// </summary>
			/// <param name="o1">First Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection object to compare.</param> 
			/// <param name="o2">Second Normero.PhotoFinale.Templating.PageDefinitionPrinterOutputAreaCollection object to compare.</param>
			/// <returns>0 if the objects are equal, -1 if o1 is less than o2, 1 if o1 is greater than o2</returns>
			public virtual int Compare(object o1, object o2)
			{
				// Null ordering follows sortOrder: first when ascending, last when descending.
				if ((o1 == null) && (o2 == null))
					return 0;
				if (o1 == null)
					return -1*this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				// Both non-null arguments must be PageDefinitionPrinterOutputAreaCollection
				// instances, or the cast throws InvalidCastException.
				PageDefinitionPrinterOutputAreaCollection lPDBCC1 = (PageDefinitionPrinterOutputAreaCollection) o1;
				PageDefinitionPrinterOutputAreaCollection lPDBCC2 = (PageDefinitionPrinterOutputAreaCollection) o2;
							
				object lValue1 = lPDBCC1.Length;
				object lValue2 = lPDBCC2.Length;

				int lResult = this.memberComparer.Compare(lValue1, lValue2);				
				// The chained comparer keeps its own direction on ties.
				if ((lResult == 0) && (this.chainedComparer != null))
					return this.chainedComparer.Compare(o1,o2);
				else
					return (lResult*this.sortOrder);

			}
			
		}
		
		/// <summary>
		/// This method returns a comparer based upon the sort expression
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			
			IComparer lComparer = chainedComparer;
			MatchCollection lMatches = GetComparer_Expression.Matches(sortExpression);
			if (lMatches.Count == 0) throw new System.ArgumentException("invalid sort expression", "sortExpression");
			
			// As in the other collections, the first term in the expression ends up outermost, and
			// each later term breaks the ties of the one before it.
			for (int i = lMatches.Count - 1; i >= 0; i -= 1)
			{
				
				Match lMatch = lMatches[i];  
				
				string lMember = lMatch.Groups["member"].Value;
				bool lDescending;
				// One or more "!" marks invert the requested direction once.
				if (lMatch.Groups["inverse"].Success)
				{
				  if (descending)
				  {
				    lDescending = false;
				  }
				  else
				  {
				    lDescending = true;
				  }
				}
				else
				{
					lDescending = descending;
				}
				// Any member other than "Length", matched case-sensitively, throws
				// ArgumentException.
				if (lMember == "Length")
				{
					lComparer = new LengthComparer(lDescending, null, lComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
			}
			return lComparer;
		}
		
		/// <summary>
		/// The spaces and line breaks in the pattern are ignored because of
		/// IgnorePatternWhitespace; the DEPTH group requires balanced parentheses.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"
	(?<inverse>!)*(?<member>\w+)
	\( (?<subexpression>
		(?>
		 [^()]+
		 |\( (?<DEPTH>)
		 |\) (?<-DEPTH>)
		 )*
		(?(DEPTH)(?!))
		)\)
	|(?<inverse>!)*(?<member>\w+)
	", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
	}

	/// <summary>
	/// The class providing a collection of Normero.PhotoFinale.Templating.PageDefinitionName objects with
	/// sorting and type-checking functionality.
	/// </summary>
	[Serializable()]
	public class PageDefinitionNameCollection : CollectionBase, System.ComponentModel.ITypedList, System.ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the Normero.PhotoFinale.Templating.PageDefinitionNameCollection
		///  class, containing elements copied from another collection.
		/// </summary>
		public PageDefinitionNameCollection(PageDefinitionNameCollection value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the Normero.PhotoFinale.Templating.PageDefinitionNameCollection
		///  class, containing elements copied from an array.
		/// </summary>
		public PageDefinitionNameCollection(PageDefinitionName[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new, empty instance of the Normero.PhotoFinale.Templating.PageDefinitionNameCollection
		///  class.
		/// </summary>
		public PageDefinitionNameCollection()
		{
		}

		/// <summary>
		/// Gets or sets the 
		/// Normero.PhotoFinale.Templating.PageDefinitionName object's at the specified index.
		/// </summary>
		public virtual PageDefinitionName this[int index]
		{
			get
			{
				return ((PageDefinitionName)(this.List[index]));
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Gets the length of the collection.
		/// </summary>
		public virtual int Length
		{
			get
			{
				return this.Count;
			}
		}

		/// <summary>
		/// Add a object of type PageDefinitionName to the end of the PageDefinitionNameCollection.
		/// </summary>
		public virtual void Add(PageDefinitionName value)
		{
			this.List.Add(value);
		}
		
		/// <summary>
		/// Add the elements from an array to the end of the PageDefinitionNameCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionName[] value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			// Items before a failing Add remain added.
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Add the elements of another PageDefinitionNameCollection to the end of the PageDefinitionNameCollection.
		/// </summary>
		public virtual void AddRange(PageDefinitionNameCollection value)
		{
			if ((value == null))
			{
				throw new System.ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Returns true if the PageDefinitionNameCollection contains the specified value, otherwise false. 
		/// </summary>
		public virtual bool Contains(PageDefinitionName value)
		{
			return this.List.Contains(value);
		}
		
		/// <summary>
		/// Copies the PageDefinitionNameCollection values to a one-dimensional array, starting at the 
		/// specified index in the array.
		/// </summary>
		public virtual void CopyTo(PageDefinitionName[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Inserts a object of type PageDefinitionName into the PageDefinitionNameCollection at the specified
		/// index.
		/// </summary>
		public virtual void Insert(int index, PageDefinitionName value)
		{
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns the numeric index of the specified PageDefinitionName object in the PageDefinitionNameCollection.
		/// </summary>
		public virtual int IndexOf(PageDefinitionName value)
		{
			return this.List.IndexOf(value);
		}
		
		/// <summary>
		/// Removes the specified object of type PageDefinitionName from the PageDefinitionNameCollection.
		/// </summary>
		public virtual void Remove(PageDefinitionName value)
		{
			// Removing an absent item throws ArgumentException; removing a null item throws
			// ArgumentNullException.
			this.List.Remove(value);
		}

		/// <summary>
		/// Sorts the contents of the collection
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			// ArrayList.Sort is not stable, so equal items may swap.
			this.InnerList.Sort(comparer);
		}

		/// <summary>
		/// Returns a sorted copy of the collection
		/// </summary>
		public virtual PageDefinitionNameCollection ToSortedCollection(IComparer comparer)
		{
			// The sorted copy holds the same item references.
			PageDefinitionNameCollection lCol = new PageDefinitionNameCollection(this);
			lCol.Sort(comparer);
			return lCol;
		}
		
		/// <summary>
		/// Returns an array containing a copy of all objects in the collection
		/// </summary>
		public virtual PageDefinitionName[] ToArray()
		{
			PageDefinitionName[] lArray = new PageDefinitionName[this.Count];
			this.CopyTo(lArray, 0);
			return lArray;
		}

		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "Normero.PhotoFinale.Templating.PageDefinitionName Collection";
		}
		
		public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Columns come from PageDefinitionName, so an empty bound list still shows them.
			return System.ComponentModel.TypeDescriptor.GetProperties(typeof(PageDefinitionName));
		}

		/// <summary>
		/// Returns a deep copy of the collection
		/// </summary>
		public virtual object Clone()
		{
			PageDefinitionNameCollection lCol = new PageDefinitionNameCollection();
			for (int i=0; i < this.Count; ++i)
			{
				// InnerList.Add lets null slots be copied without CollectionBase validation.
				if (this[i] != null)
					lCol.InnerList.Add(this[i].Clone());
				else
					lCol.InnerList.Add(null);
			}
			return lCol;
		}
	
		/// <summary>
		/// Represents an object which can compare instances of PageDefinitionNameCollection
		/// based on the value of one or more properties.
		/// </summary>
		public class LengthComparer : IComparer
		{
			
			private short sortOrder; // 1 indicates sorting in ascending order, -1 descending
			private IComparer memberComparer; // used to compare the members of the collection objects
			private IComparer chainedComparer; // used when multiple properties are being compared

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionNameCollection based on the Length
			/// property. Defaults to ascending order.
			/// </summary>
			public LengthComparer() : this(false, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionNameCollection based on the Length
			/// property, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			public LengthComparer(bool descending) : this(descending, null)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionNameCollection using a custom
			/// IComparer object. Defaults to ascending order.
			/// </summary>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionNameCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="chainedComparer">Custom comparer</param>
			public LengthComparer(bool descending, IComparer chainedComparer) :
				this(descending, null, chainedComparer)
			{
			}

			/// <summary>
			/// Initializes a new instance of the LengthComparer 
			/// class that compares instances of PageDefinitionNameCollection using a custom
			/// IComparer object, sorted in ascending or descending order.
			/// </summary>
			/// <param name="descending">Sort in descending order if true, ascending otherwise</param>
			/// <param name="memberComparer">IComparer object used for comparing Length values</param>
			/// <param name="chainedComparer">IComparer object used if Length properties are equal</param>
			public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
			/// Static property for a PageDefinitionNameCollection Length comparer
			/// in ascending order
			/// </summary>
			public static IComparer Ascending
			{
			  get
			  {
				return _Ascending;
			  }
			}
			
			private static IComparer _Ascending = new PageDefinitionNameCollection.LengthComparer(false);
			
			/// <summary>
			/// Static property for a PageDefinitionNameCollection Length comparer
			/// in descending order
			/// </summary>
			public static IComparer Descending
			{
			  get
			  {
				return _Descending;
			  }
			}
			
			private static IComparer _Descending = new PageDefinitionNameCollection.LengthComparer(true);

		   	/// <summary>
			/// Implements IComparer for objects of type Normero.PhotoFinale.Templating.PageDefinitionNameCollection.
			/// Compares two Normero.PhotoFinale.Templating.PageDefinitionNameCollection objects and returns an
			/// indication of their relative values.
			/// </summary>
			/// <param name="o1">First Normero.PhotoFinale.Templating.PageDefinitionNameCollection object to compare.</param> 
			/// <param name="o2">Second Normero.PhotoFinale.Templating.PageDefinitionNameCollection object to compare.</param>
			/// <returns>0 if the objects are equal, -1 if o1 is less than o2, 1 if o1 is greater than o2</returns>
			public virtual int Compare(object o1, object o2)
			{
				// Two nulls tie; a single null sorts first when ascending and last when
				// descending.
				if ((o1 == null) && (o2 == null))
					return 0;
				if (o1 == null)
					return -1*this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				// Non-null arguments must be PageDefinitionNameCollection instances, or the cast
				// throws InvalidCastException.
				PageDefinitionNameCollection lPDBCC1 = (PageDefinitionNameCollection) o1;
				PageDefinitionNameCollection lPDBCC2 = (PageDefinitionNameCollection) o2;
							
				object lValue1 = lPDBCC1.Length;
				object lValue2 = lPDBCC2.Length;

				int lResult = this.memberComparer.Compare(lValue1, lValue2);				
				// The chained result is returned without applying sortOrder.
				if ((lResult == 0) && (this.chainedComparer != null))
					return this.chainedComparer.Compare(o1,o2);
				else
					return (lResult*this.sortOrder);

			}
			
		}
		
		/// <summary>
		/// This method returns a comparer based upon the sort expression
		/// </summary>
		public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
		{
			
			IComparer lComparer = chainedComparer;
			MatchCollection lMatches = GetComparer_Expression.Matches(sortExpression);
			if (lMatches.Count == 0) throw new System.ArgumentException("invalid sort expression", "sortExpression");
			
			// As in the other collections, terms are wrapped from last to first, so the first term
			// decides first and later terms break its ties.
			for (int i = lMatches.Count - 1; i >= 0; i -= 1)
			{
				
				Match lMatch = lMatches[i];  
				
				string lMember = lMatch.Groups["member"].Value;
				bool lDescending;
				// Repeated "!" marks still invert the direction only once.
				if (lMatch.Groups["inverse"].Success)
				{
				  if (descending)
				  {
				    lDescending = false;
				  }
				  else
				  {
				    lDescending = true;
				  }
				}
				else
				{
					lDescending = descending;
				}
				// The only accepted member is "Length", matched case-sensitively.
				if (lMember == "Length")
				{
					lComparer = new LengthComparer(lDescending, null, lComparer);
				}
				else
				{
					throw new ArgumentException("invalid sort expression", "sortExpression");
				}
			}
			return lComparer;
		}
		
		/// <summary>
		/// Relies on IgnorePatternWhitespace; parenthesised parts after a name must balance.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"
	(?<inverse>!)*(?<member>\w+)
	\( (?<subexpression>
		(?>
		 [^()]+
		 |\( (?<DEPTH>)
		 |\) (?<-DEPTH>)
		 )*
		(?(DEPTH)(?!))
		)\)
	|(?<inverse>!)*(?<member>\w+)
	", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
	}
}
