/*
 * Defines four XML-serializable holders for template text settings. Each pairs an editable
 * attribute string with a text value: a bool for the drop shadow, a string for the others. Each
 * class offers a field-by-field Clone and a GetComparer factory that parses a sort expression with
 * a regex. GetComparer then builds a chain of nested member comparers, one link per named member,
 * with the caller's comparer as the final tie-breaker. The chain is built back to front, so the
 * first member named decides first and each later one only breaks ties. Each class has its own
 * nested comparer types, and each casts only to its enclosing class.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating
{
	/// <summary>XDocument class TextContentFontDropShadow</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.normero.com/template")]
	public class TextContentFontDropShadow : ICloneable
	{
        /// <summary>base class field editable</summary>
        protected string __editable;
        /// <summary>base class field Value</summary>
        protected bool __Value;

		/// <summary>parameterized constructor</summary>
		public TextContentFontDropShadow(string editable, bool value)
		{
			// Goes through the properties, which only store into the protected fields, so this is
			// the same as setting the fields directly; a null editable is kept as null.
			this.editable = editable;
			// XmlSerializer writes this bool as the element's text content, because the property
			// carries XmlText, while editable becomes an attribute.
			this.Value = value;
		}

		/// <summary>default constructor</summary>
		public TextContentFontDropShadow() {}

        /// <summary>attribute editable</summary>
        [XmlAttribute()]
        public string editable { get {return __editable;} set {__editable = value;} }

        /// <summary>text Value</summary>
        [XmlText()]
        public bool Value { get {return __Value;} set {__Value = value;} }

        /// <summary>make a deep copy of this object.</summary>
        public virtual object Clone()
        {
            // Creates a plain TextContentFontDropShadow through the default constructor, so a
            // subclass that adds fields must override Clone to copy them. The backing fields are
            // copied directly rather than through the properties. They hold a string and a bool,
            // so the copy shares no mutable state with the source.
            TextContentFontDropShadow o = new TextContentFontDropShadow();
            o.__editable = __editable;
            o.__Value = __Value;
            return o;
        }

        /// <summary>
        /// Turns a sort expression such as "Value, !editable" into one IComparer over
        /// TextContentFontDropShadow objects. It throws ArgumentException when no member is found
        /// or when a name other than editable or Value appears. The descending argument sets the
        /// base direction for every named member.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            // Starting from the caller's comparer makes it the innermost link, consulted only when
            // every named member ties; it may be null, in which case a full tie returns 0.
            IComparer comparer = chainedComparer;
            // Matches scans the whole string, so separators such as commas or spaces between names
            // are skipped rather than rejected; a null expression makes Regex.Matches throw
            // ArgumentNullException before the count check.
            MatchCollection memberSortDescriptors = GetComparer_Expression.Matches(sortExpression);
            if (memberSortDescriptors.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            else
            {
                // Walks the matches from last to first so that each new comparer wraps the one
                // built before it. Trace "Value, !editable" with descending false and no chained
                // comparer. At i = 1 an editable comparer is built with descending true. At i = 0
                // it is wrapped in a Value comparer with descending false, so Value decides first
                // and editable breaks ties.
                for (int i = memberSortDescriptors.Count - 1; i >= 0; i--)
                {
                    Match memberSortDescriptor = memberSortDescriptors[i];
                    string memberName = memberSortDescriptor.Groups["member"].Value;

                    bool currentDescending;
                    // A leading exclamation mark flips the direction relative to the descending
                    // argument. The group can repeat, but Success only reports whether it matched
                    // at least once, so "!!Value" sorts the same as "!Value".
                    if (memberSortDescriptor.Groups["inverse"].Success)
                    {
                        if (descending)
                        {
                            currentDescending = false;
                        }
                        else
                        {
                            currentDescending = true;
                        }
                    }
                    else
                    {
                        currentDescending = descending;
                    }

                    // String equality is ordinal and case-sensitive, so "value" or "Editable"
                    // falls through to the exception below.
                    if (memberName == "editable")
                    {
                        comparer = new editableComparer(currentDescending, null, comparer);
                    } 
                    else if (memberName == "Value")
                    {
                        comparer = new ValueComparer(currentDescending, null, comparer);
                    } 
                    else
                    {
                        // Throwing here discards the links already built for later members, so an
                        // expression with one bad name yields no comparer at all.
                        throw new ArgumentException("invalid sort expression", "sortExpression");
                    }
                }
                return comparer;
            }
        }
        /// <summary>
        /// Each match is either a member name followed by a parenthesised argument or a bare name,
        /// and either form may start with exclamation marks. The DEPTH group pushes a capture on
        /// every opening parenthesis and pops one on every closing parenthesis. The (?(DEPTH)(?!))
        /// test then fails while any opening is left unclosed, so only balanced argument text is
        /// accepted. IgnorePatternWhitespace lets the pattern span lines; it does not change how
        /// whitespace in the input is treated.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
        /// <summary>
        /// Orders TextContentFontDropShadow objects by their editable string, then hands exact ties
        /// to an optional chained comparer. Its fields are set only in the constructor, which is
        /// what lets the static Ascending and Descending instances be shared.
        /// </summary>
        public class editableComparer : IComparer
        {
            /// <summary>
            /// Holds 1 for ascending or -1 for descending; it scales both the member result and the
            /// placement of null arguments.
            /// </summary>
            private short sortOrder;

            /// <summary>
            /// Compares the two editable values; when none is supplied, Comparer.Default is used,
            /// which compares strings with the current culture's rules.
            /// </summary>
            private IComparer memberComparer;

            /// <summary>
            /// Consulted only when the member comparison returns 0; its result is returned as is,
            /// so it keeps its own direction and is not scaled by sortOrder.
            /// </summary>
            private IComparer chainedComparer;

            /// <summary>
            /// Chains through the two-argument constructor to the three-argument one: ascending
            /// order, default member comparer, no tie-breaker.
            /// </summary>
            public editableComparer()
                :
                    this(false, null)
            {
            }
            
            public editableComparer(bool descending)
                :
                    this(descending, null)
            {
            }
            
            public editableComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }
            
            /// <summary>
            /// The second argument here is the chained tie-breaker, not the member comparer; only
            /// the three-argument form accepts a member comparer.
            /// </summary>
            public editableComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }
            
            public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                // Replacing null with Comparer.Default means Compare never has to check
                // memberComparer for null.
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Static member for ascending editableComparer.</summary>
            private static IComparer _Ascending = new editableComparer(false);

            /// <summary>Static property for ascending editableComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }
            
            /// <summary>Static member for descending editableComparer.</summary>
            private static IComparer _Descending = new editableComparer(true);

            /// <summary>Static property for descending editableComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            /// <summary>
            /// Returns a negative, zero or positive value in the usual IComparer sense, already
            /// adjusted for direction.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                // Nulls are settled before any cast; two nulls are equal and the chained comparer
                // is not asked.
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    // A null first argument sorts before any object in ascending order (returns
                    // -1) and after it in descending order (returns 1).
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    // A non-null argument of any other type makes these casts throw
                    // InvalidCastException, and that includes instances of the other text-content
                    // classes in this file.
                    TextContentFontDropShadow o1Cast = ((TextContentFontDropShadow)(o1));
                    TextContentFontDropShadow o2Cast = ((TextContentFontDropShadow)(o2));
                    object lhs = o1Cast.editable;
                    object rhs = o2Cast.editable;
                    // Null editable strings inside non-null objects are accepted, because
                    // Comparer.Default orders null before any string.
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    // Only an exact tie on editable reaches the next link; any other result
                    // returns without calling the chained comparer.
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    // With editable "a" against "b", Comparer.Default gives a negative value.
                    // Ascending keeps it negative; descending multiplies by -1 and makes it
                    // positive, so "b" sorts first.
                    return (returnVal * sortOrder);
                }
            }
        }
        /// <summary>
        /// Orders TextContentFontDropShadow objects by their boolean Value, with the same null
        /// placement, direction and tie chaining as editableComparer.
        /// </summary>
        public class ValueComparer : IComparer
        {
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            public ValueComparer()
                :
                    this(false, null)
            {
            }
            
            public ValueComparer(bool descending)
                :
                    this(descending, null)
            {
            }
            
            public ValueComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }
            
            public ValueComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }
            
            public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Static member for ascending ValueComparer.</summary>
            private static IComparer _Ascending = new ValueComparer(false);

            /// <summary>Static property for ascending ValueComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }
            
            /// <summary>Static member for descending ValueComparer.</summary>
            private static IComparer _Descending = new ValueComparer(true);

            /// <summary>Static property for descending ValueComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            public virtual int Compare(object o1, object o2)
            {
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    // The sign flips with direction just as in editableComparer, so a null item
                    // leads an ascending sort and trails a descending one.
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    TextContentFontDropShadow o1Cast = ((TextContentFontDropShadow)(o1));
                    TextContentFontDropShadow o2Cast = ((TextContentFontDropShadow)(o2));
                    // Assigning to object boxes the bools, and Comparer.Default then orders false
                    // before true; descending puts true items first.
                    object lhs = o1Cast.Value;
                    object rhs = o2Cast.Value;
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    // With only two possible values, ties are common, so a sort on Value alone
                    // leaves most ordering to the chained comparer when one is given.
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    return (returnVal * sortOrder);
                }
            }
        }

	}

	/// <summary>XDocument class TextContentFontStyle</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.normero.com/template")]
	public class TextContentFontStyle : ICloneable
	{
        /// <summary>base class field editable</summary>
        protected string __editable;
        /// <summary>base class field Value</summary>
        protected string __Value;

		/// <summary>parameterized constructor</summary>
		public TextContentFontStyle(string editable, string value)
		{
			// Both arguments are stored unchanged, and either may be null.
			this.editable = editable;
			this.Value = value;
		}

		/// <summary>default constructor</summary>
		public TextContentFontStyle() {}

        /// <summary>attribute editable</summary>
        [XmlAttribute()]
        public string editable { get {return __editable;} set {__editable = value;} }

        /// <summary>text Value</summary>
        [XmlText()]
        public string Value { get {return __Value;} set {__Value = value;} }

        /// <summary>make a deep copy of this object.</summary>
        public virtual object Clone()
        {
            // Copies the two string references; strings are immutable, so the copy and the
            // original cannot affect each other through them.
            TextContentFontStyle o = new TextContentFontStyle();
            o.__editable = __editable;
            o.__Value = __Value;
            return o;
        }

        /// <summary>
        /// Works exactly like the drop-shadow version but builds the comparers nested in
        /// TextContentFontStyle, which read this class's editable and Value strings.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            // The caller's comparer, possibly null, ends up at the bottom of the chain and is
            // reached only on a full tie.
            IComparer comparer = chainedComparer;
            MatchCollection memberSortDescriptors = GetComparer_Expression.Matches(sortExpression);
            // An expression with no word characters, such as an empty string or "!", produces no
            // matches and is rejected here.
            if (memberSortDescriptors.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            else
            {
                // Reverse order makes the first-named member the outermost comparer; for "!Value,
                // editable" Value decides in reverse direction and editable breaks ties in the
                // base direction.
                for (int i = memberSortDescriptors.Count - 1; i >= 0; i--)
                {
                    Match memberSortDescriptor = memberSortDescriptors[i];
                    string memberName = memberSortDescriptor.Groups["member"].Value;

                    bool currentDescending;
                    // Inversion is relative, so with descending true a "!" member sorts ascending.
                    if (memberSortDescriptor.Groups["inverse"].Success)
                    {
                        if (descending)
                        {
                            currentDescending = false;
                        }
                        else
                        {
                            currentDescending = true;
                        }
                    }
                    else
                    {
                        currentDescending = descending;
                    }

                    // Only the exact names editable and Value are accepted; anything else throws
                    // below.
                    if (memberName == "editable")
                    {
                        comparer = new editableComparer(currentDescending, null, comparer);
                    } 
                    else if (memberName == "Value")
                    {
                        comparer = new ValueComparer(currentDescending, null, comparer);
                    } 
                    else
                    {
                        throw new ArgumentException("invalid sort expression", "sortExpression");
                    }
                }
                return comparer;
            }
        }
        /// <summary>
        /// Same pattern as in the other classes; each class compiles its own static instance when
        /// the class is first used.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
        /// <summary>
        /// Orders TextContentFontStyle objects by the editable attribute string and falls back to
        /// the chained comparer on equal strings.
        /// </summary>
        public class editableComparer : IComparer
        {
            /// <summary>
            /// Set once in the constructor to 1 or -1 from the descending flag.
            /// </summary>
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            /// <summary>
            /// Produces ascending order with Comparer.Default and no tie-breaker.
            /// </summary>
            public editableComparer()
                :
                    this(false, null)
            {
            }
            
            public editableComparer(bool descending)
                :
                    this(descending, null)
            {
            }
            
            public editableComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }
            
            public editableComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }
            
            /// <summary>
            /// Every other constructor ends here, so this is the only place the fields are
            /// assigned.
            /// </summary>
            public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Static member for ascending editableComparer.</summary>
            private static IComparer _Ascending = new editableComparer(false);

            /// <summary>Static property for ascending editableComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }
            
            /// <summary>Static member for descending editableComparer.</summary>
            private static IComparer _Descending = new editableComparer(true);

            /// <summary>Static property for descending editableComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            /// <summary>
            /// Null checks come first, so a null item needs no cast and is placed by sortOrder
            /// alone.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    // Objects that are not TextContentFontStyle cause an InvalidCastException
                    // here.
                    TextContentFontStyle o1Cast = ((TextContentFontStyle)(o1));
                    TextContentFontStyle o2Cast = ((TextContentFontStyle)(o2));
                    object lhs = o1Cast.editable;
                    object rhs = o2Cast.editable;
                    // Comparer.Default orders the strings by the current culture, treating a null
                    // editable as less than any string.
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    // Scaling by sortOrder only flips the sign, so descending ordering is the
                    // exact mirror of ascending for this member.
                    return (returnVal * sortOrder);
                }
            }
        }
        /// <summary>
        /// Orders TextContentFontStyle objects by their Value text, using the same null, direction
        /// and chaining rules as editableComparer.
        /// </summary>
        public class ValueComparer : IComparer
        {
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            public ValueComparer()
                :
                    this(false, null)
            {
            }
            
            public ValueComparer(bool descending)
                :
                    this(descending, null)
            {
            }
            
            public ValueComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }
            
            /// <summary>
            /// Takes a direction and a tie-breaker; the member comparer stays Comparer.Default.
            /// </summary>
            public ValueComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }
            
            public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>Static member for ascending ValueComparer.</summary>
            private static IComparer _Ascending = new ValueComparer(false);

            /// <summary>Static property for ascending ValueComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }
            
            /// <summary>Static member for descending ValueComparer.</summary>
            private static IComparer _Descending = new ValueComparer(true);

            /// <summary>Static property for descending ValueComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            public virtual int Compare(object o1, object o2)
            {
                // Two null items compare equal without consulting any other comparer.
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    TextContentFontStyle o1Cast = ((TextContentFontStyle)(o1));
                    TextContentFontStyle o2Cast = ((TextContentFontStyle)(o2));
                    // The string values are compared as objects through memberComparer, which
                    // defaults to a culture-aware string comparison.
                    object lhs = o1Cast.Value;
                    object rhs = o2Cast.Value;
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            // The chained comparer receives the original objects, not the Value
                            // strings, so it can compare any member of them.
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    // For Value "Bold" against "Italic" ascending the result is negative; with
                    // sortOrder -1 it becomes positive and "Italic" sorts first.
                    return (returnVal * sortOrder);
                }
            }
        }

	}

	/// <summary>XDocument class TextContentHorizontalAlignment</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.normero.com/template")]
	public class TextContentHorizontalAlignment : ICloneable
	{
        /// <summary>base class field editable</summary>
        protected string __editable;
        /// <summary>base class field Value</summary>
        protected string __Value;

		/// <summary>parameterized constructor</summary>
		public TextContentHorizontalAlignment(string editable, string value)
		{
			// Sets both the attribute and the text value through their properties.
			this.editable = editable;
			this.Value = value;
		}

		/// <summary>default constructor</summary>
		public TextContentHorizontalAlignment() {}

        /// <summary>attribute editable</summary>
        [XmlAttribute()]
        public string editable { get {return __editable;} set {__editable = value;} }

        /// <summary>text Value</summary>
        [XmlText()]
        public string Value { get {return __Value;} set {__Value = value;} }

        /// <summary>make a deep copy of this object.</summary>
        public virtual object Clone()
        {
            // Returns a new instance holding the same two strings; no other state exists to copy.
            TextContentHorizontalAlignment o = new TextContentHorizontalAlignment();
            o.__editable = __editable;
            o.__Value = __Value;
            return o;
        }

        /// <summary>
        /// Builds a chain of TextContentHorizontalAlignment comparers from a sort expression in the
        /// same way as the other classes. The direction argument applies to every member without
        /// "!", and the chained comparer is the final tie-breaker.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            IComparer comparer = chainedComparer;
            MatchCollection memberSortDescriptors = GetComparer_Expression.Matches(sortExpression);
            if (memberSortDescriptors.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            else
            {
                // Building from the last match backward means the last member named is the
                // innermost link, just above the caller's chained comparer.
                for (int i = memberSortDescriptors.Count - 1; i >= 0; i--)
                {
                    Match memberSortDescriptor = memberSortDescriptors[i];
                    string memberName = memberSortDescriptor.Groups["member"].Value;

                    bool currentDescending;
                    // The inverse group is checked only for success, so any number of leading
                    // exclamation marks counts as one inversion.
                    if (memberSortDescriptor.Groups["inverse"].Success)
                    {
                        if (descending)
                        {
                            currentDescending = false;
                        }
                        else
                        {
                            currentDescending = true;
                        }
                    }
                    else
                    {
                        currentDescending = descending;
                    }

                    if (memberName == "editable")
                    {
                        comparer = new editableComparer(currentDescending, null, comparer);
                    } 
                    else if (memberName == "Value")
                    {
                        comparer = new ValueComparer(currentDescending, null, comparer);
                    } 
                    else
                    {
                        // Any unrecognised member name aborts the whole expression with
                        // ArgumentException.
                        throw new ArgumentException("invalid sort expression", "sortExpression");
                    }
                }
                return comparer;
            }
        }
        /// <summary>
        /// Matches names such as Value, !editable or a name followed by balanced parentheses.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
        /// <summary>
        /// Orders TextContentHorizontalAlignment objects by editable, deferring ties to the chained
        /// comparer.
        /// </summary>
        public class editableComparer : IComparer
        {
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            /// <summary>
            /// Equivalent to the static Ascending instance, but gives the caller a separate object.
            /// </summary>
            public editableComparer()
                :
                    this(false, null)
            {
            }

            public editableComparer(bool descending)
                :
                    this(descending, null)
            {
            }

            public editableComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }

            public editableComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// Maps descending to sortOrder -1, otherwise 1, and supplies Comparer.Default when no
            /// member comparer is given.
            /// </summary>
            public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>Static member for ascending editableComparer.</summary>
            private static IComparer _Ascending = new editableComparer(false);

            /// <summary>Static property for ascending editableComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }

            /// <summary>Static member for descending editableComparer.</summary>
            private static IComparer _Descending = new editableComparer(true);

            /// <summary>Static property for descending editableComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            /// <summary>
            /// Nulls sort first in ascending order and last in descending order; non-null items are
            /// compared by editable.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    // These casts require both arguments to be TextContentHorizontalAlignment
                    // instances.
                    TextContentHorizontalAlignment o1Cast = ((TextContentHorizontalAlignment)(o1));
                    TextContentHorizontalAlignment o2Cast = ((TextContentHorizontalAlignment)(o2));
                    object lhs = o1Cast.editable;
                    object rhs = o2Cast.editable;
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    // A non-zero member result is returned scaled by direction; only 0 passes
                    // control to the chained comparer or ends in a tie.
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    return (returnVal * sortOrder);
                }
            }
        }
        /// <summary>
        /// Orders TextContentHorizontalAlignment objects by their Value string with the same
        /// structure as editableComparer.
        /// </summary>
        public class ValueComparer : IComparer
        {
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            public ValueComparer()
                :
                    this(false, null)
            {
            }

            public ValueComparer(bool descending)
                :
                    this(descending, null)
            {
            }

            public ValueComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }

            public ValueComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// The member comparer can be replaced here, for example with a case-insensitive string
            /// comparer; null keeps Comparer.Default.
            /// </summary>
            public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>Static member for ascending ValueComparer.</summary>
            private static IComparer _Ascending = new ValueComparer(false);

            /// <summary>Static property for ascending ValueComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }

            /// <summary>Static member for descending ValueComparer.</summary>
            private static IComparer _Descending = new ValueComparer(true);

            /// <summary>Static property for descending ValueComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            /// <summary>
            /// Follows the same null-first, scale-by-direction and chain-on-tie steps as the other
            /// comparers in this file.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    TextContentHorizontalAlignment o1Cast = ((TextContentHorizontalAlignment)(o1));
                    TextContentHorizontalAlignment o2Cast = ((TextContentHorizontalAlignment)(o2));
                    // Null Value strings are ordered before any non-null string by
                    // Comparer.Default.
                    object lhs = o1Cast.Value;
                    object rhs = o2Cast.Value;
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            // The chained result is returned unscaled, so a descending Value
                            // comparer can sit above an ascending tie-breaker.
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    return (returnVal * sortOrder);
                }
            }
        }

	}

	/// <summary>XDocument class TextContentVerticalAlignment</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.normero.com/template")]
	public class TextContentVerticalAlignment : ICloneable
	{
        /// <summary>base class field editable</summary>
        protected string __editable;
        /// <summary>base class field Value</summary>
        protected string __Value;

		/// <summary>parameterized constructor</summary>
		public TextContentVerticalAlignment(string editable, string value)
		{
			// Stores the editable attribute and the text value unchanged.
			this.editable = editable;
			this.Value = value;
		}

		/// <summary>default constructor</summary>
		public TextContentVerticalAlignment() {}

        /// <summary>attribute editable</summary>
        [XmlAttribute()]
        public string editable { get {return __editable;} set {__editable = value;} }

        /// <summary>text Value</summary>
        [XmlText()]
        public string Value { get {return __Value;} set {__Value = value;} }

        /// <summary>make a deep copy of this object.</summary>
        public virtual object Clone()
        {
            // Copies both string fields into a fresh instance created by the default constructor.
            TextContentVerticalAlignment o = new TextContentVerticalAlignment();
            o.__editable = __editable;
            o.__Value = __Value;
            return o;
        }

        /// <summary>
        /// Parses the sort expression into comparers nested in TextContentVerticalAlignment. It
        /// throws ArgumentException for an expression with no names or with an unknown name.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            IComparer comparer = chainedComparer;
            MatchCollection memberSortDescriptors = GetComparer_Expression.Matches(sortExpression);
            if (memberSortDescriptors.Count == 0)
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            else
            {
                // The loop runs from the last match to the first, so each pass wraps the comparer
                // built so far.
                for (int i = memberSortDescriptors.Count - 1; i >= 0; i--)
                {
                    Match memberSortDescriptor = memberSortDescriptors[i];
                    string memberName = memberSortDescriptor.Groups["member"].Value;

                    bool currentDescending;
                    // An inverted member takes the opposite of the descending argument; others
                    // take it unchanged.
                    if (memberSortDescriptor.Groups["inverse"].Success)
                    {
                        if (descending)
                        {
                            currentDescending = false;
                        }
                        else
                        {
                            currentDescending = true;
                        }
                    }
                    else
                    {
                        currentDescending = descending;
                    }

                    // Each recognised name adds one link, and a repeated name adds another link
                    // for the same member.
                    if (memberName == "editable")
                    {
                        comparer = new editableComparer(currentDescending, null, comparer);
                    } 
                    else if (memberName == "Value")
                    {
                        comparer = new ValueComparer(currentDescending, null, comparer);
                    } 
                    else
                    {
                        throw new ArgumentException("invalid sort expression", "sortExpression");
                    }
                }
                return comparer;
            }
        }
        /// <summary>
        /// The pattern and options match those of the other classes; only member and inverse are
        /// read by GetComparer.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace));
        /// <summary>
        /// Orders TextContentVerticalAlignment objects by editable, passing equal strings on to the
        /// chained comparer.
        /// </summary>
        public class editableComparer : IComparer
        {
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            public editableComparer()
                :
                    this(false, null)
            {
            }

            public editableComparer(bool descending)
                :
                    this(descending, null)
            {
            }

            public editableComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }

            public editableComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// Assigns sortOrder, memberComparer and chainedComparer, substituting Comparer.Default
            /// for a null member comparer.
            /// </summary>
            public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>Static member for ascending editableComparer.</summary>
            private static IComparer _Ascending = new editableComparer(false);

            /// <summary>Static property for ascending editableComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }

            /// <summary>Static member for descending editableComparer.</summary>
            private static IComparer _Descending = new editableComparer(true);

            /// <summary>Static property for descending editableComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            /// <summary>
            /// Gives 0 for two nulls and places a single null by sortOrder; otherwise it compares
            /// the editable strings.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    TextContentVerticalAlignment o1Cast = ((TextContentVerticalAlignment)(o1));
                    TextContentVerticalAlignment o2Cast = ((TextContentVerticalAlignment)(o2));
                    object lhs = o1Cast.editable;
                    object rhs = o2Cast.editable;
                    // Comparer.Default compares the editable strings with the current culture.
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    // The sign of the member result is flipped for descending order; a tie never
                    // reaches this line.
                    return (returnVal * sortOrder);
                }
            }
        }
        /// <summary>
        /// Orders TextContentVerticalAlignment objects by their Value string and follows the same
        /// rules as editableComparer.
        /// </summary>
        public class ValueComparer : IComparer
        {
            private short sortOrder;

            private IComparer memberComparer;

            private IComparer chainedComparer;

            public ValueComparer()
                :
                    this(false, null)
            {
            }

            public ValueComparer(bool descending)
                :
                    this(descending, null)
            {
            }

            public ValueComparer(IComparer chainedComparer)
                :
                    this(false, chainedComparer)
            {
            }

            public ValueComparer(bool descending, IComparer chainedComparer)
                :
                    this(descending, null, chainedComparer)
            {
            }

            public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    sortOrder = -1;
                }
                else
                {
                    sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if (memberComparer == null)
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>Static member for ascending ValueComparer.</summary>
            private static IComparer _Ascending = new ValueComparer(false);

            /// <summary>Static property for ascending ValueComparer.</summary>
            public static IComparer Ascending { get { return _Ascending; } }

            /// <summary>Static member for descending ValueComparer.</summary>
            private static IComparer _Descending = new ValueComparer(true);

            /// <summary>Static property for descending ValueComparer.</summary>
            public static IComparer Descending { get { return _Descending; } }

            /// <summary>
            /// Handles nulls first, then casts both items and compares their Value strings.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if ((o1 == null) && (o2 == null))
                {
                    return 0;
                }
                else if ((o1 == null))
                {
                    return -1 * sortOrder;
                }
                else if ((o2 == null))
                {
                    return sortOrder;
                }
                else
                {
                    // A mismatched type here throws InvalidCastException instead of returning an
                    // ordering.
                    TextContentVerticalAlignment o1Cast = ((TextContentVerticalAlignment)(o1));
                    TextContentVerticalAlignment o2Cast = ((TextContentVerticalAlignment)(o2));
                    object lhs = o1Cast.Value;
                    object rhs = o2Cast.Value;
                    int returnVal = memberComparer.Compare(lhs, rhs);
                    if ((returnVal == 0))
                    {
                        if ((chainedComparer != null))
                        {
                            // Equal Value strings defer to the chained comparer with both original
                            // objects; with none, the items are reported equal.
                            return chainedComparer.Compare(o1, o2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    // Ascending returns the member result as is; descending negates it.
                    return (returnVal * sortOrder);
                }
            }
        }

	}
}
