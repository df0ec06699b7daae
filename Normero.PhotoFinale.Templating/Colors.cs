/*
 * Holds template color and font list data for XML serialization, and builds sort comparers for
 * that data from short text expressions. TemplateColorListColor keeps four integer attributes,
 * each with a flag that records whether it was set. TemplateColorList and TemplateFontList hold a
 * string plus string and color collections. Each of the three classes parses a sort expression in
 * its static GetComparer with the same regular expression, then builds a chain of nested
 * comparers, one per term. In that chain, each link compares one member and hands ties to the next
 * link. Clone copies an object's fields into a new instance, and the Color collection is the only
 * member it clones rather than shares.
 */
namespace Normero.PhotoFinale.Templating {
    using System.Xml.Serialization;

    /// <summary>
    /// Describes one color entry whose four int values are written as the XML attributes a, r, g
    /// and b. Each value has a paired Specified flag, following the XmlSerializer convention where
    /// a bool property named after a member plus Specified decides whether that member is written
    /// and is set when the member is read back. Because of this, a value that was never set stays
    /// out of the XML instead of appearing as 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.normero.com/template")]
    [System.SerializableAttribute()]
    public class TemplateColorListColor : System.ICloneable {
        
        /// <summary>
        /// Backing field for a; it stays 0 until assigned, and only __aSpecified tells a real 0
        /// apart from a value that was never set.
        /// </summary>
        protected int __a;

        /// <summary>
        /// True once a has been assigned through its property, or when the flag is set directly;
        /// the comparers read this flag and treat false as a missing value.
        /// </summary>
        protected bool __aSpecified;

        /// <summary>
        /// Backing fields for r, g and b follow the same pattern as __a, each paired with its own
        /// flag.
        /// </summary>
        protected int __r;

        protected bool __rSpecified;

        protected int __g;

        protected bool __gSpecified;

        protected int __b;

        protected bool __bSpecified;

        /// <summary>
        /// Assigns through the properties rather than the fields, so all four Specified flags end
        /// up true, even for values of 0.
        /// </summary>
        public TemplateColorListColor(int a, int r, int g, int b) {
            this.a = a;
            this.r = r;
            this.g = g;
            this.b = b;
        }
        
        /// <summary>
        /// Leaves every value at 0 and every flag false; XmlSerializer needs a public parameterless
        /// constructor to create instances while reading.
        /// </summary>
        public TemplateColorListColor() {
        }
        
        /// <summary>
        /// Setting a also sets aSpecified, so a caller who wants the value left out of the XML must
        /// clear aSpecified after the assignment, not before.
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
        /// XmlIgnore keeps the flag itself out of the XML, while XmlSerializer still uses it to
        /// decide whether to write a.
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
        /// Assigning r marks rSpecified true in the same way, so r then counts as present for
        /// serialization and for rComparer.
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
        /// Copies the backing fields directly instead of using the setters, so each Specified flag
        /// keeps its current value; going through the setters would mark all four as specified. The
        /// order of the copies has no effect, since no field depends on another.
        /// </summary>
        public virtual object Clone() {
            TemplateColorListColor t = new TemplateColorListColor();

            t.__a = this.__a;
            t.__g = this.__g;
            t.__bSpecified = this.__bSpecified;
            t.__r = this.__r;
            t.__gSpecified = this.__gSpecified;
            t.__rSpecified = this.__rSpecified;
            t.__aSpecified = this.__aSpecified;
            t.__b = this.__b;

            return t;
        }

        /// <summary>
        /// Splits a sort expression into terms. Each term is a word, optionally preceded by one or
        /// more '!' characters and optionally followed by a parenthesized subexpression whose
        /// parentheses must balance. The DEPTH group is pushed on each '(' and popped on each ')',
        /// and (?(DEPTH)(?!)) fails the match if a '(' is left open. The first alternative is tried
        /// first, so "Color(a(b))" yields member Color and subexpression "a(b)".
        /// IgnorePatternWhitespace makes the spaces and line breaks in the pattern insignificant,
        /// so '(' must follow the word directly.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression= new System.Text.RegularExpressions.Regex(
@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)",
            System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        
        /// <summary>
        /// Builds a comparer chain from sortExpression, with chainedComparer as the last
        /// tie-breaker. Regex.Matches scans the whole string and collects only the pieces that fit
        /// a term, so characters between terms, such as commas or spaces, are passed over. An empty
        /// string yields no match and throws ArgumentException, as does any member other than a, g,
        /// r or b, which are compared case-sensitively.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer= chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches;
            System.Text.RegularExpressions.Match m;
            System.Text.RegularExpressions.Group mgroup;
            
