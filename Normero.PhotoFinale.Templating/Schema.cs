/*
 * Defines two XML-serializable holders for page settings: one with four int attributes and one
 * with float width and height. Each attribute is paired with a flag that records whether it was
 * set. Assigning an attribute through its property raises the flag. XmlSerializer follows the
 * nameSpecified convention, writing an attribute only when its flag is true and setting the flag
 * when it reads one. Each holder nests one IComparer per attribute, which treats unset values as
 * null and can pass ties to a chained comparer. A static GetComparer parses a text sort expression
 * into such a chain, with the first named attribute outermost.
 */
namespace Normero.PhotoFinale.Templating {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Holds four int attributes, each with a presence flag, plus comparers for sorting collections
    /// of these objects by one or more of those attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class PageDefinitionBackColor : System.ICloneable {
        
        /// <summary>
        /// Backing value for a. It stays 0 until assigned, and 0 alone does not show whether the
        /// attribute was given; __aSpecified records that.
        /// </summary>
        protected int __a;
        
        /// <summary>
        /// Becomes true once a is assigned through its property or the four-argument constructor,
        /// or when set directly through aSpecified. XML writing and aComparer both consult it.
        /// </summary>
        protected bool __aSpecified;
        
        /// <summary>
        /// Same value and flag pairing as __a and __aSpecified, here for r; the g and b pairs below
        /// follow the same rule.
        /// </summary>
        protected int __r;
        
        protected bool __rSpecified;
        
        protected int __g;
        
        protected bool __gSpecified;
        
        protected int __b;
        
        protected bool __bSpecified;
        
        /// <summary>
        /// Assigns through the properties rather than the fields, so all four Specified flags
        /// become true. For example, new PageDefinitionBackColor(0, 0, 0, 0) still marks every
        /// attribute as present and writes all four.
        /// </summary>
        public PageDefinitionBackColor(int a, int r, int g, int b) {
            this.a = a;
            this.r = r;
            this.g = g;
            this.b = b;
        }
        
        /// <summary>
        /// Leaves every value at 0 and every flag false, so an instance that is never assigned
        /// reports all attributes as absent. XmlSerializer needs this parameterless constructor to
        /// create instances when reading.
        /// </summary>
        public PageDefinitionBackColor() {
        }

