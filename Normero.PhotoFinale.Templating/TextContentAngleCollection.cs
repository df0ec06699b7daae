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
/// <para>Represents a strongly typed collection of  <see cref="TextContentAngle" /> objects.</para>
/// </summary>
[
	Serializable
]
public class TextContentAngleCollection :
	CollectionBase,
	ITypedList,
	ICloneable
{
	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentAngleCollection" /> class, containing elements
	/// copied from an existing <see cref="TextContentAngleCollection" />.</para>
	/// </summary>
	public
	TextContentAngleCollection (
		TextContentAngleCollection				value)
	{
		// AddRange throws ArgumentNullException when the source is null. The new collection holds
		// the very same TextContentAngle objects as the source; Clone is the way to get
		// independent copies.
		AddRange (value);
	}// TextContentAngleCollection(TextContentAngleCollection)

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentAngleCollection" /> class, containing elements
	/// copied from an array.</para>
	/// </summary>
	public
	TextContentAngleCollection (
		TextContentAngle[]						value)
	{
		// Array items are added through Add one at a time, so CollectionBase validation and the
		// insert hooks run on each.
		AddRange (value);
	}// TextContentAngleCollection(TextContentAngle[])

	/// <summary>
	/// <para>Initializes a new instance of the  <see cref="TextContentAngleCollection" /> class.</para>
	/// </summary>
	public
	TextContentAngleCollection ()
	{
	}// TextContentAngleCollection()

	/// <summary>
	/// <para>Represents the entry at the specified index of the <see cref="TextContentAngle" />.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index of the entry to locate in the collection.</para></param>
	/// <value>
	/// <para> The entry at the specified index of the collection.</para>
	/// </value>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside the
	///   valid range of indexes for the collection.</para></exception>
	public virtual TextContentAngle this[int index]
	{
		get
		{
			return ((TextContentAngle) (List[index]));
		}
		set
		{
			// Setting through List invokes CollectionBase validation, so null throws
			// ArgumentNullException and the set hooks run.
			List[index] = value;
		}
	}// this

	/// <summary>
	/// <para>Gets the number of elements actually contained in the
	///    <see cref="TextContentAngleCollection" />.</para>
	/// </summary>
	/// <returns>
	/// <para>The number of elements actually contained in the
	///    <see cref="TextContentAngleCollection" />.</para>
	/// </returns>
	public virtual int Length
	{
		get
		{
			// Length duplicates Count so that LengthComparer and a "Length" sort term have a
			// member to compare.
			return Count;
		}
	}// Length

	/// <summary>
	/// <para>Adds a <see cref="TextContentAngle" /> to the end of the
	///    <see cref="TextContentAngleCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentAngle" /> to be added to the end of the 
	///    <see cref="TextContentAngleCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	public virtual void Add (
		TextContentAngle  value)
	{
		// Adding via List means the default OnValidate rejects null with ArgumentNullException
		// before the value is stored.
		List.Add (value);
	}// Add(TextContentAngle)

	/// <summary>
	/// <para>Copies the elements of an array to the end of the
	///    <see cref="TextContentAngleCollection" />.</para>
	/// </summary>
	/// <param name="value">
	///    An array of type <see cref="TextContentAngle" /> containing the objects to be added to the end of the <see cref="TextContentAngleCollection" />.
	///  </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentAngle[]  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// Items are added in order. A rejected item stops the loop, while the items before it stay
		// in the collection. An empty array adds nothing.
		for (int i = 0; (i < value.Length); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentAngle[])

	/// <summary>
	/// <para>Adds the contents of another <see cref="TextContentAngleCollection" /> to the end of the collection.</para>
	/// </summary>
	/// <param name="value">
	///    A <see cref="TextContentAngleCollection" /> containing the objects to be added to the collection.
	/// </param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="value" /> is a null reference
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	public virtual void AddRange (
		TextContentAngleCollection  value)
	{
		if (value == null)
		{
			throw new ArgumentNullException ("value");
		}// if
		// A rejected item stops the loop here too, leaving the items before it in the collection.
		for (int i = 0; (i < value.Count); i = (i + 1))
		{
			Add (value[i]);
		}// for
	}// AddRange(TextContentAngleCollection)

	/// <summary>
	/// <para>Gets a value indicating whether the 
	///    <see cref="TextContentAngleCollection" /> contains the specified <see cref="TextContentAngle" />.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentAngle" /> to locate.</param>
	///    <returns>
	/// <para><b>true</b> if the <see cref="TextContentAngle" /> is contained in the collection; 
	///   otherwise, <b>false</b>.</para>
	/// </returns>
	public virtual bool Contains (
		TextContentAngle  value)
	{
		// Contains, IndexOf and Remove use the elements' Equals, so an Equals override on
		// TextContentAngle controls which entry they find.
		return List.Contains (value);
	}// Contains(TextContentAngle)

	/// <summary>
	/// <para>Copies the <see cref="TextContentAngleCollection" /> values to a one-dimensional <see cref="System.Array" /> instance at the 
	///   specified index.</para>
	/// </summary>
	/// <param name="array"><para>The one-dimensional <see cref="System.Array" /> that is the destination of the values copied from 
	/// <see cref="TextContentAngleCollection" />.</para></param>
	/// <param name="index"><para>The index in <paramref name="array" /> where copying begins.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="array" /> is multidimensional.</para> <para>-or-</para> 
	///   <para>The number of elements in the <see cref="TextContentAngleCollection" /> is greater than the available space between 
	/// <paramref name="index" /> and the end of <paramref name="array" />.</para></exception>
	/// <exception cref="System.ArgumentNullException"><para><paramref name="array" /> is a null reference 
	/// (<b>Nothing</b> in Visual Basic).</para></exception>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is less than zero.</para></exception>
	/// <remarks> 
	///    <para>The specified array must be of the same type as this collection.</para>
	///  </remarks>
	public virtual void CopyTo (
		TextContentAngle[]  array,
		int  index)
	{
		List.CopyTo (array, index);
	}// CopyTo(TextContentAngle[], int)

	/// <summary>
	/// <para>Inserts a <see cref="TextContentAngle" /> into the
	///    <see cref="TextContentAngleCollection" /> at the specified index.</para>
	/// </summary>
	/// <param name="index"><para>The zero-based index where <paramref name="value" /> should be inserted.</para></param>
	/// <param name="value"><para>The <see cref="TextContentAngle" /> to insert.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentOutOfRangeException"><para><paramref name="index" /> is outside 
	///    the valid range of indexes for the collection.</para></exception>
	public virtual void Insert (
		int  index,
		TextContentAngle  value)
	{
		List.Insert (index, value);
	}// Insert(int, TextContentAngle)

	/// <summary>
	/// <para>Gets the index in the collection of the specified <see cref="TextContentAngle" />, if 
	///    it exists in the collection.</para>
	/// </summary>
	/// <param name="value">The <see cref="TextContentAngle" /> to locate in the  <see cref="TextContentAngleCollection" />.</param>
	///    <returns>
	/// <para>The index in the collection of the specified object, if found; otherwise, -1.</para>
	/// </returns>
	public virtual int IndexOf (
		TextContentAngle  value)
	{
		return List.IndexOf (value);
	}// IndexOf(TextContentAngle)

	/// <summary>
	/// <para>Removes a specific <see cref="TextContentAngle" /> from the
	///    <see cref="TextContentAngleCollection" />.</para>
	/// </summary>
	/// <param name="value"><para>The <see cref="TextContentAngle" /> to remove from the  <see cref="TextContentAngleCollection" />.</para></param>
	/// <returns><para>No value is returned.</para></returns>
	/// <exception cref="System.ArgumentException"><para><paramref name="value" /> is not found in the Collection. </para></exception>
	public virtual void Remove (
		TextContentAngle  value)
	{
		List.Remove (value);
	}// Remove(TextContentAngle)

	/// <summary>
	/// <para>Sorts the elements of the collection using the specified comparer.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer"/> interface.</para></param>
	public virtual void Sort (
		IComparer comparer)
	{
		// InnerList.Sort skips the CollectionBase set hooks and is an unstable sort: elements
		// comparing equal may be reordered. A null comparer makes it use each element's
		// IComparable.
		InnerList.Sort (comparer);
	}// Sort(IComparer)
	
	/// <summary>
	/// <para>Returns a new collection that can be used to iterate through the collection in its sorted order.</para>
	/// </summary>
	/// <param name="comparer"><para>An implementation of the <see cref="System.Collections.IComparer" /> interface.</para></param>
	/// <returns><para>The sorted list.</para></returns>
	public virtual TextContentAngleCollection ToSortedCollection (
		IComparer comparer)
	{
		TextContentAngleCollection result;
		
		// The copy is what gets sorted, so this collection keeps its order. Element objects are
		// shared between the two.
		result = new TextContentAngleCollection (this);
		result.Sort (comparer);
			
		return result;
	}// ToSortedCollection(IComparer)

	/// <summary>
	/// <para>Returns a new <see cref="TextContentAngle" /> array containing
	///    the <see cref="TextContentAngleCollection" /> contents.</para>
	/// </summary>
	public virtual TextContentAngle[] ToArray ()
	{
		TextContentAngle[] result;
		
		// The array is sized from Count, so an empty collection produces a zero-length array, not
		// null.
		result = new TextContentAngle[Count];
		CopyTo (result, 0);
			
		return result;
	}// ToArray()

	/// <summary>
	/// Windows Forms data binding reads these ITypedList members to name the list and find its
	/// columns.
	/// </summary>
	public virtual string GetListName (
		PropertyDescriptor[] listAccessors)
	{
		return "Normero.PhotoFinale.Templating.TextContentAngle Collection";
	}// GetListName(PropertyDescriptor[])

	public virtual PropertyDescriptorCollection GetItemProperties (
		PropertyDescriptor[] listAccessors)
	{
		// listAccessors is disregarded. The columns always come from the properties of
		// TextContentAngle, so a bound grid shows them even when the collection is empty.
		return TypeDescriptor.GetProperties (typeof(TextContentAngle));
	}// GetItemProperties(PropertyDescriptor[])

	/// <summary>
	/// <para>Creates a copy of the collection.</para>
	/// </summary>
	/// <returns>The copied collection.</returns>
	public virtual object Clone ()
	{
		TextContentAngleCollection result;
			
		// The copy is built through InnerList, so validation and insert hooks are skipped and null
		// entries come across as null.
		result = new TextContentAngleCollection ();
			
		for (int i = 0; (i < Count); i = (i + 1))
		{
			if (this[i] != null)
			{
				// The element's Clone must return a TextContentAngle, or the cast throws
				// InvalidCastException.
				result.InnerList.Add (((TextContentAngle) (this[i].Clone ())));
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
		/// LengthComparer orders TextContentAngleCollection objects by their number of elements and
		/// never examines the elements. sortOrder is +1 or -1 and is multiplied into the member
		/// result to choose the direction.
		/// </summary>
		private const short								Ascending_Order			= 1;

		private const short								Descending_Order		= -1;

		/// <summary>
		/// Ascending and Descending hand out shared instances with Comparer.Default and no chain.
		/// Compare alters no field, so sharing one instance among callers is enough.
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
			// A missing memberComparer is replaced by Comparer.Default, which compares the boxed
			// int counts numerically.
			if (memberComparer == null)
			{
				this.memberComparer = Comparer.Default;
			}
	
			// chainedComparer may be null, and then a tie returns 0.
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
			TextContentAngleCollection	o1_1;
			TextContentAngleCollection	o2_1;

			// Null ranks below every collection when ascending and above when descending. For
			// example, Compare(null, c) is -1 ascending and 1 descending. Two nulls compare equal
			// without calling the chain.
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
	
			// Non-null arguments have to be TextContentAngleCollection instances; other types
			// throw InvalidCastException at the cast.
			o1_1 = ((TextContentAngleCollection)(o1));
			o2_1 = ((TextContentAngleCollection)(o2));

			object										value1;
			object										value2;
			int result;
	
			// Boxing the counts fits the object parameters of memberComparer.
			value1 = o1_1.Length;
			value2 = o2_1.Length;
			result = memberComparer.Compare (value1, value2);
			if (result == 0)
			{
				// Ties go to the chain with the original objects, and its result is not multiplied
				// by sortOrder, so the chain keeps its own ordering.
				if (chainedComparer != null)
				{
					return chainedComparer.Compare (o1, o2);
				}
	
				return (0);
			}
	
			// Multiplying by sortOrder reverses the order when descending. For lengths 2 and 5 the
			// raw result is negative; times -1 it is positive, so 5 sorts ahead of 2.
			return (result * sortOrder);
		}// Compare(object, object)
	}// class LengthComparer
	/// <summary>
	/// Every match is one sort term: any count of '!' prefixes, a word member name, and optionally
	/// an argument in parentheses kept balanced by the DEPTH balancing group. Whatever lies between
	/// terms, such as commas or spaces, is skipped by Matches. IgnorePatternWhitespace makes the
	/// pattern's own spaces and line breaks insignificant.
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
	/// Gets a comparer for the TextContentAngleCollection class that can be used to sort a collection.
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
		
		// Matches throws ArgumentNullException if sortExpression is null. A string lacking word
		// characters gives no matches and is rejected below.
		matches = TextContentAngleCollection.GetComparer_Expression.Matches (sortExpression);
		
		if (matches.Count == 0)
		{
			throw new ArgumentException ("invalid sort expression", "sortExpression");
		}// if(matches.Count == 0)
		
		// Looping from the last term back to the first makes each comparer wrap the previous one
		// as its chain, leaving the first term outermost as the primary key. For example, "Length,
		// !Length" with descending false produces ascending, then descending for ties, then
		// chainedComparer.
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
			
			// Repeated '!' still inverts once, because only the group's success matters:
			// "!!Length" equals "!Length". The inversion is taken against descending rather than
			// setting a fixed direction.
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
			
			// The member switch is case-sensitive, so "length" and every other name throw
			// ArgumentException from inside the loop, and no partly chained comparer is returned.
			// Any successful call wraps at least one LengthComparer, so it never returns null.
			switch (memberName)
			{
				case "Length":
					result = new TextContentAngleCollection.LengthComparer (desc, null, result);
					break;
					
				default:
					throw new ArgumentException("invalid sort expression", "sortExpression");
			}// switch
			result = result;
		}// for(i = (matches.Count - 1); (i >= 0); i--)
		
		return result;
	}// GetComparer(string, bool, IComparer)
}// class TextContentAngleCollection
}// namespace
