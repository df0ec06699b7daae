/*
 * Holds a float size and an editable attribute as an XML-serializable element, and supplies
 * IComparer classes that order instances by either member. GetComparer parses a sort expression
 * such as "!Value,editable" into a chain of those comparers. The first token is the primary key,
 * each later token breaks ties, and the caller's chainedComparer is the final fallback. A leading
 * '!' flips the direction for that token only. The static Ascending and Descending instances are
 * built once and shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating {

/// <summary>
/// XmlSerializer writes editable as an attribute and Value as the element's text. The parameterless
/// constructor leaves editable null and Value 0.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
[System.SerializableAttribute()]
public class TextContentFontSize : ICloneable {
    
    protected string __editable;
    
    /// <summary>
    /// A plain float with no Specified flag, so an unset size still reads and serializes as 0.
    /// </summary>
    protected float __Value;
    
    public TextContentFontSize(string editable, float value) {
        this.editable = editable;
        this.Value = value;
    }
    
    public TextContentFontSize() {
    }
    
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
    /// Carried as the element's text content; deserialization parses that text as a float.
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
    
    /// <summary>
    /// Copies both fields into a fresh instance; a string and a float leave nothing mutable shared.
    /// </summary>
    public virtual object Clone() {
        TextContentFontSize o = new TextContentFontSize();
        o.__editable = this.__editable;
        o.__Value = this.__Value;
        return o;
    }
    
    /// <summary>
    /// Orders TextContentFontSize instances by editable through memberComparer, scaled by sortOrder
    /// (1 for ascending, -1 for descending). When the keys tie, the result comes from
    /// chainedComparer if one is set.
    /// </summary>
    public class editableComparer : IComparer {
        private System.Int16 sortOrder;
        
        private IComparer memberComparer;
        
        private IComparer chainedComparer;
        
        public editableComparer() {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
        }
        
        public editableComparer(bool descending) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
        }
        
        public editableComparer(IComparer chainedComparer) {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public editableComparer(bool descending, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        /// <summary>
        /// A null memberComparer falls back to Comparer.Default, which is what GetComparer relies
        /// on by passing null.
        /// </summary>
        public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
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
        /// Null items sort first when ascending and last when descending. A non-null argument of
        /// another type fails the cast with InvalidCastException.
        /// </summary>
        public virtual int Compare(object o1, object o2) {
            if (((o1 == null) 
                        && (o2 == null))) {
                return 0;
            }
            if ((o1 == null)) {
                return (-1 * sortOrder);
            }
            if ((o2 == null)) {
                return (System.Int32)(sortOrder);
            }
            TextContentFontSize x = ((TextContentFontSize)(o1));
            TextContentFontSize y = ((TextContentFontSize)(o2));
            object m1;
            object m2;
            int r;
            m1 = x.editable;
            m2 = y.editable;
            // Comparer.Default compares strings by the current culture and ranks a null editable
            // below any set value.
            r = memberComparer.Compare(m1, m2);
            // On a tie, the chained comparer's result is returned unscaled, keeping that
            // comparer's own direction.
            if ((r == 0)) {
                if ((chainedComparer != null)) {
                    return chainedComparer.Compare(o1, o2);
                }
                return 0;
            }
            return (System.Int32)((r * sortOrder));
        }
        private static IComparer _Ascending = new editableComparer(false);

        private static IComparer _Descending = new editableComparer(true);
    }
    
    /// <summary>
    /// Same scheme as editableComparer, keyed on the float Value.
    /// </summary>
    public class ValueComparer : IComparer {
        private System.Int16 sortOrder;
        
        private IComparer memberComparer;
        
        private IComparer chainedComparer;
        
        public ValueComparer() {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
        }
        
        public ValueComparer(bool descending) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
        }
        
        public ValueComparer(IComparer chainedComparer) {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public ValueComparer(bool descending, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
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
                return (-1 * sortOrder);
            }
            if ((o2 == null)) {
                return (System.Int32)(sortOrder);
            }
            TextContentFontSize x = ((TextContentFontSize)(o1));
            TextContentFontSize y = ((TextContentFontSize)(o2));
            object m1;
            object m2;
            int r;
            m1 = x.Value;
            m2 = y.Value;
            // Both sides are boxed floats compared numerically: 9.5 against 12 gives a negative
            // result, which becomes positive when descending. Float comparison ranks NaN below
            // every other value, so a NaN size sorts first in ascending order.
            r = memberComparer.Compare(m1, m2);
            if ((r == 0)) {
                if ((chainedComparer != null)) {
                    return chainedComparer.Compare(o1, o2);
                }
                return 0;
            }
            return (System.Int32)((r * sortOrder));
        }
        private static IComparer _Ascending = new ValueComparer(false);

        private static IComparer _Descending = new ValueComparer(true);
    }

    /// <summary>
    /// Each match is one sort token: any run of '!' marks, a member name, and an optional balanced
    /// parenthesised part, with the DEPTH balancing group tracking nesting. Matches skips
    /// separators such as commas. IgnorePatternWhitespace lets the pattern span lines without
    /// matching its spaces.
    /// </summary>
    private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
    
    /// <summary>
    /// Throws ArgumentException when no token is found, or when a token names anything but editable
    /// or Value, with names matched case-sensitively. A null sortExpression makes Regex.Matches
    /// throw ArgumentNullException.
    /// </summary>
    public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
        IComparer comparer = chainedComparer;
        MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
        if ((matches.Count == 0)) {
            throw new System.ArgumentException("invalid sort expression", "sortExpression");
        }
        // Walks the tokens from last to first so each new comparer wraps the previous one. For
        // "!Value,editable" with descending false, i=1 builds an ascending editableComparer over
        // chainedComparer. Then i=0 builds a descending ValueComparer over it, so larger sizes
        // come first.
        for (int i = (matches.Count - 1); (0 <= i); i = (i - 1)) {
            Match match = matches[i];
            string member_ = match.Groups["member"].Value;
            if (match.Groups["subexpression"].Success) {
                string subexpression = match.Groups["subexpression"].Value;
            }
            bool d;
            // One '!' or several flips the direction exactly once, since only the group's success
            // is checked.
            if (match.Groups["inverse"].Success) {
                if ((descending == true)) {
                    d = false;
                }
                else {
                    d = true;
                }
            }
            else {
                d = descending;
            }
            if ((member_ == "editable")) {
                comparer = new editableComparer(d, null, comparer);
            }
            else {
                if ((member_ == "Value")) {
                    comparer = new ValueComparer(d, null, comparer);
                }
                else {
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            comparer = comparer;
        }
        return comparer;
    }
}
}
