/*
 * Defines XML-serializable data types for image content in a template: an offset with top and left
 * coordinates, an image mask holding a text value, an image with an editable attribute and text
 * value, and an angle with an editable attribute and a float value. Each type can be cloned field
 * by field. Each type also offers GetComparer, which parses a sort expression such as "top !left"
 * into a chain of per-member comparers. Each nested comparer compares one member and flips its
 * result when descending. It orders null objects itself and hands ties to the next comparer in the
 * chain, so the first member named in the expression is the primary sort key.
 */
namespace Normero.PhotoFinale.Templating
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds a top/left position plus an editable attribute. Top and left each carry a Specified
    /// flag that their setters raise, so XmlSerializer writes only the coordinates that were
    /// actually assigned.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class ImageContentOffset : object, System.ICloneable
    {
        
        /// <summary>
        /// Backing value for top; it only counts while __topSpecified is true, because both the
        /// serializer and topComparer consult the flag before using it.
        /// </summary>
        protected float __top;
        
        /// <summary>
        /// Raised by the top setter and exposed through topSpecified; false on a new instance, so
        /// an offset built without coordinates has no top.
        /// </summary>
        protected bool __topSpecified;
        
        /// <summary>
        /// Backing value for left, governed by __leftSpecified in the same way as __top.
        /// </summary>
        protected float __left;
        
        protected bool __leftSpecified;
        
        /// <summary>
        /// Stored as given; a null value is omitted as an attribute on serialization and is ordered
        /// before non-null strings by editableComparer.
        /// </summary>
        protected string __editable;
        
        /// <summary>
        /// Assigns through the properties rather than the fields, so both coordinates are marked
        /// specified even when the value passed is 0.
        /// </summary>
        public ImageContentOffset(float top, float left, string editable) {
            this.top = top;
            this.left = left;
            this.editable = editable;
        }
        /// <summary>
        /// Leaves both coordinates unspecified, so they are omitted from the XML and compare as
        /// missing values.
        /// </summary>
        public ImageContentOffset(string editable) {
            this.editable = editable;
        }
        public ImageContentOffset() {
        }
        
        /// <summary>
        /// Written as an XML attribute; the setter raises the Specified flag, so assigning 0 still
        /// counts as a present value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float top {
            get {
                return __top;
            }
            set {
                __top = value;
                __topSpecified = true;
            }
        }
        
        /// <summary>
        /// Excluded from the XML itself; by the XmlSerializer Specified convention it decides
        /// whether top is emitted and is set when top is read. Setting it to false hides the stored
        /// value without clearing it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool topSpecified {
            get {
                return __topSpecified;
            }
            set {
                __topSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as top: an attribute whose setter marks the value as present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float left {
            get {
                return __left;
            }
            set {
                __left = value;
                __leftSpecified = true;
            }
        }
        
        /// <summary>
        /// Governs whether left is emitted, following the same Specified convention as
        /// topSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool leftSpecified {
            get {
                return __leftSpecified;
            }
            set {
                __leftSpecified = value;
            }
        }
        
        /// <summary>
        /// Plain string attribute with no Specified flag; whether it appears depends only on
        /// whether it is null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string editable {
            get {
                return __editable;
            }
            set {
                __editable = value;
            }
        }
        
        /// <summary>
        /// Copies the backing fields directly instead of using the setters, so the clone keeps the
        /// source's Specified flags. Going through the setters would mark unset coordinates as
        /// specified. The editable string is shared by reference.
        /// </summary>
        public virtual object Clone() {
            ImageContentOffset cloned = new ImageContentOffset();
            cloned.__editable = this.__editable;
            cloned.__top = this.__top;
            cloned.__topSpecified = this.__topSpecified;
            cloned.__left = this.__left;
            cloned.__leftSpecified = this.__leftSpecified;
            return cloned;
        }
        
        /// <summary>
        /// Each match is one sort term: any number of '!' characters, a word-character member name,
        /// and optionally a parenthesized subexpression whose nested parentheses are balanced by
        /// the DEPTH balancing group. The final alternative takes a bare name.
        /// IgnorePatternWhitespace lets the pattern span lines, and text between matches, such as
        /// commas or spaces, is skipped. For "top, !left(a(b))" the matches are "top" and
        /// "!left(a(b))".
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
    \((?<subexpression>
        (?>
         [^()]+
        |\( (?<DEPTH>)
        |\)(?<-DEPTH>)
        )*(?(DEPTH)(?!))
    )\)
