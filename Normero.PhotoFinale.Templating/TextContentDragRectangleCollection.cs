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
/// <para>Represents a strongly typed collection of  <see cref="TextContentDragRectangle" /> objects.</para>
/// </summary>
[
	Serializable
]
public class TextContentDragRectangleCollection :
	CollectionBase,
	ITypedList,
	ICloneable
{
	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentDragRectangleCollection" /> class, containing elements
	/// copied from an existing <see cref="TextContentDragRectangleCollection" />.</para>
	/// </summary>
	public
	TextContentDragRectangleCollection (
		TextContentDragRectangleCollection			value)
	{
		// A null source throws ArgumentNullException from AddRange. The new collection shares its
		// TextContentDragRectangle objects with the source, so changes to an element are seen
		// through both; use Clone to get separate elements.
		AddRange (value);
	}// TextContentDragRectangleCollection(TextContentDragRectangleCollection)

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentDragRectangleCollection" /> class, containing elements
	/// copied from an array.</para>
	/// </summary>
	public
	TextContentDragRectangleCollection (
		TextContentDragRectangle[]					value)
	{
		// Each array element is passed to Add individually, so CollectionBase validation and the
		// insert hooks run for every element.
		AddRange (value);
	}// TextContentDragRectangleCollection(TextContentDragRectangle[])

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentDragRectangleCollection" /> class.</para>
	/// </summary>
	public
	TextContentDragRectangleCollection ()
	{
	}// TextContentDragRectangleCollection()

	/// <summary>
	/// <para>Represents the entry at the specified index of the <see cref="TextContentDragRectangle" />.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index of the entry to locate in the collection.</para></param>
	/// <value>
	/// <para> The entry at the specified index of the collection.</para>
	/// </value>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside the
	///   valid range of indexes for the collection.</para></exception>
	public virtual TextContentDragRectangle this[int index]
	{
		get
		{
			return ((TextContentDragRectangle) (List[index]));
		}
		set
		{
			// Setting through List triggers CollectionBase validation: null throws
			// ArgumentNullException and the set hooks fire.
			List[index] = value;
		}
	}// this

	/// <summary>
	/// <para>Gets the number of elements actually contained in the
	///    <see cref="TextContentDragRectangleCollection" />.</para>
	/// </summary>
	/// <returns>
	/// <para>The number of elements actually contained in the
	///    <see cref="TextContentDragRectangleCollection" />.</para>
	/// </returns>
	public virtual int Length
	{
		get
		{
			// Length returns Count so that LengthComparer and the "Length" sort term have a named
			// property to compare.
			return Count;
		}
	}// Length

	/// <summary>
	/// <para>Adds a <see cref="TextContentDragRectangle" /> to the end of the
	///    <see cref="TextContentDragRectangleCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentDragRectangle" /> to be added to the end of the 
	///    <see cref="TextContentDragRectangleCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	public virtual void Add (
		TextContentDragRectangle  value)
	{
		// Using List instead of InnerList lets the default OnValidate turn away null with
		// ArgumentNullException before storage.
		List.Add (value);
	}// Add(TextContentDragRectangle)

	/// <summary>
	/// <para>Copies the elements of an array to the end of the
	///    <see cref="TextContentDragRectangleCollection" />.</para>
	/// </summary>
	/// <param name="value">
	///    An array of type <see cref="TextContentDragRectangle" /> containing the objects to be added to the end of the <see cref="TextContentDragRectangleCollection" />.
	///  </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentDragRectangle[]  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// Items go in array order. When one is rejected, the loop stops and the items before it
		// stay added. An empty array changes nothing.
		for (int i = 0; (i < value.Length); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentDragRectangle[])

	/// <summary>
	/// <para>Adds the contents of another <see cref="TextContentDragRectangleCollection" /> to the end of the collection.</para>
	/// </summary>
	/// <param name="value">
	///    A <see cref="TextContentDragRectangleCollection" /> containing the objects to be added to the collection.
	/// </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentDragRectangleCollection  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// Same rule as the array overload: a rejected item ends the loop, and the items added
		// before it remain.
		for (int i = 0; (i < value.Count); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentDragRectangleCollection)

	/// <summary>
	/// <para>Gets a value indicating whether the 
	///    <see cref="TextContentDragRectangleCollection" /> contains the specified <see cref="TextContentDragRectangle" />.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentDragRectangle" /> to locate.</param>
	///    <returns>
	/// <para><b>true</b> if the <see cref="TextContentDragRectangle" /> is contained in the collection; 
	///   otherwise, <b>false</b>.</para>
	/// </returns>
	public virtual bool Contains (
		TextContentDragRectangle  value)
	{
		// Contains, IndexOf and Remove rely on the elements' Equals, so overriding Equals on
		// TextContentDragRectangle changes which entry matches.
		return List.Contains (value);
	}// Contains(TextContentDragRectangle)

	/// <summary>
	/// <para>Copies the <see cref="TextContentDragRectangleCollection" /> values to a one-dimensional <see cref="System.Array" /> instance at the 
	///   specified index.</para>
	/// </summary>
	/// <param name="array"><para>The one-dimensional <see cref="System.Array" /> that is the destination of the values copied from 
	/// <see cref="TextContentDragRectangleCollection" />.</para></param>
	/// <param name="index"><para>The index in <paramref name="array" /> where copying begins.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="array" /> is multidimensional.</para> <para>-or-</para> 
	///   <para>The number of elements in the <see cref="TextContentDragRectangleCollection" /> is greater than the available space between 
	/// <paramref name="index" /> and the end of <paramref name="array" />.</para></exception>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="array" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is less than zero.</para></exception>
	/// <remarks> 
	///    <para>The specified array must be of the same type as this collection.</para>
	///  </remarks>
	public virtual void CopyTo (
		TextContentDragRectangle[]  array,
		int  index)
	{
		List.CopyTo (array, index);
	}// CopyTo(TextContentDragRectangle[], int)

	/// <summary>
	/// <para>Inserts a <see cref="TextContentDragRectangle" /> into the
	///    <see cref="TextContentDragRectangleCollection" /> at the specified index.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index where <paramref name="value" /> should be inserted.</para></param>
	/// <param name="value"><para>The <see cref="TextContentDragRectangle" /> to insert.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside 
	///    the valid range of indexes for the collection.</para></exception>
	public virtual void Insert (
		int  index,
		TextContentDragRectangle  value)
	{
		List.Insert (index, value);
	}// Insert(int, TextContentDragRectangle)

	/// <summary>
	/// <para>Gets the index in the collection of the specified <see cref="TextContentDragRectangle" />, if 
	///    it exists in the collection.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentDragRectangle" /> to locate in the  <see cref="TextContentDragRectangleCollection" />.</param>
	///    <returns>
	/// <para>The index in the collection of the specified object, if found; otherwise, -1.</para>
	/// </returns>
	public virtual int IndexOf (
		TextContentDragRectangle  value)
	{
		return List.IndexOf (value);
	}// IndexOf(TextContentDragRectangle)

	/// <summary>
	/// <para>Removes a specific <see cref="TextContentDragRectangle" /> from the
	///    <see cref="TextContentDragRectangleCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentDragRectangle" /> to remove from the  <see cref="TextContentDragRectangleCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="value" /> is not found in the Collection. </para></exception>
	public virtual void Remove (
		TextContentDragRectangle  value)
	{
		List.Remove (value);
	}// Remove(TextContentDragRectangle)

	/// <summary>
	/// <para>Sorts the elements of the collection using the specified comparer.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer"/> interface.</para></param>
	public virtual void Sort (
		IComparer comparer)
	{
		// InnerList.Sort does not raise the CollectionBase set hooks and does not keep equal
		// elements in their original order. A null comparer falls back to the elements'
		// IComparable.
		InnerList.Sort (comparer);
	}// Sort(IComparer)
	
	/// <summary>
	/// <para>Returns a new collection that can be used to iterate through the collection in its sorted order.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer" /> interface.</para></param>
	/// <returns><para>The sorted list.</para></returns>
	public virtual TextContentDragRectangleCollection ToSortedCollection (
		IComparer comparer)
	{
		TextContentDragRectangleCollection result;
		
		// Sorting the copy leaves this collection's order untouched. Both lists still point at the
		// same element objects.
		result = new TextContentDragRectangleCollection (this);
		result.Sort (comparer);
			
		return result;
	}// ToSortedCollection(IComparer)

	/// <summary>
	/// <para>Returns a new <see cref="TextContentDragRectangle" /> array containing
	///    the <see cref="TextContentDragRectangleCollection" /> contents.</para>
	/// </summary>
	public virtual TextContentDragRectangle[] ToArray ()
	{
		TextContentDragRectangle[] result;
		
		// The array length comes from Count, so an empty collection yields an empty array rather
		// than null.
		result = new TextContentDragRectangle[Count];
		CopyTo (result, 0);
			
		return result;
	}// ToArray()

	/// <summary>
	/// These ITypedList members are queried by Windows Forms data binding for the list name and the
	/// item columns.
	/// </summary>
	public virtual string GetListName (
		PropertyDescriptor[] listAccessors)
	{
		return "Normero.PhotoFinale.Templating.TextContentDragRectangle Collection";
	}// GetListName(PropertyDescriptor[])

	public virtual PropertyDescriptorCollection GetItemProperties (
		PropertyDescriptor[] listAccessors)
	{
		// listAccessors has no effect. Columns always come from the TextContentDragRectangle type,
		// so a grid bound to an empty collection still gets them.
		return TypeDescriptor.GetProperties (typeof(TextContentDragRectangle));
	}// GetItemProperties(PropertyDescriptor[])

	/// <summary>
	/// <para>Creates a copy of the collection.</para>
	/// </summary>
	/// <returns>The copied collection.</returns>
	public virtual object Clone ()
	{
		TextContentDragRectangleCollection result;
			
		// Filling through InnerList skips validation and insert hooks. That is what lets a null
		// entry be carried into the copy as null.
		result = new TextContentDragRectangleCollection ();
			
		for (int i = 0; (i < Count); i = (i + 1))
		{
			if (this[i] != null)
			{
				// Every element's Clone must hand back a TextContentDragRectangle, or the cast
				// throws InvalidCastException.
				result.InnerList.Add (((TextContentDragRectangle) (this[i].Clone ())));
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
		/// LengthComparer ranks TextContentDragRectangleCollection instances against each other by
		/// element count; the elements themselves are never compared. sortOrder, either +1 or -1,
		/// multiplies the member result to give the direction.
		/// </summary>
		private const short								Ascending_Order			= 1;

		private const short								Descending_Order		= -1;

		/// <summary>
		/// The shared Ascending and Descending instances carry no chain and use Comparer.Default.
		/// Since Compare writes no field, one instance can be reused everywhere.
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
			// When memberComparer is null, Comparer.Default takes its place and compares the boxed
			// int counts numerically.
			if (memberComparer == null)
			{
				this.memberComparer = Comparer.Default;
			}
	
			// chainedComparer is optional; with none, a tie returns 0.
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
			TextContentDragRectangleCollection	o1_1;
			TextContentDragRectangleCollection	o2_1;

			// Null comes first when ascending and last when descending. For example, ascending
			// Compare(null, c) gives -1 and descending gives 1. A pair of nulls is equal and skips
			// the chain.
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
	
			// Any non-null argument that is not a TextContentDragRectangleCollection makes the
			// cast throw InvalidCastException.
			o1_1 = ((TextContentDragRectangleCollection)(o1));
			o2_1 = ((TextContentDragRectangleCollection)(o2));

			object										value1;
			object										value2;
			int result;
	
			// The counts are boxed because memberComparer works on objects.
			value1 = o1_1.Length;
			value2 = o2_1.Length;
			result = memberComparer.Compare (value1, value2);
			if (result == 0)
			{
				// On equal counts, the chain compares the original objects and its result is
				// passed back without sortOrder, so the chain's own direction holds.
				if (chainedComparer != null)
				{
					return chainedComparer.Compare (o1, o2);
				}
	
				return (0);
			}
	
			// The sortOrder factor flips the result for descending order. Lengths 2 and 5 give a
			// negative result ascending; multiplied by -1 it turns positive, so 5 comes before 2.
			return (result * sortOrder);
		}// Compare(object, object)
	}// class LengthComparer
	/// <summary>
	/// One match is one sort term: optional repeated '!' prefixes, a word member name, and possibly
	/// a parenthesised argument whose parentheses must pair up through the DEPTH balancing group.
	/// Separators between terms, such as commas or spaces, are not part of any match and are
	/// skipped by Matches. IgnorePatternWhitespace means the blanks and line breaks inside the
	/// pattern are not matched literally.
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
	/// Gets a comparer for the TextContentDragRectangleCollection class that can be used to sort a collection.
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
		
		// A null sortExpression makes Matches throw ArgumentNullException. Input without any word
		// character matches nothing and is refused right after.
		matches = TextContentDragRectangleCollection.GetComparer_Expression.Matches (sortExpression);
		
		if (matches.Count == 0)
		{
			throw new ArgumentException ("invalid sort expression", "sortExpression");
		}// if(matches.Count == 0)
		
		// Building from the last term to the first makes each comparer the chain of the next one
		// built, so the first term is outermost and acts as the primary key. For example, "Length,
		// !Length" with descending false gives an ascending comparer, falling back to a descending
		// one, then to chainedComparer.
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
			
			// A run of '!' inverts just once because only success is tested: "!!Length" behaves
			// like "!Length". The inversion flips the descending argument rather than choosing a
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
			
			// The switch compares member names case-sensitively; "length" or any unknown name
			// throws ArgumentException. The exception is raised inside the loop, so no partial
			// comparer is returned. A successful call always wraps at least one LengthComparer, so
			// the result is never null.
			switch (memberName)
			{
				case "Length":
					result = new TextContentDragRectangleCollection.LengthComparer (desc, null, result);
					break;
					
				default:
					throw new ArgumentException("invalid sort expression", "sortExpression");
			}// switch
			result = result;
		}// for(i = (matches.Count - 1); (i >= 0); i--)
		
		return result;
	}// GetComparer(string, bool, IComparer)
}// class TextContentDragRectangleCollection
}// namespace
