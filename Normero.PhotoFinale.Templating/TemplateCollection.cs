/*
 * Stores Template items in a typed list derived from CollectionBase, with typed add, insert,
 * lookup, copy and sort members, a deep Clone, and ITypedList members that report the Template
 * properties to data binding. GetComparer reads a sort expression with a regular expression and
 * nests LengthComparer instances, one per term, so that each compares two collection objects by
 * Length and passes ties to the comparer inside it. Changes made through List pass
 * CollectionBase's hooks, while Sort and Clone use InnerList directly.
 */
using System;
namespace Normero.PhotoFinale.Templating {
    [Serializable()]
    public class TemplateCollection : System.Collections.CollectionBase, System.ComponentModel.ITypedList, System.ICloneable {
        /// <summary>
        /// The new collection holds the same Template references as the source; a null source
        /// throws ArgumentNullException in AddRange.
        /// </summary>
        public TemplateCollection(TemplateCollection value) {
            this.AddRange(value);
        }
        public TemplateCollection(Template[] value) {
            this.AddRange(value);
        }
        public TemplateCollection() {
        }
        /// <summary>
        /// The cast throws InvalidCastException if a non-Template object reached the list through
        /// the untyped IList interface; a bad index throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual Template this[int index] {
            get {
                return (Template)(this.List[index]);
            }
            set {
                this.List[index] = value;
            }
        }
        /// <summary>
        /// Alias of Count, read by LengthComparer and named "Length" in sort expressions.
        /// </summary>
        public virtual int Length {
            get {
                return this.Count;
            }
        }
        /// <summary>
        /// List runs CollectionBase.OnValidate, which by default throws ArgumentNullException for a
        /// null Template.
        /// </summary>
        public virtual void Add(Template value) {
            this.List.Add(value);
        }
        /// <summary>
        /// Adds the elements one at a time; if one is rejected, the elements already added remain.
        /// </summary>
        public virtual void AddRange(Template[] value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        public virtual void AddRange(TemplateCollection value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        /// <summary>
        /// Matching in Contains, IndexOf and Remove uses Equals; a missing item gives -1 from
        /// IndexOf, and Remove leaves the list unchanged.
        /// </summary>
        public virtual bool Contains(Template value) {
            return this.List.Contains(value);
        }
        /// <summary>
        /// The target needs at least Count free slots from index, or an exception is thrown.
        /// </summary>
        public virtual void CopyTo(Template[] array, int index) {
            this.List.CopyTo(array, index);
        }
        public virtual void Insert(int index, Template value) {
            this.List.Insert(index, value);
        }
        public virtual int IndexOf(Template value) {
            return this.List.IndexOf(value);
        }
        public virtual void Remove(Template value) {
            this.List.Remove(value);
        }
        /// <summary>
        /// Works on InnerList, so no hooks run; the sort is unstable, and equal items may swap
        /// places.
        /// </summary>
        public virtual void Sort(System.Collections.IComparer comparer) {
            this.InnerList.Sort(comparer);
        }
        /// <summary>
        /// Shallow: both collections refer to the same Template objects, and only the copy is
        /// reordered.
        /// </summary>
        public virtual TemplateCollection ToSortedCollection(System.Collections.IComparer comparer) {
            TemplateCollection copy = new TemplateCollection(this);
            copy.Sort(comparer);
            return copy;
        }
        /// <summary>
        /// Sized to Count, so an empty collection returns an empty array.
        /// </summary>
        public virtual Template[] ToArray() {
            Template[] array = new Template[this.Count];
            this.CopyTo(array, 0);
            return array;
        }
        /// <summary>
        /// The name is constant; listAccessors is not consulted.
        /// </summary>
        public virtual string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return "Normero.PhotoFinale.Templating.Template Collection";
        }
        /// <summary>
        /// Describes Template's own properties; listAccessors is ignored, so binding to nested
        /// lists is not supported here.
        /// </summary>
        public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return System.ComponentModel.TypeDescriptor.GetProperties(typeof(Template));
        }
        /// <summary>
        /// Each non-null Template is cloned, nulls are kept in place, and items go straight into
        /// InnerList, bypassing hooks.
        /// </summary>
        public virtual object Clone() {
            TemplateCollection cln = new TemplateCollection();
            for (int i = 0; (i < this.Count); i = (i + 1)) {
                if ((this[i] != null)) {
                    cln.InnerList.Add(((Template)(this[i].Clone())));
                }
                else {
                    cln.InnerList.Add(null);
                }
            }
            return cln;
        }
        /// <summary>
        /// Builds a comparer chain from terms such as "Length" or "!Length"; chainedComparer is the
        /// last tie-breaker and may be null. Passing null as sortExpression throws from
        /// Regex.Matches.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An expression without any word character produces no match and throws.
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // The terms are processed last to first, and each wraps the comparer built so far, so
            // the first term is applied first. For "!Length" alone with descending true, the
            // result is LengthComparer(false, null, chainedComparer).
            for (int i = (matches.Count - 1); (i >= 0); i = (i - 1)) {
                System.Text.RegularExpressions.Match curMatch = matches[i];
                string memberName = curMatch.Groups["member"].Value;
                bool dscending;
                // "!" inverts the descending argument for this term only; several "!" marks still
                // invert once, because the group only reports that it captured.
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
                // Separators between terms are never matched and are ignored; any member other
                // than "Length" throws ArgumentException.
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
        /// Matches optional "!" marks and a word, either followed by a balanced parenthesised part
        /// or standing alone. The DEPTH balancing group counts open parentheses, and (?(DEPTH)(?!))
        /// rejects unbalanced ones. Pattern whitespace is ignored because of
        /// IgnorePatternWhitespace. The subexpression group is captured but never read.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace | System.Text.RegularExpressions.RegexOptions.Compiled));
        /// <summary>
        /// Compares two TemplateCollection objects by Length, optionally reversed, and defers ties
        /// to a chained comparer.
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
            /// sortOrder becomes -1 for descending and 1 otherwise; a null memberComparer is
            /// replaced by Comparer.Default.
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
            /// Shared ready-made instances without a chained comparer.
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
            /// A non-null argument that is not a TemplateCollection makes the cast throw. When
            /// ascending, a null comes first (null vs x gives -1); when descending, it comes last.
            /// Lengths 7 and 2 ascending give a positive result, and descending a negative one.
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
                TemplateCollection obj1 = ((TemplateCollection)(o1));
                TemplateCollection obj2 = ((TemplateCollection)(o2));
                object member1 = obj1.Length;
                object member2 = obj2.Length;
                int baseValue = this.memberComparer.Compare(member1, member2);
                // A tie passes the same two objects to the chained comparer, or returns 0 without
                // one.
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
            /// The -1 or 1 factor applied to every non-tie result.
            /// </summary>
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
        }
    }
}
