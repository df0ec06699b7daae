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
/// <para>Represents a strongly typed collection of  <see cref="TextContentRectangle" /> objects.</para>
/// </summary>
[
	Serializable
]
public class TextContentRectangleCollection :
	CollectionBase,
	ITypedList,
	ICloneable
{
	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentRectangleCollection" /> class, containing elements
	/// copied from an existing <see cref="TextContentRectangleCollection" />.</para>
	/// </summary>
	public
	TextContentRectangleCollection (
		TextContentRectangleCollection			value)
	{
		// A null argument throws ArgumentNullException from AddRange. The new collection refers to
		// the same TextContentRectangle objects as the source; call Clone when the elements must
		// be independent.
		AddRange (value);
	}// TextContentRectangleCollection(TextContentRectangleCollection)

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentRectangleCollection" /> class, containing elements
	/// copied from an array.</para>
	/// </summary>
	public
	TextContentRectangleCollection (
		TextContentRectangle[]					value)
	{
		// Array elements pass through Add one by one, so the CollectionBase validation and insert
		// hooks run for each of them.
		AddRange (value);
	}// TextContentRectangleCollection(TextContentRectangle[])

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentRectangleCollection" /> class.</para>
	/// </summary>
	public
	TextContentRectangleCollection ()
	{
	}// TextContentRectangleCollection()

	/// <summary>
	/// <para>Represents the entry at the specified index of the <see cref="TextContentRectangle" />.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index of the entry to locate in the collection.</para></param>
	/// <value>
	/// <para> The entry at the specified index of the collection.</para>
	/// </value>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside the
	///   valid range of indexes for the collection.</para></exception>
	public virtual TextContentRectangle this[int index]
	{
		get
		{
			return ((TextContentRectangle) (List[index]));
		}
		set
		{
			// Assigning through List runs CollectionBase validation, so null is rejected with
			// ArgumentNullException and the set hooks are raised.
			List[index] = value;
		}
	}// this

	/// <summary>
	/// <para>Gets the number of elements actually contained in the
	///    <see cref="TextContentRectangleCollection" />.</para>
	/// </summary>
	/// <returns>
	/// <para>The number of elements actually contained in the
	///    <see cref="TextContentRectangleCollection" />.</para>
	/// </returns>
	public virtual int Length
	{
		get
		{
			// Length repeats Count so that LengthComparer and a "Length" sort term have a member
			// to read.
			return Count;
		}
	}// Length

	/// <summary>
	/// <para>Adds a <see cref="TextContentRectangle" /> to the end of the
	///    <see cref="TextContentRectangleCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentRectangle" /> to be added to the end of the 
	///    <see cref="TextContentRectangleCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	public virtual void Add (
		TextContentRectangle  value)
	{
		// Going through List rather than InnerList lets the default OnValidate refuse null with
		// ArgumentNullException before the item is stored.
		List.Add (value);
	}// Add(TextContentRectangle)

	/// <summary>
	/// <para>Copies the elements of an array to the end of the
	///    <see cref="TextContentRectangleCollection" />.</para>
	/// </summary>
	/// <param name="value">
	///    An array of type <see cref="TextContentRectangle" /> containing the objects to be added to the end of the <see cref="TextContentRectangleCollection" />.
	///  </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentRectangle[]  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// Items are appended in array order. A rejected item stops the loop, and the items already
		// added remain. An empty array is accepted and adds nothing.
		for (int i = 0; (i < value.Length); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentRectangle[])

	/// <summary>
	/// <para>Adds the contents of another <see cref="TextContentRectangleCollection" /> to the end of the collection.</para>
	/// </summary>
	/// <param name="value">
	///    A <see cref="TextContentRectangleCollection" /> containing the objects to be added to the collection.
	/// </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentRectangleCollection  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// As with the array overload, a failing item ends the loop and leaves the earlier items in
		// place.
		for (int i = 0; (i < value.Count); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentRectangleCollection)

	/// <summary>
	/// <para>Gets a value indicating whether the 
	///    <see cref="TextContentRectangleCollection" /> contains the specified <see cref="TextContentRectangle" />.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentRectangle" /> to locate.</param>
	///    <returns>
	/// <para><b>true</b> if the <see cref="TextContentRectangle" /> is contained in the collection; 
	///   otherwise, <b>false</b>.</para>
	/// </returns>
	public virtual bool Contains (
		TextContentRectangle  value)
	{
		// Contains, IndexOf and Remove compare with the elements' Equals, so any Equals override
		// on TextContentRectangle decides what is found.
		return List.Contains (value);
	}// Contains(TextContentRectangle)

	/// <summary>
	/// <para>Copies the <see cref="TextContentRectangleCollection" /> values to a one-dimensional <see cref="System.Array" /> instance at the 
	///   specified index.</para>
	/// </summary>
	/// <param name="array"><para>The one-dimensional <see cref="System.Array" /> that is the destination of the values copied from 
	/// <see cref="TextContentRectangleCollection" />.</para></param>
	/// <param name="index"><para>The index in <paramref name="array" /> where copying begins.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="array" /> is multidimensional.</para> <para>-or-</para> 
	///   <para>The number of elements in the <see cref="TextContentRectangleCollection" /> is greater than the available space between 
	/// <paramref name="index" /> and the end of <paramref name="array" />.</para></exception>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="array" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is less than zero.</para></exception>
	/// <remarks> 
	///    <para>The specified array must be of the same type as this collection.</para>
	///  </remarks>
	public virtual void CopyTo (
		TextContentRectangle[]  array,
		int  index)
	{
		List.CopyTo (array, index);
	}// CopyTo(TextContentRectangle[], int)

	/// <summary>
	/// <para>Inserts a <see cref="TextContentRectangle" /> into the
	///    <see cref="TextContentRectangleCollection" /> at the specified index.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index where <paramref name="value" /> should be inserted.</para></param>
	/// <param name="value"><para>The <see cref="TextContentRectangle" /> to insert.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside 
	///    the valid range of indexes for the collection.</para></exception>
	public virtual void Insert (
		int  index,
		TextContentRectangle  value)
	{
		List.Insert (index, value);
	}// Insert(int, TextContentRectangle)

	/// <summary>
	/// <para>Gets the index in the collection of the specified <see cref="TextContentRectangle" />, if 
	///    it exists in the collection.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentRectangle" /> to locate in the  <see cref="TextContentRectangleCollection" />.</param>
	///    <returns>
	/// <para>The index in the collection of the specified object, if found; otherwise, -1.</para>
	/// </returns>
	public virtual int IndexOf (
		TextContentRectangle  value)
	{
		return List.IndexOf (value);
	}// IndexOf(TextContentRectangle)

	/// <summary>
	/// <para>Removes a specific <see cref="TextContentRectangle" /> from the
	///    <see cref="TextContentRectangleCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentRectangle" /> to remove from the  <see cref="TextContentRectangleCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="value" /> is not found in the Collection. </para></exception>
	public virtual void Remove (
		TextContentRectangle  value)
	{
		List.Remove (value);
	}// Remove(TextContentRectangle)

	/// <summary>
	/// <para>Sorts the elements of the collection using the specified comparer.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer"/> interface.</para></param>
	public virtual void Sort (
		IComparer comparer)
	{
		// Sorting InnerList bypasses the CollectionBase set hooks. The sort is not stable, so
		// equal elements may trade places. With a null comparer each element's IComparable is
		// used.
		InnerList.Sort (comparer);
	}// Sort(IComparer)
	
	/// <summary>
	/// <para>Returns a new collection that can be used to iterate through the collection in its sorted order.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer" /> interface.</para></param>
	/// <returns><para>The sorted list.</para></returns>
	public virtual TextContentRectangleCollection ToSortedCollection (
		IComparer comparer)
	{
		TextContentRectangleCollection result;
		
		// Only the copy is sorted, so this collection's order is left as it was. The element
		// objects are shared between the two lists.
		result = new TextContentRectangleCollection (this);
		result.Sort (comparer);
			
		return result;
	}// ToSortedCollection(IComparer)

	/// <summary>
	/// <para>Returns a new <see cref="TextContentRectangle" /> array containing
	///    the <see cref="TextContentRectangleCollection" /> contents.</para>
	/// </summary>
	public virtual TextContentRectangle[] ToArray ()
	{
		TextContentRectangle[] result;
		
		// Because the array is sized from Count, an empty collection returns a zero-length array,
		// never null.
		result = new TextContentRectangle[Count];
		CopyTo (result, 0);
			
		return result;
	}// ToArray()

	/// <summary>
	/// Windows Forms data binding calls these ITypedList members to get the list's name and its
	/// columns.
	/// </summary>
	public virtual string GetListName (
		PropertyDescriptor[] listAccessors)
	{
		return "Normero.PhotoFinale.Templating.TextContentRectangle Collection";
	}// GetListName(PropertyDescriptor[])

	public virtual PropertyDescriptorCollection GetItemProperties (
		PropertyDescriptor[] listAccessors)
	{
		// listAccessors is not used. The columns always come from the TextContentRectangle
		// properties, so even an empty bound grid has its columns.
		return TypeDescriptor.GetProperties (typeof(TextContentRectangle));
	}// GetItemProperties(PropertyDescriptor[])

	/// <summary>
	/// <para>Creates a copy of the collection.</para>
	/// </summary>
	/// <returns>The copied collection.</returns>
	public virtual object Clone ()
	{
		TextContentRectangleCollection result;
			
		// The result is filled via InnerList, skipping validation and insert hooks, which lets
		// null entries be copied as null.
		result = new TextContentRectangleCollection ();
			
		for (int i = 0; (i < Count); i = (i + 1))
		{
			if (this[i] != null)
			{
				// Each element's Clone must return a TextContentRectangle, otherwise the cast
				// throws InvalidCastException.
				result.InnerList.Add (((TextContentRectangle) (this[i].Clone ())));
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
		/// LengthComparer compares two TextContentRectangleCollection objects by how many elements
		/// each holds; it does not look at the elements. sortOrder is +1 or -1 and multiplies the
		/// member comparison to set the direction.
		/// </summary>
		private const short								Ascending_Order			= 1;

		private const short								Descending_Order		= -1;

		/// <summary>
		/// The ready-made instances have no chain and use Comparer.Default. Compare modifies no
		/// field, so a single shared instance serves all callers.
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
			// Without a memberComparer, Comparer.Default is used, comparing the boxed int counts
			// numerically.
			if (memberComparer == null)
			{
				this.memberComparer = Comparer.Default;
			}
	
			// A null chainedComparer is allowed; ties then simply return 0.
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
			TextContentRectangleCollection	o1_1;
			TextContentRectangleCollection	o2_1;

			// Ascending order puts null before any collection and descending puts it after. For
			// example, Compare(null, c) is -1 ascending and 1 descending. Two nulls are equal and
			// the chain is not asked.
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
	
			// Both non-null arguments must be TextContentRectangleCollection instances, or the
			// cast throws InvalidCastException.
			o1_1 = ((TextContentRectangleCollection)(o1));
			o2_1 = ((TextContentRectangleCollection)(o2));

			object										value1;
			object										value2;
			int result;
	
			// The counts are boxed into object to suit the IComparer signature of memberComparer.
			value1 = o1_1.Length;
			value2 = o2_1.Length;
			result = memberComparer.Compare (value1, value2);
			if (result == 0)
			{
				// A tie hands the original objects to the chain, and its answer is returned
				// without sortOrder applied, so the chain sorts in its own direction.
				if (chainedComparer != null)
				{
					return chainedComparer.Compare (o1, o2);
				}
	
				return (0);
			}
	
			// Multiplying by sortOrder reverses the order for descending. Lengths 2 and 5 compare
			// negative ascending; times -1 the result is positive, putting 5 first.
			return (result * sortOrder);
		}// Compare(object, object)
	}// class LengthComparer
	/// <summary>
	/// A match is one sort term: zero or more '!' prefixes, a word member name, and optionally an
	/// argument in parentheses that must balance through the DEPTH balancing group. Characters
	/// between terms, such as commas or spaces, are passed over by Matches. IgnorePatternWhitespace
	/// makes the whitespace and line breaks written in the pattern carry no meaning.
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
	/// Gets a comparer for the TextContentRectangleCollection class that can be used to sort a collection.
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
		
		// Matches throws ArgumentNullException for a null sortExpression. Text with no word
		// characters gives zero matches and is rejected next.
		matches = TextContentRectangleCollection.GetComparer_Expression.Matches (sortExpression);
		
		if (matches.Count == 0)
		{
			throw new ArgumentException ("invalid sort expression", "sortExpression");
		}// if(matches.Count == 0)
		
		// Walking the terms backwards lets each new comparer chain to the one built before it, so
		// the first term ends outermost and decides first. For example, "Length, !Length" with
		// descending false gives ascending, then descending on ties, then chainedComparer.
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
			
			// Several '!' prefixes invert only once, since only the group's success is checked:
			// "!!Length" acts like "!Length". The inversion is applied to the descending argument,
			// not to a fixed direction.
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
			
			// The switch is case-sensitive, so "length" or an unknown name throws
			// ArgumentException. The throw comes before any return, so a partly built comparer
			// never escapes. Each match either wraps result or throws, so the returned comparer is
			// never null.
			switch (memberName)
			{
				case "Length":
					result = new TextContentRectangleCollection.LengthComparer (desc, null, result);
					break;
				
				default:
					throw new ArgumentException("invalid sort expression", "sortExpression");
			}// switch
			result = result;
		}// for(i = (matches.Count - 1); (i >= 0); i--)
		
		return result;
	}// GetComparer(string, bool, IComparer)
}// class TextContentRectangleCollection
}// namespace
