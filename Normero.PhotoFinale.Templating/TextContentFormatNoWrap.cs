/*
 * Keeps a boolean setting as the text of an XML element, plus an editable attribute string, and
 * builds comparers to sort lists of these objects by either member. GetComparer reads member names
 * from a sort expression and nests one comparer per name. The first name is outermost and is
 * compared first, and ties fall through to later names and finally to the caller's
 * chainedComparer. Both nested comparer classes order nulls, apply a direction sign and defer ties
 * in the same way. Clone makes a copy with the same field values.
 */
namespace Normero.PhotoFinale.Templating {
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
    [Serializable()]
    [XmlType(Namespace="http://www.normero.com/template")]
    public class TextContentFormatNoWrap : System.ICloneable {
        protected string __editable;
        protected bool __Value;
        /// <summary>
        /// Fills both members at once; without it, a new instance has editable null and Value
        /// false.
        /// </summary>
        public TextContentFormatNoWrap(string editable, bool value) {
            this.editable = editable;
            this.Value = value;
        }
        public TextContentFormatNoWrap() {}
        [XmlAttributeAttribute()]
        public string editable {
            get {
                return this.__editable;
            }
            set {
                this.__editable = value;
            }
        }
        
        /// <summary>
        /// Serialized as the element's text, so XmlSerializer reads and writes the literal true or
        /// false.
        /// </summary>
        [XmlTextAttribute()]
        public bool Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
        /// <summary>
        /// Writes the backing fields directly, skipping the property setters; the string reference
        /// is shared, which is harmless because strings are immutable.
        /// </summary>
        public virtual object Clone()
        {
            TextContentFormatNoWrap __Result = new TextContentFormatNoWrap();
			__Result.__editable = this.__editable;
			__Result.__Value = this.__Value;
            return __Result;
        }
        /// <summary>
        /// Example: "!editable Value" with descending false sorts editable descending, then breaks
        /// ties by Value ascending, then by chainedComparer.
        /// </summary>
        public static IComparer GetComparer(string sortExpression,
                                                   bool descending,
                                                   IComparer chainedComparer) {
            IComparer ch = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if (matches.Count == 0) {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            // Iterates in reverse so that each comparer wraps the one built before it, leaving the
            // first match outermost.
            for (int i = matches.Count - 1; i >= 0; --i) {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                if (match.Groups["subexpression"].Success) {
                    string subexpression = match.Groups["subexpression"].Value;
                }
                bool desc;
                // The inverse group reports only presence, so several "!" marks reverse the order
                // just once.
                if (match.Groups["inverse"].Success) {
                    desc= descending ? false : true;
                }
                else {
                    desc= descending;
                }
                // Matching is exact and case-sensitive; any other word, including one inside
                // parentheses taken as a name, throws ArgumentException.
                if (member == "editable") {
                    ch = new editableComparer(desc, null, ch);
                }
                else if (member == "Value") {
                    ch = new ValueComparer(desc, null, ch);
                }
                else {
                    throw new ArgumentException("invalid sort expression",
                                                "sortExpression");
                }
            }
            return ch;
        }
        
        /// <summary>
        /// A name may carry a parenthesized part with properly nested parentheses, enforced by the
        /// DEPTH balancing group and the conditional that fails while DEPTH is unbalanced. Commas
        /// and spaces are never matched, so they only separate names.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)",  RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        public class editableComparer: IComparer {
            /// <summary>
            /// Sign applied to every non-tie result: 1 keeps the member comparer's order and -1
            /// reverses it.
            /// </summary>
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;
            public editableComparer(): this(false, null) {
            }
            public editableComparer(bool descending): this(descending, null) {
            }
            public editableComparer(IComparer chainedComparer): this(false, chainedComparer) {
            }
            public editableComparer(bool descending,
                                    IComparer chainedComparer): this(descending, null, chainedComparer) {
            }
            public editableComparer(bool descending,
                                    IComparer memberComparer,
                                    IComparer chainedComparer) {
                if (descending) {
                    this.sortOrder= -1;
                }
                else {
                    this.sortOrder= 1;
                }
                // A null memberComparer is replaced by Comparer.Default, so Compare never calls
                // through null.
                this.memberComparer= memberComparer;
                if (memberComparer == null) {
                    this.memberComparer= Comparer.Default;
                }
                // May be null; then a tie ends with 0.
                this.chainedComparer= chainedComparer;
            }
            private static IComparer _Ascending = new editableComparer();
            public static IComparer Ascending {
                get {return _Ascending;}
            }
            private static IComparer _Descending = new editableComparer(true);
            public static IComparer Descending {
                get {return _Descending;}
            }
            /// <summary>
            /// Orders two objects by editable. A null object sorts first when ascending and last
            /// when descending, and two nulls tie at once.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                
                if (o1 == null) {
                    if (o2 == null)
                        return  0;
                    else return -1 * this.sortOrder;
                } else {
                    if (o2 == null) return this.sortOrder;
                }                                
                TextContentFormatNoWrap x = (TextContentFormatNoWrap)o1;
                TextContentFormatNoWrap y = (TextContentFormatNoWrap)o2;
                object v1= x.editable;
                object v2= y.editable;
                int compareResult= this.memberComparer.Compare(v1, v2);
                // When the member values tie, the chained comparer receives the original objects,
                // not the member values.
                if (compareResult == 0) {
                    if (this.chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    else
                        return 0;
                    
                }
                // Example: editable null against "x" yields a negative result from
                // Comparer.Default, and sortOrder -1 makes it positive, so the null editable sorts
                // last.
                return compareResult * this.sortOrder;
            }
        }
        public class ValueComparer: IComparer {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;
            public ValueComparer(): this(false, null) {
            }
            public ValueComparer(bool descending): this(descending, null) {
            }
            public ValueComparer(IComparer chainedComparer): this(false, chainedComparer) {
            }
            public ValueComparer(bool descending,
                                    IComparer chainedComparer): this(descending, null, chainedComparer) {
            }
            public ValueComparer(bool descending,
                                    IComparer memberComparer,
                                    IComparer chainedComparer) {
                if (descending) {
                    this.sortOrder= -1;
                }
                else {
                    this.sortOrder= 1;
                }
                this.memberComparer= memberComparer;
                if (memberComparer == null) {
                    this.memberComparer= Comparer.Default;
                }
                this.chainedComparer= chainedComparer;
            }
            private static IComparer _Ascending = new ValueComparer();
            public static IComparer Ascending {
                get {return _Ascending;}
            }
            private static IComparer _Descending = new ValueComparer(true);
            public static IComparer Descending {
                get {return _Descending;}
            }
            public virtual int Compare(object o1, object o2) {
                
                if (o1 == null) {
                    if (o2 == null)
                        return  0;
                    else return -1 * this.sortOrder;
                } else {
                    if (o2 == null) return this.sortOrder;
                }                                
                TextContentFormatNoWrap x = (TextContentFormatNoWrap)o1;
                TextContentFormatNoWrap y = (TextContentFormatNoWrap)o2;
                // Boxing the bools lets Comparer.Default compare them, with false ordered before
                // true.
                object v1= x.Value;
                object v2= y.Value;
                int compareResult= this.memberComparer.Compare(v1, v2);
                if (compareResult == 0) {
                    if (this.chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    else
                        return 0;
                    
                }
                return compareResult * this.sortOrder;
            }
        }
    }
}
