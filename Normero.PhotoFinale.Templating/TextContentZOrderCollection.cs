namespace Normero.PhotoFinale.Templating
{
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.Platform;
using Normero.PhotoFinale.Utility;

/// <summary>
/// <para>Represents a strongly typed collection of  <see cref="TextContentZOrder" /> objects.</para>
/// </summary>
[
	Serializable
]
public class TextContentZOrderCollection :
	CollectionBase,
	ITypedList,
	ICloneable
{
	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentZOrderCollection" /> class, containing elements
	/// copied from an existing <see cref="TextContentZOrderCollection" />.</para>
	/// </summary>
	public
	TextContentZOrderCollection (
		TextContentZOrderCollection			value)
	{
		// A null argument throws ArgumentNullException from AddRange. The new collection holds the
		// same element objects as the source, so editing an element shows in both; use Clone for
		// independent elements.
		AddRange (value);
	}// TextContentZOrderCollection(TextContentZOrderCollection)

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentZOrderCollection" /> class, containing elements
	/// copied from an array.</para>
	/// </summary>
	public
	TextContentZOrderCollection (
		TextContentZOrder[]					value)
	{
		// Each array element goes through Add one at a time, so the CollectionBase validation and
		// insert hooks run for every item, as they do for a direct Add.
		AddRange (value);
	}// TextContentZOrderCollection(TextContentZOrder[])

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentZOrderCollection" /> class.</para>
	/// </summary>
	public
	TextContentZOrderCollection ()
	{
	}// TextContentZOrderCollection()

	/// <summary>
	/// <para>Represents the entry at the specified index of the <see cref="TextContentZOrder" />.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index of the entry to locate in the collection.</para></param>
	/// <value>
	/// <para> The entry at the specified index of the collection.</para>
	/// </value>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside the
	///   valid range of indexes for the collection.</para></exception>
	public virtual TextContentZOrder this[int index]
	{
		get
		{
			return ((TextContentZOrder) (List[index]));
		}
		set
		{
			// Assigning through List rather than InnerList runs CollectionBase validation, so a
			// null value is rejected with ArgumentNullException and the set hooks fire.
			List[index] = value;
		}
	}// this

	/// <summary>
	/// <para>Gets the number of elements actually contained in the
	///    <see cref="TextContentZOrderCollection" />.</para>
	/// </summary>
	/// <returns>
	/// <para>The number of elements actually contained in the
	///    <see cref="TextContentZOrderCollection" />.</para>
	/// </returns>
	public virtual int Length
	{
		get
		{
			// Length mirrors Count so that LengthComparer and the "Length" term in a sort
			// expression have a named member to read.
			return Count;
		}
	}// Length

	/// <summary>
	/// <para>Adds a <see cref="TextContentZOrder" /> to the end of the
	///    <see cref="TextContentZOrderCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentZOrder" /> to be added to the end of the 
	///    <see cref="TextContentZOrderCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	public virtual void Add (
		TextContentZOrder  value)
	{
		// Adding through List means the default OnValidate rejects null with ArgumentNullException
		// before anything is stored.
		List.Add (value);
	}// Add(TextContentZOrder)

	/// <summary>
	/// <para>Copies the elements of an array to the end of the
	///    <see cref="TextContentZOrderCollection" />.</para>
	/// </summary>
	/// <param name="value">
	///    An array of type <see cref="TextContentZOrder" /> containing the objects to be added to the end of the <see cref="TextContentZOrderCollection" />.
	///  </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentZOrder[]  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// Items are added in array order. If one is rejected, the items before it stay in the
		// collection. An empty array adds nothing and does not throw.
		for (int i = 0; (i < value.Length); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentZOrder[])

	/// <summary>
	/// <para>Adds the contents of another <see cref="TextContentZOrderCollection" /> to the end of the collection.</para>
	/// </summary>
	/// <param name="value">
	///    A <see cref="TextContentZOrderCollection" /> containing the objects to be added to the collection.
	/// </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentZOrderCollection  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// The same partial-add rule applies: an item that fails validation stops the loop, and the
		// earlier items remain.
		for (int i = 0; (i < value.Count); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentZOrderCollection)

	/// <summary>
	/// <para>Gets a value indicating whether the 
	///    <see cref="TextContentZOrderCollection" /> contains the specified <see cref="TextContentZOrder" />.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentZOrder" /> to locate.</param>
	///    <returns>
	/// <para><b>true</b> if the <see cref="TextContentZOrder" /> is contained in the collection; 
	///   otherwise, <b>false</b>.</para>
	/// </returns>
	public virtual bool Contains (
		TextContentZOrder  value)
	{
		// Contains, IndexOf and Remove match elements with their Equals method, so an Equals
		// override on TextContentZOrder changes what counts as present.
		return List.Contains (value);
	}// Contains(TextContentZOrder)

	/// <summary>
	/// <para>Copies the <see cref="TextContentZOrderCollection" /> values to a one-dimensional <see cref="System.Array" /> instance at the 
	///   specified index.</para>
	/// </summary>
	/// <param name="array"><para>The one-dimensional <see cref="System.Array" /> that is the destination of the values copied from 
	/// <see cref="TextContentZOrderCollection" />.</para></param>
	/// <param name="index"><para>The index in <paramref name="array" /> where copying begins.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="array" /> is multidimensional.</para> <para>-or-</para> 
	///   <para>The number of elements in the <see cref="TextContentZOrderCollection" /> is greater than the available space between 
	/// <paramref name="index" /> and the end of <paramref name="array" />.</para></exception>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="array" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is less than zero.</para></exception>
	/// <remarks> 
	///    <para>The specified array must be of the same type as this collection.</para>
	///  </remarks>
	public virtual void CopyTo (
		TextContentZOrder[]  array,
		int  index)
	{
		List.CopyTo (array, index);
	}// CopyTo(TextContentZOrder[], int)

	/// <summary>
	/// <para>Inserts a <see cref="TextContentZOrder" /> into the
	///    <see cref="TextContentZOrderCollection" /> at the specified index.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index where <paramref name="value" /> should be inserted.</para></param>
	/// <param name="value"><para>The <see cref="TextContentZOrder" /> to insert.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside 
	///    the valid range of indexes for the collection.</para></exception>
	public virtual void Insert (
		int  index,
		TextContentZOrder  value)
	{
		List.Insert (index, value);
	}// Insert(int, TextContentZOrder)

	/// <summary>
	/// <para>Gets the index in the collection of the specified <see cref="TextContentZOrder" />, if 
	///    it exists in the collection.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentZOrder" /> to locate in the  <see cref="TextContentZOrderCollection" />.</param>
	///    <returns>
	/// <para>The index in the collection of the specified object, if found; otherwise, -1.</para>
	/// </returns>
	public virtual int IndexOf (
		TextContentZOrder  value)
	{
		return List.IndexOf (value);
	}// IndexOf(TextContentZOrder)

	/// <summary>
	/// <para>Removes a specific <see cref="TextContentZOrder" /> from the
	///    <see cref="TextContentZOrderCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentZOrder" /> to remove from the  <see cref="TextContentZOrderCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="value" /> is not found in the Collection. </para></exception>
	public virtual void Remove (
		TextContentZOrder  value)
	{
		List.Remove (value);
	}// Remove(TextContentZOrder)

	/// <summary>
	/// <para>Sorts the elements of the collection using the specified comparer.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer"/> interface.</para></param>
	public virtual void Sort (
		IComparer comparer)
	{
		// InnerList.Sort skips the CollectionBase set hooks and is not stable: elements that
		// compare equal may swap places. A null comparer makes the sort use each element's own
		// IComparable.
		InnerList.Sort (comparer);
	}// Sort(IComparer)
	
	/// <summary>
	/// <para>Returns a new collection that can be used to iterate through the collection in its sorted order.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer" /> interface.</para></param>
	/// <returns><para>The sorted list.</para></returns>
	public virtual TextContentZOrderCollection ToSortedCollection (
		IComparer comparer)
	{
		TextContentZOrderCollection result;
		
		// The copy is sorted, not this collection, so this list keeps its order. Both lists still
		// share the same element objects.
		result = new TextContentZOrderCollection (this);
		result.Sort (comparer);
			
		return result;
	}// ToSortedCollection(IComparer)

	/// <summary>
	/// <para>Returns a new <see cref="TextContentZOrder" /> array containing
	///    the <see cref="TextContentZOrderCollection" /> contents.</para>
	/// </summary>
	public virtual TextContentZOrder[] ToArray ()
	{
		TextContentZOrder[] result;
		
		// The array is sized from Count, so an empty collection gives a zero-length array rather
		// than null.
		result = new TextContentZOrder[Count];
		CopyTo (result, 0);
			
		return result;
	}// ToArray()

	/// <summary>
	/// The ITypedList members are what Windows Forms data binding asks for to name and describe
	/// this list.
	/// </summary>
	public virtual string GetListName (
		PropertyDescriptor[] listAccessors)
	{
		return "Normero.PhotoFinale.Templating.TextContentZOrder Collection";
	}// GetListName(PropertyDescriptor[])

	public virtual PropertyDescriptorCollection GetItemProperties (
		PropertyDescriptor[] listAccessors)
	{
		// listAccessors is ignored. Columns always come from the properties of TextContentZOrder,
		// so a grid bound to an empty collection still shows its columns.
		return TypeDescriptor.GetProperties (typeof(TextContentZOrder));
	}// GetItemProperties(PropertyDescriptor[])

	/// <summary>
	/// <para>Creates a copy of the collection.</para>
	/// </summary>
	/// <returns>The copied collection.</returns>
	public virtual object Clone ()
	{
		TextContentZOrderCollection result;
			
		// The clone is filled through InnerList, which bypasses validation and insert hooks. That
		// is why a null entry can be copied across as null.
		result = new TextContentZOrderCollection ();
			
		for (int i = 0; (i < Count); i = (i + 1))
		{
			if (this[i] != null)
			{
				// Each element is copied by its own Clone, which must return a TextContentZOrder
				// or the cast throws InvalidCastException.
				result.InnerList.Add (((TextContentZOrder) (this[i].Clone ())));
			}
			else
			{
				result.InnerList.Add (null);
			}
		}// for
			
		return result;
	}// <Clone>ICloneable.Clone()

	/// <summary>
	/// Represents comparer for the Length property
	/// </summary>
	/// <returns>Returns 0 if o1 and o2 are equal, returns -1 if o1 is less than o2, returns +1 if o1 is greater than o2</returns>
	public class LengthComparer : object,
		IComparer
	{
		/// <summary>
		/// LengthComparer orders whole TextContentZOrderCollection instances by their element
		/// count, not the elements inside one collection. sortOrder holds +1 or -1 and multiplies
		/// the member result to set the direction.
		/// </summary>
		private const short								Ascending_Order			= 1;

		private const short								Descending_Order		= -1;

		/// <summary>
		/// These shared instances use Comparer.Default and no chain. Compare changes no field, so
		/// one instance can serve every caller.
		/// </summary>
		private static IComparer						_Ascending				= new LengthComparer (false);
		
		private static IComparer						_Descending				= new LengthComparer (true);
	
		private	short									sortOrder;
	
		private IComparer								memberComparer;
	
		private	IComparer								chainedComparer;
	
		/// <summary>
		/// Initializes a new instance of the LengthComparer object, specifying the sort order <see cref="Ascending"/>
		/// </summary>
		public LengthComparer () : this (false, null)
		{
		}// LengthComparer()
	
		/// <summary>
		/// Initializes a new instance of the LengthComparer object, specifying the sort order
		/// </summary>
		/// <param name="descending">If descending is true then creates a descending comparer, otherwise an ascending comparer</param>
		public LengthComparer (
			bool										descending)
			: this (descending, null)
		{
		}// LengthComparer(bool)
	
		/// <summary>
		/// Initializes a new instance of the LengthComparer object, specifying the sort order and the chain
		/// </summary>
		/// <param name="chainedComparer">The next comparer to perform the comparison if the current comparison is equal, else can be Nothing</param>
		public LengthComparer (
			IComparer									chainedComparer)
			: this (false, chainedComparer)
		{
		}// LengthComparer(IComparer)
	
		/// <summary>
		/// Initializes a new instance of the LengthComparer object, specifying the sort order and the chain
		/// </summary>
		/// <param name="descending">If descending is true then creates a descending comparer, otherwise an ascending comparer</param>
		/// <param name="chainedComparer">The next comparer to perform the comparison if the 
		///   current comparison is equal, else can be Nothing</param>
		public LengthComparer (
			bool										descending,
			IComparer									chainedComparer)
			: this (descending, null, chainedComparer)
		{
		}// LengthComparer(bool, IComparer)
	
		/// <summary>
		/// Initializes a new instance of the LengthComparer object, specifying the sort order and the chain
		/// </summary>
		/// <param name="descending">If descending is true then creates a descending comparer, otherwise an ascending comparer</param>
		/// <param name="memberComparer">The comparer for comparing this property within an object, if this value is Nothing it is set to Comparer default</param>
		/// <param name="chainedComparer">The next comparer to perform the comparison if the 
		///   current comparison is equal, else can be Nothing</param>
		public LengthComparer (
			bool										descending,
			IComparer									memberComparer,
			IComparer									chainedComparer)
		{
			if (descending)
			{
				sortOrder = LengthComparer.Descending_Order;
			}
			else
			{
				sortOrder = LengthComparer.Ascending_Order;
			}
	
			this.memberComparer = memberComparer;
			// A null memberComparer falls back to Comparer.Default, which compares the boxed int
			// counts numerically.
			if (memberComparer == null)
			{
				this.memberComparer = Comparer.Default;
			}
	
			// chainedComparer may stay null, in which case a tie ends with 0.
			this.chainedComparer = chainedComparer;
		}// LengthComparer(bool, IComparer, IComparer)
	
		/// <summary>
		/// Gets a LengthComparer object that sorts Length in ascending order
		/// </summary>
		/// <value>An ascending comparer</value>
		public static IComparer Ascending
		{
			get
			{
				return _Ascending;
			}
		}// Ascending
	
		/// <summary>
		/// Gets a LengthComparer object that sorts Length in descending order
		/// </summary>
		/// <value>A descending comparer</value>
		public static IComparer Descending
		{
			get
			{
				return _Descending;
			}
		}// Descending
	
		/// <summary>
		/// Performs a comparison of two Length objects
		/// </summary>
		/// <param name="o1">The first Length to compare</param>
		/// <param name="o2">The second Length to compare</param>
		/// <returns>
		/// <para>-If o1 is null and o2 is null, returns 0.</para>
		/// <para>-Else if o1 is null, returns -1 * sortOrder.</para>
		/// <para>-Else if o2 is null, returns sortOrder.</para>
		/// <para>-Else if o1 is less than o2, returns -1 * sortOrder.</para>
		/// <para>-Else if o1 is equal to o2, returns 0.</para>
		/// <para>-Else o1 is greater than o2, returns sortOrder.</para>
		/// </returns>
		public virtual int Compare (
			object 										o1,
			object										o2)
		{
			TextContentZOrderCollection	o1_1;
			TextContentZOrderCollection	o2_1;

			// Null sorts before any collection when ascending and after it when descending. For
			// example, ascending Compare(null, c) is -1 and descending it is 1. Two nulls tie
			// without consulting the chain.
			if ((o1 == null) && (o2 == null))
			{
				return 0;
			}
			else if (o1 == null)
			{
				return (-1 * sortOrder);
			}
			else if (o2 == null)
			{
				return sortOrder;
			}
	
			// Non-null arguments must be TextContentZOrderCollection instances; any other type
			// throws InvalidCastException.
			o1_1 = ((TextContentZOrderCollection)(o1));
			o2_1 = ((TextContentZOrderCollection)(o2));

			object										value1;
			object										value2;
			int result;
	
			// The counts are boxed because memberComparer takes objects.
			value1 = o1_1.Length;
			value2 = o2_1.Length;
			result = memberComparer.Compare (value1, value2);
			if (result == 0)
			{
				// On a tie, the chain receives the original objects and its result is returned
				// unscaled, so the chained comparer keeps its own direction.
				if (chainedComparer != null)
				{
					return chainedComparer.Compare (o1, o2);
				}
	
				return (0);
			}
	
			// Scaling by sortOrder flips the direction. With lengths 2 and 5, the ascending result
			// is negative; times -1 it becomes positive, so 5 sorts first when descending.
			return (result * sortOrder);
		}// Compare(object, object)
	}// class LengthComparer
	/// <summary>
	/// Each match is one sort term: any number of '!' prefixes, a word member name, and optionally
	/// a parenthesised argument whose brackets must balance through the DEPTH balancing group. Text
	/// between terms, such as commas or spaces, is skipped by Matches. IgnorePatternWhitespace
	/// makes the spaces and line breaks inside the pattern insignificant.
	/// </summary>
	private readonly static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex (@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

	/// <summary>
	/// Gets a comparer for the TextContentZOrderCollection class that can be used to sort a collection.
	/// </summary>
	/// <param name="sortExpression">The sortExpression to parse to acquire the comparer</param>
	/// <param name="descending">If descending is true then creates a descending comparer, otherwise an ascending comparer</param>
	/// <param name="chainedComparer">The next comparer to perform the comparison if the 
	///   current comparison is equal, else can be Nothing</param>
	/// <returns>The comparer described by the sort expression.</returns>
	public static IComparer GetComparer (
		string sortExpression,
		bool descending,
		IComparer chainedComparer)
	{
		IComparer result;
		MatchCollection matches;
		int i;
		Match match;
		string memberName;
		bool desc;
		
		result = chainedComparer;
		
		// A null sortExpression makes Matches throw ArgumentNullException. An expression with no
		// word characters yields no match and is rejected just below.
		matches = TextContentZOrderCollection.GetComparer_Expression.Matches (sortExpression);
		
		if (matches.Count == 0)
		{
			throw new ArgumentException ("invalid sort expression", "sortExpression");
		}// if(matches.Count == 0)
		
		// Terms are walked last to first so that each new comparer takes the previous one as its
		// chain. The first term ends up outermost and is the primary key. For example, "Length,
		// !Length" with descending false gives an ascending comparer, tie-broken by a descending
		// one, tie-broken by chainedComparer.
		i = (matches.Count - 1);
		for (; (i >= 0); i--)
		{
			match = matches[i];
			String tmpString;
			
			memberName = match.Groups["member"].Value;
			if (match.Groups["subexpression"].Success)
			{
				tmpString = match.Groups["subexpression"].Value;
			}// if(match.Groups["subexpression"].Success)
			
			// Any number of '!' inverts only once, because the group reports just success:
			// "!!Length" sorts like "!Length". The inversion is relative to descending, not a
			// fixed direction.
			if (match.Groups["inverse"].Success)
			{
				if (descending)
				{
					desc = false;
				}
				else
				{
					desc = true;
				}// if(descending)else
			}
			else
			{
				desc = descending;
			}// if(match.Groups["inverse"].Success)else
			
			// Member names match case-sensitively, so "length" or any other name throws. Because
			// the throw happens inside the loop, no partly built comparer is returned. Every match
			// either adds a comparer or throws, so the value returned is never null.
			switch (memberName)
			{
				case "Length":
					result = new TextContentZOrderCollection.LengthComparer (desc, null, result);
					break;
				
				default:
					throw new ArgumentException("invalid sort expression", "sortExpression");
			}// switch
			result = result;
		}// for(i = (matches.Count - 1); (i >= 0); i--)
		
		return result;
	}// GetComparer(string, bool, IComparer)
}// class TextContentZOrderCollection
}// namespace
