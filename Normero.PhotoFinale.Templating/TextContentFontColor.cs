/*
 * Holds integer attributes a, r, g and b, each with a Specified flag, plus an editable string, as
 * an XML-serializable element. It also supplies one IComparer class per member. Setting any of the
 * four integers through its property also raises its flag, and XmlSerializer reads the flags to
 * decide whether to write each attribute. The comparers read the flags as well and treat an
 * unflagged member as null. GetComparer parses a sort expression into a chain of these comparers,
 * where the first token is the primary key and the caller's chainedComparer is the last fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating {

/// <summary>
/// The parameterless constructor leaves a, r, g and b at 0 with their flags false, and editable
/// null. This is the state XmlSerializer starts from before applying the attributes it finds.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
[System.SerializableAttribute()]
public class TextContentFontColor : ICloneable {
    
    protected int __a;
    
    /// <summary>
    /// Follows the XmlSerializer naming rule for &lt;member&gt;Specified. While false, the a
    /// attribute is omitted on output. On input, the serializer sets it to true when the attribute
    /// is present.
    /// </summary>
    protected bool __aSpecified;
    
    protected int __r;
    
    protected bool __rSpecified;
    
    protected int __g;
    
    protected bool __gSpecified;
    
    protected int __b;
    
    protected bool __bSpecified;
    
    protected string __editable;
    
    /// <summary>
    /// Assigns through the properties, so all four Specified flags end up true even when a value is
    /// 0.
    /// </summary>
    public TextContentFontColor(int a, int r, int g, int b, string editable) {
        this.a = a;
        this.r = r;
        this.g = g;
        this.b = b;
        this.editable = editable;
    }
    
    /// <summary>
    /// Only editable is set; a, r, g and b stay 0 and unflagged, so none of them is written out or
    /// ranked by value in comparisons.
    /// </summary>
    public TextContentFontColor(string editable) {
        this.editable = editable;
    }
    
    public TextContentFontColor() {
    }
    
    /// <summary>
    /// The setter always raises aSpecified, so assigning 0 still marks the attribute as present. To
    /// drop the attribute, clear aSpecified after the last assignment.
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
    /// Excluded from the XML itself; the serializer uses it only as the presence flag for a.
    /// Setting it to false leaves the stored integer unchanged.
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
    /// Like a, assigning r raises rSpecified.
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
    /// Like a, assigning g raises gSpecified.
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
    /// Like a, assigning b raises bSpecified.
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
    /// Has no Specified flag, so XmlSerializer writes it whenever it is non-null.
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
    /// Copies the fields directly rather than through the setters, so each Specified flag keeps its
    /// own value instead of being forced true. The order of the assignments has no effect.
    /// </summary>
    public virtual object Clone() {
        TextContentFontColor o = new TextContentFontColor();
        o.__a = this.__a;
        o.__g = this.__g;
        o.__bSpecified = this.__bSpecified;
        o.__r = this.__r;
        o.__gSpecified = this.__gSpecified;
        o.__editable = this.__editable;
        o.__rSpecified = this.__rSpecified;
        o.__aSpecified = this.__aSpecified;
        o.__b = this.__b;
        return o;
    }
    
    /// <summary>
    /// Orders TextContentFontColor instances by a through memberComparer, scaled by sortOrder (1
    /// for ascending, -1 for descending). When the keys tie, the result comes from chainedComparer
    /// if one is set.
    /// </summary>
    public class aComparer : IComparer {
        private System.Int16 sortOrder;
        
        private IComparer memberComparer;
        
        private IComparer chainedComparer;
        
        public aComparer() {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
        }
        
        public aComparer(bool descending) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
        }
        
        public aComparer(IComparer chainedComparer) {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public aComparer(bool descending, IComparer chainedComparer) {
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
        /// A null memberComparer falls back to Comparer.Default; GetComparer always passes null
        /// here.
        /// </summary>
        public aComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
        
        /// <summary>
        /// Shared instances with no chained comparer, built by the static field initializers at the
        /// end of the class.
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
        /// Null items sort first when ascending and last when descending: with sortOrder 1,
        /// Compare(null, x) returns -1. Non-null arguments are cast, so an object of another type
        /// raises InvalidCastException.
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
            TextContentFontColor x = ((TextContentFontColor)(o1));
            TextContentFontColor y = ((TextContentFontColor)(o2));
            object m1;
            object m2;
            int r;
            // An unflagged a becomes null even if a value is stored. Comparer.Default ranks null
            // below any boxed int, so unflagged items sort before flagged ones in ascending order.
            // Two unflagged items tie.
            if (x.aSpecified) {
                m1 = x.a;
            }
            else {
                m1 = null;
            }
            if (y.aSpecified) {
                m2 = y.a;
            }
            else {
                m2 = null;
            }
            // Both sides are boxed ints when flagged, and Comparer.Default compares them
            // numerically: 5 against 200 gives a negative result, which descending order turns
            // positive.
            r = memberComparer.Compare(m1, m2);
            // The chained comparer's result is returned unscaled, so a tie-breaker built with its
            // own direction keeps it.
            if ((r == 0)) {
                if ((chainedComparer != null)) {
                    return chainedComparer.Compare(o1, o2);
                }
                return 0;
            }
            return (System.Int32)((r * sortOrder));
        }
        private static IComparer _Ascending = new aComparer(false);

        private static IComparer _Descending = new aComparer(true);
    }
    
    /// <summary>
    /// Same scheme as aComparer, keyed on g and gated by gSpecified.
    /// </summary>
    public class gComparer : IComparer {
        private System.Int16 sortOrder;
        
        private IComparer memberComparer;
        
        private IComparer chainedComparer;
        
        public gComparer() {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
        }
        
        public gComparer(bool descending) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
        }
        
        public gComparer(IComparer chainedComparer) {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public gComparer(bool descending, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public gComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            TextContentFontColor x = ((TextContentFontColor)(o1));
            TextContentFontColor y = ((TextContentFontColor)(o2));
            object m1;
            object m2;
            int r;
            // An unflagged g is treated as null, which sorts before any flagged value in ascending
            // order.
            if (x.gSpecified) {
                m1 = x.g;
            }
            else {
                m1 = null;
            }
            if (y.gSpecified) {
                m2 = y.g;
            }
            else {
                m2 = null;
            }
            r = memberComparer.Compare(m1, m2);
            if ((r == 0)) {
                if ((chainedComparer != null)) {
                    return chainedComparer.Compare(o1, o2);
                }
                return 0;
            }
            return (System.Int32)((r * sortOrder));
        }
        private static IComparer _Ascending = new gComparer(false);

        private static IComparer _Descending = new gComparer(true);
    }
    
    /// <summary>
    /// Same scheme as aComparer, keyed on r and gated by rSpecified.
    /// </summary>
    public class rComparer : IComparer {
        private System.Int16 sortOrder;
        
        private IComparer memberComparer;
        
        private IComparer chainedComparer;
        
        public rComparer() {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
        }
        
        public rComparer(bool descending) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
        }
        
        public rComparer(IComparer chainedComparer) {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public rComparer(bool descending, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public rComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            TextContentFontColor x = ((TextContentFontColor)(o1));
            TextContentFontColor y = ((TextContentFontColor)(o2));
            object m1;
            object m2;
            int r;
            // An unflagged r is treated as null, which sorts before any flagged value in ascending
            // order.
            if (x.rSpecified) {
                m1 = x.r;
            }
            else {
                m1 = null;
            }
            if (y.rSpecified) {
                m2 = y.r;
            }
            else {
                m2 = null;
            }
            r = memberComparer.Compare(m1, m2);
            if ((r == 0)) {
                if ((chainedComparer != null)) {
                    return chainedComparer.Compare(o1, o2);
                }
                return 0;
            }
            return (System.Int32)((r * sortOrder));
        }
        private static IComparer _Ascending = new rComparer(false);

        private static IComparer _Descending = new rComparer(true);
    }
    
    /// <summary>
    /// Orders by the editable string through memberComparer. This member has no flag, so a null
    /// string is compared as it stands.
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
            TextContentFontColor x = ((TextContentFontColor)(o1));
            TextContentFontColor y = ((TextContentFontColor)(o2));
            object m1;
            object m2;
            int r;
            // Comparer.Default compares strings by the current culture and ranks null below any
            // non-null string.
            m1 = x.editable;
            m2 = y.editable;
            r = memberComparer.Compare(m1, m2);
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
    /// Same scheme as aComparer, keyed on b and gated by bSpecified.
    /// </summary>
    public class bComparer : IComparer {
        private System.Int16 sortOrder;
        
        private IComparer memberComparer;
        
        private IComparer chainedComparer;
        
        public bComparer() {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
        }
        
        public bComparer(bool descending) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
        }
        
        public bComparer(IComparer chainedComparer) {
            this.sortOrder = 1;
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public bComparer(bool descending, IComparer chainedComparer) {
            if ((descending == true)) {
                sortOrder = ((System.Int16)(-1));
            }
            else {
                sortOrder = ((System.Int16)(1));
            }
            this.memberComparer = Comparer.Default;
            this.chainedComparer = chainedComparer;
        }
        
        public bComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) {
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
            TextContentFontColor x = ((TextContentFontColor)(o1));
            TextContentFontColor y = ((TextContentFontColor)(o2));
            object m1;
            object m2;
            int r;
            // An unflagged b is treated as null, which sorts before any flagged value in ascending
            // order.
            if (x.bSpecified) {
                m1 = x.b;
            }
            else {
                m1 = null;
            }
            if (y.bSpecified) {
                m2 = y.b;
            }
            else {
                m2 = null;
            }
            r = memberComparer.Compare(m1, m2);
            if ((r == 0)) {
                if ((chainedComparer != null)) {
                    return chainedComparer.Compare(o1, o2);
                }
                return 0;
            }
            return (System.Int32)((r * sortOrder));
        }
        private static IComparer _Ascending = new bComparer(false);

        private static IComparer _Descending = new bComparer(true);
    }

    /// <summary>
    /// Each match is one sort token: any run of '!' marks, a member name made of word characters,
    /// and an optional balanced parenthesised part. The DEPTH balancing group tracks nesting within
    /// that part. Matches skips separators such as commas. IgnorePatternWhitespace lets the pattern
    /// span lines without matching its spaces.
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
    /// Throws ArgumentException when no token is found, such as for an empty or all-punctuation
    /// string. It also throws when a token names a member other than a, g, r, editable or b, with
    /// names matched case-sensitively. A null sortExpression makes Regex.Matches throw
    /// ArgumentNullException.
    /// </summary>
    public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
        IComparer comparer = chainedComparer;
        MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
        if ((matches.Count == 0)) {
            throw new System.ArgumentException("invalid sort expression", "sortExpression");
        }
        // Walks the tokens from last to first so each new comparer wraps the one built before it.
        // For "r,!a" with descending true, i=1 builds an ascending aComparer over chainedComparer.
        // Then i=0 builds a descending rComparer over it, so r decides first and a breaks ties.
        for (int i = (matches.Count - 1); (0 <= i); i = (i - 1)) {
            Match match = matches[i];
            string member_ = match.Groups["member"].Value;
            if (match.Groups["subexpression"].Success) {
                string subexpression = match.Groups["subexpression"].Value;
            }
            bool d;
            // The group succeeds for one '!' or several, so any number of marks flips the
            // direction exactly once.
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
            // Each recognised name picks its comparer class. The order of these checks does not
            // matter, since the names are distinct.
            if ((member_ == "a")) {
                comparer = new aComparer(d, null, comparer);
            }
            else {
                if ((member_ == "g")) {
                    comparer = new gComparer(d, null, comparer);
                }
                else {
                    if ((member_ == "r")) {
                        comparer = new rComparer(d, null, comparer);
                    }
                    else {
                        if ((member_ == "editable")) {
                            comparer = new editableComparer(d, null, comparer);
                        }
                        else {
                            if ((member_ == "b")) {
                                comparer = new bComparer(d, null, comparer);
                            }
                            else {
                                throw new System.ArgumentException("invalid sort expression", "sortExpression");
                            }
                        }
                    }
                }
            }
            comparer = comparer;
        }
        return comparer;
    }
}
}
