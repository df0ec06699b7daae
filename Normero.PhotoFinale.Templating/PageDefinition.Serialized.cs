/*
 * Maps two template elements to objects for XML serialization: a printer output area made of four
 * float attributes, each with a flag saying whether it is present, and a name whose text content
 * carries an editable attribute. Setting an area value through its property also raises its flag.
 * XmlSerializer reads these flags to decide which attributes to write. Each type has a Clone
 * method and a static GetComparer that turns a sort expression into a chain of single-member
 * comparers. In that chain each comparer orders one member and passes ties to the next comparer,
 * ending at the caller's chainedComparer.
 */
namespace Normero.PhotoFinale.Templating {
    
    
    
    /// <summary>
    /// Rectangle of the printer output area, read and written as four attributes of one element.
    /// Any of the four may be absent. A value whose flag is false is not written to XML, and the
    /// comparers below treat it as null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class PageDefinitionPrinterOutputArea : System.ICloneable {
        
        /// <summary>
        /// Each backing field is followed by its presence flag. Clone copies these fields directly,
        /// so a copy keeps the original flags rather than having them forced to true by the
        /// setters.
        /// </summary>
        protected float __top;
        
        /// <summary>
        /// Stays false until the top setter runs or topSpecified is assigned. While it is false,
        /// top is left out of the XML and topComparer sees no value.
        /// </summary>
        protected bool __topSpecified;
        
        protected float __left;
        
        /// <summary>
        /// Presence flag for __left, with the same rules as __topSpecified.
        /// </summary>
        protected bool __leftSpecified;
        
        protected float __width;
        
        /// <summary>
        /// Presence flag for __width. It stays false on a default-constructed area even though
        /// __width then reads 0.
        /// </summary>
        protected bool __widthSpecified;
        
        protected float __height;
        
        /// <summary>
        /// Presence flag for __height. Its value 0 is not the same as absent, because only this
        /// flag decides absence.
        /// </summary>
        protected bool __heightSpecified;
        
        /// <summary>
        /// Assigns through the property setters, so all four flags become true, even when a value
        /// is 0.
        /// </summary>
        public PageDefinitionPrinterOutputArea(float top, float left, float width, float height) {
            this.top = top;
            this.left = left;
            this.width = width;
            this.height = height;
        }
        
        /// <summary>
        /// Leaves every value at 0 and every flag false. XmlSerializer needs this public
        /// parameterless constructor to create instances while reading, and Clone starts from it
        /// too.
        /// </summary>
        public PageDefinitionPrinterOutputArea() {
        }
        
        /// <summary>
        /// Any write marks the attribute present, including writing 0 or NaN. The flag is cleared
        /// only through topSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float top {
            get {
                return this.__top;
            }
            set {
                this.__top = value;
                this.__topSpecified = true;
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this with top through the Specified suffix. It writes top only when
        /// this is true and sets it when the attribute is read. XmlIgnore keeps it from becoming an
        /// attribute itself. Setting it to false hides the value without clearing __top.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool topSpecified {
            get {
                return this.__topSpecified;
            }
            set {
                this.__topSpecified = value;
            }
        }
        
