/*
 * Stores TextContent items in a typed CollectionBase list, with typed add, insert, search, copy
 * and sort members, a deep Clone, and ITypedList members that give binding the TextContent
 * properties. GetComparer turns a sort expression into nested LengthComparer objects by
 * regular-expression matching. Each LengthComparer compares two collection objects by Length and
 * leaves ties to the comparer it wraps. Changes through List trigger CollectionBase's hooks, while
 * Sort and Clone use InnerList directly.
 */
using System;
namespace Normero.PhotoFinale.Templating {
    [Serializable()]
    public class TextContentCollection : System.Collections.CollectionBase, System.ComponentModel.ITypedList, System.ICloneable {
        /// <summary>
        /// Holds the same TextContent references as the source; a null source throws
        /// ArgumentNullException from AddRange.
        /// </summary>
        public TextContentCollection(TextContentCollection value) {
            this.AddRange(value);
        }
        public TextContentCollection(TextContent[] value) {
            this.AddRange(value);
        }
        public TextContentCollection() {
        }
        /// <summary>
        /// The cast throws InvalidCastException for a foreign object stored through the non-generic
        /// IList interface; an invalid index throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual TextContent this[int index] {
            get {
                return (TextContent)(this.List[index]);
            }
            set {
                this.List[index] = value;
            }
        }
        /// <summary>
        /// Mirrors Count; LengthComparer compares it, and it is the sole member name GetComparer
        /// allows.
        /// </summary>
        public virtual int Length {
            get {
                return this.Count;
            }
        }
        /// <summary>
        /// CollectionBase.OnValidate runs on this path and by default throws ArgumentNullException
        /// for null.
        /// </summary>
        public virtual void Add(TextContent value) {
            this.List.Add(value);
        }
        /// <summary>
        /// Each element passes through Add; if one is rejected, the elements added before it are
        /// kept.
        /// </summary>
        public virtual void AddRange(TextContent[] value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        public virtual void AddRange(TextContentCollection value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i = (i + 1)) {
                this.Add(value[i]);
            }
        }
        /// <summary>
        /// Lookup by Equals; IndexOf returns -1 for a missing item, and removing a missing item
        /// does nothing.
        /// </summary>
        public virtual bool Contains(TextContent value) {
            return this.List.Contains(value);
        }
        /// <summary>
        /// The array must hold Count items from index onward, or an exception is thrown.
        /// </summary>
        public virtual void CopyTo(TextContent[] array, int index) {
            this.List.CopyTo(array, index);
        }
        public virtual void Insert(int index, TextContent value) {
            this.List.Insert(index, value);
        }
        public virtual int IndexOf(TextContent value) {
            return this.List.IndexOf(value);
        }
        public virtual void Remove(TextContent value) {
            this.List.Remove(value);
        }
        /// <summary>
        /// Sorts InnerList directly without hooks; the sort is unstable, so equal items may swap.
        /// </summary>
        public virtual void Sort(System.Collections.IComparer comparer) {
            this.InnerList.Sort(comparer);
        }
        /// <summary>
        /// The copy shares the TextContent objects and is the only one reordered.
        /// </summary>
        public virtual TextContentCollection ToSortedCollection(System.Collections.IComparer comparer) {
            TextContentCollection copy = new TextContentCollection(this);
            copy.Sort(comparer);
            return copy;
        }
        /// <summary>
        /// Allocates exactly Count slots; an empty collection gives a zero-length array.
        /// </summary>
        public virtual TextContent[] ToArray() {
            TextContent[] array = new TextContent[this.Count];
            this.CopyTo(array, 0);
            return array;
        }
        /// <summary>
        /// Constant list name; listAccessors has no effect.
        /// </summary>
        public virtual string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return "Normero.PhotoFinale.Templating.TextContent Collection";
        }
        /// <summary>
        /// TextContent's properties for binding; listAccessors is not used, so nested lists are not
        /// resolved.
        /// </summary>
        public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors) {
            return System.ComponentModel.TypeDescriptor.GetProperties(typeof(TextContent));
        }
        /// <summary>
        /// Each non-null TextContent is cloned and each null slot kept, in the same order, through
        /// InnerList without hooks.
        /// </summary>
        public virtual object Clone() {
            TextContentCollection cln = new TextContentCollection();
            for (int i = 0; (i < this.Count); i = (i + 1)) {
                if ((this[i] != null)) {
                    cln.InnerList.Add(((TextContent)(this[i].Clone())));
                }
                else {
                    cln.InnerList.Add(null);
                }
            }
            return cln;
        }
        /// <summary>
        /// Produces a comparer chain from terms like "Length" or "!Length", with chainedComparer,
        /// possibly null, as the final tie-breaker. Regex.Matches throws ArgumentNullException for
        /// a null expression.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An expression with no word characters gives no match and throws.
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Terms are taken from last to first, and each wraps the chain so far, so the first
            // term compares first. For "Length" alone with descending true, the result is
            // LengthComparer(true, null, chainedComparer).
            for (int i = (matches.Count - 1); (i >= 0); i = (i - 1)) {
                System.Text.RegularExpressions.Match curMatch = matches[i];
                string memberName = curMatch.Groups["member"].Value;
                bool dscending;
                // A "!" before the word inverts descending; the group reports success on one or
                // more captures, so repeated marks invert only once.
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
                // Anything between matches is skipped; any name other than "Length" throws
                // ArgumentException.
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
        /// Alternatives: "!" marks, a word and a balanced parenthesised subexpression tracked by
        /// the DEPTH balancing group, with (?(DEPTH)(?!)) failing on unclosed parentheses; or "!"
        /// marks and a bare word. IgnorePatternWhitespace makes the pattern's spaces and line
        /// breaks non-literal. Only the member and inverse groups are read.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", (System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace | System.Text.RegularExpressions.RegexOptions.Compiled));
        /// <summary>
        /// Orders TextContentCollection objects by their Length, reversed when descending, with
        /// ties passed to a chained comparer.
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
            /// Sets the factor to -1 for descending and 1 otherwise; a null memberComparer becomes
            /// Comparer.Default.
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
            /// Shared instances built once, both without a chained comparer.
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
            /// Non-null arguments must be TextContentCollection, or the cast throws
            /// InvalidCastException. Ascending, null precedes non-null (null vs x gives -1);
            /// descending, null follows. Lengths 6 and 1 give a positive result ascending and a
            /// negative one descending.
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
                TextContentCollection obj1 = ((TextContentCollection)(o1));
                TextContentCollection obj2 = ((TextContentCollection)(o2));
                object member1 = obj1.Length;
                object member2 = obj2.Length;
                int baseValue = this.memberComparer.Compare(member1, member2);
                // Equal Lengths pass the original pair to the chained comparer, or give 0 when
                // none is set.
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
            /// The -1 or 1 multiplier that sets the direction.
            /// </summary>
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
        }
    }
}
