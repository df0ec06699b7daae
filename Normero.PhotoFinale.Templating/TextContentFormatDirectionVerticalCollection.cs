/*
 * Stores TextContentFormatDirectionVertical items in an ordered CollectionBase list with typed
 * access, range adds, array copies, sorting, cloning and ITypedList metadata for data binding.
 * Typed adds, inserts, removals and indexer writes go through CollectionBase.List and its
 * validation, whereas Sort and Clone write to InnerList directly. GetComparer reads a sort
 * expression and builds a chain of LengthComparer objects that compare collections by Length. Each
 * comparer defers to the next one in the chain on ties.
 */
namespace Normero.PhotoFinale.Templating {
    using System;
    using System.Text.RegularExpressions;
    using System.Collections;
    using System.ComponentModel;
    
    
    #region BusinessObjectCollectionBase
    /// <summary>
    /// TextContentFormatDirectionVerticalCollection is a strongly typed collection of TextContentFormatDirectionVertical objects.
    /// </summary>
    [Serializable()]
    public class TextContentFormatDirectionVerticalCollection : CollectionBase, ITypedList, ICloneable {
        
        /// <summary>
        /// The new collection holds the same item references as value; a null value throws
        /// ArgumentNullException from AddRange.
        /// </summary>
        public TextContentFormatDirectionVerticalCollection(TextContentFormatDirectionVerticalCollection value) {
            this.AddRange(value);
        }
        
        public TextContentFormatDirectionVerticalCollection(TextContentFormatDirectionVertical[] value) {
            this.AddRange(value);
        }
        
