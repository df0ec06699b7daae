/*
 * Holds a string value carried as the text content of an XML element, together with a string
 * attribute named editable. Instances can copy themselves and be sorted by either member.
 * GetComparer parses a sort expression naming editable and Value into a chain of the nested
 * comparers. The first named member is compared first, and each tie is handed to the next
 * comparer. Neither member has a Specified flag, so a null string is compared as it stands rather
 * than being treated as unset.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating {
    
    [Serializable()]
    [XmlType(Namespace="http://www.normero.example/template")]
    public class ImageContentSizeMode : object, ICloneable {
        
        /// <summary>
        /// Kept as a raw string; nothing in this class checks its content.
        /// </summary>
        protected string __editable;
        
        protected string __Value;
        
        /// <summary>
        /// Assigns through the properties, which only store the value, so this is the same as
        /// setting the fields.
        /// </summary>
        public ImageContentSizeMode(string editable, string value) {
            this.editable = editable;
            this.Value = value;
        }
        
        /// <summary>
        /// Leaves both strings null. XmlSerializer needs a parameterless constructor to create
        /// instances while reading.
        /// </summary>
        public ImageContentSizeMode() {
        }
        
        /// <summary>
        /// Serialized as an attribute of the element.
        /// </summary>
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
        /// Serialized as the element's text content rather than as an attribute or a child element.
        /// </summary>
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
        
        #region ICloneable Members    
        
        /// <summary>
        /// Copies both references. Strings are immutable, so the copy and the original cannot
        /// affect each other through them.
        /// </summary>
        public virtual object Clone() {
            ImageContentSizeMode newInstance = new ImageContentSizeMode();
            newInstance.__editable = this.__editable;
            newInstance.__Value = this.__Value;
            return newInstance;
        }
        
        #endregion      
        
        /// <summary>
        /// Same term pattern as the other templating types: optional '!' prefixes, a word, and an
        /// optional balanced parenthesised part.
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
        /// Accepts the terms editable and Value, matched case-sensitively. For "!Value,editable"
        /// with descending false, the result compares Value descending, then editable ascending,
        /// then chainedComparer. An empty expression or any other word throws ArgumentException.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
            IComparer currentComparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            
            if (matches.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            
            // Built back to front so the first term becomes the outermost comparer and is
            // consulted first.
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                string memberName = match.Groups["member"].Value;
                
                if (match.Groups["subexpression"].Success)
                {
                    string subExpression = match.Groups["subexpression"].Value;
                }
                
                bool inverse;
                
                // A '!' reverses the caller's direction for this term only.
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
                
                if ((memberName == "editable"))
                {
                    currentComparer = new editableComparer(inverse, null, currentComparer);
                }
                else
                {
                    if ((memberName == "Value"))
                    {
                        currentComparer = new ValueComparer(inverse, null, currentComparer);
                    }
                    else
                    {
                        throw new ArgumentException("invalid sort expression", "sortExpression");
                    }
                }
                currentComparer = currentComparer;
            }
            
            return currentComparer;
        }
        
        /// <summary>
        /// Orders by editable using Comparer.Default, which compares strings with the current
        /// culture. A null editable sorts before any string when ascending.
        /// </summary>
        public class editableComparer : IComparer {
            
            private short sortOrder;
            
            private IComparer memberComparer;
            
            private IComparer chainedComparer;
            
            public editableComparer() : 
                    this(false, null) {
            }
            
            public editableComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public editableComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public editableComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            
            /// <summary>
            /// Null objects come first when ascending and last when descending. Non-null arguments
            /// of another type throw InvalidCastException at the casts below.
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
                
                ImageContentSizeMode obj1 = ((ImageContentSizeMode)(o1));
                ImageContentSizeMode obj2 = ((ImageContentSizeMode)(o2));
                object obj1Member = obj1.editable;
                object obj2Member = obj2.editable;
                // Example: "no" against "yes" is negative, so ascending order puts "no" first.
                // Equal strings go to the chained comparer.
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
            
            private static IComparer _Ascending = new ImageContentSizeMode.editableComparer(false);
            
            private static IComparer _Descending = new ImageContentSizeMode.editableComparer(true);
        }
        
        /// <summary>
        /// Orders by the element text, the same way editableComparer orders by the attribute.
        /// </summary>
        public class ValueComparer : IComparer {
            
            private short sortOrder;
            
            private IComparer memberComparer;
            
            private IComparer chainedComparer;
            
            public ValueComparer() : 
                    this(false, null) {
            }
            
            public ValueComparer(bool descending) : 
                    this(descending, null) {
            }
            
            public ValueComparer(IComparer chainedComparer) : 
                    this(false, chainedComparer) {
            }
            
            public ValueComparer(bool descending, IComparer chainedComparer) : 
                    this(descending, null, chainedComparer) {
            }
            
            public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            
            /// <summary>
            /// Two null objects tie. Otherwise a single null object is placed by sortOrder alone,
            /// without reaching the member comparison.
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
                
                ImageContentSizeMode obj1 = ((ImageContentSizeMode)(o1));
                ImageContentSizeMode obj2 = ((ImageContentSizeMode)(o2));
                object obj1Member = obj1.Value;
                object obj2Member = obj2.Value;
                // Ties, including two null Value strings, are passed on as whole objects to the
                // chained comparer, or return 0 at the end of the chain.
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
            /// Shared ascending and descending instances with Comparer.Default and no chain.
            /// </summary>
            private static IComparer _Ascending = new ImageContentSizeMode.ValueComparer(false);
            
            private static IComparer _Descending = new ImageContentSizeMode.ValueComparer(true);
        }
    }
}
