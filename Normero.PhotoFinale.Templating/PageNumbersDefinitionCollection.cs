/*
 * Stores PageNumbersDefinition items in a typed list built on CollectionBase, with typed add,
 * insert, search, copy and sort methods, a deep Clone, and ITypedList members that give data
 * binding the item type's properties. Sorting uses IComparer objects. GetComparer parses a sort
 * expression with a regular expression and builds a chain of nested LengthComparer instances. Each
 * LengthComparer compares two collection objects by their Length and passes ties to the next
 * comparer. Writes through List run CollectionBase's hooks, while Sort and Clone work on InnerList
 * directly.
 */
using System;
namespace Normero.PhotoFinale.Templating {
    [Serializable()]
    public class PageNumbersDefinitionCollection : System.Collections.CollectionBase, System.ComponentModel.ITypedList, System.ICloneable {
        /// <summary>
        /// Copies the item references of the other collection without cloning them; a null argument
        /// makes AddRange throw ArgumentNullException.
        /// </summary>
        public PageNumbersDefinitionCollection(PageNumbersDefinitionCollection value) {
            this.AddRange(value);
        }
        public PageNumbersDefinitionCollection(PageNumbersDefinition[] value) {
            this.AddRange(value);
        }
        public PageNumbersDefinitionCollection() {
        }
        /// <summary>
        /// The getter cast throws InvalidCastException if an item of another type was stored
        /// through the non-generic IList interface; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual PageNumbersDefinition this[int index] {
            get {
                return (PageNumbersDefinition)(this.List[index]);
            }
            set {
                this.List[index] = value;
            }
        }
        /// <summary>
        /// Same value as Count; LengthComparer reads it, and "Length" is the only member name
        /// GetComparer accepts.
        /// </summary>
        public virtual int Length {
            get {
                return this.Count;
            }
        }
        /// <summary>
        /// Goes through List, so CollectionBase.OnValidate runs and by default rejects a null item
        /// with ArgumentNullException.
        /// </summary>
        public virtual void Add(PageNumbersDefinition value) {
            this.List.Add(value);
        }
        /// <summary>
        /// Each element is added through Add, so the same validation runs per item; if an element
        /// fails, the elements before it stay added.
        /// </summary>
        public virtual void AddRange(PageNumbersDefinition[] value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        public virtual void AddRange(PageNumbersDefinitionCollection value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        /// <summary>
        /// Contains, IndexOf and Remove match items with Equals; IndexOf returns -1 and Remove does
        /// nothing when the item is absent.
        /// </summary>
        public virtual bool Contains(PageNumbersDefinition value) {
            return this.List.Contains(value);
        }
        /// <summary>
        /// Throws if the array has fewer than Count slots from index onward.
        /// </summary>
        public virtual void CopyTo(PageNumbersDefinition[] array, int index) {
            this.List.CopyTo(array, index);
        }
        public virtual void Insert(int index, PageNumbersDefinition value) {
            this.List.Insert(index, value);
        }
        public virtual int IndexOf(PageNumbersDefinition value) {
            return this.List.IndexOf(value);
        }
        public virtual void Remove(PageNumbersDefinition value) {
            this.List.Remove(value);
        }
        /// <summary>
        /// Sorts InnerList in place without running CollectionBase hooks; the sort is not stable,
        /// so items that compare equal may change order.
        /// </summary>
        public virtual void Sort(System.Collections.IComparer comparer) {
            this.InnerList.Sort(comparer);
        }
        /// <summary>
        /// The copy shares the same item objects, and the order of this collection is left
        /// unchanged.
        /// </summary>
        public virtual PageNumbersDefinitionCollection ToSortedCollection(System.Collections.IComparer comparer) {
            PageNumbersDefinitionCollection copy = new PageNumbersDefinitionCollection(this);
            copy.Sort(comparer);
            return copy;
        }
        /// <summary>
        /// The array is sized to Count, so copying from position 0 fills it exactly; an empty
        /// collection gives a zero-length array.
        /// </summary>
        public virtual PageNumbersDefinition[] ToArray() {
            PageNumbersDefinition[] array = new PageNumbersDefinition[this.Count];
            this.CopyTo(array, 0);
            return array;
        }
        /// <summary>
        /// Returns a fixed name and ignores listAccessors.
        /// </summary>
        public virtual string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return "Normero.PhotoFinale.Templating.PageNumbersDefinition Collection";
        }
        /// <summary>
        /// Data binding gets the properties of PageNumbersDefinition itself; listAccessors is
        /// ignored, so nested lists are not resolved.
        /// </summary>
        public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return System.ComponentModel.TypeDescriptor.GetProperties(typeof(PageNumbersDefinition));
        }
        /// <summary>
        /// Deep copy: each non-null item is replaced by its own Clone, a null slot stays null, and
        /// order and count are kept. InnerList is used, so no hooks run.
        /// </summary>
        public virtual object Clone() {
            PageNumbersDefinitionCollection cln = new PageNumbersDefinitionCollection();
            for (int i = 0; (i < this.Count); i = (i + 1)) {
                if ((this[i] != null)) {
                    cln.InnerList.Add(((PageNumbersDefinition)(this[i].Clone())));
                }
                else {
                    cln.InnerList.Add(null);
                }
            }
            return cln;
        }
        /// <summary>
        /// Turns an expression such as "Length" or "!Length" into a comparer; the caller's
        /// chainedComparer, which may be null, breaks the final ties. A null sortExpression makes
        /// Regex.Matches throw ArgumentNullException.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An empty string or a string without any word character yields no match and is
            // rejected.
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Walks the matches backwards, and each new comparer wraps the chain built so far, so
            // the first term ends up outermost. For "Length, !Length" with descending false, the
            // last term gives LengthComparer(true, null, chained), and the first term then wraps
            // it as LengthComparer(false, null, that).
            for (int i = (matches.Count - 1); (i >= 0); i = (i - 1)) {
                System.Text.RegularExpressions.Match curMatch = matches[i];
                string memberName = curMatch.Groups["member"].Value;
                bool dscending;
                // A leading "!" reverses the requested direction; the group succeeds when it
                // captured at least once, so "!!Length" flips only once.
                if (curMatch.Groups["inverse"].Success) {
                    if (descending) {
                        dscending = false;
                    }
                    else {
                        dscending = true;
                    }
                }
                else {
                    dscending = descending;
                }
                // Text between matches, such as commas or spaces, is skipped by Matches; any word
                // other than "Length" throws, even when earlier terms were valid.
                if ((memberName == "Length")) {
                    comparer = new LengthComparer(dscending, null, comparer);
                }
                else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return comparer;
        }
        /// <summary>
        /// The first alternative matches optional "!" marks, a word, and a parenthesised part whose
        /// nesting is counted with the DEPTH balancing group. The (?(DEPTH)(?!)) step fails the
        /// match if the parentheses do not balance. The second alternative matches the bare word.
        /// With IgnorePatternWhitespace, the spaces and line breaks inside the pattern are not
        /// matched. GetComparer reads only the member and inverse groups.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace | System.Text.RegularExpressions.RegexOptions.Compiled));
        /// <summary>
        /// Orders collection objects by their Length; when the Lengths are equal, an optional
        /// chained comparer decides.
        /// </summary>
        public class LengthComparer : System.Collections.IComparer {
            public LengthComparer() : 
                    this(false, null) {
            }
            public LengthComparer(bool descending) : 
                    this(descending, null) {
            }
            public LengthComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public LengthComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Stores the direction as a factor of -1 or 1; a null memberComparer falls back to
            /// Comparer.Default, which compares the boxed int values.
            /// </summary>
            public LengthComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending) {
                    this.sortOrder = -1;
                }
                else {
                    this.sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if ((memberComparer == null)) {
                    this.memberComparer = System.Collections.Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }
            /// <summary>
            /// Ascending and Descending are shared instances with no chained comparer.
            /// </summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            /// <summary>
            /// Both arguments must be PageNumbersDefinitionCollection or null, or the cast throws
            /// InvalidCastException. A null sorts before a non-null when ascending (null vs x gives
            /// -1) and after it when descending (1). For Lengths 3 and 5, Comparer.Default gives a
            /// negative value, which stays negative ascending and becomes positive descending.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (((o1 == null) 
                            && (o2 == null))) {
                    return 0;
                }
                if ((o1 == null)) {
                    return (-1 
                                * this.sortOrder);
                }
                if ((o2 == null)) {
                    return this.sortOrder;
                }
                PageNumbersDefinitionCollection obj1 = ((PageNumbersDefinitionCollection)(o1));
                PageNumbersDefinitionCollection obj2 = ((PageNumbersDefinitionCollection)(o2));
                object member1 = obj1.Length;
                object member2 = obj2.Length;
                int baseValue = this.memberComparer.Compare(member1, member2);
                // An equal Length passes the original objects to the chained comparer, or yields 0
                // when there is none.
                if ((baseValue == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (baseValue * this.sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new LengthComparer(false);
            private static System.Collections.IComparer _Descending = new LengthComparer(true);
            /// <summary>
            /// Multiplied into every non-tie result; -1 reverses the order.
            /// </summary>
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
        }
    }
}
