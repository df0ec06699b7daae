/*
 * Holds a text value and an editable attribute as an XML-serializable element, and supplies
 * IComparer classes that order instances by either member. GetComparer turns a sort expression
 * such as "Value,!editable" into a chain of these comparers. Each token in the expression builds
 * one member comparer, and the comparer built for the next token becomes its tie-breaker. The
 * caller's chainedComparer sits at the very end of the chain. A leading '!' flips the requested
 * direction for that token only. The comparers hold no mutable state after construction; the
 * static Ascending and Descending instances are created once and shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating {

/// <summary>
/// XmlSerializer writes editable as an attribute and Value as the element's text content. The
/// parameterless constructor serves deserialization and Clone, and leaves both members null.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
[System.SerializableAttribute()]
public class TextContentFont : ICloneable {
    
    protected string __editable;
    
    protected string __Value;
    
    /// <summary>
    /// Assigns through the properties, which accept null and do no checking.
    /// </summary>
    public TextContentFont(string editable, string value) {
        this.editable = editable;
        this.Value = value;
    }
    
    public TextContentFont() {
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
    /// Mapped to the element's text rather than to an attribute, so an element carries at most one
    /// such value.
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
    /// Builds a fresh instance and copies both fields directly. Both are strings, so the copy
    /// shares nothing mutable with the original.
    /// </summary>
    public virtual object Clone() {
        TextContentFont o = new TextContentFont();
        o.__editable = this.__editable;
        o.__Value = this.__Value;
        return o;
    }
    
    /// <summary>
    /// Orders TextContentFont instances by editable through memberComparer, scaled by sortOrder (1
    /// for ascending, -1 for descending). When the keys tie, the result comes from chainedComparer
    /// if one is set.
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
        /// GetComparer calls this with memberComparer null, which falls back to Comparer.Default.
        /// This keeps default string ordering while still setting the direction and the chain.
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
        /// Null items sort first when ascending and last when descending: with sortOrder -1,
        /// Compare(null, x) returns 1. Non-null arguments are cast, so an object that is not a
        /// TextContentFont raises InvalidCastException.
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
            TextContentFont x = ((TextContentFont)(o1));
            TextContentFont y = ((TextContentFont)(o2));
            object m1;
            object m2;
            int r;
            m1 = x.editable;
            m2 = y.editable;
            // Comparer.Default compares strings by the current culture and ranks a null string
            // below any non-null one. An instance whose editable is null therefore comes first in
            // ascending order.
            r = memberComparer.Compare(m1, m2);
            // On a tie, the chained result is returned as is, not multiplied by sortOrder, so each
            // link keeps its own direction. Without a chain, a tie stays 0.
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
    /// Same scheme as editableComparer, keyed on Value, the element text.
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
            TextContentFont x = ((TextContentFont)(o1));
            TextContentFont y = ((TextContentFont)(o2));
            object m1;
            object m2;
            int r;
            m1 = x.Value;
            m2 = y.Value;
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
    /// Each match is one sort token: any run of '!' marks, a word naming a member, and an optional
    /// parenthesised part. The DEPTH balancing group keeps nested parentheses inside that part.
    /// Matches skips text between tokens, such as commas or spaces. IgnorePatternWhitespace lets
    /// the pattern span lines, and the spaces in it are not matched literally.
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
    /// Throws ArgumentException when no token is found (for example, on an empty string) or when a
    /// token names a member other than editable or Value. The member check is case-sensitive. A
    /// null sortExpression makes Regex.Matches throw ArgumentNullException.
    /// </summary>
    public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer) {
        IComparer comparer = chainedComparer;
        MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
        if ((matches.Count == 0)) {
            throw new System.ArgumentException("invalid sort expression", "sortExpression");
        }
        // Walks the tokens from last to first so each new comparer wraps the previous one. For
        // "Value,!editable" with descending false, i=1 builds a descending editableComparer over
        // chainedComparer. Then i=0 builds an ascending ValueComparer over it, so Value is the
        // primary key.
        for (int i = (matches.Count - 1); (0 <= i); i = (i - 1)) {
            Match match = matches[i];
            string member_ = match.Groups["member"].Value;
            if (match.Groups["subexpression"].Success) {
                string subexpression = match.Groups["subexpression"].Value;
            }
            bool d;
            // The group succeeds for one or more '!' marks alike, so "!!Value" flips the direction
            // just as "!Value" does.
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