|(?<inverse>!)*(?<member>\w+)", ((System.Text.RegularExpressions.RegexOptions)((System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace))));
        
        /// <summary>
        /// Builds a comparer chain from the sort expression. It throws ArgumentException when
        /// nothing matches or a name is not exactly top, left or editable. The passed
        /// chainedComparer, which may be null, ends up last and breaks the ties that every named
        /// member leaves.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An empty expression or one with no word characters yields no matches and is rejected
            // here; a null expression makes Regex.Matches throw ArgumentNullException first.
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Walks the terms from last to first so each new comparer wraps the one built before
            // it; the first term ends up outermost and becomes the primary key. For "top !left"
            // with descending false, left becomes leftComparer(descending true, chained =
            // chainedComparer), then top becomes topComparer(ascending, chained = that
            // leftComparer).
            for (int index = (matches.Count - 1); (0 <= index); index = (index - 1)) {
                System.Text.RegularExpressions.Match match = matches[index];
                string memberName = match.Groups["member"].Value;
                if (match.Groups["subexpression"].Success) {
                    string memberComparer = match.Groups["subexpression"].Value;
                }
                bool member_descending;
                // A leading '!' flips the overall direction for this term only. Several '!'
                // characters act like one, because the group only reports whether it matched. With
                // descending true, "!top" sorts top ascending.
                if (match.Groups["inverse"].Success) {
                    if (descending)
                        member_descending = false;
                    else
                        member_descending = true;
                }
                else {
                    member_descending = descending;
                }
                // Names are compared with ==, so matching is ordinal and case-sensitive. Each
                // comparer gets a null member comparer and therefore uses Comparer.Default,
                // whatever the parentheses contain.
                if ((memberName == "top")) {
                    comparer = new topComparer(member_descending,
                            null,
                            comparer);
                }
                else if ((memberName == "left")) {
                    comparer = new leftComparer(member_descending,
                            null,
                            comparer);
                }
                else if ((memberName == "editable")) {
                    comparer = new editableComparer(member_descending,
                            null,
                            comparer);
                }
                else {
                    // Any other name, including a differently cased one such as "Top", rejects the
                    // whole expression, and the partial chain already built is discarded.
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
                comparer = comparer;
            }
            // Returns the outermost comparer. At least one match exists and every match either
            // wraps or throws, so this is never just the chainedComparer passed in.
            return comparer;
        }
        
        /// <summary>
        /// Orders ImageContentOffset instances by top, treating an offset whose top is unspecified
        /// as having no value at all.
        /// </summary>
        public class topComparer : System.Collections.IComparer
        {
            
            /// <summary>
            /// 1 for ascending, -1 for descending; it is multiplied into the member result and
            /// decides the null-object cases.
            /// </summary>
            private short sortOrder;
            
            /// <summary>
            /// Compares the two extracted top values; it defaults to Comparer.Default, which orders
            /// a null value before any float.
            /// </summary>
            private System.Collections.IComparer memberComparer;
            
            /// <summary>
            /// Consulted only when the top values compare equal; may be null, in which case ties
            /// return 0.
            /// </summary>
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>
            /// Shared ascending and descending instances with no chained comparer, created once by
            /// the static constructor.
            /// </summary>
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public topComparer() : 
                    this(false, null) {
            }
            public topComparer(bool descending) : 
                    this(descending, null) {
            }
            public topComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public topComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Every other constructor funnels here; a null memberComparer is replaced by
            /// Comparer.Default so Compare never has to check it.
            /// </summary>
            public topComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Null objects come before non-null ones in ascending order and after them in
            /// descending order. Two nulls are equal without consulting the chain. Non-null
            /// arguments must be ImageContentOffset or the cast throws InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentOffset casted1 = ((ImageContentOffset)(o1));
                ImageContentOffset casted2 = ((ImageContentOffset)(o2));
                // An unspecified top is boxed as null rather than read, so a stale __top left
                // after clearing topSpecified does not take part. For top 5 (specified) against an
                // unspecified top, ascending returns 1 and the unspecified offset sorts first.
                object value_1;
                if (casted1.topSpecified) {
                    value_1 = casted1.top;
                }
                else {
                    value_1 = null;
                }
                object value_2;
                if (casted2.topSpecified) {
                    value_2 = casted2.top;
                }
                else {
                    value_2 = null;
                }
                // Comparer.Default compares the boxed floats through Single.CompareTo, which
                // places NaN below every number.
                int result = this.memberComparer.Compare(value_1, value_2);
                // Ties defer to the chained comparer, whose result is returned unchanged. Only
                // this member's result is multiplied by sortOrder, so each link in the chain keeps
                // its own direction.
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            /// <summary>
            /// Runs once before the type is first used, filling the Ascending and Descending
            /// instances.
            /// </summary>
            static topComparer() {
                _Ascending = new topComparer(false);
                _Descending = new topComparer(true);
            }
        }
        
        /// <summary>
        /// Orders ImageContentOffset instances by left, treating an unspecified left as a missing
        /// value; it mirrors topComparer in every other respect.
        /// </summary>
        public class leftComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public leftComparer() : 
                    this(false, null) {
            }
            public leftComparer(bool descending) : 
                    this(descending, null) {
            }
            public leftComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public leftComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Maps descending to sortOrder -1 and substitutes Comparer.Default for a null member
            /// comparer; the chained comparer is stored as given.
            /// </summary>
            public leftComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Handles null objects before casting: two nulls are equal, and a lone null sorts
            /// first when ascending and last when descending.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentOffset casted1 = ((ImageContentOffset)(o1));
                ImageContentOffset casted2 = ((ImageContentOffset)(o2));
                object value_1;
                // Reads left only when leftSpecified is set; otherwise it compares as null and so
                // sorts before every specified value when ascending.
                if (casted1.leftSpecified) {
                    value_1 = casted1.left;
                }
                else {
                    value_1 = null;
                }
                object value_2;
                if (casted2.leftSpecified) {
                    value_2 = casted2.left;
                }
                else {
                    value_2 = null;
                }
                // For lefts -3 and 2 descending, Comparer.Default returns -1, which sortOrder
                // turns into 1, so the offset with left 2 comes first.
                int result = this.memberComparer.Compare(value_1, value_2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            /// <summary>
            /// Builds the two shared instances, neither of which has a chained comparer.
            /// </summary>
            static leftComparer() {
                _Ascending = new leftComparer(false);
                _Descending = new leftComparer(true);
            }
        }
        
        /// <summary>
        /// Orders ImageContentOffset instances by their editable string; there is no Specified flag
        /// involved.
        /// </summary>
        public class editableComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public editableComparer() : 
                    this(false, null) {
            }
            public editableComparer(bool descending) : 
                    this(descending, null) {
            }
            public editableComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public editableComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Same setup as the coordinate comparers: the sign comes from descending,
            /// Comparer.Default is the fallback, and the chain is stored as given.
            /// </summary>
            public editableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Null objects are ordered by sortOrder before the cast; a non-null argument of
            /// another type throws InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentOffset casted1 = ((ImageContentOffset)(o1));
                ImageContentOffset casted2 = ((ImageContentOffset)(o2));
                // The strings are passed to Comparer.Default, which compares them
                // culture-sensitively and places a null string before any non-null one, before the
                // direction is applied.
                object value_1 = casted1.editable;
                object value_2 = casted2.editable;
                int result = this.memberComparer.Compare(value_1, value_2);
                // Equal editable strings, including two nulls, fall through to the chained
                // comparer if there is one.
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            /// <summary>
            /// Creates the shared Ascending and Descending instances once for the type.
            /// </summary>
            static editableComparer() {
                _Ascending = new editableComparer(false);
                _Descending = new editableComparer(true);
            }
        }
    }
    
    /// <summary>
    /// Wraps a single string that is serialized as the element's text content; it has no attributes
    /// and no Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class ImageContentImageMask : object, System.ICloneable
    {
        
        protected string __Value;
        
        /// <summary>
        /// Sets the text through the property; a null value leaves the element without text.
        /// </summary>
        public ImageContentImageMask(string value) {
            this.Value = value;
        }
        public ImageContentImageMask() {
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
            }
        }
        
        /// <summary>
        /// Copies the one backing field; the string is shared by reference.
        /// </summary>
        public virtual object Clone() {
            ImageContentImageMask cloned = new ImageContentImageMask();
            cloned.__Value = this.__Value;
            return cloned;
        }
        
        /// <summary>
        /// Same term pattern as ImageContentOffset: optional '!' characters, a word-character name
        /// and an optional balanced parenthesized part.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
    \((?<subexpression>
        (?>
         [^()]+
        |\( (?<DEPTH>)
        |\)(?<-DEPTH>)
        )*(?(DEPTH)(?!))
    )\)
