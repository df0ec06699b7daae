/*
 * Holds a float carried as an element's text content, plus a string attribute named editable.
 * Instances can copy themselves and be sorted by either member. GetComparer turns a sort
 * expression into a chain of the nested comparers, with the first term outermost and each comparer
 * passing ties on to the next. Value is a plain float, so it always has a number, 0 after the
 * parameterless constructor, and never compares as null.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating {
    
    [Serializable()]
    [XmlType(Namespace="http://www.normero.example/template")]
    public class ImageContentZoom : object, ICloneable {
        
        protected string __editable;
        
        /// <summary>
        /// Holds 0 until set, since float has no unset state here.
        /// </summary>
        protected float __Value;
        
        /// <summary>
        /// Sets both members through the properties, which store the values unchanged.
        /// </summary>
        public ImageContentZoom(string editable, float value) {
            this.editable = editable;
            this.Value = value;
        }
        
        /// <summary>
        /// Leaves editable null and Value at 0, the state XmlSerializer starts from before reading
        /// the element.
        /// </summary>
        public ImageContentZoom() {
        }
        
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
        /// Written as the element's text. XmlSerializer converts the float to and from text in a
        /// culture-invariant format.
        /// </summary>
        [XmlTextAttribute()]
        public float Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
        
        #region ICloneable Members    
        
        /// <summary>
        /// Both fields are copied directly: the float by value and the immutable string by
        /// reference.
        /// </summary>
        public virtual object Clone() {
            ImageContentZoom newInstance = new ImageContentZoom();
            newInstance.__editable = this.__editable;
            newInstance.__Value = this.__Value;
            return newInstance;
        }
        
        #endregion      
        
        /// <summary>
        /// Same term pattern as the other templating types. '(' and ')' are balanced through the
        /// DEPTH group.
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
        /// Builds the comparer chain from the terms editable and Value. For example, "Value" with
        /// descending true yields one ValueComparer with sortOrder -1 wrapping chainedComparer. An
        /// empty expression or any other name throws ArgumentException.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
            IComparer currentComparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            
            if (matches.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            
            // Processes the last term first, so each earlier term wraps the later ones and wins
            // unless tied.
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                string memberName = match.Groups["member"].Value;
                
                if (match.Groups["subexpression"].Success)
                {
                    string subExpression = match.Groups["subexpression"].Value;
                }
                
                bool inverse;
                
                // A '!' inverts descending for this term; without one, the term follows the
                // caller's direction.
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
        /// Orders by the editable string, culture-sensitively through Comparer.Default. A null
        /// editable ranks lowest before the direction is applied.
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
            /// A null object is placed by sortOrder alone; two null objects tie without consulting
            /// the chain.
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
                
                ImageContentZoom obj1 = ((ImageContentZoom)(o1));
                ImageContentZoom obj2 = ((ImageContentZoom)(o2));
                object obj1Member = obj1.editable;
                object obj2Member = obj2.editable;
                // Equal editable strings defer to the chained comparer, which sees the whole
                // objects.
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
            
            private static IComparer _Ascending = new ImageContentZoom.editableComparer(false);
            
            private static IComparer _Descending = new ImageContentZoom.editableComparer(true);
        }
        
        /// <summary>
        /// Orders by the float Value. Comparer.Default compares the boxed floats with
        /// float.CompareTo, which places NaN below every other number, including negative infinity.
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
                
                ImageContentZoom obj1 = ((ImageContentZoom)(o1));
                ImageContentZoom obj2 = ((ImageContentZoom)(o2));
                // Value is boxed here and is never null, so every non-null object has a key.
                object obj1Member = obj1.Value;
                object obj2Member = obj2.Value;
                // Example: 1.5 against 0.75 gives a positive result. With sortOrder -1 it becomes
                // negative, so 1.5 comes first in descending order.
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
            /// Shared instances built once, with Comparer.Default and no chained comparer.
            /// </summary>
            private static IComparer _Ascending = new ImageContentZoom.ValueComparer(false);
            
            private static IComparer _Descending = new ImageContentZoom.ValueComparer(true);
        }
    }
}