            matches= GetComparer_Expression.Matches(sortExpression);
            
            if ( matches.Count == 0) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            
            // Walks the terms from last to first, so each new comparer wraps the one built before
            // it. The first term ends up outermost and decides the order, and later terms only
            // break its ties. For "r g" with descending false, g is built first with the caller's
            // comparer behind it, then r with the g comparer behind it, giving r, then g, then the
            // caller's comparer.
            for ( int i= matches.Count - 1; i >= 0; i--) {
                m= matches[i];
                
                string member= m.Groups["member"].Value;
                string subexpression;
                
                mgroup= m.Groups["subexpression"];
                if ( mgroup.Success) {
                    subexpression= m.Groups["subexpression"].Value;
                } else {
                    subexpression= null;
                }
                
                // A leading '!' flips the direction chosen by descending for this term alone:
                // descending true with "!a" gives an ascending a comparer. Only whether the group
                // matched is checked, so "!!a" acts the same as "!a".
                bool inverse;
                mgroup= m.Groups["inverse"];
                if ( mgroup.Success) {
                    inverse= descending ? false : true;
                } else {
                    inverse= descending;
                }
                
                // Each link gets a null member comparer, so its constructor falls back to
                // Comparer.Default.
                if ( member == "a") {
                    comparer= new aComparer(inverse, null, comparer);
                } else if ( member == "g") {
                    comparer= new gComparer(inverse, null, comparer);
                } else if ( member == "r") {
                    comparer= new rComparer(inverse, null, comparer);
                } else if ( member == "b") {
                    comparer= new bComparer(inverse, null, comparer);
                } else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return comparer;
        }
        
        /// <summary>
        /// Orders TemplateColorListColor objects by a, then defers to the chained comparer on a
        /// tie. Every constructor overload ends in the three-argument one.
        /// </summary>
        public class aComparer : System.Collections.IComparer {
            /// <summary>
            /// Either 1 or -1; both the member result and the null-object results are multiplied by
            /// it, which reverses the order for descending.
            /// </summary>
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            /// <summary>
            /// Consulted only when the two a values compare equal; when it is null, a tie returns
            /// 0.
            /// </summary>
            private System.Collections.IComparer chainedComparer;

            public aComparer() : this(false, null) {
            }
            
            public aComparer(bool descending) : this(descending, null) {
            }

            public aComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) {
            }