        /// <summary>
        /// As with top, writing left marks it present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float left {
            get {
                return this.__left;
            }
            set {
                this.__left = value;
                this.__leftSpecified = true;
            }
        }
        
        /// <summary>
        /// Controls whether left is serialized and whether leftComparer sees a value. It is cleared
        /// only by assigning false here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool leftSpecified {
            get {
                return this.__leftSpecified;
            }
            set {
                this.__leftSpecified = value;
            }
        }
        
        /// <summary>
        /// Writing width marks it present. Nothing here rejects negative widths.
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
        /// Presence switch for width, paired with it by XmlSerializer's Specified naming.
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
        /// Writing height marks it present. No range is enforced.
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
        /// Presence switch for height. Turning it off makes heightComparer treat the area's height
        /// as null.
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
        /// Copies all eight fields member by member, so the copy is independent: floats and bools
        /// are values. An area with top unset stays unset in the copy, which the parameterised
        /// constructor could not reproduce.
        /// </summary>
        public virtual object Clone() {
            PageDefinitionPrinterOutputArea o = new PageDefinitionPrinterOutputArea();
            o.__height = this.__height;
            o.__topSpecified = this.__topSpecified;
            o.__widthSpecified = this.__widthSpecified;
            o.__heightSpecified = this.__heightSpecified;
            o.__top = this.__top;
            o.__leftSpecified = this.__leftSpecified;
            o.__width = this.__width;
            o.__left = this.__left;
            return o;
        }
        
        /// <summary>
        /// Builds a comparer from a sort expression. For "top,!left" with descending false, the
        /// loop runs right to left. It first wraps chainedComparer in a descending leftComparer,
        /// then wraps that in an ascending topComparer. The result orders by top ascending, breaks
        /// ties by left descending, and then falls back to chainedComparer.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            // The caller's comparer is the innermost link, so it becomes the last tie-breaker. If
            // it is null, a full tie on every listed member returns 0.
            System.Collections.IComparer comparer = chainedComparer;
            // A null expression makes Regex.Matches throw ArgumentNullException. An empty string,
            // or one with no word characters, gives zero matches and the ArgumentException below.
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Walks matches from last to first because each new comparer wraps the one built
            // before it. The first member named therefore ends up outermost and is compared first.
            for (int i = (matches.Count - 1); (0 <= i); i = (i - 1)) {
                System.Text.RegularExpressions.Match match = matches[i];
                string member = match.Groups["member"].Value;
                bool localDescending;
                // A leading ! reverses the overall direction for this member only. With descending
                // true, "!top" sorts top ascending. Several ! marks count as one, since only the
                // group's success is tested.
                if (match.Groups["inverse"].Success) {
                    if (descending) {
                        localDescending = false;
                    }
                    else {
                        localDescending = true;
                    }
                }
                else {
                    localDescending = descending;
                }
                // Names are compared case-sensitively. "Left" or any unknown name throws the same
                // ArgumentException as an empty expression, and any comparers built so far are
                // discarded.
                if ((member == "left")) {
                    comparer = new PageDefinitionPrinterOutputArea.leftComparer(localDescending, null, comparer);
                }
                else {
                    if ((member == "top")) {
                        comparer = new PageDefinitionPrinterOutputArea.topComparer(localDescending, null, comparer);
                    }
                    else {
                        if ((member == "width")) {
                            comparer = new PageDefinitionPrinterOutputArea.widthComparer(localDescending, null, comparer);
                        }
                        else {
                            if ((member == "height")) {
                                comparer = new PageDefinitionPrinterOutputArea.heightComparer(localDescending, null, comparer);
                            }
                            else {
                                throw new System.ArgumentException("invalid sort expression", "sortExpression");
                            }
                        }
                    }
                }
            }
            return comparer;
        }
        
        /// <summary>
        /// IgnorePatternWhitespace removes the line breaks and spaces inside the pattern. The first
        /// branch matches a member immediately followed by a parenthesised part, where the DEPTH
        /// balancing group requires nested parentheses to pair up. The second branch matches a bare
        /// member. Both branches accept leading ! marks. Text between matches is skipped, so "top,
        /// !left" yields two matches.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", ((System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace)));
        
        /// <summary>
        /// Orders output areas by left. An area whose left is unspecified counts as having no
        /// value.
        /// </summary>
        public class leftComparer : System.Collections.IComparer {
            
            /// <summary>
            /// Set to 1 for ascending and -1 for descending. It multiplies the member result and
            /// the null-argument results, but not the chained comparer's result, which keeps its
            /// own direction.
            /// </summary>
            private short sortOrder;
            
            /// <summary>
            /// Compares the boxed member values and falls back to Comparer.Default. That comparer
            /// places null before any value and compares two boxed floats through IComparable.
            /// </summary>
            private System.Collections.IComparer memberComparer;
            
            /// <summary>
            /// Consulted only when the member values compare equal. It may be null.
            /// </summary>
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>
            /// The shorter constructors forward to the three-argument one, filling false for the
            /// direction and null for any comparer not given.
            /// </summary>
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
            /// Any value other than true for descending gives ascending order. A null
            /// memberComparer is replaced by Comparer.Default, so Compare never has to check it.
            /// </summary>
            public leftComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
                    this.sortOrder = ((short)(-1));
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
            /// A shared instance with no chain, built once at type initialization. Its fields are
            /// not changed after construction, so it can be reused across sorts.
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
            /// When ascending, a null o1 against a real area returns -1, so null entries sort
            /// first; descending returns 1 and sorts them last. For lefts 5 and 3, Comparer.Default
            /// gives 1, which becomes 1 ascending or -1 descending. Non-null arguments of another
            /// type throw InvalidCastException at the casts.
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
                PageDefinitionPrinterOutputArea obj1 = ((PageDefinitionPrinterOutputArea)(o1));
                PageDefinitionPrinterOutputArea obj2 = ((PageDefinitionPrinterOutputArea)(o2));
                object member1;
                // An unspecified left becomes null. When ascending, it sorts before every
                // specified left, and two unspecified lefts tie and go to the chain.
                if (obj1.leftSpecified) {
                    member1 = obj1.left;
                }
                else {
                    member1 = null;
                }
                object member2;
                if (obj2.leftSpecified) {
                    member2 = obj2.left;
                }
                else {
                    member2 = null;
                }
                int result = this.memberComparer.Compare(member1, member2);
                // On a tie, the whole objects go to chainedComparer, so the next link reads its
                // own member.
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (result * this.sortOrder);
            }
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionPrinterOutputArea.leftComparer(false);
            
            private static System.Collections.IComparer _Descending = new PageDefinitionPrinterOutputArea.leftComparer(true);
        }
        
        /// <summary>
        /// Orders output areas by top, with the same null, direction and chaining rules as
        /// leftComparer.
        /// </summary>
        public class topComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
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
            /// sortOrder is set to -1 or 1 here. A custom memberComparer receives boxed floats or
            /// null, never the areas themselves.
            /// </summary>
            public topComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
                    this.sortOrder = ((short)(-1));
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
            /// For tops 2.5 and 2.5, the member comparison gives 0. If a chained comparer exists it
            /// alone decides, otherwise the result is 0.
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
                PageDefinitionPrinterOutputArea obj1 = ((PageDefinitionPrinterOutputArea)(o1));
                PageDefinitionPrinterOutputArea obj2 = ((PageDefinitionPrinterOutputArea)(o2));
                object member1;
                // A top that was never set, or whose flag was cleared, is compared as null, not as
                // 0.
                if (obj1.topSpecified) {
                    member1 = obj1.top;
                }
                else {
                    member1 = null;
                }
                object member2;
                if (obj2.topSpecified) {
                    member2 = obj2.top;
                }
                else {
                    member2 = null;
                }
                int result = this.memberComparer.Compare(member1, member2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (result * this.sortOrder);
            }
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionPrinterOutputArea.topComparer(false);
            
            private static System.Collections.IComparer _Descending = new PageDefinitionPrinterOutputArea.topComparer(true);
        }
        
        /// <summary>
        /// Orders output areas by width under the same rules as the other area comparers.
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
            
            public widthComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
                    this.sortOrder = ((short)(-1));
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
            /// For widths 10 and 20 in descending order, Comparer.Default gives -1, and multiplying
            /// by -1 gives 1, so the wider area comes first.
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
                PageDefinitionPrinterOutputArea obj1 = ((PageDefinitionPrinterOutputArea)(o1));
                PageDefinitionPrinterOutputArea obj2 = ((PageDefinitionPrinterOutputArea)(o2));
                object member1;
                // An unspecified width becomes null, so it ranks below a specified width of 0 when
                // ascending.
                if (obj1.widthSpecified) {
                    member1 = obj1.width;
                }
                else {
                    member1 = null;
                }
                object member2;
                if (obj2.widthSpecified) {
                    member2 = obj2.width;
                }
                else {
                    member2 = null;
                }
                int result = this.memberComparer.Compare(member1, member2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (result * this.sortOrder);
            }
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionPrinterOutputArea.widthComparer(false);
            
            private static System.Collections.IComparer _Descending = new PageDefinitionPrinterOutputArea.widthComparer(true);
        }
        
        /// <summary>
        /// Orders output areas by height. It is the last of the four member comparers GetComparer
        /// can build.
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
                    this.sortOrder = ((short)(-1));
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
            /// A null o2 returns sortOrder itself: 1 ascending puts the real o1 after the null, and
            /// -1 descending puts it before.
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
                PageDefinitionPrinterOutputArea obj1 = ((PageDefinitionPrinterOutputArea)(o1));
                PageDefinitionPrinterOutputArea obj2 = ((PageDefinitionPrinterOutputArea)(o2));
                object member1;
                if (obj1.heightSpecified) {
                    member1 = obj1.height;
                }
                else {
                    member1 = null;
                }
                object member2;
                if (obj2.heightSpecified) {
                    member2 = obj2.height;
                }
                else {
                    member2 = null;
                }
                // The chained comparer's answer is returned without the sign flip, so
                // "!height,width" keeps width in its own direction.
                int result = this.memberComparer.Compare(member1, member2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (result * this.sortOrder);
            }
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionPrinterOutputArea.heightComparer(false);
            
            private static System.Collections.IComparer _Descending = new PageDefinitionPrinterOutputArea.heightComparer(true);
        }
    }
    
    /// <summary>
    /// Name element whose text content is Value and which carries an editable attribute. Both are
    /// plain strings with no presence flags.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
    public class PageDefinitionName : System.ICloneable {
        
        protected string __editable;
        
        protected string __Value;
        
        /// <summary>
        /// Assigns through the properties. Unlike the output area, nothing else is set as a side
        /// effect.
        /// </summary>
        public PageDefinitionName(string editable, string value) {
            this.editable = editable;
            this.Value = value;
        }
        
        /// <summary>
        /// Needed by XmlSerializer to create instances while reading. Both strings start as null.
        /// </summary>
        public PageDefinitionName() {
        }
        
        /// <summary>
        /// Kept as raw text. Nothing here parses it, so comparers order it as a string, not as a
        /// boolean.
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
        
        /// <summary>
        /// XmlText maps this property to the element's character content rather than to an
        /// attribute.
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
        
        /// <summary>
        /// Shares the two string references with the original. Strings are immutable, so the copies
        /// stay independent.
        /// </summary>
        public virtual object Clone() {
            PageDefinitionName o = new PageDefinitionName();
            o.__editable = this.__editable;
            o.__Value = this.__Value;
            return o;
        }
        
        /// <summary>
        /// Same parsing and right-to-left chaining as the output area's GetComparer, but only
        /// "editable" and "Value" are accepted. Lowercase "value" throws. "Value,!editable" sorts
        /// by Value, then by editable reversed.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
            System.Collections.IComparer comparer = chainedComparer;
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0)) {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            for (int i = (matches.Count - 1); (0 <= i); i = (i - 1)) {
                System.Text.RegularExpressions.Match match = matches[i];
                string member = match.Groups["member"].Value;
                bool localDescending;
                if (match.Groups["inverse"].Success) {
                    if (descending) {
                        localDescending = false;
                    }
                    else {
                        localDescending = true;
                    }
                }
                else {
                    localDescending = descending;
                }
                if ((member == "editable")) {
                    comparer = new PageDefinitionName.editableComparer(localDescending, null, comparer);
                }
                else {
                    if ((member == "Value")) {
                        comparer = new PageDefinitionName.ValueComparer(localDescending, null, comparer);
                    }
                    else {
                        throw new System.ArgumentException("invalid sort expression", "sortExpression");
                    }
                }
            }
            return comparer;
        }
        
        /// <summary>
        /// The same pattern as the output area's expression, held as a separate static instance for
        /// this type.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", ((System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace)));
        
        /// <summary>
        /// Orders names by the editable string.
        /// </summary>
        public class editableComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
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
            /// As in the area comparers, a null memberComparer becomes Comparer.Default, so a
            /// custom one can change the string ordering.
            /// </summary>
            public editableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
                    this.sortOrder = ((short)(-1));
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
            /// Unlike the area comparers, there is no flag check: a null editable string is passed
            /// straight to memberComparer and sorts first when ascending. Comparer.Default compares
            /// non-null strings using the current culture.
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
                PageDefinitionName obj1 = ((PageDefinitionName)(o1));
                PageDefinitionName obj2 = ((PageDefinitionName)(o2));
                object member1 = obj1.editable;
                object member2 = obj2.editable;
                int result = this.memberComparer.Compare(member1, member2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (result * this.sortOrder);
            }
            
            private static System.Collections.IComparer _Ascending = new PageDefinitionName.editableComparer(false);
            
            private static System.Collections.IComparer _Descending = new PageDefinitionName.editableComparer(true);
        }
        
        /// <summary>
        /// Orders names by their text content.
        /// </summary>
        public class ValueComparer : System.Collections.IComparer {
            
            private short sortOrder;
            
            private System.Collections.IComparer memberComparer;
            
            private System.Collections.IComparer chainedComparer;
            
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
            
            public ValueComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
                if ((descending == true)) {
                    this.sortOrder = ((short)(-1));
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
            /// With Values "a" and "b" in ascending order, Comparer.Default gives a negative number
            /// and sortOrder 1 keeps it. Equal texts defer to the chained comparer.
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
                PageDefinitionName obj1 = ((PageDefinitionName)(o1));
                PageDefinitionName obj2 = ((PageDefinitionName)(o2));
                object member1 = obj1.Value;
                object member2 = obj2.Value;
                int result = this.memberComparer.Compare(member1, member2);
                if ((result == 0)) {
                    if ((this.chainedComparer != null)) {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (result * this.sortOrder);
            }
            
            /// <summary>
            /// Shared ascending instance with no chain, reusable because its fields are not changed
            /// after construction.
            /// </summary>
            private static System.Collections.IComparer _Ascending = new PageDefinitionName.ValueComparer(false);
            
            /// <summary>
            /// Shared descending instance. Ties return 0 because it has no chained comparer.
            /// </summary>
            private static System.Collections.IComparer _Descending = new PageDefinitionName.ValueComparer(true);
        }
    }
}