        /// <summary>
        /// Written as an XML attribute named a. The setter raises __aSpecified on every assignment,
        /// so even assigning 0 marks the attribute as present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int a {
            get {
                return this.__a;
            }
            set {
                this.__a = value;
                this.__aSpecified = true;
            }
        }
        
        /// <summary>
        /// Kept out of the XML by XmlIgnore, but XmlSerializer reads it to decide whether a is
        /// written. Setting it to false does not clear __a, so setting it back to true brings the
        /// old number back.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aSpecified {
            get {
                return this.__aSpecified;
            }
            set {
                this.__aSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as a: the value is stored in __r, and any assignment flags it as present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int r {
            get {
                return this.__r;
            }
            set {
                this.__r = value;
                this.__rSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rSpecified {
            get {
                return this.__rSpecified;
            }
            set {
                this.__rSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as a, for g.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int g {
            get {
                return this.__g;
            }
            set {
                this.__g = value;
                this.__gSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gSpecified {
            get {
                return this.__gSpecified;
            }
            set {
                this.__gSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as a, for b.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int b {
            get {
                return this.__b;
            }
            set {
                this.__b = value;
                this.__bSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bSpecified {
            get {
                return this.__bSpecified;
            }
            set {
                this.__bSpecified = value;
            }
        }

        /// <summary>
        /// Copies the backing fields directly instead of using the setters, so each flag carries
        /// over unchanged. An original with a = 5 but aSpecified false gives a copy that also
        /// reports a as absent. All fields are value types, so later changes to either object do
        /// not affect the other.
        /// </summary>
        public virtual object Clone() {
            PageDefinitionBackColor other = new PageDefinitionBackColor();
            other.__a = __a;
            other.__g = __g;
            other.__bSpecified = __bSpecified;
            other.__r = __r;
            other.__gSpecified = __gSpecified;
            other.__rSpecified = __rSpecified;
            other.__aSpecified = __aSpecified;
            other.__b = __b;
            return other;
        }

        /// <summary>
        /// Orders PageDefinitionBackColor instances by a alone, treating an unset a as null. When
        /// the a values compare equal, it passes the decision to an optional chained comparer.
        /// </summary>
        public class aComparer : System.Collections.IComparer {
            
            /// <summary>
            /// Holds either 1 or -1. Every non-zero result is multiplied by it, which reverses the
            /// whole ordering, including where null objects and unset values land.
            /// </summary>
            private short sortOrder;
            
            /// <summary>
            /// Compares the two extracted a values, each a boxed int or null. It defaults to
            /// Comparer.Default, which places null before any value.
            /// </summary>
            private System.Collections.IComparer memberComparer;
            
            /// <summary>
            /// A tie-breaker consulted only when the a values compare equal. When it is null, the
            /// chain ends and equal values return 0.
            /// </summary>
            private System.Collections.IComparer chainedComparer;
            
            public aComparer() : 
                    this(false, null) {
            }
            
            public aComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public aComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public aComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// Every shorter constructor forwards here. Omitted arguments mean ascending order,
            /// Comparer.Default and no chain.
            /// </summary>
            public aComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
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
            /// Shared instances with no chain. Their fields are set only in the constructor, so the
            /// same instance can serve repeated sorts.
            /// </summary>
            private static System.Collections.IComparer _Ascending = new PageDefinitionBackColor.aComparer(false);
            
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            private static System.Collections.IComparer _Descending = new PageDefinitionBackColor.aComparer(true);
            
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Null objects come first in ascending order and last in descending order. (null, x)
            /// returns -1 * sortOrder, which is -1 ascending and 1 descending; two nulls compare
            /// equal.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if ((o1 == null)) {
                    if ((o2 == null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                else {
                    if ((o2 == null)) {
                        return this.sortOrder;
                    }
                }
                // A non-null argument of any other type makes these casts throw
                // InvalidCastException.
                PageDefinitionBackColor x = ((PageDefinitionBackColor)(o1));
                PageDefinitionBackColor y = ((PageDefinitionBackColor)(o2));
                // An unset a becomes null instead of its stored value, so unset sorts before set.
                // For example, x with a unset and y with a = 0 compare as -1 in ascending order,
                // not as equal.
                object x_a;
                if (x.aSpecified) {
                    x_a = x.a;
                }
                else {
                    x_a = null;
                }
                object y_a;
                if (y.aSpecified) {
                    y_a = y.a;
                }
                else {
                    y_a = null;
                }
                // If the custom memberComparer cannot handle null, unset values reach it as null
                // and may throw.
                int c = memberComparer.Compare(x_a, y_a);
                // On a tie, the chained comparer receives the original objects, not the extracted
                // values, and its result is returned without applying this sortOrder. Each link in
                // a chain therefore keeps its own direction.
                if ((c == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    // For example, x.a = 3 and y.a = 7 give c = -1. Ascending returns -1 and
                    // descending returns 1.
                    return (c * this.sortOrder);
                }
            }
            
        }
        
        /// <summary>
        /// Built like aComparer, but the key is g and its gSpecified flag. Unset g values count as
        /// null and sort first in ascending order.
        /// </summary>
        public class gComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            public gComparer() : 
                    this(false, null) {
            }
            
            public gComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public gComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public gComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// Descending order sets sortOrder to -1, and a null memberComparer falls back to
            /// Comparer.Default.
            /// </summary>
            public gComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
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
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionBackColor.gComparer(false);
            
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            private static System.Collections.IComparer _Descending = new PageDefinitionBackColor.gComparer(true);
            
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            public virtual int Compare(object o1, object o2) {
                if ((o1 == null)) {
                    if ((o2 == null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                else {
                    if ((o2 == null)) {
                        return this.sortOrder;
                    }
                }
                // Either argument being a different non-null type makes the cast throw.
                PageDefinitionBackColor x = ((PageDefinitionBackColor)(o1));
                PageDefinitionBackColor y = ((PageDefinitionBackColor)(o2));
                // An unset g becomes null, so it is never compared by its stored number.
                object x_g;
                if (x.gSpecified) {
                    x_g = x.g;
                }
                else {
                    x_g = null;
                }
                object y_g;
                if (y.gSpecified) {
                    y_g = y.g;
                }
                else {
                    y_g = null;
                }
                // Ties go to the chained comparer with the original objects. Otherwise the sign is
                // flipped when descending, so g values 10 and 4 give 1 ascending and -1
                // descending.
                int c = memberComparer.Compare(x_g, y_g);
                if ((c == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (c * this.sortOrder);
                }
            }
            
        }
        
        /// <summary>
        /// Built like aComparer, but the key is r and its rSpecified flag.
        /// </summary>
        public class rComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            public rComparer() : 
                    this(false, null) {
            }
            
            public rComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public rComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public rComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public rComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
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
            /// Preconstructed ascending and descending instances without a chain, shared by every
            /// caller.
            /// </summary>
            private static System.Collections.IComparer _Ascending = new PageDefinitionBackColor.rComparer(false);
            
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            private static System.Collections.IComparer _Descending = new PageDefinitionBackColor.rComparer(true);
            
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Null objects sort before non-null ones in ascending order and after them in
            /// descending order.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if ((o1 == null)) {
                    if ((o2 == null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                else {
                    if ((o2 == null)) {
                        return this.sortOrder;
                    }
                }
                PageDefinitionBackColor x = ((PageDefinitionBackColor)(o1));
                PageDefinitionBackColor y = ((PageDefinitionBackColor)(o2));
                // Only a set r contributes its number; an unset r compares as null.
                object x_r;
                if (x.rSpecified) {
                    x_r = x.r;
                }
                else {
                    x_r = null;
                }
                object y_r;
                if (y.rSpecified) {
                    y_r = y.r;
                }
                else {
                    y_r = null;
                }
                // When the r values are equal and no chain was given, the objects count as equal
                // for this sort.
                int c = memberComparer.Compare(x_r, y_r);
                if ((c == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (c * this.sortOrder);
                }
            }
            
        }
        
        /// <summary>
        /// Built like aComparer, but the key is b and its bSpecified flag.
        /// </summary>
        public class bComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            public bComparer() : 
                    this(false, null) {
            }
            
            public bComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public bComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public bComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public bComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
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
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionBackColor.bComparer(false);
            
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            private static System.Collections.IComparer _Descending = new PageDefinitionBackColor.bComparer(true);
            
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Null objects are handled before the cast, so only two non-null objects reach the b
            /// comparison.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if ((o1 == null)) {
                    if ((o2 == null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                else {
                    if ((o2 == null)) {
                        return this.sortOrder;
                    }
                }
                PageDefinitionBackColor x = ((PageDefinitionBackColor)(o1));
                PageDefinitionBackColor y = ((PageDefinitionBackColor)(o2));
                // An unset b becomes null, which Comparer.Default orders ahead of any int.
                object x_b;
                if (x.bSpecified) {
                    x_b = x.b;
                }
                else {
                    x_b = null;
                }
                object y_b;
                if (y.bSpecified) {
                    y_b = y.b;
                }
                else {
                    y_b = null;
                }
                // A non-zero result is scaled by sortOrder. A zero result is passed to the chained
                // comparer when there is one.
                int c = memberComparer.Compare(x_b, y_b);
                if ((c == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (c * this.sortOrder);
                }
            }
            
        }

        /// <summary>
        /// Matches one sort term at a time: a run of '!' characters, then a word, optionally
        /// followed by a parenthesised argument whose nested parentheses must balance. DEPTH is
        /// pushed on each '(' and popped on each ')', and (?(DEPTH)(?!)) rejects a match that
        /// leaves any open. IgnorePatternWhitespace makes the spaces and line breaks in the pattern
        /// insignificant. Text between terms, such as commas, is not part of any match.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
                \((?<subexpression>
                (?>
                 [^()]+
                 |\( (?<DEPTH>)
                 |\) (?<-DEPTH>)
                )*(?(DEPTH)(?!))
                )\)
                |(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));

        /// <summary>
        /// Builds a comparer chain from an expression such as "r, !g". The regex finds each term
        /// and skips whatever lies between terms. The last term is wrapped first, so the first term
        /// ends up outermost and decides the order, while later terms only break ties. The caller's
        /// chainedComparer, which may be null, sits innermost as the final tie-breaker.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection mc = PageDefinitionBackColor.GetComparer_Expression.Matches(sortExpression);
            // An expression with no word characters, such as an empty string, gives no match and
            // is rejected here. A null expression makes Regex.Matches throw ArgumentNullException
            // first.
            if ((mc.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            else {
                // Walking the matches backwards lets each new comparer take the one built before
                // it as its chain. For "r,!g", the g comparer is built first and the r comparer
                // then wraps it.
                for (int i = (mc.Count - 1); (0 <= i); i = (i - 1)) {
                    System.Text.RegularExpressions.Match m = mc[i];
                    string member = m.Groups["member"].Value;
                    if (m.Groups["subexpression"].Success) {
                        string subexpression = m.Groups["subexpression"].Value;
                    }
                    bool invert;
                    // A leading '!' reverses the caller's direction for this term only. The group
                    // succeeds for one or more '!', so "!!g" behaves like "!g". With descending
                    // false, "r,!g" sorts r ascending and g descending.
                    if (m.Groups["inverse"].Success) {
                        if ((descending == true)) {
                            invert = false;
                        }
                        else {
                            invert = true;
                        }
                    }
                    else {
                        invert = descending;
                    }
                    // Member names are matched case-sensitively with ==, so "A" is rejected. Any
                    // unknown name throws, even after valid terms, and no partial chain is
                    // returned. Passing null as the member comparer gives each link
                    // Comparer.Default.
                    if ((member == "a")) {
                        comparer = new PageDefinitionBackColor.aComparer(invert, null, comparer);
                    }
                    else {
                        if ((member == "g")) {
                            comparer = new PageDefinitionBackColor.gComparer(invert, null, comparer);
                        }
                        else {
                            if ((member == "r")) {
                                comparer = new PageDefinitionBackColor.rComparer(invert, null, comparer);
                            }
                            else {
                                if ((member == "b")) {
                                    comparer = new PageDefinitionBackColor.bComparer(invert, null, comparer);
                                }
                                else {
                                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                                }
                            }
                        }
                    }
                }
            }
            // Returns the outermost comparer. This is never just the caller's chainedComparer,
            // because at least one match exists and each match either adds a comparer or throws.
            return comparer;
        }
    }
    
    /// <summary>
    /// Holds float width and height with the same value and flag pairing, cloning, per-member
    /// comparers and sort-expression parsing as PageDefinitionBackColor.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class PageDefinitionSize : System.ICloneable {
        
        /// <summary>
        /// Backing width value. It stays 0 until assigned, with __widthSpecified recording whether
        /// a width was given.
        /// </summary>
        protected float __width;
        
        /// <summary>
        /// Becomes true through the width setter or the two-argument constructor, or when assigned
        /// through widthSpecified.
        /// </summary>
        protected bool __widthSpecified;
        
        protected float __height;
        
        protected bool __heightSpecified;
        
        /// <summary>
        /// Assigns through the setters, so both flags become true. new PageDefinitionSize(0, 0)
        /// still marks both attributes as present.
        /// </summary>
        public PageDefinitionSize(float width, float height) {
            this.width = width;
            this.height = height;
        }
        
        /// <summary>
        /// Leaves both flags false, so neither attribute is written until it is assigned.
        /// XmlSerializer uses this constructor when reading.
        /// </summary>
        public PageDefinitionSize() {
        }

        /// <summary>
        /// Written as an XML attribute. Any assignment, including 0, raises __widthSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float width {
            get {
                return this.__width;
            }
            set {
                this.__width = value;
                this.__widthSpecified = true;
            }
        }
        
        /// <summary>
        /// XmlSerializer reads this to decide whether width is written, and sets it when width is
        /// read. Clearing it leaves the stored width unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.__widthSpecified;
            }
            set {
                this.__widthSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as width: assigning height always flags it as present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float height {
            get {
                return this.__height;
            }
            set {
                this.__height = value;
                this.__heightSpecified = true;
            }
        }
        
        /// <summary>
        /// Controls whether height is written. Setting it false does not reset the stored value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.__heightSpecified;
            }
            set {
                this.__heightSpecified = value;
            }
        }

        /// <summary>
        /// Copies values and flags field by field without using the setters, so an absent attribute
        /// stays absent in the copy.
        /// </summary>
        public virtual object Clone() {
            PageDefinitionSize other = new PageDefinitionSize();
            other.__width = __width;
            other.__widthSpecified = __widthSpecified;
            other.__height = __height;
            other.__heightSpecified = __heightSpecified;
            return other;
        }

        /// <summary>
        /// Orders PageDefinitionSize instances by width. An unset width counts as null and
        /// therefore comes ahead of any set width in ascending order.
        /// </summary>
        public class widthComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            public widthComparer() : 
                    this(false, null) {
            }
            
            public widthComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public widthComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public widthComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// Descending order sets sortOrder to -1, and a null memberComparer falls back to
            /// Comparer.Default.
            /// </summary>
            public widthComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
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
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionSize.widthComparer(false);
            
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            private static System.Collections.IComparer _Descending = new PageDefinitionSize.widthComparer(true);
            
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Set widths are compared as boxed floats, so Comparer.Default uses float ordering.
            /// Under it, NaN sorts before every other number and compares equal to another NaN.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if ((o1 == null)) {
                    if ((o2 == null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                else {
                    if ((o2 == null)) {
                        return this.sortOrder;
                    }
                }
                PageDefinitionSize x = ((PageDefinitionSize)(o1));
                PageDefinitionSize y = ((PageDefinitionSize)(o2));
                object x_width;
                if (x.widthSpecified) {
                    x_width = x.width;
                }
                else {
                    x_width = null;
                }
                object y_width;
                if (y.widthSpecified) {
                    y_width = y.width;
                }
                else {
                    y_width = null;
                }
                // For widths 210.5 and 148, c is 1. Ascending returns 1 and descending returns -1;
                // equal widths defer to the chain.
                int c = memberComparer.Compare(x_width, y_width);
                if ((c == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (c * this.sortOrder);
                }
            }
            
        }
        
        /// <summary>
        /// Built like widthComparer, but the key is height and its heightSpecified flag.
        /// </summary>
        public class heightComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            public heightComparer() : 
                    this(false, null) {
            }
            
            public heightComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public heightComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public heightComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public heightComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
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
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionSize.heightComparer(false);
            
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            private static System.Collections.IComparer _Descending = new PageDefinitionSize.heightComparer(true);
            
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Null objects sort first in ascending order and last in descending order, before any
            /// height is read.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if ((o1 == null)) {
                    if ((o2 == null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                else {
                    if ((o2 == null)) {
                        return this.sortOrder;
                    }
                }
                PageDefinitionSize x = ((PageDefinitionSize)(o1));
                PageDefinitionSize y = ((PageDefinitionSize)(o2));
                // An unset height becomes null, so it sorts ahead of even a negative set height in
                // ascending order.
                object x_height;
                if (x.heightSpecified) {
                    x_height = x.height;
                }
                else {
                    x_height = null;
                }
                object y_height;
                if (y.heightSpecified) {
                    y_height = y.height;
                }
                else {
                    y_height = null;
                }
                // On a tie, the chained comparer gets the original objects and its own direction
                // is kept unchanged.
                int c = memberComparer.Compare(x_height, y_height);
                if ((c == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return (c * this.sortOrder);
                }
            }
            
        }

        /// <summary>
        /// Same pattern as in PageDefinitionBackColor; this type keeps its own compiled instance.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
                \((?<subexpression>
                (?>
                 [^()]+
                 |\( (?<DEPTH>)
                 |\) (?<-DEPTH>)
                )*(?(DEPTH)(?!))
                )\)
                |(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));

        /// <summary>
        /// Accepts only width and height as member names. For example, "height,!width" with
        /// descending true sorts by height descending and breaks ties on width ascending.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection mc = PageDefinitionSize.GetComparer_Expression.Matches(sortExpression);
            if ((mc.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            else {
                for (int i = (mc.Count - 1); (0 <= i); i = (i - 1)) {
                    System.Text.RegularExpressions.Match m = mc[i];
                    string member = m.Groups["member"].Value;
                    if (m.Groups["subexpression"].Success) {
                        string subexpression = m.Groups["subexpression"].Value;
                    }
                    bool invert;
                    // One or more '!' before a term flip the caller's direction for that term
                    // alone.
                    if (m.Groups["inverse"].Success) {
                        if ((descending == true)) {
                            invert = false;
                        }
                        else {
                            invert = true;
                        }
                    }
                    else {
                        invert = descending;
                    }
                    // Comparison is case-sensitive, so "Width" falls through to the exception
                    // below.
                    if ((member == "width")) {
                        comparer = new PageDefinitionSize.widthComparer(invert, null, comparer);
                    }
                    else {
                        if ((member == "height")) {
                            comparer = new PageDefinitionSize.heightComparer(invert, null, comparer);
                        }
                        else {
                            throw new System.ArgumentException("invalid sort expression", "sortExpression");
                        }
                    }
                }
            }
            // Always a comparer built here, wrapping the caller's chainedComparer at its innermost
            // end.
            return comparer;
        }
    }
}