            public aComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) {
            }            
            
            /// <summary>
            /// A null memberComparer becomes Comparer.Default here, and a null chainedComparer
            /// makes ties end the comparison with 0.
            /// </summary>
            public aComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    this.memberComparer= System.Collections.Comparer.Default;
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            /// <summary>
            /// These shared instances have no chained comparer, and their fields never change after
            /// construction, so they can be reused as single-key comparers.
            /// </summary>
            public static System.Collections.IComparer Ascending {
                get { return _Ascending; }
            }            
            
            public static System.Collections.IComparer Descending {
                get { return _Descending; }
            }
                        
            /// <summary>
            /// Static field initializers run before either property first reads these fields, so
            /// Ascending and Descending return the instances created here.
            /// </summary>
            private static System.Collections.IComparer _Ascending= new aComparer(false);
            private static System.Collections.IComparer _Descending= new aComparer(true);
            
            /// <summary>
            /// Null arguments are handled before any member is read: two nulls are equal, and a
            /// null object sorts first when ascending and last when descending, without reaching
            /// the chained comparer. A non-null argument that is not a TemplateColorListColor fails
            /// the cast with InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorListColor m1= (TemplateColorListColor) o1;
                TemplateColorListColor m2= (TemplateColorListColor) o2;
                
                // An unset a is compared as null rather than as its stored 0. With the default
                // member comparer, null ranks below any value, so with a unset on m1 and 5 on m2
                // the result is -1 ascending and 1 descending. Two unset values are equal and fall
                // through to the chain.
                object mem1;
                if ( m1.aSpecified) {
                    mem1= m1.a;
                } else {
                    mem1= null;
                }
                object mem2;
                if ( m2.aSpecified) {
                    mem2= m2.a;
                } else {
                    mem2= null;
                }
                
                // The int values reach the member comparer boxed as objects; Comparer.Default
                // compares them through their IComparable implementation.
                int result= memberComparer.Compare(mem1, mem2);
                
                // A tie returns the chained comparer's own result without multiplying by
                // sortOrder, since each link already applies its own direction.
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
       }
        
        /// <summary>
        /// Works like aComparer but is keyed on g and gSpecified, with the same null handling,
        /// direction and chaining.
        /// </summary>
        public class gComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;

            public gComparer() : this(false, null) {
            }
            
            public gComparer(bool descending) : this(descending, null) {
            }

            public gComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) {
            }

            public gComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) {
            }            
            
            public gComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    this.memberComparer= System.Collections.Comparer.Default;
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public static System.Collections.IComparer Ascending {
                get { return _Ascending; }
            }            
            
            public static System.Collections.IComparer Descending {
                get { return _Descending; }
            }
                        
            private static System.Collections.IComparer _Ascending= new gComparer(false);
            private static System.Collections.IComparer _Descending= new gComparer(true);
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorListColor m1= (TemplateColorListColor) o1;
                TemplateColorListColor m2= (TemplateColorListColor) o2;
                
                // Reads g only when gSpecified is true, so a g explicitly set to 0 sorts apart
                // from, and after, a g that was never set when ascending.
                object mem1;
                if ( m1.gSpecified) {
                    mem1= m1.g;
                } else {
                    mem1= null;
                }
                object mem2;
                if ( m2.gSpecified) {
                    mem2= m2.g;
                } else {
                    mem2= null;
                }
                
                int result= memberComparer.Compare(mem1, mem2);
                
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
       }
        
        /// <summary>
        /// Works like aComparer but is keyed on r and rSpecified; GetComparer builds one for each
        /// "r" term.
        /// </summary>
        public class rComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;

            public rComparer() : this(false, null) {
            }
            
            public rComparer(bool descending) : this(descending, null) {
            }

            public rComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) {
            }

            public rComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) {
            }            
            
            public rComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    this.memberComparer= System.Collections.Comparer.Default;
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public static System.Collections.IComparer Ascending {
                get { return _Ascending; }
            }            
            
            public static System.Collections.IComparer Descending {
                get { return _Descending; }
            }
                        
            private static System.Collections.IComparer _Ascending= new rComparer(false);
            private static System.Collections.IComparer _Descending= new rComparer(true);
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorListColor m1= (TemplateColorListColor) o1;
                TemplateColorListColor m2= (TemplateColorListColor) o2;
                
                object mem1;
                if ( m1.rSpecified) {
                    mem1= m1.r;
                } else {
                    mem1= null;
                }
                object mem2;
                if ( m2.rSpecified) {
                    mem2= m2.r;
                } else {
                    mem2= null;
                }
                
                // With two set r values such as 3 and 7, the default comparer returns a negative
                // number, which stays negative ascending and turns positive descending.
                int result= memberComparer.Compare(mem1, mem2);
                
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
       }
        
        /// <summary>
        /// Works like aComparer but is keyed on b and bSpecified; its static Ascending and
        /// Descending instances are separate from those of the other three comparers.
        /// </summary>
        public class bComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;

            public bComparer() : this(false, null) {
            }
            
            public bComparer(bool descending) : this(descending, null) {
            }

            public bComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) {
            }

            public bComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) {
            }            
            
            public bComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    this.memberComparer= System.Collections.Comparer.Default;
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public static System.Collections.IComparer Ascending {
                get { return _Ascending; }
            }            
            
            public static System.Collections.IComparer Descending {
                get { return _Descending; }
            }
                        
            private static System.Collections.IComparer _Ascending= new bComparer(false);
            private static System.Collections.IComparer _Descending= new bComparer(true);
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorListColor m1= (TemplateColorListColor) o1;
                TemplateColorListColor m2= (TemplateColorListColor) o2;
                
                object mem1;
                if ( m1.bSpecified) {
                    mem1= m1.b;
                } else {
                    mem1= null;
                }
                object mem2;
                if ( m2.bSpecified) {
                    mem2= m2.b;
                } else {
                    mem2= null;
                }
                
                int result= memberComparer.Compare(mem1, mem2);
                
                // Equal b values, including two unset ones, pass the original objects to the
                // chained comparer so the next link can compare another member.
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
       }
    }

    /// <summary>
    /// Describes a color list: a List string, repeated Name strings and repeated Color entries.
    /// XmlElement on the two collections makes XmlSerializer write each item as its own Name or
    /// Color element directly under the list, with no wrapper element. List has no attribute, so it
    /// is written as a child element of the same name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.normero.com/template")]
    [System.SerializableAttribute()]
    public class TemplateColorList : System.ICloneable {
        
        protected string __List;

        protected System.Collections.Specialized.StringCollection __Name;

        protected TemplateColorListColorCollection __Color;

        /// <summary>
        /// Stores the given collection references as they are, without copying them, so the
        /// caller's collections and this object stay linked.
        /// </summary>
        public TemplateColorList(string list, System.Collections.Specialized.StringCollection name, TemplateColorListColorCollection color) {
            this.List = list;
            this.Name = name;
            this.Color = color;
        }
        
        public TemplateColorList() {
        }
        
        public string List {
            get {
                return this.__List;
            }
            set {
                this.__List = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public System.Collections.Specialized.StringCollection Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Color")]
        public TemplateColorListColorCollection Color {
            get {
                return this.__Color;
            }
            set {
                this.__Color = value;
            }
        }
        
        /// <summary>
        /// Color gets the result of the collection's own Clone and stays null when the source is
        /// null. Name, however, is the same StringCollection instance in both objects, so adding a
        /// name to the clone's Name also changes the original's.
        /// </summary>
        public virtual object Clone() {
            TemplateColorList t = new TemplateColorList();

            if (this.__Color != null) {
                t.__Color = (TemplateColorListColorCollection) this.__Color.Clone();
            }
            t.__List = this.__List;
            t.__Name = this.__Name;

            return t;
        }

        /// <summary>
        /// Same term pattern as in TemplateColorListColor; here the captured subexpression is
        /// passed on for a Color term.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression= new System.Text.RegularExpressions.Regex(
@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)",
            System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        
        /// <summary>
        /// Accepts the members List, Name and Color, case-sensitively; anything else, or an
        /// expression with no term at all, throws ArgumentException. Terms are chained last to
        /// first as in TemplateColorListColor.GetComparer, so "!Name List" with descending false
        /// sorts by Name descending, then by List ascending, then by chainedComparer.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer= chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches;
            System.Text.RegularExpressions.Match m;
            System.Text.RegularExpressions.Group mgroup;
            
            matches= GetComparer_Expression.Matches(sortExpression);
            
            if ( matches.Count == 0) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            
            for ( int i= matches.Count - 1; i >= 0; i--) {
                m= matches[i];
                
                string member= m.Groups["member"].Value;
                string subexpression;
                
                mgroup= m.Groups["subexpression"];
                if ( mgroup.Success) {
                    subexpression= m.Groups["subexpression"].Value;
                } else {
                    subexpression= null;
                }
                
                bool inverse;
                mgroup= m.Groups["inverse"];
                // As for color entries, '!' reverses the requested direction for this one term.
                if ( mgroup.Success) {
                    inverse= descending ? false : true;
                } else {
                    inverse= descending;
                }
                
                // NameComparer and ColorComparer here require a memberComparer and do not fall
                // back to a default one. This is because StringCollection and
                // TemplateColorListColorCollection are compared as whole collections: Name entry by
                // entry, Color by the sort expression in its parentheses, as in "Color(Length)".
                if ( member == "List") {
                    // The null member comparer makes ListComparer compare the List strings with
                    // Comparer.Default.
                    comparer= new ListComparer(inverse, null, comparer);
                } else if ( member == "Name") {
                    comparer= new NameComparer(inverse, new TemplateStartingPages.StringCollectionComparer(), comparer);
                } else if ( member == "Color") {
                    // The inner collection comparer is built with descending false and no chain of
                    // its own. Direction therefore comes only from this ColorComparer's sortOrder,
                    // so "!Color(...)" reverses the collection comparison once.
                    comparer= new ColorComparer(inverse, TemplateColorListColorCollection.GetComparer(subexpression, false, null), comparer);
                } else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return comparer;
        }
        
        /// <summary>
        /// Orders TemplateColorList objects by their List strings. With the default member
        /// comparer, strings compare by the current culture, and a null List ranks below any
        /// string.
        /// </summary>
        public class ListComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;

            public ListComparer() : this(false, null) {
            }
            
            public ListComparer(bool descending) : this(descending, null) {
            }

            public ListComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) {
            }

            public ListComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) {
            }            
            
            public ListComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    this.memberComparer= System.Collections.Comparer.Default;
                }
                
                this.chainedComparer= chainedComparer;
            }
            
            public static System.Collections.IComparer Ascending {
                get { return _Ascending; }
            }            
            
            public static System.Collections.IComparer Descending {
                get { return _Descending; }
            }
                        
            private static System.Collections.IComparer _Ascending= new ListComparer(false);
            private static System.Collections.IComparer _Descending= new ListComparer(true);
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorList m1= (TemplateColorList) o1;
                TemplateColorList m2= (TemplateColorList) o2;
                
                // List is passed as it is, so two lists whose List is null compare equal and go on
                // to the chained comparer.
                object mem1= m1.List;
                object mem2= m2.List;
                
                int result= memberComparer.Compare(mem1, mem2);
                
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
        }
        
        /// <summary>
        /// Orders TemplateColorList objects by their Name collections. Unlike ListComparer, it has
        /// no default member comparer and no shared Ascending or Descending instance, and every
        /// constructor requires a non-null memberComparer. GetComparer supplies a
        /// TemplateStartingPages.StringCollectionComparer.
        /// </summary>
        public class NameComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public NameComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) {
            }
            
            public NameComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) {
            }

            public NameComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) {
            }

            public NameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    throw new System.ArgumentNullException("memberComparer");
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorList m1= (TemplateColorList) o1;
                TemplateColorList m2= (TemplateColorList) o2;
                
                // The whole StringCollection objects, null ones included, go to memberComparer, so
                // how empty or null collections order is decided by that comparer.
                object mem1= m1.Name;
                object mem2= m2.Name;
                
                int result= memberComparer.Compare(mem1, mem2);
                
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
        }
                
        /// <summary>
        /// Orders TemplateColorList objects by their Color collections and requires a member
        /// comparer in the same way NameComparer does; GetComparer builds that comparer from the
        /// term's parenthesized subexpression.
        /// </summary>
        public class ColorComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public ColorComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) {
            }
            
            public ColorComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) {
            }

            public ColorComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) {
            }

            public ColorComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    throw new System.ArgumentNullException("memberComparer");
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateColorList m1= (TemplateColorList) o1;
                TemplateColorList m2= (TemplateColorList) o2;
                
                // Null Color collections are passed through to memberComparer, because the null
                // checks above cover only the TemplateColorList objects themselves.
                object mem1= m1.Color;
                object mem2= m2.Color;
                
                int result= memberComparer.Compare(mem1, mem2);
                
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
        }
    }

    /// <summary>
    /// Describes a font list: one Name string and repeated Font strings. XmlElement makes
    /// XmlSerializer write each font as its own Font element with no wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.normero.com/template")]
    [System.SerializableAttribute()]
    public class TemplateFontList : System.ICloneable {
        
        protected string __Name;

        protected System.Collections.Specialized.StringCollection __Font;

        /// <summary>
        /// Keeps the given StringCollection reference rather than a copy.
        /// </summary>
        public TemplateFontList(string name, System.Collections.Specialized.StringCollection font) {
            this.Name = name;
            this.Font = font;
        }
        
        public TemplateFontList() {
        }
        
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Font")]
        public System.Collections.Specialized.StringCollection Font {
            get {
                return this.__Font;
            }
            set {
                this.__Font = value;
            }
        }
        
        /// <summary>
        /// The clone shares the original's Font StringCollection, so changes to either collection
        /// show in both; only Name, a string, is independent.
        /// </summary>
        public virtual object Clone() {
            TemplateFontList t = new TemplateFontList();

            t.__Font = this.__Font;
            t.__Name = this.__Name;

            return t;
        }

        /// <summary>
        /// Same term pattern as the other two classes.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression= new System.Text.RegularExpressions.Regex(
@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)",
            System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        
        /// <summary>
        /// Accepts only Name and Font terms, chained last to first, with '!' reversing descending
        /// for each term as in the other GetComparer methods. For "Font !Name" with descending
        /// true, the result sorts by Font descending and breaks ties by Name ascending.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer= chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches;
            System.Text.RegularExpressions.Match m;
            System.Text.RegularExpressions.Group mgroup;
            
            matches= GetComparer_Expression.Matches(sortExpression);
            
            if ( matches.Count == 0) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            
            for ( int i= matches.Count - 1; i >= 0; i--) {
                m= matches[i];
                
                string member= m.Groups["member"].Value;
                string subexpression;
                
                mgroup= m.Groups["subexpression"];
                if ( mgroup.Success) {
                    subexpression= m.Groups["subexpression"].Value;
                } else {
                    subexpression= null;
                }
                
                bool inverse;
                mgroup= m.Groups["inverse"];
                if ( mgroup.Success) {
                    inverse= descending ? false : true;
                } else {
                    inverse= descending;
                }
                
                // A "Font" entry gives FontComparer a comparer of the two font name lists, as that
                // constructor throws ArgumentNullException when given null.
                if ( member == "Name") {
                    // Name is a single string here, so the default member comparer is enough.
                    comparer= new NameComparer(inverse, null, comparer);
                } else if ( member == "Font") {
                    comparer= new FontComparer(inverse, new TemplateStartingPages.StringCollectionComparer(), comparer);
                } else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return comparer;
        }
        
        /// <summary>
        /// Not the same class as TemplateColorList.NameComparer. This one compares the single Name
        /// string of a TemplateFontList and falls back to Comparer.Default, while that one compares
        /// a StringCollection and needs a member comparer.
        /// </summary>
        public class NameComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;

            public NameComparer() : this(false, null) {
            }
            
            public NameComparer(bool descending) : this(descending, null) {
            }

            public NameComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) {
            }

            public NameComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) {
            }            
            
            public NameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    this.memberComparer= System.Collections.Comparer.Default;
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public static System.Collections.IComparer Ascending {
                get { return _Ascending; }
            }            
            
            public static System.Collections.IComparer Descending {
                get { return _Descending; }
            }
                        
            private static System.Collections.IComparer _Ascending= new NameComparer(false);
            private static System.Collections.IComparer _Descending= new NameComparer(true);
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                // The cast is to TemplateFontList, so passing TemplateColorList objects throws
                // InvalidCastException even though both classes have a Name property.
                TemplateFontList m1= (TemplateFontList) o1;
                TemplateFontList m2= (TemplateFontList) o2;
                
                object mem1= m1.Name;
                object mem2= m2.Name;
                
                int result= memberComparer.Compare(mem1, mem2);
                
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
       }
        
        /// <summary>
        /// Orders TemplateFontList objects by their Font collections. Like
        /// TemplateColorList.NameComparer, it has no fallback and throws ArgumentNullException when
        /// memberComparer is null.
        /// </summary>
        public class FontComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public FontComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) {
            }
            
            public FontComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) {
            }

            public FontComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) {
            }

            public FontComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ( descending) {
                    this.sortOrder= -1;
                } else {
                    this.sortOrder= 1;
                }
                
                this.memberComparer= memberComparer;
                if ( memberComparer == null) {
                    throw new System.ArgumentNullException("memberComparer");
                }
                
                this.chainedComparer= chainedComparer;
            }            
            
            public virtual int Compare(object o1, object o2) {
                if ( o1 == null && o2 == null) {
                    return 0;
                } 
                if ( o1 == null) {
                    return -1 * sortOrder;
                }
                if ( o2 == null) {
                    return sortOrder;
                }
                
                TemplateFontList m1= (TemplateFontList) o1;
                TemplateFontList m2= (TemplateFontList) o2;
                
                object mem1= m1.Font;
                object mem2= m2.Font;
                
                int result= memberComparer.Compare(mem1, mem2);
                
                // On a tie the chained comparer receives the original TemplateFontList objects,
                // not their Font collections, so the next link can compare any member.
                if ( result == 0) {
                    if ( chainedComparer != null) {
                        return chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return result * sortOrder;
            }
        }
    }
}
