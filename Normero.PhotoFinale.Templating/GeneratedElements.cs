namespace Normero.PhotoFinale.Templating {
    using System;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    [System.SerializableAttribute()]
    public class TextContentDragRectangle : System.ICloneable {
        
        /// <summary>
        /// Assigning through this setter also marks the value as specified. XmlSerializer's
        /// "xxxSpecified" convention then writes the attribute, and setting topSpecified to false
        /// afterwards omits it again while keeping the stored number.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float top {
            get {
                return this.__top;
            }
            set {
                this.__top = value;
                __topSpecified = true;
            }
        }

        protected float __top;

        protected bool __topSpecified;

        /// <summary>
        /// The flag itself is never serialized. On reading, it becomes true only when the top
        /// attribute is present in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool topSpecified {
            get {
                return this.__topSpecified;
            }
            set {
                this.__topSpecified = value;
            }
        }
        
        /// <summary>
        /// Same rule as top: assigning marks the attribute as specified so it is written out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float left {
            get {
                return this.__left;
            }
            set {
                this.__left = value;
                __leftSpecified = true;
            }
        }

        protected float __left;

        protected bool __leftSpecified;

        [System.Xml.Serialization.XmlIgnore()]
        public bool leftSpecified {
            get {
                return this.__leftSpecified;
            }
            set {
                this.__leftSpecified = value;
            }
        }
        
        /// <summary>
        /// Same rule as top: assigning marks the attribute as specified so it is written out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float width {
            get {
                return this.__width;
            }
            set {
                this.__width = value;
                __widthSpecified = true;
            }
        }

        protected float __width;

        protected bool __widthSpecified;

        [System.Xml.Serialization.XmlIgnore()]
        public bool widthSpecified {
            get {
                return this.__widthSpecified;
            }
            set {
                this.__widthSpecified = value;
            }
        }
        
        /// <summary>
        /// Same rule as top: assigning marks the attribute as specified so it is written out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float height {
            get {
                return this.__height;
            }
            set {
                this.__height = value;
                __heightSpecified = true;
            }
        }

        protected float __height;

        protected bool __heightSpecified;

        [System.Xml.Serialization.XmlIgnore()]
        public bool heightSpecified {
            get {
                return this.__heightSpecified;
            }
            set {
                this.__heightSpecified = value;
            }
        }
        /// <summary>
        /// Going through the setters marks all four attributes as specified, so a rectangle built
        /// here always writes top, left, width and height, even when a value is 0.
        /// </summary>
        public TextContentDragRectangle(float top, float left, float width, float height) {
            this.top = top;
            this.left = left;
            this.width = width;
            this.height = height;
        }
        /// <summary>
        /// All four flags start false, so an instance left untouched writes none of the attributes
        /// and compares as "unspecified" on every member.
        /// </summary>
        public TextContentDragRectangle() {
        }
        /// <summary>
        /// Copies the backing fields directly rather than using the setters. This keeps a false
        /// flag false; assigning through the properties would mark every copied value as specified.
        /// </summary>
        public virtual System.Object Clone() {
            TextContentDragRectangle cl = new TextContentDragRectangle();
            cl.__height = this.__height;
            cl.__topSpecified = this.__topSpecified;
            cl.__widthSpecified = this.__widthSpecified;
            cl.__heightSpecified = this.__heightSpecified;
            cl.__top = this.__top;
            cl.__leftSpecified = this.__leftSpecified;
            cl.__width = this.__width;
            cl.__left = this.__left;
            return cl;
        }
        /// <remarks>
        /// <para>A comparer will be returned suitable for sorting a collection of this type.</para>
        /// <para>The comparers for each element are chained (or nested), so that
        /// if the first member is the same for 2 elements, the second member will be compared and used for sorting.&#160;
        /// If the first 2 members are the same for 2 elements, the third will be used and so forth.</para>
        /// <para>The following table lists the available parameter values:</para>
        /// <list type="table">
        /// <listheader>
        ///  <term>Value</term>
        ///  <description>Meaning</description>
        /// </listheader>
        /// <item>
        ///  <term>left !left</term>
        ///  <description>Sort ascending or descending by left</description>
        /// </item>
        /// <item>
        ///  <term>top !top</term>
        ///  <description>Sort ascending or descending by top</description>
        /// </item>
        /// <item>
        ///  <term>width !width</term>
        ///  <description>Sort ascending or descending by width</description>
        /// </item>
        /// <item>
        ///  <term>height !height</term>
        ///  <description>Sort ascending or descending by height</description>
        /// </item>
        /// </list>
        /// <para>Partial sorting is permissible, for instance, specifying:
        /// <code>left, !top</code>
        /// would sort only by left and top but not width or height.</para>
        /// </remarks>
        /// <summary>Gets a custom sorting comparer.</summary>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="descending">Specifies whether to sort descending.</param>
        /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
        /// <returns>An IComparer instance.</returns>
        /// <exception cref="System.ArgumentException">Invalid sort expression.</exception>
        public static System.Collections.IComparer GetComparer(String sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            // The comparer chain is built from the innermost link outwards, so the caller's
            // chainedComparer ends up as the last tie-breaker after every member named in the
            // expression.
            System.Collections.IComparer current = chainedComparer;
            // Each match is one member name, optionally preceded by one or more '!' and followed
            // by a balanced parenthesised part. Commas, spaces and other non-word characters
            // between names are not matched and are skipped. A null expression makes Regex.Matches
            // throw ArgumentNullException before the count check is reached.
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An empty expression, or one with no word characters at all, yields no matches and is
            // rejected here rather than returning the bare chainedComparer.
            if(matches.Count == 0)
                throw new ArgumentException("invalid sort expression", "sortExpression");
            // NOTE: We're iterating members in reverse order because we want
            // to build a chained comparer that works from left to right.
            for(int i = (matches.Count - 1); i >= 0; i--) {
                System.Text.RegularExpressions.Match match = matches[i];
                String member = match.Groups["member"].Value;
                String subexpression = null;
                if(match.Groups["subexpression"].Success)
                    subexpression = match.Groups["subexpression"].Value;
                // The '!' prefix flips the direction relative to the descending argument rather
                // than forcing descending. With descending = true, "!top" sorts top ascending.
                bool memberDescending = descending;
                if(match.Groups["inverse"].Success)
                    memberDescending = !descending;
                // Names are matched case-sensitively, so "Left" falls through to the
                // ArgumentException below. Every listed member is wrapped around the comparer
                // built so far. For "left, !top" with descending = false, the loop first builds
                // topComparer(desc, chained) and then leftComparer(asc, that), so left decides
                // first and top only breaks ties.
                if(member == "left") {
                    current = new TextContentDragRectangle.leftComparer(memberDescending, null, current);
                }
                else if(member == "top") {
                    current = new TextContentDragRectangle.topComparer(memberDescending, null, current);
                }
                else if(member == "width") {
                    current = new TextContentDragRectangle.widthComparer(memberDescending, null, current);
                }
                else if(member == "height") {
                    current = new TextContentDragRectangle.heightComparer(memberDescending, null, current);
                }
                else
                    throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            return current;
        }
        /// <summary>
        /// The alternation tries the "name(...)" form before the bare name. The DEPTH balancing
        /// group pushes on each '(' and pops on each ')', and (?(DEPTH)(?!)) fails the match if any
        /// '(' is left open. For example, "a(b(c))" matches as one member "a" with the
        /// subexpression "b(c)". Because of IgnorePatternWhitespace, the spaces and line breaks
        /// inside the pattern are not literal.
        /// </summary>
        static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        /// <summary>IComparer implementation for TextContentDragRectangle instances.</summary>
        public class leftComparer : System.Collections.IComparer {
            /// <summary>
            /// Holds 1 for ascending or -1 for descending. It multiplies only this member's own
            /// result.
            /// </summary>
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public leftComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public leftComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public leftComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public leftComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default, which compares the boxed
            /// floats and orders null before any value.
            /// </summary>
            public leftComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                // Null elements sort first when ascending and last when descending. Two nulls are
                // equal and do not reach the chained comparer.
                if(o1 == null && o2 == null)
                    return 0;
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                // Any non-null object of another type throws InvalidCastException here.
                TextContentDragRectangle left = (TextContentDragRectangle)o1;
                TextContentDragRectangle right = (TextContentDragRectangle)o2;
                object lvalue;
                // An unspecified left is compared as null rather than as its stored number, so it
                // sorts before every specified value when ascending, even before negative ones.
                if(left.leftSpecified) lvalue = left.left;
                else lvalue = null;
                object rvalue;
                if(right.leftSpecified) rvalue = right.left;
                else rvalue = null;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained comparer's result is returned unchanged, so each link in
                // the chain keeps its own direction instead of inheriting this one's.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            /// <summary>
            /// These shared instances have no chained comparer, so ties on left compare as equal.
            /// </summary>
            private static System.Collections.IComparer _Ascending = new TextContentDragRectangle.leftComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentDragRectangle.leftComparer(true);
        }
        /// <summary>IComparer implementation for TextContentDragRectangle instances.</summary>
        public class topComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public topComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public topComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public topComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public topComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default.
            /// </summary>
            public topComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentDragRectangle left = (TextContentDragRectangle)o1;
                TextContentDragRectangle right = (TextContentDragRectangle)o2;
                object lvalue;
                // An unspecified top is compared as null, so it sorts before every specified value
                // when ascending.
                if(left.topSpecified) lvalue = left.top;
                else lvalue = null;
                object rvalue;
                if(right.topSpecified) rvalue = right.top;
                else rvalue = null;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new TextContentDragRectangle.topComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentDragRectangle.topComparer(true);
        }
        /// <summary>IComparer implementation for TextContentDragRectangle instances.</summary>
        public class widthComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public widthComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public widthComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public widthComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public widthComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default.
            /// </summary>
            public widthComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentDragRectangle left = (TextContentDragRectangle)o1;
                TextContentDragRectangle right = (TextContentDragRectangle)o2;
                object lvalue;
                // An unspecified width is compared as null, so it sorts before every specified
                // value when ascending.
                if(left.widthSpecified) lvalue = left.width;
                else lvalue = null;
                object rvalue;
                if(right.widthSpecified) rvalue = right.width;
                else rvalue = null;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new TextContentDragRectangle.widthComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentDragRectangle.widthComparer(true);
        }
        /// <summary>IComparer implementation for TextContentDragRectangle instances.</summary>
        public class heightComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public heightComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public heightComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public heightComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public heightComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default.
            /// </summary>
            public heightComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentDragRectangle left = (TextContentDragRectangle)o1;
                TextContentDragRectangle right = (TextContentDragRectangle)o2;
                object lvalue;
                // An unspecified height is compared as null, so it sorts before every specified
                // value when ascending.
                if(left.heightSpecified) lvalue = left.height;
                else lvalue = null;
                object rvalue;
                if(right.heightSpecified) rvalue = right.height;
                else rvalue = null;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new TextContentDragRectangle.heightComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentDragRectangle.heightComparer(true);
        }
    }
    
    /// <summary>
    /// A rotation angle carried as the element's text content, with an editable marker as an
    /// attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    [System.SerializableAttribute()]
    public class TextContentAngle : System.ICloneable {
        
        /// <summary>
        /// Kept as a string exactly as read from the XML. A null value means the attribute is not
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string editable {
            get {
                return this.__editable;
            }
            set {
                this.__editable = value;
            }
        }

        protected string __editable;

        /// <summary>
        /// Serialized as the element's text. Unlike the rectangle members, there is no Specified
        /// flag, so 0 is written and compared like any other value.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }

        protected float __Value;
        public TextContentAngle(string editable, float value) {
            this.editable = editable;
            this.Value = value;
        }
        public TextContentAngle() {
        }
        /// <summary>
        /// Copies both fields directly. The editable string is shared by reference, which is
        /// harmless because strings are immutable.
        /// </summary>
        public virtual System.Object Clone() {
            TextContentAngle cl = new TextContentAngle();
            cl.__editable = this.__editable;
            cl.__Value = this.__Value;
            return cl;
        }
        /// <remarks>
        /// <para>A comparer will be returned suitable for sorting a collection of this type.</para>
        /// <para>The comparers for each element are chained (or nested), so that
        /// if the first member is the same for 2 elements, the second member will be compared and used for sorting.</para>
        /// <para>The following table lists the available parameter values:</para>
        /// <list type="table">
        /// <listheader>
        ///  <term>Value</term>
        ///  <description>Meaning</description>
        /// </listheader>
        /// <item>
        ///  <term>editable !editable</term>
        ///  <description>Sort ascending or descending by editable</description>
        /// </item>
        /// <item>
        ///  <term>Value !Value</term>
        ///  <description>Sort ascending or descending by Value</description>
        /// </item>
        /// </list>
        /// <para>For instance, specifying:
        /// <code>editable, !Value</code>
        /// would sort ascending by editable and then descending by Value.</para>
        /// </remarks>
        /// <summary>Gets a custom sorting comparer.</summary>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="descending">Specifies whether to sort descending.</param>
        /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
        /// <returns>An IComparer instance.</returns>
        /// <exception cref="System.ArgumentException">Invalid sort expression.</exception>
        public static System.Collections.IComparer GetComparer(String sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            // The comparer chain is built from the innermost link outwards, so the caller's
            // chainedComparer is consulted last.
            System.Collections.IComparer current = chainedComparer;
            // A null expression makes Regex.Matches throw ArgumentNullException. Separators such
            // as commas and spaces are skipped because they are not part of any match.
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if(matches.Count == 0)
                throw new ArgumentException("invalid sort expression", "sortExpression");
            // NOTE: We're iterating members in reverse order because we want
            // to build a chained comparer that works from left to right.
            for(int i = (matches.Count - 1); i >= 0; i--) {
                System.Text.RegularExpressions.Match match = matches[i];
                String member = match.Groups["member"].Value;
                String subexpression = null;
                if(match.Groups["subexpression"].Success)
                    subexpression = match.Groups["subexpression"].Value;
                bool memberDescending = descending;
                // The '!' prefix flips the direction relative to the descending argument rather
                // than forcing descending.
                if(match.Groups["inverse"].Success)
                    memberDescending = !descending;
                // Names are case-sensitive: "value" is rejected and only "Value" is accepted. For
                // "editable, !Value", the Value comparer is built first and then wrapped by the
                // editable comparer.
                if(member == "editable") {
                    current = new TextContentAngle.editableComparer(memberDescending, null, current);
                }
                else if(member == "Value") {
                    current = new TextContentAngle.ValueComparer(memberDescending, null, current);
                }
                else
                    throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            return current;
        }
        /// <summary>
        /// Same grammar as the rectangle's expression: a name, optional '!' prefixes, and an
        /// optional balanced parenthesised part.
        /// </summary>
        static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        /// <summary>IComparer implementation for TextContentAngle instances.</summary>
        public class editableComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public editableComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public editableComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public editableComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public editableComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default. For strings, that comparer
            /// follows the current culture's rules, so the order of editable values can differ
            /// between machines.
            /// </summary>
            public editableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentAngle left = (TextContentAngle)o1;
                TextContentAngle right = (TextContentAngle)o2;
                object lvalue;
                // A missing editable attribute leaves null here, and Comparer.Default orders null
                // before any string, including the empty string.
                lvalue = left.editable;
                object rvalue;
                rvalue = right.editable;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            /// <summary>
            /// These shared instances have no chained comparer, so ties compare as equal.
            /// </summary>
            private static System.Collections.IComparer _Ascending = new TextContentAngle.editableComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentAngle.editableComparer(true);
        }
        /// <summary>IComparer implementation for TextContentAngle instances.</summary>
        public class ValueComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public ValueComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public ValueComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public ValueComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public ValueComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default, which compares the boxed
            /// floats. Under that comparison NaN orders before every other number.
            /// </summary>
            public ValueComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentAngle left = (TextContentAngle)o1;
                TextContentAngle right = (TextContentAngle)o2;
                object lvalue;
                // Always a boxed number and never null, so an angle left at its default sorts as
                // 0.
                lvalue = left.Value;
                object rvalue;
                rvalue = right.Value;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new TextContentAngle.ValueComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentAngle.ValueComparer(true);
        }
    }
    
    /// <summary>
    /// The text of a text box, carried as the element's text content, with an editable marker as an
    /// attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    [System.SerializableAttribute()]
    public class TextContentText : System.ICloneable {
        
        /// <summary>
        /// Kept as a string exactly as read from the XML. A null value means the attribute is not
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string editable {
            get {
                return this.__editable;
            }
            set {
                this.__editable = value;
            }
        }

        protected string __editable;

        /// <summary>
        /// Serialized as the element's text. A null value writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }

        protected string __Value;
        public TextContentText(string editable, string value) {
            this.editable = editable;
            this.Value = value;
        }
        public TextContentText() {
        }
        /// <summary>
        /// Copies both string references. Strings are immutable, so the copy cannot change the
        /// original's text.
        /// </summary>
        public virtual System.Object Clone() {
            TextContentText cl = new TextContentText();
            cl.__editable = this.__editable;
            cl.__Value = this.__Value;
            return cl;
        }
        /// <remarks>
        /// <para>A comparer will be returned suitable for sorting a collection of this type.</para>
        /// <para>The comparers for each element are chained (or nested), so that
        /// if the first member is the same for 2 elements, the second member will be compared and used for sorting.</para>
        /// <para>The following table lists the available parameter values:</para>
        /// <list type="table">
        /// <listheader>
        ///  <term>Value</term>
        ///  <description>Meaning</description>
        /// </listheader>
        /// <item>
        ///  <term>editable !editable</term>
        ///  <description>Sort ascending or descending by editable</description>
        /// </item>
        /// <item>
        ///  <term>Value !Value</term>
        ///  <description>Sort ascending or descending by Value</description>
        /// </item>
        /// </list>
        /// <para>For instance, specifying:
        /// <code>editable, !Value</code>
        /// would sort ascending by editable and then descending by Value.</para>
        /// </remarks>
        /// <summary>Gets a custom sorting comparer.</summary>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="descending">Specifies whether to sort descending.</param>
        /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
        /// <returns>An IComparer instance.</returns>
        /// <exception cref="System.ArgumentException">Invalid sort expression.</exception>
        public static System.Collections.IComparer GetComparer(String sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            // The comparer chain is built from the innermost link outwards, so the caller's
            // chainedComparer is consulted last.
            System.Collections.IComparer current = chainedComparer;
            // A null expression makes Regex.Matches throw ArgumentNullException. Separators such
            // as commas and spaces are skipped because they are not part of any match.
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if(matches.Count == 0)
                throw new ArgumentException("invalid sort expression", "sortExpression");
            // NOTE: We're iterating members in reverse order because we want
            // to build a chained comparer that works from left to right.
            for(int i = (matches.Count - 1); i >= 0; i--) {
                System.Text.RegularExpressions.Match match = matches[i];
                String member = match.Groups["member"].Value;
                String subexpression = null;
                if(match.Groups["subexpression"].Success)
                    subexpression = match.Groups["subexpression"].Value;
                bool memberDescending = descending;
                // The '!' prefix flips the direction relative to the descending argument rather
                // than forcing descending.
                if(match.Groups["inverse"].Success)
                    memberDescending = !descending;
                // Names are case-sensitive: only "editable" and "Value" are accepted.
                if(member == "editable") {
                    current = new TextContentText.editableComparer(memberDescending, null, current);
                }
                else if(member == "Value") {
                    current = new TextContentText.ValueComparer(memberDescending, null, current);
                }
                else
                    throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            return current;
        }
        /// <summary>
        /// Same grammar as the rectangle's expression: a name, optional '!' prefixes, and an
        /// optional balanced parenthesised part.
        /// </summary>
        static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        /// <summary>IComparer implementation for TextContentText instances.</summary>
        public class editableComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public editableComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public editableComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public editableComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public editableComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default, which compares strings by the
            /// current culture.
            /// </summary>
            public editableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentText left = (TextContentText)o1;
                TextContentText right = (TextContentText)o2;
                object lvalue;
                // A missing editable attribute compares as null, which sorts before any string.
                lvalue = left.editable;
                object rvalue;
                rvalue = right.editable;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new TextContentText.editableComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentText.editableComparer(true);
        }
        /// <summary>IComparer implementation for TextContentText instances.</summary>
        public class ValueComparer : System.Collections.IComparer {
            private short sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            public ValueComparer() : 
                    this(false, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            public ValueComparer(bool descending) : 
                    this(descending, null) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending order.</summary>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public ValueComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            /// <summary>Initializes a new instance of the comparer for sorting in ascending or descending order.</summary>
            /// <param name="descending">Specifies whether to use descending sort order.</param>
            /// <param name="chainedComparer">This comparer will be used when 2 elements are equal</param>
            public ValueComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            /// <summary>
            /// A null memberComparer falls back to Comparer.Default, which compares strings by the
            /// current culture. Under that comparison letter case is a late tie-breaker rather than
            /// ignored.
            /// </summary>
            public ValueComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if(descending) sortOrder = -1;
                else sortOrder = 1;
                this.memberComparer = memberComparer;
                if(memberComparer == null)
					this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in ascending order.</summary>
            public static System.Collections.IComparer Ascending {
                get {
                    return _Ascending;
                }
            }
            
            /// <summary>Gets a static instance of this comparer used for sorting in descending order.</summary>
            public static System.Collections.IComparer Descending {
                get {
                    return _Descending;
                }
            }
            
            /// <summary>Compares 2 objects and returns an indication of their relative sort order.</summary>
            /// <param name="o1">The first object to compare.</param>
            /// <param name="o2">The second object to compare.</param>
            /// <returns>Zero if the objects are equal in sort order, a negative number if o1 is less than o2, or a positive number if o1 is greater than o2.</returns>
            public virtual int Compare(object o1, object o2) {
                if(o1 == null && o2 == null)
                    return 0;
                // Null elements sort first when ascending and last when descending.
                if(o1 == null)
                    return -1 * sortOrder;
                if(o2 == null)
                    return sortOrder;
                TextContentText left = (TextContentText)o1;
                TextContentText right = (TextContentText)o2;
                object lvalue;
                // Text that is null sorts before the empty string and before every other text when
                // ascending.
                lvalue = left.Value;
                object rvalue;
                rvalue = right.Value;
                int result = memberComparer.Compare(lvalue, rvalue);
                // On a tie, the chained result is returned without applying this comparer's
                // sortOrder.
                if(result == 0) {
                    if(chainedComparer != null)
                        return chainedComparer.Compare(o1, o2);
                    return 0;
                }
                return (result * sortOrder);
            }
            private static System.Collections.IComparer _Ascending = new TextContentText.ValueComparer(false);
            private static System.Collections.IComparer _Descending = new TextContentText.ValueComparer(true);
        }
    }
}