|(?<inverse>!)*(?<member>\w+)", ((System.Text.RegularExpressions.RegexOptions)((System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace))));
        
        /// <summary>
        /// Accepts only the member name "Value". For "!Value" with descending false, it returns one
        /// ValueComparer sorting descending, chained to the given comparer.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // No match, such as an empty or punctuation-only expression, is rejected before any
            // comparer is built.
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Iterates in reverse so earlier terms wrap later ones; repeating "Value" nests
            // several comparers on the same member, and the outermost one decides first.
            for (int index = (matches.Count - 1); (0 <= index); index = (index - 1)) {
                System.Text.RegularExpressions.Match match = matches[index];
                string memberName = match.Groups["member"].Value;
                if (match.Groups["subexpression"].Success) {
                    string memberComparer = match.Groups["subexpression"].Value;
                }
                bool member_descending;
                // The '!' flips the caller's direction for this term, whether it appears once or
                // several times.
                if (match.Groups["inverse"].Success) {
                    if (descending)
                        member_descending = false;
                    else
                        member_descending = true;
                }
                else {
                    member_descending = descending;
                }
                // The ordinal name check means "value" in lower case throws ArgumentException.
                if ((memberName == "Value")) {
                    comparer = new ValueComparer(member_descending,
                            null,
                            comparer);
                }
                else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
                comparer = comparer;
            }
            return comparer;
        }
        
        /// <summary>
        /// Orders ImageContentImageMask instances by their text Value, deferring ties to an
        /// optional chained comparer.
        /// </summary>
        public class ValueComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public ValueComparer() : 
                    this(false, null) {
            }
            public ValueComparer(bool descending) : 
                    this(descending, null) {
            }
            public ValueComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public ValueComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Stores the direction as 1 or -1 and substitutes Comparer.Default when no member
            /// comparer is given.
            /// </summary>
            public ValueComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Two nulls compare equal; a single null sorts before a non-null mask when ascending
            /// and after it when descending.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentImageMask casted1 = ((ImageContentImageMask)(o1));
                ImageContentImageMask casted2 = ((ImageContentImageMask)(o2));
                // The text values are compared with Comparer.Default, so a null Value sorts before
                // any string, before the sortOrder sign is applied.
                object value_1 = casted1.Value;
                object value_2 = casted2.Value;
                int result = this.memberComparer.Compare(value_1, value_2);
                // Equal texts pass to the chained comparer; its answer is returned without
                // applying this comparer's direction.
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            /// <summary>
            /// Shared instances with no chained comparer, created once per type.
            /// </summary>
            static ValueComparer() {
                _Ascending = new ValueComparer(false);
                _Descending = new ValueComparer(true);
            }
        }
    }
    
    /// <summary>
    /// An image element whose editable marker is an attribute and whose Value is the element text;
    /// neither member has a Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class ImageContentImage : object, System.ICloneable
    {
        
        protected string __editable;
        
        protected string __Value;
        
        /// <summary>
        /// Assigns both members through their properties; either may be null.
        /// </summary>
        public ImageContentImage(string editable, string value) {
            this.editable = editable;
            this.Value = value;
        }
        public ImageContentImage() {
        }
        
        /// <summary>
        /// Serialized as an attribute and omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string editable {
            get {
                return __editable;
            }
            set {
                __editable = value;
            }
        }
        
        /// <summary>
        /// Serialized as the element's text content rather than as an attribute or child element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
            }
        }
        
        /// <summary>
        /// Field-by-field copy; both strings are shared with the source.
        /// </summary>
        public virtual object Clone() {
            ImageContentImage cloned = new ImageContentImage();
            cloned.__editable = this.__editable;
            cloned.__Value = this.__Value;
            return cloned;
        }
        
        /// <summary>
        /// Same sort-term pattern as the other types in this namespace.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
    \((?<subexpression>
        (?>
         [^()]+
        |\( (?<DEPTH>)
        |\)(?<-DEPTH>)
        )*(?(DEPTH)(?!))
    )\)
