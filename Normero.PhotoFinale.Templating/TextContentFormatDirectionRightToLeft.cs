/*
 * Holds a boolean flag, serialized as the element's text, together with an optional editable
 * attribute string, and builds IComparer chains for sorting lists of these objects. GetComparer
 * parses a sort expression with a regular expression. Walking the matches from last to first, it
 * wraps an editableComparer or ValueComparer around the comparer built so far, so the first member
 * named is compared first. Each nested comparer orders by one member, flips its sign for
 * descending order, and passes ties to the comparer it wraps. Clone returns a field-by-field copy.
 */
namespace Normero.PhotoFinale.Templating {
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
    [Serializable()]
    [XmlType(Namespace="http://www.normero.com/template")]
    public class TextContentFormatDirectionRightToLeft : System.ICloneable {
        protected string __editable;
        protected bool __Value;
        public TextContentFormatDirectionRightToLeft(string editable, bool value) {
            this.editable = editable;
            this.Value = value;
        }
        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs in order to create instances
        /// while deserializing; it leaves editable null and Value false.
        /// </summary>
        public TextContentFormatDirectionRightToLeft() {}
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
        /// Written as the element's text content, so the element body reads true or false rather
        /// than holding a child element.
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
        /// Copies the backing fields directly; the string reference is shared, which is harmless
        /// because strings are immutable.
        /// </summary>
        public virtual object Clone()
        {
            TextContentFormatDirectionRightToLeft __Result = new TextContentFormatDirectionRightToLeft();
			__Result.__editable = this.__editable;
			__Result.__Value = this.__Value;
            return __Result;
        }
        /// <summary>
        /// Each named member adds one comparer, a leading "!" reverses descending for that member
        /// only, and chainedComparer settles ties left after every named member.
        /// </summary>
        public static IComparer GetComparer(string sortExpression,
                                                   bool descending,
                                                   IComparer chainedComparer) {
            IComparer ch = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if (matches.Count == 0) {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            // Runs backwards so that each new comparer wraps the chain built so far. For "Value,
            // !editable" the descending editable comparer is built first around chainedComparer,
            // then Value wraps it and is compared first.
            for (int i = matches.Count - 1; i >= 0; --i) {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                if (match.Groups["subexpression"].Success) {
                    string subexpression = match.Groups["subexpression"].Value;
                }
                bool desc;
                // Any number of "!" flips the order only once: "!!Value" with descending false
                // still sorts Value descending, because the group only reports success.
                if (match.Groups["inverse"].Success) {
                    desc= descending ? false : true;
                }
                else {
                    desc= descending;
                }
                // Names are case-sensitive, so "value" falls through to the exception below.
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
        /// Matches a run of "!" and a word, optionally followed by a parenthesized part whose
        /// nesting must balance. DEPTH is pushed on "(" and popped on ")", and the conditional
        /// fails the match if any remain open. Commas and spaces between names are never matched,
        /// so they act as separators.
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
            /// 1 for ascending and -1 for descending; every non-tie result is multiplied by it.
            /// </summary>
            private short sortOrder;
            /// <summary>
            /// Falls back to Comparer.Default, which orders strings by the current culture and puts
            /// null before any string.
            /// </summary>
            private IComparer memberComparer;
            /// <summary>
            /// Consulted only when the member values are equal; when it is null, a tie returns 0.
            /// </summary>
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
                this.memberComparer= memberComparer;
                if (memberComparer == null) {
                    this.memberComparer= Comparer.Default;
                }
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
            /// A null object sorts before a non-null one when ascending and after it when
            /// descending, and two nulls tie without consulting the chain. A non-null argument of
            /// another type throws InvalidCastException at the cast.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                
                if (o1 == null) {
                    if (o2 == null)
                        return  0;
                    else return -1 * this.sortOrder;
                } else {
                    if (o2 == null) return this.sortOrder;
                }                                
                TextContentFormatDirectionRightToLeft x = (TextContentFormatDirectionRightToLeft)o1;
                TextContentFormatDirectionRightToLeft y = (TextContentFormatDirectionRightToLeft)o2;
                object v1= x.editable;
                object v2= y.editable;
                int compareResult= this.memberComparer.Compare(v1, v2);
                // On a tie, the whole objects rather than the member values go to the chained
                // comparer, so it can compare a different member.
                if (compareResult == 0) {
                    if (this.chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    else
                        return 0;
                    
                }
                // Example: editable "a" against "b" yields a negative result, which sortOrder -1
                // turns positive, so "b" sorts first.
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
                TextContentFormatDirectionRightToLeft x = (TextContentFormatDirectionRightToLeft)o1;
                TextContentFormatDirectionRightToLeft y = (TextContentFormatDirectionRightToLeft)o2;
                // The bools are boxed for Comparer.Default, which places false before true when
                // ascending.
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
