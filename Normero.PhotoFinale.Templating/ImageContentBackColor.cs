/*
 * Holds four integer values, a, r, g and b, for XML serialization. Each value is paired with a
 * flag that records whether it was set, so XmlSerializer writes an attribute only for members
 * whose flag is true. Setters raise the flag, the parameterless constructor leaves all four unset,
 * and Clone copies values and flags field by field. GetComparer turns a text sort expression into
 * a chain of the nested comparers, one per member name. Each comparer orders by its member and
 * hands ties to the next comparer in the chain. Unset members compare as null, so they sort before
 * set ones in ascending order.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating {
    
    [Serializable()]
    [XmlType(Namespace="http://www.normero.example/template")]
    public class ImageContentBackColor : object, ICloneable {
        
        /// <summary>
        /// Backing field for a. A value of 0 here does not by itself mean a is present; only
        /// __aSpecified says that.
        /// </summary>
        protected int __a;
        
        /// <summary>
        /// Becomes true when a is assigned through its setter, or when the flag is set directly.
        /// Both the comparers and XmlSerializer read it through aSpecified.
        /// </summary>
        protected bool __aSpecified = false;
        
        /// <summary>
        /// Same value-and-flag pairing as __a and __aSpecified, used for r.
        /// </summary>
        protected int __r;
        
        protected bool __rSpecified = false;
        
        /// <summary>
        /// Same value-and-flag pairing, used for g.
        /// </summary>
        protected int __g;
        
        protected bool __gSpecified = false;
        
        /// <summary>
        /// Same value-and-flag pairing, used for b.
        /// </summary>
        protected int __b;
        
        protected bool __bSpecified = false;
        
        /// <summary>
        /// Assigns through the properties rather than the fields, so all four Specified flags end
        /// up true and every member is written as an attribute.
        /// </summary>
        public ImageContentBackColor(int a, int r, int g, int b) {
            this.a = a;
            this.r = r;
            this.g = g;
            this.b = b;
        }
        
        /// <summary>
        /// Leaves every value at 0 and every flag false. XmlSerializer uses this constructor, then
        /// sets only the attributes present in the XML, which raises just their flags.
        /// </summary>
        public ImageContentBackColor() {
        }
        
        /// <summary>
        /// Written as an XML attribute only while aSpecified is true, following the XmlSerializer
        /// rule for a matching bool property whose name ends in Specified.
        /// </summary>
        [XmlAttributeAttribute()]
        public int a {
            get {
                return this.__a;
            }
            set {
                // Any assignment, including 0, marks the value as present in the next line.
                this.__a = value;
                this.__aSpecified = true;
            }
        }
        
        /// <summary>
        /// Marked XmlIgnore so the flag itself is never written. Setting it false hides a from
        /// serialization and from aComparer without clearing __a.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool aSpecified {
            get {
                return this.__aSpecified;
            }
            set {
                this.__aSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as a: any assignment to r raises rSpecified.
        /// </summary>
        [XmlAttributeAttribute()]
        public int r {
            get {
                return this.__r;
            }
            set {
                this.__r = value;
                this.__rSpecified = true;
            }
        }
        
        /// <summary>
        /// Setting this false makes r unset for serialization and for rComparer while keeping the
        /// stored number.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool rSpecified {
            get {
                return this.__rSpecified;
            }
            set {
                this.__rSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as a: any assignment to g raises gSpecified.
        /// </summary>
        [XmlAttributeAttribute()]
        public int g {
            get {
                return this.__g;
            }
            set {
                this.__g = value;
                this.__gSpecified = true;
            }
        }
        
        /// <summary>
        /// Setting this false makes g unset for serialization and for gComparer while keeping the
        /// stored number.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool gSpecified {
            get {
                return this.__gSpecified;
            }
            set {
                this.__gSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as a: any assignment to b raises bSpecified.
        /// </summary>
        [XmlAttributeAttribute()]
        public int b {
            get {
                return this.__b;
            }
            set {
                this.__b = value;
                this.__bSpecified = true;
            }
        }
        
        /// <summary>
        /// Setting this false makes b unset for serialization and for bComparer while keeping the
        /// stored number.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool bSpecified {
            get {
                return this.__bSpecified;
            }
            set {
                this.__bSpecified = value;
            }
        }
        
        #region ICloneable Members    
        
        /// <summary>
        /// Copies the eight fields directly instead of using the setters, so the copy keeps each
        /// flag as it is rather than forcing it true. All fields are value types, so the copy
        /// shares no state with the original.
        /// </summary>
        public virtual object Clone() {
            ImageContentBackColor newInstance = new ImageContentBackColor();
            newInstance.__a = this.__a;
            newInstance.__g = this.__g;
            newInstance.__bSpecified = this.__bSpecified;
            newInstance.__r = this.__r;
            newInstance.__gSpecified = this.__gSpecified;
            newInstance.__rSpecified = this.__rSpecified;
            newInstance.__aSpecified = this.__aSpecified;
            newInstance.__b = this.__b;
            return newInstance;
        }
        
        #endregion      
        
        /// <summary>
        /// Matches one sort term at a time: an optional run of '!', then a word, then optionally a
        /// balanced parenthesised part. IgnorePatternWhitespace lets the pattern span lines. Inside
        /// the parentheses, (?&lt;DEPTH&gt;) pushes on each '(' and (?&lt;-DEPTH&gt;) pops on each
        /// ')', and (?(DEPTH)(?!)) fails the match if any '(' is left open. The atomic group stops
        /// backtracking into text already consumed.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
[^()]+
|\( (?<DEPTH>)
|\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        
        /// <summary>
        /// Builds a comparer for a sort expression such as "r,!g". Each term names a member, and a
        /// leading '!' reverses that member's direction relative to descending. The given
        /// chainedComparer, which may be null, settles whatever all named members leave tied.
        /// Non-word characters between terms fall outside every match, so the separator does not
        /// matter.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
            IComparer currentComparer = chainedComparer;
            // A null sortExpression makes Regex.Matches throw ArgumentNullException before the
            // checks below.
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            
            // An expression with no word characters, such as an empty string or a lone "!", yields
            // no matches and is rejected here.
            if (matches.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            
            // Walks the terms from last to first and wraps each new comparer around the one built
            // so far, so the first term ends up outermost and is compared first. For "r,!g" with
            // descending false, gComparer(inverse true, chained = chainedComparer) is built first.
            // Then rComparer(false, chained = that gComparer) is built, giving r ascending, then g
            // descending, then chainedComparer.
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                // For the parenthesised form, such as "a(x)", this holds the word before the
                // parenthesis.
                string memberName = match.Groups["member"].Value;
                
                if (match.Groups["subexpression"].Success)
                {
                    string subExpression = match.Groups["subexpression"].Value;
                }
                
                bool inverse;
                
                // A '!' flips the direction for this term only: with descending true the term
                // sorts ascending, and with descending false it sorts descending.
                if (match.Groups["inverse"].Success)
                {
                    if (descending) {
                        inverse = false;
                    }
                    else {
                        inverse = true;
                    }
                }
                else {
                    inverse = descending;
                }
                
                // Names are matched case-sensitively against the four members. Any other word,
                // including "A", throws, so one unknown term rejects the whole expression.
                if ((memberName == "a"))
                {
                    currentComparer = new aComparer(inverse, null, currentComparer);
                }
                else
                {
                    if ((memberName == "g"))
                    {
                        currentComparer = new gComparer(inverse, null, currentComparer);
                    }
                    else
                    {
                        if ((memberName == "r"))
                        {
                            currentComparer = new rComparer(inverse, null, currentComparer);
                        }
                        else
                        {
                            if ((memberName == "b"))
                            {
                                currentComparer = new bComparer(inverse, null, currentComparer);
                            }
                            else
                            {
                                throw new ArgumentException("invalid sort expression", "sortExpression");
                            }
                        }
                    }
                }
                currentComparer = currentComparer;
            }
            
            // Not null here: at least one match exists, and each match either wraps a new comparer
            // around the previous one or throws.
            return currentComparer;
        }
        
        /// <summary>
        /// Orders ImageContentBackColor objects by a, treating an unset a as null, and defers ties
        /// to an optional chained comparer. GetComparer links several such comparers into one
        /// chain.
        /// </summary>
        public class aComparer : IComparer {
            
            /// <summary>
            /// 1 for ascending, -1 for descending. Every non-zero member result is multiplied by
            /// it.
            /// </summary>
            private short sortOrder;
            
            /// <summary>
            /// Compares the two boxed member values. It is Comparer.Default when no comparer is
            /// passed in.
            /// </summary>
            private IComparer memberComparer;
            
            /// <summary>
            /// Receives the whole objects, not just the members, when a ties. Null ends the chain
            /// with a result of 0.
            /// </summary>
            private IComparer chainedComparer;
            
            /// <summary>
            /// The shorter constructors fill in ascending order, Comparer.Default and no chained
            /// comparer where those arguments are left out.
            /// </summary>
            public aComparer() : 
                    this(false, null) {
            }
            
            public aComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public aComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public aComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public aComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            /// Shared instances that use Comparer.Default and have no chained comparer, so they
            /// break no ties on a.
            /// </summary>
            public static IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            public static IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Null objects come before non-null ones in ascending order and after them in
            /// descending order: with sortOrder -1, a null o1 gives 1.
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
                
                // A non-null argument of any other type throws InvalidCastException.
                ImageContentBackColor obj1 = ((ImageContentBackColor)(o1));
                ImageContentBackColor obj2 = ((ImageContentBackColor)(o2));
                object obj1Member;
                // An unset a becomes null, and Comparer.Default ranks null below any value.
                // Objects without a therefore sort ahead of those with one when ascending, and two
                // unset values tie.
                if ((obj1.aSpecified == true)) {
                    obj1Member = obj1.a;
                }
                else {
                    obj1Member = null;
                }
                object obj2Member;
                if ((obj2.aSpecified == true)) {
                    obj2Member = obj2.a;
                }
                else {
                    obj2Member = null;
                }
                // Example: a = 5 against a = 3 gives a positive result. Descending multiplies it
                // by -1, so the object holding 5 sorts first.
                int result = this.memberComparer.Compare(obj1Member, obj2Member);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            
            private static IComparer _Ascending = new ImageContentBackColor.aComparer(false);
            
            private static IComparer _Descending = new ImageContentBackColor.aComparer(true);
        }
        
        /// <summary>
        /// Same scheme as aComparer, keyed on g and gSpecified.
        /// </summary>
        public class gComparer : IComparer {
            
            private short sortOrder;
            
            private IComparer memberComparer;
            
            private IComparer chainedComparer;
            
            public gComparer() : 
                    this(false, null) {
            }
            
            public gComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public gComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public gComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public gComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            
            public static IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            public static IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            public virtual int Compare(object o1, object o2) {
                // Null objects go first when ascending and last when descending, before any cast
                // is attempted.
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
                
                ImageContentBackColor obj1 = ((ImageContentBackColor)(o1));
                ImageContentBackColor obj2 = ((ImageContentBackColor)(o2));
                object obj1Member;
                // An unset g compares as null, which ranks below every set value before the
                // direction is applied.
                if ((obj1.gSpecified == true)) {
                    obj1Member = obj1.g;
                }
                else {
                    obj1Member = null;
                }
                object obj2Member;
                if ((obj2.gSpecified == true)) {
                    obj2Member = obj2.g;
                }
                else {
                    obj2Member = null;
                }
                // A tie on g, including both values unset, passes the original objects on to the
                // next comparer.
                int result = this.memberComparer.Compare(obj1Member, obj2Member);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            
            private static IComparer _Ascending = new ImageContentBackColor.gComparer(false);
            
            private static IComparer _Descending = new ImageContentBackColor.gComparer(true);
        }
        
        /// <summary>
        /// Same scheme as aComparer, keyed on r and rSpecified.
        /// </summary>
        public class rComparer : IComparer {
            
            private short sortOrder;
            
            private IComparer memberComparer;
            
            private IComparer chainedComparer;
            
            public rComparer() : 
                    this(false, null) {
            }
            
            public rComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public rComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public rComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public rComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            
            public static IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            public static IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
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
                
                ImageContentBackColor obj1 = ((ImageContentBackColor)(o1));
                ImageContentBackColor obj2 = ((ImageContentBackColor)(o2));
                object obj1Member;
                // An unset r compares as null, so it ranks below any set r before sortOrder is
                // applied.
                if ((obj1.rSpecified == true)) {
                    obj1Member = obj1.r;
                }
                else {
                    obj1Member = null;
                }
                object obj2Member;
                if ((obj2.rSpecified == true)) {
                    obj2Member = obj2.r;
                }
                else {
                    obj2Member = null;
                }
                // A non-zero result is flipped by sortOrder; zero defers to chainedComparer or
                // ends the chain with 0.
                int result = this.memberComparer.Compare(obj1Member, obj2Member);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            
            private static IComparer _Ascending = new ImageContentBackColor.rComparer(false);
            
            private static IComparer _Descending = new ImageContentBackColor.rComparer(true);
        }
        
        /// <summary>
        /// Same scheme as aComparer, keyed on b and bSpecified.
        /// </summary>
        public class bComparer : IComparer {
            
            private short sortOrder;
            
            private IComparer memberComparer;
            
            private IComparer chainedComparer;
            
            public bComparer() : 
                    this(false, null) {
            }
            
            public bComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public bComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public bComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public bComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            
            public static IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            public static IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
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
                
                ImageContentBackColor obj1 = ((ImageContentBackColor)(o1));
                ImageContentBackColor obj2 = ((ImageContentBackColor)(o2));
                object obj1Member;
                // An unset b compares as null, so it ranks below any set b before sortOrder is
                // applied.
                if ((obj1.bSpecified == true)) {
                    obj1Member = obj1.b;
                }
                else {
                    obj1Member = null;
                }
                object obj2Member;
                if ((obj2.bSpecified == true)) {
                    obj2Member = obj2.b;
                }
                else {
                    obj2Member = null;
                }
                // Example: b = 0 (set) against an unset b is positive, so ascending order places
                // the unset one first.
                int result = this.memberComparer.Compare(obj1Member, obj2Member);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            
            /// <summary>
            /// Shared instances built once when bComparer is first used, with no chained comparer.
            /// </summary>
            private static IComparer _Ascending = new ImageContentBackColor.bComparer(false);
            
            private static IComparer _Descending = new ImageContentBackColor.bComparer(true);
        }
    }
}