|(?<inverse>!)*(?<member>\w+)", ((System.Text.RegularExpressions.RegexOptions)((System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace))));
        
        /// <summary>
        /// Accepts "editable" and "Value"; for "Value editable" the result compares by Value first
        /// and breaks ties by editable, then by the given chained comparer.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Building from the last term backwards puts the first term outermost, which makes it
            // the primary key.
            for (int index = (matches.Count - 1); (0 <= index); index = (index - 1)) {
                System.Text.RegularExpressions.Match match = matches[index];
                string memberName = match.Groups["member"].Value;
                if (match.Groups["subexpression"].Success) {
                    string memberComparer = match.Groups["subexpression"].Value;
                }
                bool member_descending;
                // With descending true and the term "!editable", editable is sorted ascending
                // while the other terms stay descending.
                if (match.Groups["inverse"].Success) {
                    if (descending)
                        member_descending = false;
                    else
                        member_descending = true;
                }
                else {
                    member_descending = descending;
                }
                // Names must match exactly in case; each comparer is built with a null member
                // comparer and therefore uses Comparer.Default.
                if ((memberName == "editable")) {
                    comparer = new editableComparer(member_descending,
                            null,
                            comparer);
                }
                else if ((memberName == "Value")) {
                    comparer = new ValueComparer(member_descending,
                            null,
                            comparer);
                }
                else {
                    // An unknown name throws even if earlier terms were valid.
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
                comparer = comparer;
            }
            return comparer;
        }
        
        /// <summary>
        /// Orders ImageContentImage instances by the editable attribute string.
        /// </summary>
        public class editableComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public editableComparer() : 
                    this(false, null) {
            }
            public editableComparer(bool descending) : 
                    this(descending, null) {
            }
            public editableComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public editableComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Resolves direction and the default member comparer once, so Compare only multiplies
            /// by the stored sign.
            /// </summary>
            public editableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Null objects are ordered by sortOrder; otherwise both arguments are cast to
            /// ImageContentImage, and any other type throws InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentImage casted1 = ((ImageContentImage)(o1));
                ImageContentImage casted2 = ((ImageContentImage)(o2));
                // Compares the attribute strings culture-sensitively through the member comparer;
                // a null string sorts before any non-null one.
                object value_1 = casted1.editable;
                object value_2 = casted2.editable;
                int result = this.memberComparer.Compare(value_1, value_2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            static editableComparer() {
                _Ascending = new editableComparer(false);
                _Descending = new editableComparer(true);
            }
        }
        
        /// <summary>
        /// Orders ImageContentImage instances by their text Value.
        /// </summary>
        public class ValueComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public ValueComparer() : 
                    this(false, null) {
            }
            public ValueComparer(bool descending) : 
                    this(descending, null) {
            }
            public ValueComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public ValueComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// The descending flag becomes sortOrder -1; a null member comparer becomes
            /// Comparer.Default.
            /// </summary>
            public ValueComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Lone null objects sort first in ascending order and last in descending order; two
            /// nulls tie without consulting the chain.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentImage casted1 = ((ImageContentImage)(o1));
                ImageContentImage casted2 = ((ImageContentImage)(o2));
                // Compares the element texts; a tie, including two null texts, falls through to
                // the chained comparer.
                object value_1 = casted1.Value;
                object value_2 = casted2.Value;
                int result = this.memberComparer.Compare(value_1, value_2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            /// <summary>
            /// Initializes the shared comparers once, before the type is first used.
            /// </summary>
            static ValueComparer() {
                _Ascending = new ValueComparer(false);
                _Descending = new ValueComparer(true);
            }
        }
    }
    
    /// <summary>
    /// An angle element whose editable marker is an attribute and whose float Value is the element
    /// text. Unlike the offset coordinates it has no Specified flag, so a new instance holds 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class ImageContentAngle : object, System.ICloneable
    {
        
        protected string __editable;
        
        protected float __Value;
        
        /// <summary>
        /// Assigns both members through their properties; the float is stored as given.
        /// </summary>
        public ImageContentAngle(string editable, float value) {
            this.editable = editable;
            this.Value = value;
        }
        public ImageContentAngle() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string editable {
            get {
                return __editable;
            }
            set {
                __editable = value;
            }
        }
        
        /// <summary>
        /// The float is written as the element's text content.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
            }
        }
        
        /// <summary>
        /// Copies both fields; the float is copied by value and the string is shared.
        /// </summary>
        public virtual object Clone() {
            ImageContentAngle cloned = new ImageContentAngle();
            cloned.__editable = this.__editable;
            cloned.__Value = this.__Value;
            return cloned;
        }
        
        /// <summary>
        /// Same sort-term pattern as the other types: optional '!', a name and an optional balanced
        /// parenthesized part.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
    \((?<subexpression>
        (?>
         [^()]+
        |\( (?<DEPTH>)
        |\)(?<-DEPTH>)
        )*(?(DEPTH)(?!))
    )\)
