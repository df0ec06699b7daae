/*
 * Keeps TemplateStartingPages items in a typed list based on CollectionBase, with typed methods to
 * add, insert, find, copy and sort them, a deep Clone, and ITypedList members that expose the item
 * type's properties to data binding. Sort orders come from IComparer objects: GetComparer matches
 * a sort expression with a regular expression and builds nested LengthComparer instances. Each
 * LengthComparer orders two collection objects by their Length and passes ties inward to the next
 * comparer. Changes through List go through CollectionBase's hooks, while Sort and Clone operate
 * on InnerList directly.
 */
using System;
namespace Normero.PhotoFinale.Templating {
    [Serializable()]
    public class TemplateStartingPagesCollection : System.Collections.CollectionBase, System.ComponentModel.ITypedList, System.ICloneable {
        /// <summary>
        /// Takes over the item references of the source without cloning; a null source throws
        /// ArgumentNullException in AddRange.
        /// </summary>
        public TemplateStartingPagesCollection(TemplateStartingPagesCollection value) {
            this.AddRange(value);
        }
        public TemplateStartingPagesCollection(TemplateStartingPages[] value) {
            this.AddRange(value);
        }
        public TemplateStartingPagesCollection() {
        }
        /// <summary>
        /// The getter cast fails with InvalidCastException if something other than
        /// TemplateStartingPages was stored through the untyped IList interface; an out-of-range
        /// index throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual TemplateStartingPages this[int index] {
            get {
                return (TemplateStartingPages)(this.List[index]);
            }
            set {
                this.List[index] = value;
            }
        }
        /// <summary>
        /// Equal to Count; this is the value LengthComparer compares, and the only member
        /// GetComparer accepts.
        /// </summary>
        public virtual int Length {
            get {
                return this.Count;
            }
        }
        /// <summary>
        /// Adding through List calls CollectionBase.OnValidate, which by default throws
        /// ArgumentNullException for null.
        /// </summary>
        public virtual void Add(TemplateStartingPages value) {
            this.List.Add(value);
        }
        /// <summary>
        /// Items go in one by one through Add; an item that fails validation stops the loop, and
        /// the earlier items stay in the list.
        /// </summary>
        public virtual void AddRange(TemplateStartingPages[] value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        public virtual void AddRange(TemplateStartingPagesCollection value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        /// <summary>
        /// These three use Equals to find an item; IndexOf returns -1 for a missing item, and
        /// Remove then has no effect.
        /// </summary>
        public virtual bool Contains(TemplateStartingPages value) {
            return this.List.Contains(value);
        }
        /// <summary>
        /// Throws if the array cannot take Count items starting at index.
        /// </summary>
        public virtual void CopyTo(TemplateStartingPages[] array, int index) {
            this.List.CopyTo(array, index);
        }
        public virtual void Insert(int index, TemplateStartingPages value) {
            this.List.Insert(index, value);
        }
        public virtual int IndexOf(TemplateStartingPages value) {
            return this.List.IndexOf(value);
        }
        public virtual void Remove(TemplateStartingPages value) {
            this.List.Remove(value);
        }
        /// <summary>
        /// Sorts InnerList in place, skipping CollectionBase hooks; because the sort is unstable,
        /// equal items may be reordered.
        /// </summary>
        public virtual void Sort(System.Collections.IComparer comparer) {
            this.InnerList.Sort(comparer);
        }
        /// <summary>
        /// Sorts a shallow copy, so the items are shared and this collection keeps its order.
        /// </summary>
        public virtual TemplateStartingPagesCollection ToSortedCollection(System.Collections.IComparer comparer) {
            TemplateStartingPagesCollection copy = new TemplateStartingPagesCollection(this);
            copy.Sort(comparer);
            return copy;
        }
        /// <summary>
        /// The array has exactly Count slots, so copying from 0 fills it; an empty collection
        /// yields an empty array.
        /// </summary>
        public virtual TemplateStartingPages[] ToArray() {
            TemplateStartingPages[] array = new TemplateStartingPages[this.Count];
            this.CopyTo(array, 0);
            return array;
        }
        /// <summary>
        /// Always the same string, whatever listAccessors holds.
        /// </summary>
        public virtual string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return "Normero.PhotoFinale.Templating.TemplateStartingPages Collection";
        }
        /// <summary>
        /// Reports TemplateStartingPages' properties for binding; listAccessors is ignored, so
        /// nested lists are not described.
        /// </summary>
        public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return System.ComponentModel.TypeDescriptor.GetProperties(typeof(TemplateStartingPages));
        }
        /// <summary>
        /// Clones every non-null item, keeps nulls as null, and preserves order, writing to
        /// InnerList so no hooks fire.
        /// </summary>
        public virtual object Clone() {
            TemplateStartingPagesCollection cln = new TemplateStartingPagesCollection();
            for (int i = 0; (i < this.Count); i = (i + 1)) {
                if ((this[i] != null)) {
                    cln.InnerList.Add(((TemplateStartingPages)(this[i].Clone())));
                }
                else {
                    cln.InnerList.Add(null);
                }
            }
            return cln;
        }
        /// <summary>
        /// Parses terms such as "Length" or "!Length" into a comparer chain that ends in
        /// chainedComparer, which may be null. A null sortExpression throws ArgumentNullException
        /// from Regex.Matches.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // With no word character in the expression there is no match, and the expression is
            // rejected.
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Iterates from the last match to the first, wrapping the comparer built so far, so
            // the first term is outermost and decides first. Example: "Length !Length" with
            // descending false first builds LengthComparer(true, null, chained) for "!Length",
            // then wraps it as LengthComparer(false, null, that) for "Length".
            for (int i = (matches.Count - 1); (i >= 0); i = (i - 1)) {
                System.Text.RegularExpressions.Match curMatch = matches[i];
                string memberName = curMatch.Groups["member"].Value;
                bool dscending;
                // The "!" mark reverses descending for this term; the group succeeds on one or
                // more captures, so "!!Length" reverses only once.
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
                // Characters between matches, such as commas, are skipped; every member name
                // except "Length" throws, even after valid terms.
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
        /// The first branch takes "!" marks, a word and a balanced parenthesised part; the DEPTH
        /// balancing group counts nesting, and (?(DEPTH)(?!)) fails when parentheses are left open.
        /// The second branch takes "!" marks and a bare word. Under IgnorePatternWhitespace the
        /// pattern's spaces and line breaks are not literal, and only the inverse and member groups
        /// are used.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace | System.Text.RegularExpressions.RegexOptions.Compiled));
        /// <summary>
        /// Orders TemplateStartingPagesCollection objects by Length in the chosen direction,
        /// passing equal Lengths to a chained comparer.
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
            /// The direction is stored as -1 or 1; without a memberComparer, Comparer.Default
            /// compares the boxed int Lengths.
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
            /// Static instances shared by all callers, each without a chained comparer.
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
            /// Non-null arguments must be TemplateStartingPagesCollection, or the cast throws
            /// InvalidCastException. Ascending, a null is ordered first (null vs x gives -1);
            /// descending, last. Lengths 4 and 9 give a negative result ascending and a positive
            /// one descending.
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
                TemplateStartingPagesCollection obj1 = ((TemplateStartingPagesCollection)(o1));
                TemplateStartingPagesCollection obj2 = ((TemplateStartingPagesCollection)(o2));
                object member1 = obj1.Length;
                object member2 = obj2.Length;
                int baseValue = this.memberComparer.Compare(member1, member2);
                // On equal Lengths, the chained comparer gets the original arguments; without one,
                // the result is 0.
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
            /// Factor of -1 or 1 that sets the direction of each non-tie result.
            /// </summary>
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
        }
    }
}
