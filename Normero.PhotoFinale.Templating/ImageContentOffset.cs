/*
 * Provides four typed, cloneable, data-bindable lists, one per templating element type, each built
 * on CollectionBase with the same set of members. Single adds, inserts and removals go through
 * CollectionBase's IList so its validation hooks run, while Sort and Clone work on InnerList
 * directly. Ordering is supplied by a nested LengthComparer that compares the Length of two
 * collection arguments, places nulls at one end and hands ties to an optional chained comparer. A
 * static GetComparer parses a text sort expression with a shared precompiled regex and builds a
 * chain of these comparers, so the first named member becomes the primary key. Apart from that
 * regex and each comparer class's static Ascending and Descending instances, no state is shared
 * between instances.
 */
namespace Normero.PhotoFinale.Templating
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Text.RegularExpressions;

    /// <summary>
    /// Strongly typed list of ImageContentZoom built on CollectionBase. The typed members cast on
    /// the way out and pass values straight through on the way in. ITypedList lets binding code
    /// read column information from the element type even when the list is empty, and ICloneable
    /// copies the list element by element.
    /// </summary>
    [Serializable]
    public class ImageContentZoomCollection :
        CollectionBase,
        System.ComponentModel.ITypedList,
        ICloneable
    {
        /// <summary>
        /// Copy constructor. It adds every element of value in order through Add, so the new list
        /// holds the same elements, not clones of them. A null value throws ArgumentNullException
        /// from AddRange.
        /// </summary>
        public ImageContentZoomCollection(
            ImageContentZoomCollection value)
        {
            this.AddRange(value);
        }

        /// <summary>
        /// Builds the list from an array in array order. A null array throws ArgumentNullException.
        /// A null entry reaches CollectionBase's default validation through Add and is rejected
        /// there.
        /// </summary>
        public ImageContentZoomCollection(
            ImageContentZoom[] value)
        {
            this.AddRange(value);
        }

        public ImageContentZoomCollection()
        {
        }

        /// <summary>
        /// Typed indexer over CollectionBase.List. Reads cast the stored object back to
        /// ImageContentZoom. Writes go through the IList path, so CollectionBase's set and
        /// validation hooks run. An index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual ImageContentZoom this[int index]
        {
            get
            {
                return ((ImageContentZoom)(this.List[index]));
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Same value as Count. LengthComparer compares collections by reading this property.
        /// </summary>
        public virtual int Length
        {
            get
            {
                return this.Count;
            }
        }

        /// <summary>
        /// Appends through the IList view rather than InnerList, so CollectionBase validation runs
        /// first. Its default rejects null with ArgumentNullException.
        /// </summary>
        public virtual void Add(ImageContentZoom value)
        {
            this.List.Add(value);
        }

        /// <summary>
        /// Appends the array's elements one at a time through Add, keeping their order. If one
        /// element fails validation, the elements before it stay in the list.
        /// </summary>
        public virtual void AddRange(ImageContentZoom[] value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i++)
            {
                this.Add(value[i]);
            }
        }

        /// <summary>
        /// Walks value by index through Count and appends each element. A collection passed to its
        /// own AddRange would keep growing while it is read, because Count is re-read on every
        /// pass.
        /// </summary>
        public virtual void AddRange(ImageContentZoomCollection value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i++)
            {
                this.Add(value[i]);
            }
        }

        /// <summary>
        /// Membership test uses the element's Equals through the underlying ArrayList, so an
        /// element type that overrides Equals matches by value.
        /// </summary>
        public virtual bool Contains(ImageContentZoom value)
        {
            return this.List.Contains(value);
        }

        /// <summary>
        /// Copies into array starting at index. The array must have room for Count elements from
        /// that position, or the copy throws.
        /// </summary>
        public virtual void CopyTo(ImageContentZoom[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Inserts at index and shifts later elements up. index may equal Count, which appends.
        /// </summary>
        public virtual void Insert(int index, ImageContentZoom value)
        {
            this.List.Insert(index, value);
        }

        public virtual int IndexOf(ImageContentZoom value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Removes the first element equal to value. CollectionBase throws ArgumentException when
        /// no element matches and ArgumentNullException for null.
        /// </summary>
        public virtual void Remove(ImageContentZoom value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Sorts InnerList in place, so no CollectionBase hooks fire. ArrayList.Sort is not stable,
        /// so elements the comparer reports as equal may change their relative order.
        /// </summary>
        public virtual void Sort(IComparer comparer)
        {
            this.InnerList.Sort(comparer);
        }

        /// <summary>
        /// Copies the list through the copy constructor and sorts only the copy, leaving this
        /// list's order untouched. Elements are shared between the two lists, not cloned.
        /// </summary>
        public virtual ImageContentZoomCollection ToSortedCollection(IComparer comparer)
        {
            ImageContentZoomCollection tp = new ImageContentZoomCollection(this);
            tp.Sort(comparer);
            return tp;
        }

        /// <summary>
        /// Allocates an array of exactly Count slots and fills it through CopyTo. An empty list
        /// yields a zero-length array.
        /// </summary>
        public virtual ImageContentZoom[] ToArray()
        {
            ImageContentZoom[] objects = new ImageContentZoom[this.Count];
            this.CopyTo(objects, 0);
            return objects;
        }

        /// <summary>
        /// ITypedList member. It returns a fixed display name and ignores listAccessors.
        /// </summary>
        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Normero.PhotoFinale.Templating.ImageContentZoom Collection";
        }

        /// <summary>
        /// ITypedList member for data binding. It always describes the properties of
        /// ImageContentZoom itself and ignores listAccessors, so nested list accessors are not
        /// followed.
        /// </summary>
        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(ImageContentZoom));
        }

        /// <summary>
        /// Builds a new list by calling Clone on each non-null element. Elements are written
        /// straight into InnerList, which skips CollectionBase validation, so null slots survive
        /// into the copy at the same positions.
        /// </summary>
        public virtual object Clone()
        {
            ImageContentZoomCollection res = new ImageContentZoomCollection();
            for (int i = 0; (i < this.Count); i++)
            {
                if ((this[i] != null))
                {
                    // The element's own Clone decides how deep this copy goes. The result is cast
                    // back to ImageContentZoom, so a Clone that returned another type would throw
                    // InvalidCastException here.
                    res.InnerList.Add(((ImageContentZoom)(this[i].Clone())));
                }
                else
                {
                    res.InnerList.Add(null);
                }
            }
            return res;
        }

        /// <summary>
        /// IComparer that orders two ImageContentZoomCollection objects by their Length. A
        /// direction flag flips the result, an inner comparer compares the two lengths, and an
        /// optional chained comparer breaks ties.
        /// </summary>
        public class LengthComparer : IComparer
        {
            /// <summary>
            /// Multiplier for the inner comparison: 1 for ascending, -1 for descending.
            /// </summary>
            private short sortOrder = 1;
            /// <summary>
            /// Compares the two boxed Length values. It falls back to Comparer.Default, which
            /// orders boxed ints numerically.
            /// </summary>
            private IComparer memberComparer;
            /// <summary>
            /// Consulted only when the two lengths compare equal. May be null, in which case ties
            /// return 0.
            /// </summary>
            private IComparer chainedComparer;

            public LengthComparer() :
                this(false, null)
            {
            }

            public LengthComparer(bool descending) :
                this(descending, null)
            {
            }

            public LengthComparer(IComparer chainedComparer) :
                this(false, chainedComparer)
            {
            }

            public LengthComparer(bool descending, IComparer chainedComparer) :
                this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// Master constructor. The shorter overloads pass false for descending and null for the
            /// comparers. A null memberComparer is replaced by Comparer.Default, so Compare never
            /// dereferences null.
            /// </summary>
            public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    this.sortOrder = -1;
                }
                else
                {
                    this.sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if ((memberComparer == null))
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Shared ascending instance with no chain. Because the instance is reused, it must
            /// stay free of per-call state.
            /// </summary>
            public static IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }

            public static IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }

            /// <summary>
            /// Compares nulls first, then lengths. With sortOrder 1, a null o1 returns -1, so nulls
            /// come first, and with -1 they come last. Two nulls tie without consulting the chain.
            /// Both non-null arguments must be ImageContentZoomCollection, or the casts throw
            /// InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (((o1 == null)
                    && (o2 == null)))
                {
                    return 0;
                }
                if ((o1 == null))
                {
                    return (-1 * this.sortOrder);
                }
                if ((o2 == null))
                {
                    return this.sortOrder;
                }
                // supply casting in here, so memberComparer can support different types
                ImageContentZoomCollection s1 = ((ImageContentZoomCollection)(o1));
                ImageContentZoomCollection s2 = ((ImageContentZoomCollection)(o2));
                // Lengths are boxed to object because memberComparer works on object. Example:
                // descending, Lengths 3 and 5; Comparer.Default returns a negative value, and
                // multiplying by -1 makes it positive, so the 3-element collection sorts after the
                // 5-element one.
                System.Object o1Property = s1.Length;
                System.Object o2Property = s2.Length;
                int result = this.memberComparer.Compare(o1Property, o2Property);
                if ((result == 0))
                {
                    // memberComparer reports values are the same
                    // chain to the next property
                    if ((this.chainedComparer != null))
                    {
                        // The chained result is returned as is, not multiplied by sortOrder,
                        // because each comparer in the chain carries its own direction.
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                return (result * this.sortOrder);
            }

            /// <summary>
            /// Static singletons created when the class initializes. Neither has a chained
            /// comparer, so equal lengths compare as 0.
            /// </summary>
            private static IComparer _Ascending = new ImageContentZoomCollection.LengthComparer(false);

            private static IComparer _Descending = new ImageContentZoomCollection.LengthComparer(true);
        }
        /// <summary>
        /// Each match is an identifier with any number of leading "!" marks. The first branch also
        /// takes a parenthesised argument, using .NET balancing groups: DEPTH is pushed on "(" and
        /// popped on ")", and (?(DEPTH)(?!)) fails when brackets stay open. IgnorePatternWhitespace
        /// drops the literal spaces and line breaks in the pattern, and Compiled builds it once for
        /// the whole class.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));

        /// <summary>
        /// Turns a text sort expression into a comparer chain ending in chainedComparer. Text
        /// between matches, such as commas or spaces, is skipped. Example: "Length, !Length" with
        /// descending false yields an ascending LengthComparer whose chain is a descending
        /// LengthComparer, which in turn chains to chainedComparer.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            // The chain is built from the tail, so it starts with the caller's comparer, which may
            // be null.
            IComparer comparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // Input with no word characters, such as ",", produces no match and is rejected.
            // Regex.Matches throws ArgumentNullException for a null expression before this check.
            if ((matches.Count == 0))
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            // Walks the matches from last to first. Each new comparer wraps the one built so far,
            // so the first match ends up outermost and decides the order before any later key.
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                string subExpression;
                if (match.Groups["subexpression"].Success)
                {
                    subExpression = match.Groups["subexpression"].Value;
                }
                else
                {
                    subExpression = null;
                }
                bool inverse;
                // A "!" flips the requested direction, so the result is descending XOR "!".
                // Repeated marks such as "!!Length" still count once, because the group only
                // reports that it matched.
                if (match.Groups["inverse"].Success)
                {
                    if (descending)
                    {
                        inverse = false;
                    }
                    else
                    {
                        inverse = true;
                    }
                }
                else
                {
                    inverse = descending;
                }
                // Length is the only accepted member, with or without a parenthesised argument.
                // For example, "Length(x)" is accepted and its argument has no effect on the
                // comparer.
                if ((member == "Length"))
                {
                    comparer = new ImageContentZoomCollection.LengthComparer(inverse, null, comparer);
                }
                else
                {
                    // Any other identifier, such as "Width", aborts the whole parse. Comparers
                    // already built for later matches are discarded.
                    throw new ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return comparer;
        }
    }

    /// <summary>
    /// Typed list of ImageContentOffset with the same behaviour as ImageContentZoomCollection:
    /// typed access over CollectionBase.List, validated adds, ITypedList binding metadata taken
    /// from ImageContentOffset, element-wise Clone, and a nested LengthComparer with its own static
    /// regex.
    /// </summary>
    [Serializable]
    public class ImageContentOffsetCollection :
        CollectionBase,
        System.ComponentModel.ITypedList,
        ICloneable
    {
        /// <summary>
        /// Copy constructor. It appends the source's elements through Add in order and shares them
        /// rather than cloning them. A null source throws ArgumentNullException.
        /// </summary>
        public ImageContentOffsetCollection(
            ImageContentOffsetCollection value)
        {
            this.AddRange(value);
        }

        public ImageContentOffsetCollection(
            ImageContentOffset[] value)
        {
            this.AddRange(value);
        }

        public ImageContentOffsetCollection()
        {
        }

        /// <summary>
        /// Typed access through CollectionBase.List. An out-of-range index throws
        /// ArgumentOutOfRangeException, and a null write is rejected by CollectionBase's default
        /// validation.
        /// </summary>
        public virtual ImageContentOffset this[int index]
        {
            get
            {
                return ((ImageContentOffset)(this.List[index]));
            }
            set
            {
                this.List[index] = value;
            }
        }

        public virtual int Length
        {
            get
            {
                return this.Count;
            }
        }

        public virtual void Add(ImageContentOffset value)
        {
            this.List.Add(value);
        }

        /// <summary>
        /// Appends array elements in order through Add. A null array throws before anything is
        /// added.
        /// </summary>
        public virtual void AddRange(ImageContentOffset[] value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i++)
            {
                this.Add(value[i]);
            }
        }

        public virtual void AddRange(ImageContentOffsetCollection value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i++)
            {
                this.Add(value[i]);
            }
        }

        public virtual bool Contains(ImageContentOffset value)
        {
            return this.List.Contains(value);
        }

        public virtual void CopyTo(ImageContentOffset[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public virtual void Insert(int index, ImageContentOffset value)
        {
            this.List.Insert(index, value);
        }

        public virtual int IndexOf(ImageContentOffset value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// CollectionBase throws ArgumentException when value is not present, rather than ignoring
        /// it.
        /// </summary>
        public virtual void Remove(ImageContentOffset value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// In-place, unstable sort on InnerList that bypasses CollectionBase hooks.
        /// </summary>
        public virtual void Sort(IComparer comparer)
        {
            this.InnerList.Sort(comparer);
        }

        public virtual ImageContentOffsetCollection ToSortedCollection(IComparer comparer)
        {
            ImageContentOffsetCollection tp = new ImageContentOffsetCollection(this);
            tp.Sort(comparer);
            return tp;
        }

        public virtual ImageContentOffset[] ToArray()
        {
            ImageContentOffset[] objects = new ImageContentOffset[this.Count];
            this.CopyTo(objects, 0);
            return objects;
        }

        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Normero.PhotoFinale.Templating.ImageContentOffset Collection";
        }

        /// <summary>
        /// Binding columns always come from ImageContentOffset's properties, whatever listAccessors
        /// holds.
        /// </summary>
        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(ImageContentOffset));
        }

        /// <summary>
        /// Null slots are copied as null at the same index. Other slots hold what each element's
        /// Clone returns, cast to ImageContentOffset, and are written to InnerList so validation
        /// does not reject the nulls.
        /// </summary>
        public virtual object Clone()
        {
            ImageContentOffsetCollection res = new ImageContentOffsetCollection();
            for (int i = 0; (i < this.Count); i++)
            {
                if ((this[i] != null))
                {
                    res.InnerList.Add(((ImageContentOffset)(this[i].Clone())));
                }
                else
                {
                    res.InnerList.Add(null);
                }
            }
            return res;
        }

        /// <summary>
        /// Length-based IComparer for ImageContentOffsetCollection pairs, with the same null
        /// placement, direction flag and tie chaining as the zoom variant.
        /// </summary>
        public class LengthComparer : IComparer
        {
            private short sortOrder = 1;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public LengthComparer() :
                this(false, null)
            {
            }

            public LengthComparer(bool descending) :
                this(descending, null)
            {
            }

            public LengthComparer(IComparer chainedComparer) :
                this(false, chainedComparer)
            {
            }

            public LengthComparer(bool descending, IComparer chainedComparer) :
                this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// Descending stores -1 in sortOrder. A null memberComparer becomes Comparer.Default.
            /// </summary>
            public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    this.sortOrder = -1;
                }
                else
                {
                    this.sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if ((memberComparer == null))
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            public static IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }

            public static IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }

            /// <summary>
            /// Nulls sort first when ascending and last when descending. Lengths are compared next,
            /// and the chained comparer decides only when the lengths are equal. Its result is not
            /// re-signed.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (((o1 == null)
                    && (o2 == null)))
                {
                    return 0;
                }
                if ((o1 == null))
                {
                    return (-1 * this.sortOrder);
                }
                if ((o2 == null))
                {
                    return this.sortOrder;
                }
                // supply casting in here, so memberComparer can support different types
                ImageContentOffsetCollection s1 = ((ImageContentOffsetCollection)(o1));
                ImageContentOffsetCollection s2 = ((ImageContentOffsetCollection)(o2));
                System.Object o1Property = s1.Length;
                System.Object o2Property = s2.Length;
                int result = this.memberComparer.Compare(o1Property, o2Property);
                if ((result == 0))
                {
                    // memberComparer reports values are the same
                    // chain to the next property
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                return (result * this.sortOrder);
            }

            /// <summary>
            /// Shared unchained instances for the two directions.
            /// </summary>
            private static IComparer _Ascending = new ImageContentOffsetCollection.LengthComparer(false);

            private static IComparer _Descending = new ImageContentOffsetCollection.LengthComparer(true);
        }
        /// <summary>
        /// Same pattern as the zoom list's: optional "!" marks, a word, and an optional
        /// balanced-parenthesis argument.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));

        /// <summary>
        /// Builds the comparer chain from the last match backwards, so the first listed key is
        /// primary. Each "!" toggles descending for its key, and any member other than Length
        /// throws ArgumentException.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            IComparer comparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0))
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                string subExpression;
                if (match.Groups["subexpression"].Success)
                {
                    subExpression = match.Groups["subexpression"].Value;
                }
                else
                {
                    subExpression = null;
                }
                bool inverse;
                // Example: descending true with "!Length" gives inverse false, an ascending key,
                // while a plain "Length" gives inverse true.
                if (match.Groups["inverse"].Success)
                {
                    if (descending)
                    {
                        inverse = false;
                    }
                    else
                    {
                        inverse = true;
                    }
                }
                else
                {
                    inverse = descending;
                }
                if ((member == "Length"))
                {
                    comparer = new ImageContentOffsetCollection.LengthComparer(inverse, null, comparer);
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
    /// Typed list of ImageContentImageMask on CollectionBase, with the same adds, binding metadata,
    /// cloning and Length-based comparer building as the other lists here.
    /// </summary>
    [Serializable]
    public class ImageContentImageMaskCollection :
        CollectionBase,
        System.ComponentModel.ITypedList,
        ICloneable
    {
        public ImageContentImageMaskCollection(
            ImageContentImageMaskCollection value)
        {
            this.AddRange(value);
        }

        /// <summary>
        /// Fills the list from an array in order. Null arrays throw ArgumentNullException, and null
        /// entries fail CollectionBase's validation inside Add.
        /// </summary>
        public ImageContentImageMaskCollection(
            ImageContentImageMask[] value)
        {
            this.AddRange(value);
        }

        public ImageContentImageMaskCollection()
        {
        }

        public virtual ImageContentImageMask this[int index]
        {
            get
            {
                return ((ImageContentImageMask)(this.List[index]));
            }
            set
            {
                this.List[index] = value;
            }
        }

        public virtual int Length
        {
            get
            {
                return this.Count;
            }
        }

        public virtual void Add(ImageContentImageMask value)
        {
            this.List.Add(value);
        }

        public virtual void AddRange(ImageContentImageMask[] value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i++)
            {
                this.Add(value[i]);
            }
        }

        /// <summary>
        /// Reads value by index up to its current Count and appends each element through Add.
        /// </summary>
        public virtual void AddRange(ImageContentImageMaskCollection value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i++)
            {
                this.Add(value[i]);
            }
        }

        public virtual bool Contains(ImageContentImageMask value)
        {
            return this.List.Contains(value);
        }

        public virtual void CopyTo(ImageContentImageMask[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public virtual void Insert(int index, ImageContentImageMask value)
        {
            this.List.Insert(index, value);
        }

        public virtual int IndexOf(ImageContentImageMask value)
        {
            return this.List.IndexOf(value);
        }

        public virtual void Remove(ImageContentImageMask value)
        {
            this.List.Remove(value);
        }

        public virtual void Sort(IComparer comparer)
        {
            this.InnerList.Sort(comparer);
        }

        /// <summary>
        /// Sorts a shallow copy and returns it. The original list keeps its order.
        /// </summary>
        public virtual ImageContentImageMaskCollection ToSortedCollection(IComparer comparer)
        {
            ImageContentImageMaskCollection tp = new ImageContentImageMaskCollection(this);
            tp.Sort(comparer);
            return tp;
        }

        public virtual ImageContentImageMask[] ToArray()
        {
            ImageContentImageMask[] objects = new ImageContentImageMask[this.Count];
            this.CopyTo(objects, 0);
            return objects;
        }

        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Normero.PhotoFinale.Templating.ImageContentImageMask Collection";
        }

        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(ImageContentImageMask));
        }

        /// <summary>
        /// Each non-null element is replaced by its Clone result cast to ImageContentImageMask.
        /// Nulls are kept by adding directly to InnerList.
        /// </summary>
        public virtual object Clone()
        {
            ImageContentImageMaskCollection res = new ImageContentImageMaskCollection();
            for (int i = 0; (i < this.Count); i++)
            {
                if ((this[i] != null))
                {
                    res.InnerList.Add(((ImageContentImageMask)(this[i].Clone())));
                }
                else
                {
                    res.InnerList.Add(null);
                }
            }
            return res;
        }

        /// <summary>
        /// Orders ImageContentImageMaskCollection arguments by Length. Direction is applied by
        /// multiplying by sortOrder, and ties go to the chained comparer.
        /// </summary>
        public class LengthComparer : IComparer
        {
            private short sortOrder = 1;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public LengthComparer() :
                this(false, null)
            {
            }

            public LengthComparer(bool descending) :
                this(descending, null)
            {
            }

            public LengthComparer(IComparer chainedComparer) :
                this(false, chainedComparer)
            {
            }

            public LengthComparer(bool descending, IComparer chainedComparer) :
                this(descending, null, chainedComparer)
            {
            }

            public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    this.sortOrder = -1;
                }
                else
                {
                    this.sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if ((memberComparer == null))
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            public static IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }

            public static IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }

            /// <summary>
            /// Two nulls return 0. One null returns -sortOrder or +sortOrder depending on which
            /// side it is on. Non-null arguments of another type fail the casts with
            /// InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (((o1 == null)
                    && (o2 == null)))
                {
                    return 0;
                }
                if ((o1 == null))
                {
                    return (-1 * this.sortOrder);
                }
                if ((o2 == null))
                {
                    return this.sortOrder;
                }
                // supply casting in here, so memberComparer can support different types
                ImageContentImageMaskCollection s1 = ((ImageContentImageMaskCollection)(o1));
                ImageContentImageMaskCollection s2 = ((ImageContentImageMaskCollection)(o2));
                System.Object o1Property = s1.Length;
                System.Object o2Property = s2.Length;
                int result = this.memberComparer.Compare(o1Property, o2Property);
                if ((result == 0))
                {
                    // memberComparer reports values are the same
                    // chain to the next property
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                return (result * this.sortOrder);
            }

            private static IComparer _Ascending = new ImageContentImageMaskCollection.LengthComparer(false);

            private static IComparer _Descending = new ImageContentImageMaskCollection.LengthComparer(true);
        }
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));

        /// <summary>
        /// Same parse as the other lists. An expression that matches nothing, or names anything but
        /// Length, throws ArgumentException, and the first listed key ends up outermost in the
        /// returned chain.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            IComparer comparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0))
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                string subExpression;
                if (match.Groups["subexpression"].Success)
                {
                    subExpression = match.Groups["subexpression"].Value;
                }
                else
                {
                    subExpression = null;
                }
                bool inverse;
                if (match.Groups["inverse"].Success)
                {
                    if (descending)
                    {
                        inverse = false;
                    }
                    else
                    {
                        inverse = true;
                    }
                }
                else
                {
                    inverse = descending;
                }
                if ((member == "Length"))
                {
                    comparer = new ImageContentImageMaskCollection.LengthComparer(inverse, null, comparer);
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
    /// Typed list of ImageContentImage on CollectionBase, with the same typed access, validated
    /// inserts, binding metadata, element-wise cloning and Length comparer support as the other
    /// three lists.
    /// </summary>
    [Serializable]
    public class ImageContentImageCollection :
        CollectionBase,
        System.ComponentModel.ITypedList,
        ICloneable
    {
        /// <summary>
        /// Copy constructor that shares the source's elements and keeps their order. A null source
        /// throws ArgumentNullException.
        /// </summary>
        public ImageContentImageCollection(
            ImageContentImageCollection value)
        {
            this.AddRange(value);
        }

        public ImageContentImageCollection(
            ImageContentImage[] value)
        {
            this.AddRange(value);
        }

        public ImageContentImageCollection()
        {
        }

        public virtual ImageContentImage this[int index]
        {
            get
            {
                return ((ImageContentImage)(this.List[index]));
            }
            set
            {
                this.List[index] = value;
            }
        }

        public virtual int Length
        {
            get
            {
                return this.Count;
            }
        }

        public virtual void Add(ImageContentImage value)
        {
            this.List.Add(value);
        }

        public virtual void AddRange(ImageContentImage[] value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Length); i++)
            {
                this.Add(value[i]);
            }
        }

        public virtual void AddRange(ImageContentImageCollection value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            for (int i = 0; (i < value.Count); i++)
            {
                this.Add(value[i]);
            }
        }

        public virtual bool Contains(ImageContentImage value)
        {
            return this.List.Contains(value);
        }

        public virtual void CopyTo(ImageContentImage[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public virtual void Insert(int index, ImageContentImage value)
        {
            this.List.Insert(index, value);
        }

        public virtual int IndexOf(ImageContentImage value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Throws ArgumentException from CollectionBase when value is not in the list, and
        /// ArgumentNullException for null.
        /// </summary>
        public virtual void Remove(ImageContentImage value)
        {
            this.List.Remove(value);
        }

        public virtual void Sort(IComparer comparer)
        {
            this.InnerList.Sort(comparer);
        }

        public virtual ImageContentImageCollection ToSortedCollection(IComparer comparer)
        {
            ImageContentImageCollection tp = new ImageContentImageCollection(this);
            tp.Sort(comparer);
            return tp;
        }

        /// <summary>
        /// Returns a new array sized to Count. Later changes to the list do not affect it.
        /// </summary>
        public virtual ImageContentImage[] ToArray()
        {
            ImageContentImage[] objects = new ImageContentImage[this.Count];
            this.CopyTo(objects, 0);
            return objects;
        }

        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Normero.PhotoFinale.Templating.ImageContentImage Collection";
        }

        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(ImageContentImage));
        }

        /// <summary>
        /// Copies slot by slot into InnerList. A null stays null, and anything else becomes its
        /// Clone result cast to ImageContentImage.
        /// </summary>
        public virtual object Clone()
        {
            ImageContentImageCollection res = new ImageContentImageCollection();
            for (int i = 0; (i < this.Count); i++)
            {
                if ((this[i] != null))
                {
                    res.InnerList.Add(((ImageContentImage)(this[i].Clone())));
                }
                else
                {
                    res.InnerList.Add(null);
                }
            }
            return res;
        }

        /// <summary>
        /// Comparer for ImageContentImageCollection values by Length, with the same constructor
        /// overloads, null handling and tie chaining as the other nested comparers.
        /// </summary>
        public class LengthComparer : IComparer
        {
            private short sortOrder = 1;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public LengthComparer() :
                this(false, null)
            {
            }

            public LengthComparer(bool descending) :
                this(descending, null)
            {
            }

            public LengthComparer(IComparer chainedComparer) :
                this(false, chainedComparer)
            {
            }

            public LengthComparer(bool descending, IComparer chainedComparer) :
                this(descending, null, chainedComparer)
            {
            }

            public LengthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
            {
                if (descending)
                {
                    this.sortOrder = -1;
                }
                else
                {
                    this.sortOrder = 1;
                }
                this.memberComparer = memberComparer;
                if ((memberComparer == null))
                {
                    this.memberComparer = Comparer.Default;
                }
                this.chainedComparer = chainedComparer;
            }

            public static IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }

            public static IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }

            /// <summary>
            /// Example: ascending, Lengths 2 and 2 with no chain returns 0, while with a chain the
            /// chained comparer's answer is returned unchanged.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (((o1 == null)
                    && (o2 == null)))
                {
                    return 0;
                }
                if ((o1 == null))
                {
                    return (-1 * this.sortOrder);
                }
                if ((o2 == null))
                {
                    return this.sortOrder;
                }
                // supply casting in here, so memberComparer can support different types
                ImageContentImageCollection s1 = ((ImageContentImageCollection)(o1));
                ImageContentImageCollection s2 = ((ImageContentImageCollection)(o2));
                System.Object o1Property = s1.Length;
                System.Object o2Property = s2.Length;
                int result = this.memberComparer.Compare(o1Property, o2Property);
                if ((result == 0))
                {
                    // memberComparer reports values are the same
                    // chain to the next property
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                return (result * this.sortOrder);
            }

            private static IComparer _Ascending = new ImageContentImageCollection.LengthComparer(false);

            private static IComparer _Descending = new ImageContentImageCollection.LengthComparer(true);
        }
        /// <summary>
        /// Shared, precompiled pattern for this class's sort expressions, with balancing groups to
        /// check parentheses.
        /// </summary>
        private static Regex GetComparer_Expression = new Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));

        /// <summary>
        /// Parses sortExpression into LengthComparer links, working from the last match backwards.
        /// Each "!" flips descending for its key, and the finished chain ends in chainedComparer.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            IComparer comparer = chainedComparer;
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            if ((matches.Count == 0))
            {
                throw new ArgumentException("invalid sort expression", "sortExpression");
            }
            for (int i = (matches.Count - 1); (i >= 0); i--)
            {
                Match match = matches[i];
                string member = match.Groups["member"].Value;
                string subExpression;
                if (match.Groups["subexpression"].Success)
                {
                    subExpression = match.Groups["subexpression"].Value;
                }
                else
                {
                    subExpression = null;
                }
                bool inverse;
                if (match.Groups["inverse"].Success)
                {
                    if (descending)
                    {
                        inverse = false;
                    }
                    else
                    {
                        inverse = true;
                    }
                }
                else
                {
                    inverse = descending;
                }
                // Only "Length" is a known member. Any other name throws, so this list can be
                // sorted only by Length.
                if ((member == "Length"))
                {
                    comparer = new ImageContentImageCollection.LengthComparer(inverse, null, comparer);
                }
                else
                {
                    throw new ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            return comparer;
        }
    }
}
