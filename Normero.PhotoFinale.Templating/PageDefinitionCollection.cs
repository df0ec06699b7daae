using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>
	/// A collection that stores <see cref='Normero.PhotoFinale.Templating.PageDefinition'/> objects.
	/// </summary>
	/// <seealso cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>
	[Serializable()]
	public class PageDefinitionCollection : CollectionBase, ITypedList, System.ICloneable
	{
		/// <summary>
		///    Initializes a new instance of <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> based on another collection.
		/// </summary>
		public PageDefinitionCollection(PageDefinitionCollection value)  {
			// Only the references are copied, not the items. A null source throws
			// ArgumentNullException.
			this.AddRange(value);
		}
		
		/// <summary>
		///    Initializes a new instance of <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> containing any array of
		///    <see cref='Normero.PhotoFinale.Templating.PageDefinition'/> objects.
		/// </summary>
		public PageDefinitionCollection(PageDefinition[] value)  {
			this.AddRange(value);
		}
		
		/// <summary>
		///    Initializes a new instance of <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>.
		/// </summary>
		public PageDefinitionCollection()  {}
		/// <summary>
		///    Represents the entry at the specified index of the <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>.
		/// </summary>
		public virtual PageDefinition this[int index] {
			get {
				return ((PageDefinition)(List[index]));
			}
			set {
				List[index] = value;
			}
		}	

		///<summary>
		///  Gets the number of items in the collection.
		///</summary>
		public virtual int Length{
			get{
				return Count;
			}
		}

		/// <summary>
		///    Adds a <see cref='Normero.PhotoFinale.Templating.PageDefinition'/> with the specified value to the 
		///    <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>.
		/// </summary>
		public virtual void Add(PageDefinition value)  {
			List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>.
		/// </summary>
		public virtual void AddRange(PageDefinition[] value)  {
			if ((value == null)) {
				throw new System.ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Length); i = (i + 1)) {
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Adds the contents of another <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> to the end of the collection.
		/// </summary>
		public virtual void AddRange(PageDefinitionCollection value)  {
			if ((value == null)) {
				throw new System.ArgumentNullException("value");
			}
			for (int i = 0; (i < value.Count); i = (i + 1)) {
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		///    Gets a value indicating whether the 
		///    <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> contains the specified <see cref='Normero.PhotoFinale.Templating.PageDefinition'/>.
		/// </summary>
		public virtual bool Contains(PageDefinition value)  {
			return List.Contains(value);
		}
		
		/// <summary>
		///    Copies the <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> values to a one-dimensional <see cref='System.Array'/> instance at the 
		///    specified index.
		/// </summary>
		public virtual void CopyTo(PageDefinition[] array, int index)  {
			List.CopyTo(array, index);
		}
		
		/// <summary>
		///    Inserts a <see cref='Normero.PhotoFinale.Templating.PageDefinition'/> into the <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> at the specified index.
		/// </summary>
		public virtual void Insert(int index, PageDefinition value)  {
			List.Insert(index, value);
		}
		
		/// <summary>
		///    Returns the index of a <see cref='Normero.PhotoFinale.Templating.PageDefinition'/> in 
		///       the <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>.
		/// </summary>
		public virtual int IndexOf(PageDefinition value)  {
			return List.IndexOf(value);
		}
		
		/// <summary>
		///    Removes a specific <see cref='Normero.PhotoFinale.Templating.PageDefinition'/> from the 
		///    <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/>.
		/// </summary>
		public virtual void Remove(PageDefinition value)  {
			List.Remove(value);
		}

	    public virtual void Sort(IComparer comparer) {
	        // ArrayList.Sort is not stable, so items of equal length may change order unless a
	        // chained comparer separates them.
	        InnerList.Sort(comparer);
	    }

	    public virtual PageDefinitionCollection ToSortedCollection(IComparer comparer) {
	        // Sorting a shallow copy leaves this collection's order untouched. Both collections
	        // still share the same items.
	        PageDefinitionCollection collection = new PageDefinitionCollection(this);
	        collection.Sort(comparer);
	        return collection;
	    }

		/// <summary>
		///    Copies the entire <see cref='Normero.PhotoFinale.Templating.PageDefinitionCollection'/> to a <see cref='System.Array'/> of type
		///    <see cref='Normero.PhotoFinale.Templating.PageDefinition'/>.
		/// </summary>
		public virtual PageDefinition[] ToArray()  {
            PageDefinition[] array = new PageDefinition[this.Count];
			CopyTo(array, 0);
			return array;
		}
		
		public virtual string GetListName(PropertyDescriptor[] listAccessors) 
		{
		   return "Normero.PhotoFinale.Templating.PageDefinition Collection";
		}
		  
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) 
		{
			// listAccessors is ignored, so binding always exposes the PageDefinition properties.
			return TypeDescriptor.GetProperties(typeof(PageDefinition));
		}

		/// <summary>
		///   This is the object-based clone method -- it makes a deep copy of the collection.
		///</summary>
		public virtual object Clone()
		{
		  // Each item is cloned through its own Clone, and null entries stay null at the same
		  // index. Items go straight into InnerList, which skips the CollectionBase insert hooks.
		  PageDefinitionCollection clone = new PageDefinitionCollection();
		  for (int ctr = 0; ctr < this.Count; ctr++) {
			if (this[ctr] != null) {
				 clone.InnerList.Add((PageDefinition)this[ctr].Clone());
			} else {
				 clone.InnerList.Add(null);
			}
		  }
		  return clone;
		}

		/// <summary>
		/// Each match is either a member name or a member followed by a parenthesised part whose
		/// nested brackets must balance. The balancing DEPTH group makes the match fail if brackets
		/// are left open. Text between matches, such as commas or spaces, is skipped.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)",
            RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

		/// <summary>
        /// Builds a comparer chain from a sort expression.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer currentComparer = chainedComparer;
            // A null expression throws from Regex.Matches. An expression with no word characters
            // throws the ArgumentException below.
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if (matches.Count == 0) { throw new ArgumentException("invalid sort expression", "sortExpression"); }
            // Matches are walked from last to first, so the first term in the expression wraps all
            // the others and decides the order, and each later term only breaks its ties. For
            // "Length !Length" the outer comparer is ascending by length and the inner one is
            // descending.
            for (int i = matches.Count-1; i >= 0; i--) {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                string subexpression;
                if (match.Groups["subexpression"].Success) {
                    subexpression = match.Groups["subexpression"].Value;
                } else {
                    subexpression = null;
                }
                bool inverse;
                // One or more leading "!" signs flip the direction once relative to the descending
                // argument, so "!!Length" sorts the same as "!Length".
                if (match.Groups["inverse"].Success) {
                    inverse = (!descending);
                } else {
                    inverse = descending;
                }
                // Only "Length" is a known member. Any other name rejects the whole expression,
                // even if earlier terms were valid.
                if (member == "Length") {
                    currentComparer = new LengthComparer(inverse, null, currentComparer);
                } else {
                    throw new ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return currentComparer;
        }

		#region "Comparers"

		public class LengthComparer : IComparer
		{
			/// <summary>
			/// These shared instances have no chained comparer, so they compare by length alone.
			/// </summary>
			static System.Collections.IComparer _Ascending= new PageDefinitionCollection.LengthComparer();
			public static System.Collections.IComparer Ascending {get {return _Ascending;} }
			static System.Collections.IComparer _Descending= new PageDefinitionCollection.LengthComparer(true);
			public static System.Collections.IComparer Descending {get {return _Descending;} }
			short sortOrder;
			IComparer memberComparer;
			IComparer chainedComparer;

			public LengthComparer() : this(false, null) {} 

		    public LengthComparer(bool descending) : this(descending, null) {}

		    public LengthComparer(IComparer chainedComparer) : this(false, chainedComparer) {}

		    public LengthComparer(bool descending, IComparer chainedComparer) : this(descending, null, chainedComparer) {}

		    public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
		        if (descending) {
		            this.sortOrder = -1;
		        } else {
		            this.sortOrder = 1;
		        }
			    this.memberComparer = memberComparer;
			    if (memberComparer == null) this.memberComparer = System.Collections.Comparer.Default;
			    this.chainedComparer = chainedComparer;
		    }

			/// <summary>
			/// A null item sorts before a non-null one when ascending and after it when descending.
			/// Two nulls are equal and are not passed to the chained comparer.
			/// </summary>
			public virtual int Compare(object o1, object o2)	{
				if (o1 == null && o2 == null) {
					return 0;
				} else if (o1 == null) {
					return -1*sortOrder;
				} else if (o2 == null) {
					return sortOrder;
				}
				// Items being compared must be PageDefinitionCollection instances, or the cast
				// throws.
				PageDefinitionCollection pd1 = (PageDefinitionCollection)o1;
				PageDefinitionCollection pd2 = (PageDefinitionCollection)o2;
			    object sortArg1 = pd1.Length;
			    object sortArg2 = pd2.Length;
				int compareResult = this.memberComparer.Compare(sortArg1, sortArg2);

				// Only this comparer's own result is scaled by sortOrder. The chained result is
				// returned as is, so each link keeps its own direction.
				if (compareResult == 0) {
					if (chainedComparer != null) {
						return chainedComparer.Compare(o1,o2);
					} else {
						return 0;
					}
				} else {
					return compareResult*sortOrder;
				}
			} 
		}
		#endregion
	}
}