        public TextContentFormatDirectionVerticalCollection() {
            
            
        }
        
        
        /// <summary>
        /// The getter casts from the untyped list; the setter is validated by CollectionBase.List,
        /// which by default rejects null with ArgumentNullException.
        /// </summary>
        public virtual TextContentFormatDirectionVertical this[int index] {
            get {
                return ((TextContentFormatDirectionVertical)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// Returns Count; GetComparer sorts only on this member.
        /// </summary>
        public virtual int Length {
            get {
                return this.Count;
            }
        }
        #region Collection Functions
        
        /// <summary>
        /// Null is refused by CollectionBase's default validation with ArgumentNullException.
        /// </summary>
        public virtual void Add(TextContentFormatDirectionVertical value) {
            List.Add(value);
        }
        
        /// <summary>
        /// A null array is refused up front; a null element throws midway and leaves the elements
        /// before it in the list.
        /// </summary>
        public virtual void AddRange(TextContentFormatDirectionVertical[] value) {
            if ((value == null)) {
                throw new ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        
        public virtual void AddRange(TextContentFormatDirectionVerticalCollection value) {
            if ((value == null)) {
                throw new ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        
        public virtual bool Contains(TextContentFormatDirectionVertical value) {
            return List.Contains(value);
        }
        
        public virtual void CopyTo(TextContentFormatDirectionVertical[] array, int index) {
            List.CopyTo(array, index);
        }
        
        public virtual void Insert(int index, TextContentFormatDirectionVertical value) {
            List.Insert(index, value);
        }
        
        public virtual int IndexOf(TextContentFormatDirectionVertical value) {
            return List.IndexOf(value);
        }
        
        /// <summary>
        /// Removes only the first occurrence, and throws ArgumentException if value is not present.
        /// </summary>
        public virtual void Remove(TextContentFormatDirectionVertical value) {
            List.Remove(value);
        }
        
        
        /// <summary>
        /// In-place ArrayList.Sort, which may reorder items the comparer calls equal; a null
        /// comparer needs IComparable items.
        /// </summary>
        public virtual void Sort(IComparer comparer) {
            InnerList.Sort(comparer);
        }
        
        /// <summary>
        /// A shallow copy is sorted instead of this collection, so the original keeps its order
        /// while both share the same items.
        /// </summary>
        public virtual TextContentFormatDirectionVerticalCollection ToSortedCollection(IComparer comparer) {
            TextContentFormatDirectionVerticalCollection coll = new TextContentFormatDirectionVerticalCollection(this);
            coll.Sort(comparer);
            return coll;
        }
        
        /// <summary>
        /// An array of exactly Count slots is filled from index 0; an empty collection gives a
        /// zero-length array.
        /// </summary>
        public virtual TextContentFormatDirectionVertical[] ToArray() {
            TextContentFormatDirectionVertical[] arr = new TextContentFormatDirectionVertical[this.Count];
            CopyTo(arr, 0);
            return arr;
        }
        #endregion
        
        #region ITypedList Members
        public virtual string GetListName(PropertyDescriptor[] listAccessors) {
            return "Normero.PhotoFinale.Templating.TextContentFormatDirectionVertical Collection";
        }
        
        /// <summary>
        /// Returns the properties of TextContentFormatDirectionVertical, ignoring listAccessors, so
        /// a bound grid shows item columns.
        /// </summary>
        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
            return System.ComponentModel.TypeDescriptor.GetProperties(typeof(TextContentFormatDirectionVertical));
        }
        #endregion
        /// <summary>
        /// Clones non-null items through their own Clone and casts the result, keeping null entries
        /// as null in the same place; InnerList.Add avoids the null check Add would do.
        /// </summary>
        public virtual object Clone() {
            TextContentFormatDirectionVerticalCollection newColl = new TextContentFormatDirectionVerticalCollection();
            for (int i = 0; (i < this.Count); i = (i + 1)) {
                if ((this[i] != null)) {
                    newColl.InnerList.Add(((TextContentFormatDirectionVertical)(this[i]).Clone()));
                }
                else {
                    newColl.InnerList.Add(null);
                }
            }
            return newColl;
        }
        
        
        /// <summary>
        /// Matches a sort term made of optional "!" marks and a word, followed by either a balanced
        /// parenthesized part counted with the DEPTH group or nothing. Because of
        /// IgnorePatternWhitespace, spaces and line breaks in the pattern are ignored.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)"
        , RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        /// <summary>
        /// Each term, taken from last to first, wraps the comparer built so far, making the first
        /// term the primary key and chainedComparer the last resort. Example: "Length" with
        /// descending true returns one descending LengthComparer wrapping chainedComparer.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
            IComparer resultComparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // A string with no word characters produces no terms and is rejected.
            if (matches.Count == 0) {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            for (int idx = matches.Count - 1; idx >= 0; idx = (idx - 1)) {
                Match match = matches[idx];
                string member = match.Groups["member"].Value;
                bool descendingComparer;
                // Any count of "!" inverts the requested direction once: descending true with
                // "!Length" sorts ascending.
                if (match.Groups["inverse"].Success) {
                    descendingComparer = ((descending == true) ? false : true);
                }
                else {
                    descendingComparer = descending;
                }
                // The name must be exactly "Length", case-sensitive; a parenthesized part is never
                // used, and an unknown name throws for the whole expression.
                if ((member == "Length")) {
                    resultComparer = new LengthComparer(descendingComparer, null, resultComparer);
                }
                else {
                    throw new ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return resultComparer;
        }
        /// <summary>
        /// Compares TextContentFormatDirectionVerticalCollection objects by Length; a non-null
        /// argument of another type throws InvalidCastException at the cast.
        /// </summary>
        public class LengthComparer : IComparer {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;
            public LengthComparer() : 
                    this(false, null) {
            }
            public LengthComparer(bool descending) : 
                    this(descending, null) {
            }
            public LengthComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public LengthComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Turns descending into a sortOrder of -1 or 1 and defaults memberComparer to
            /// Comparer.Default when null.
            /// </summary>
            public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
                if (descending) {
                    this.sortOrder = -1;
                }
                else {
                    this.sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if ((memberComparer == null)) {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Ready-made instances with no chain; since fields are only set during construction,
            /// one instance can be shared.
            /// </summary>
            static private IComparer _Ascending = new LengthComparer(false);
            public static IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            static private IComparer _Descending = new LengthComparer(true);
            public static IComparer Descending {
                get {
                    return _Descending;
                }
            }
            /// <summary>
            /// Two nulls are equal; one null gives -sortOrder or sortOrder so it sorts first
            /// ascending and last descending.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (((o1 == null) 
                            && (o2 == null))) {
                    return 0;
                }
                if ((o1 == null)) {
                    return (-1 * this.sortOrder);
                }
                if ((o2 == null)) {
                    return this.sortOrder;
                }
                TextContentFormatDirectionVerticalCollection first = ((TextContentFormatDirectionVerticalCollection)(o1));
                TextContentFormatDirectionVerticalCollection second = ((TextContentFormatDirectionVerticalCollection)(o2));
                object firstValue = first.Length;
                object secondValue = second.Length;
                int compareResult = this.memberComparer.Compare(firstValue, secondValue);
                // Only equal lengths reach the chained comparer, whose result is not scaled by
                // sortOrder.
                if ((compareResult == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                // Lengths 1 and 6 give a negative default result: ascending keeps it negative,
                // descending turns it positive so 6 comes first.
                return (compareResult * this.sortOrder);
            }
        }
    }
    #endregion
}