|(?<inverse>!)*(?<member>\w+)", ((System.Text.RegularExpressions.RegexOptions)((System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace))));
        
        /// <summary>
        /// Accepts "editable" and "Value". For "Value" with descending true, it returns one
        /// ValueComparer with sortOrder -1 chained to the given comparer.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Reverse iteration nests comparers so the first term is tried first and later terms
            // only break its ties.
            for (int index = (matches.Count - 1); (0 <= index); index = (index - 1)) {
                System.Text.RegularExpressions.Match match = matches[index];
                string memberName = match.Groups["member"].Value;
                if (match.Groups["subexpression"].Success) {
                    string memberComparer = match.Groups["subexpression"].Value;
                }
                bool member_descending;
                // Inverts the caller's direction for a '!'-prefixed term only.
                if (match.Groups["inverse"].Success) {
                    if (descending)
                        member_descending = false;
                    else
                        member_descending = true;
                }
                else {
                    member_descending = descending;
                }
                // Case-sensitive name check; anything other than these two names throws
                // ArgumentException.
                if ((memberName == "editable")) {
                    comparer = new editableComparer(member_descending,
                            null,
                            comparer);
                }
                else if ((memberName == "Value")) {
                    comparer = new ValueComparer(member_descending,
                            null,
                            comparer);
                }
                else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
                comparer = comparer;
            }
            return comparer;
        }
        
        /// <summary>
        /// Orders ImageContentAngle instances by the editable attribute string.
        /// </summary>
        public class editableComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public editableComparer() : 
                    this(false, null) {
            }
            public editableComparer(bool descending) : 
                    this(descending, null) {
            }
            public editableComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public editableComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Stores the direction sign and falls back to Comparer.Default for the member
            /// comparison.
            /// </summary>
            public editableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Handles null objects before casting; non-null arguments must be ImageContentAngle.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentAngle casted1 = ((ImageContentAngle)(o1));
                ImageContentAngle casted2 = ((ImageContentAngle)(o2));
                // A null editable string sorts before any non-null one through Comparer.Default,
                // before the direction sign is applied.
                object value_1 = casted1.editable;
                object value_2 = casted2.editable;
                int result = this.memberComparer.Compare(value_1, value_2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            static editableComparer() {
                _Ascending = new editableComparer(false);
                _Descending = new editableComparer(true);
            }
        }
        
        /// <summary>
        /// Orders ImageContentAngle instances by their float angle.
        /// </summary>
        public class ValueComparer : System.Collections.IComparer
        {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
            private static System.Collections.IComparer _Ascending;
            
            private static System.Collections.IComparer _Descending;
            
            public ValueComparer() : 
                    this(false, null) {
            }
            public ValueComparer(bool descending) : 
                    this(descending, null) {
            }
            public ValueComparer(System.Collections.IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            public ValueComparer(bool descending, System.Collections.IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            /// <summary>
            /// Shares the constructor logic of the other comparers: sign from descending, default
            /// member comparer, chain kept as given.
            /// </summary>
            public ValueComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if (descending)
                    this.sortOrder = -1;
                else
                    this.sortOrder = 1;
                this.memberComparer = memberComparer;
                if ((this.memberComparer == null))
                    this.memberComparer = System.Collections.Comparer.Default;
                this.chainedComparer = chainedComparer;
            }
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
            /// Two null angles are equal; a lone null sorts first when ascending and last when
            /// descending.
            /// </summary>
            public virtual int Compare(object o1, object o2) {
                if (object.ReferenceEquals(o1, null)) {
                    if (object.ReferenceEquals(o2, null)) {
                        return 0;
                    }
                    else {
                        return (-1 * this.sortOrder);
                    }
                }
                if (object.ReferenceEquals(o2, null)) {
                    return this.sortOrder;
                }
                ImageContentAngle casted1 = ((ImageContentAngle)(o1));
                ImageContentAngle casted2 = ((ImageContentAngle)(o2));
                // The boxed floats are never null here, because Value has no Specified flag, so
                // null handling only applies to the objects themselves. For angles 90 and 45
                // ascending, Single.CompareTo returns 1 and 45 sorts first.
                object value_1 = casted1.Value;
                object value_2 = casted2.Value;
                int result = this.memberComparer.Compare(value_1, value_2);
                // Equal angles defer to the chained comparer, whose result is returned unchanged.
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                else {
                    return (result * this.sortOrder);
                }
            }
            /// <summary>
            /// Creates the shared Ascending and Descending angle comparers once.
            /// </summary>
            static ValueComparer() {
                _Ascending = new ValueComparer(false);
                _Descending = new ValueComparer(true);
            }
        }
    }
}
