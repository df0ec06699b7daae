/*
 * Holds the settings for one image placed on a print surface (name, output flags, layering,
 * geometry, rotation, image and mask references, offset, zoom, size mode and background colour)
 * and builds multi-key sort comparers over those settings. Clone copies the flags and name
 * directly and asks each nested setting object for its own clone. GetComparer parses a textual
 * sort expression with a regular expression. Walking the matched keys from last to first, it wraps
 * one per-member comparer around the next, so the first key decides first and later keys only
 * break ties. Each nested comparer class reads one property from two ImageContent instances,
 * orders the values through a member comparer, flips the sign for descending order and hands ties
 * to its chained comparer.
 */
namespace Normero.PhotoFinale.Templating
{
    #region Usings

    using System;
    using System.Collections;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    #endregion
    /// <summary>
    /// Collection of images and vector graphics to be drawn on the printing surface. 
    /// Contents can run before or after the <see cref="Normero.PhotoFinale.Templating.FormatDefinition"/>.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace="http://www.normero.com/template")]
    public class ImageContent : ICloneable
    {
        #region ICloneable Members

        /// <summary>
        /// Produces a new instance whose booleans and name match this one and whose nested settings
        /// come from each member's own Clone; members that are null here stay null in the copy.
        /// </summary>
        public virtual object Clone()
        {
            // The copy is always created as a plain ImageContent, even when this instance is of a
            // derived type, so state added by a subclass is carried over only if that subclass
            // overrides Clone.
            ImageContent cl = new ImageContent();
            cl.__PrinterOutputDisabled = this.__PrinterOutputDisabled;
            // Each nested setting is cloned only when present, so a missing member does not cause
            // a NullReferenceException. The result of the member's Clone is cast back to its
            // declared type, so a Clone that returned another type would throw
            // InvalidCastException here.
            if (!(this.__Zoom==null)) {
                cl.__Zoom = ((ImageContentZoom)(this.__Zoom.Clone()));
            }
            if (!(this.__Angle==null)) {
                cl.__Angle = ((ImageContentAngle)(this.__Angle.Clone()));
            }
            if (!(this.__ZOrder==null)) {
                cl.__ZOrder = ((ImageContentZOrder)(this.__ZOrder.Clone()));
            }
            if (!(this.__SizeMode==null)) {
                cl.__SizeMode = ((ImageContentSizeMode)(this.__SizeMode.Clone()));
            }
            if (!(this.__Offset==null)) {
                cl.__Offset = ((ImageContentOffset)(this.__Offset.Clone()));
            }
            if (!(this.__Rectangle==null)) {
                cl.__Rectangle = ((ImageContentRectangle)(this.__Rectangle.Clone()));
            }
            if (!(this.__ImageMask==null)) {
                cl.__ImageMask = ((ImageContentImageMask)(this.__ImageMask.Clone()));
            }
            // Name is assigned by reference; strings are immutable, so the original and the copy
            // cannot affect each other's name through it.
            cl.__Name = this.__Name;
            cl.__Overlay = this.__Overlay;
            if (!(this.__Image==null)) {
                cl.__Image = ((ImageContentImage)(this.__Image.Clone()));
            }
            cl.__PreviewOutputDisabled = this.__PreviewOutputDisabled;
            if (!(this.__BackColor==null)) {
                cl.__BackColor = ((ImageContentBackColor)(this.__BackColor.Clone()));
            }
            return cl;
        }

        #endregion
        #region __Name field

        /// <summary>
        /// Backing store for Name; protected, so derived classes can read and write it without
        /// going through the property. It is null when the parameterless constructor is used.
        /// </summary>
        protected string __Name;

        #endregion
        #region __PrinterOutputDisabled field

        /// <summary>
        /// Backing store for PrinterOutputDisabled; false unless set, which per the property's
        /// remarks leaves printer output active.
        /// </summary>
        protected bool __PrinterOutputDisabled;

        #endregion
        #region __PreviewOutputDisabled field

        /// <summary>
        /// Backing store for PreviewOutputDisabled; false unless set, independent of the printer
        /// flag, so an image can be hidden from one output and still shown in the other.
        /// </summary>
        protected bool __PreviewOutputDisabled;

        #endregion
        #region __Overlay field

        /// <summary>
        /// Backing store for Overlay; false unless set.
        /// </summary>
        protected bool __Overlay;

        #endregion
        #region __ZOrder field

        /// <summary>
        /// This and the other nested setting fields start as null until assigned. Clone copes with
        /// that by skipping null members; the comparers pass null values on to their member
        /// comparer.
        /// </summary>
        protected ImageContentZOrder __ZOrder;

        #endregion
        #region __Rectangle field

        protected ImageContentRectangle __Rectangle;

        #endregion
        #region __Angle field

        protected ImageContentAngle __Angle;

        #endregion
        #region __Image field

        /// <summary>
        /// Holds the image reference object itself; the comparers read it through the Image
        /// property on every comparison.
        /// </summary>
        protected ImageContentImage __Image;

        #endregion
        #region __ImageMask field

        protected ImageContentImageMask __ImageMask;

        #endregion
        #region __Offset field

        protected ImageContentOffset __Offset;

        #endregion
        #region __Zoom field

        protected ImageContentZoom __Zoom;

        #endregion
        #region __SizeMode field

        protected ImageContentSizeMode __SizeMode;

        #endregion
        #region __BackColor field

        protected ImageContentBackColor __BackColor;

        #endregion
        /// <summary>
        /// Stores each argument through its property exactly as given, with no null checks. Nested
        /// settings passed as null stay null, and the objects passed in are shared with the caller
        /// rather than cloned, so later changes made by the caller show through this instance.
        /// </summary>
        public ImageContent(string name, bool printerOutputDisabled, bool previewOutputDisabled, bool overlay, ImageContentZOrder zOrder, ImageContentRectangle rectangle, ImageContentAngle angle, ImageContentImage image, ImageContentImageMask imageMask, ImageContentOffset offset, ImageContentZoom zoom, ImageContentSizeMode sizeMode, ImageContentBackColor backColor)
        {
            Name = name;
            PrinterOutputDisabled = printerOutputDisabled;
            PreviewOutputDisabled = previewOutputDisabled;
            Overlay = overlay;
            ZOrder = zOrder;
            Rectangle = rectangle;
            Angle = angle;
            Image = image;
            ImageMask = imageMask;
            Offset = offset;
            Zoom = zoom;
            SizeMode = sizeMode;
            BackColor = backColor;
        }

        /// <summary>
        /// Leaves every field at its default: null for Name and the nested settings, and false for
        /// the three flags. Clone starts from this constructor, and XmlSerializer requires a public
        /// parameterless constructor to create instances during deserialization.
        /// </summary>
        public ImageContent()
        {
        }

        #region Name Property
        /// <summary>
        /// Name of the image content.
        /// </summary>
        public string Name
        {
            get
            {
                return this.__Name;
            }
            // No validation: null, empty and duplicate names are all accepted.
            set
            {
                this.__Name = value;
            }
        }
        #endregion
        #region PrinterOutputDisabled Property
        /// <summary>
        /// Inactive images are not output.
        /// </summary>
        /// <remarks>Optional - defaults to false (image is active).</remarks>
        public bool PrinterOutputDisabled
        {
            get
            {
                return this.__PrinterOutputDisabled;
            }
            // Plain assignment. Within this class the flag is read only by Clone and by
            // PrinterOutputDisabledComparer.
            set
            {
                this.__PrinterOutputDisabled = value;
            }
        }
        #endregion
        #region PreviewOutputDisabled Property
        /// <summary>
        /// Inactive images are not previewed.
        /// </summary>
        /// <remarks>Optional - defaults to false (image is active).</remarks>
        public bool PreviewOutputDisabled
        {
            get
            {
                return this.__PreviewOutputDisabled;
            }
            // Plain assignment; the preview flag is read only by Clone and by
            // PreviewOutputDisabledComparer within this class.
            set
            {
                this.__PreviewOutputDisabled = value;
            }
        }
        #endregion
        #region Overlay Property
        /// <summary>
        /// Image is an overlay.
        /// </summary>
        public bool Overlay
        {
            get
            {
                return this.__Overlay;
            }
            set
            {
                this.__Overlay = value;
            }
        }
        #endregion
        #region ZOrder Property
        /// <summary>
        /// Zero-based image layering, compared to other images.
        /// A value of 0 instructs the rendering engine to draw the image first. 
        /// Higher values indicate images that are drawn later at the same location.
        /// </summary>
        public ImageContentZOrder ZOrder
        {
            get
            {
                return this.__ZOrder;
            }
            // Stored by reference. ZOrderComparer fetches ZOrder on every Compare call, so
            // replacing it while a sort is running changes later comparisons.
            set
            {
                this.__ZOrder = value;
            }
        }
        #endregion
        #region Rectangle Property
        /// <summary>
        /// Useable area in which the image is rendered.
        /// </summary>
        public ImageContentRectangle Rectangle
        {
            get
            {
                return this.__Rectangle;
            }
            set
            {
                this.__Rectangle = value;
            }
        }
        #endregion
        #region Angle Property
        /// <summary>
        /// Angle in whole degrees by which the image is rotated. 
        /// It is positive to rotate clockwise, down the page.
        /// </summary>
        public ImageContentAngle Angle
        {
            get
            {
                return this.__Angle;
            }
            set
            {
                this.__Angle = value;
            }
        }
        #endregion
        #region Image Property
        /// <summary>
        /// Path and file name of the image, accessible to the printing and source mappings. 
        /// The same file must be accessible to both if they are in different operating systems
        /// such as Macintosh and Windows. Lowest common denominator is recommended.
        /// </summary>
        public ImageContentImage Image
        {
            get
            {
                return this.__Image;
            }
            // Plain reference assignment; null is accepted and removes the image setting.
            set
            {
                this.__Image = value;
            }
        }
        #endregion
        #region ImageMask Property
        /// <summary>
        /// Path and file name of an image mask, accessible to the printing and source mappings. 
        /// The same file must be accessible to both if they are in different operating systems 
        /// such as Macintosh and Windows. Lowest common denominator is recommended.
        /// 
        /// When an image mask is present, black pixels indicate those areas of the image that 
        /// should be printed, white pixels those areas that should not be printed.
        /// </summary>
        public ImageContentImageMask ImageMask
        {
            get
            {
                return this.__ImageMask;
            }
            set
            {
                this.__ImageMask = value;
            }
        }
        #endregion
        #region Offset Property
        /// <summary>
        /// Rectangular offset of the image within the rectangle, sometimes called "clipping.".
        /// </summary>
        public ImageContentOffset Offset
        {
            get
            {
                return this.__Offset;
            }
            set
            {
                this.__Offset = value;
            }
        }
        #endregion
        #region Zoom Property
        /// <summary>
        /// Magnification factor, where a value greater than 1.0 increases the image size, and 
        /// a value less than 1.0 shrinks the image size.
        /// </summary>
        public ImageContentZoom Zoom
        {
            get
            {
                return this.__Zoom;
            }
            set
            {
                this.__Zoom = value;
            }
        }
        #endregion
        #region SizeMode Property
        /// <summary>
        /// A value indicating how the image should behave when this is more space in the 
        /// rectangle than the image itself requires. By default, the space will be filled. 
        /// Choosing Center, the image will sit in the middle of the rectangle, and the borders
        /// are left empty. Normal indicates that the image will sit in the top left corner
        /// of the rectangle, and again the right of the rectangle is left empty.
        /// </summary>
        public ImageContentSizeMode SizeMode
        {
            get
            {
                return this.__SizeMode;
            }
            set
            {
                this.__SizeMode = value;
            }
        }
        #endregion
        #region BackColor Property
        /// <summary>
        /// Image background color. Used when the image is too small to fill the entire rectangle area.
        /// </summary>
        public ImageContentBackColor BackColor
        {
            get
            {
                return this.__BackColor;
            }
            set
            {
                this.__BackColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds one comparer for a sort expression such as "Name, !ZOrder(Value)". Each key
        /// becomes a member comparer, with an optional parenthesised subexpression forwarded to
        /// that member type's own GetComparer, and a leading "!" reverses that key. The keys are
        /// chained so that the first key in the text is compared first. chainedComparer, which may
        /// be null, is consulted last, after all keys tie.
        /// </summary>
        public static IComparer GetComparer(string sortExpression, bool descending, IComparer chainedComparer)
        {
            // Starts the chain from the caller's comparer, which becomes the innermost link. When
            // it is null, items that tie on every parsed key compare as 0.
            IComparer compOuter = chainedComparer;
            // Matches scans the whole string and collects every non-overlapping key. Characters
            // that fit neither alternative, such as commas or spaces between keys, are skipped
            // rather than rejected. A null sortExpression makes Regex.Matches throw
            // ArgumentNullException before the check below.
            MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An empty expression, or one with no word characters at all, yields no matches and is
            // rejected here.
            if (matches.Count == 0)
            {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
            // Walks backwards so each new comparer wraps the one built for the key after it. For
            // "Name, ZOrder" the ZOrder comparer is built first around chainedComparer, and then
            // the Name comparer wraps it. The result compares Name first, falls to ZOrder on a
            // tie, and then falls to the caller's comparer.
            for (int i = matches.Count - 1; i >= 0; i--)
            {
                Match firstMatch = matches[i];
                // The member group holds the key exactly as typed. The name tests below use
                // case-sensitive string equality, so "name" falls through to the final branch and
                // throws.
                string memberName = firstMatch.Groups["member"].Value;
                string subexpression;
                // The subexpression group succeeds only for the parenthesised form, so
                // "Rectangle(X)" gives "X". Bare keys pass null to the nested GetComparer.
                if (firstMatch.Groups["subexpression"].Success)
                {
                    subexpression = firstMatch.Groups["subexpression"].Value;
                }
                else
                {
                    subexpression = null;
                }
                bool inverseOrder;
                // A leading exclamation mark flips the direction requested by the descending
                // argument. With descending false, "!Zoom" sorts Zoom descending; with descending
                // true, it sorts Zoom ascending. The group only reports whether it matched, so
                // "!!Zoom" also flips exactly once rather than cancelling out.
                if (firstMatch.Groups["inverse"].Success)
                {
                    if (descending)
                    {
                        inverseOrder = false;
                    }
                    else
                    {
                        inverseOrder = true;
                    }
                }
                else
                {
                    // Without "!" the key simply follows the caller's requested direction.
                    inverseOrder = descending;
                }
                // Keys that map to nested setting objects delegate their inner ordering to that
                // type's GetComparer with the subexpression. That comparer is always requested
                // ascending and with no chain, because this level applies direction through
                // inverseOrder and continues ties through compOuter.
                if (memberName == "Image")
                {
                    compOuter = new ImageComparer(inverseOrder, ImageContentImage.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "ImageMask")
                {
                    compOuter = new ImageMaskComparer(inverseOrder, ImageContentImageMask.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "SizeMode")
                {
                    compOuter = new SizeModeComparer(inverseOrder, ImageContentSizeMode.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "Overlay")
                {
                    // Boolean and string keys have no nested comparer. Passing null makes these
                    // comparer classes fall back to Comparer.Default, and any subexpression
                    // written after such a key is ignored.
                    compOuter = new OverlayComparer(inverseOrder, null, compOuter);
                }
                else if (memberName == "Rectangle")
                {
                    compOuter = new RectangleComparer(inverseOrder, ImageContentRectangle.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "PreviewOutputDisabled")
                {
                    compOuter = new PreviewOutputDisabledComparer(inverseOrder, null, compOuter);
                }
                else if (memberName == "Angle")
                {
                    compOuter = new AngleComparer(inverseOrder, ImageContentAngle.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "Zoom")
                {
                    compOuter = new ZoomComparer(inverseOrder, ImageContentZoom.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "PrinterOutputDisabled")
                {
                    compOuter = new PrinterOutputDisabledComparer(inverseOrder, null, compOuter);
                }
                else if (memberName == "Name")
                {
                    // Name values are ordered by Comparer.Default, which compares strings
                    // culture-sensitively and places a null name before any string.
                    compOuter = new NameComparer(inverseOrder, null, compOuter);
                }
                else if (memberName == "ZOrder")
                {
                    compOuter = new ZOrderComparer(inverseOrder, ImageContentZOrder.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "BackColor")
                {
                    compOuter = new BackColorComparer(inverseOrder, ImageContentBackColor.GetComparer(subexpression, false, null), compOuter);
                }
                else if (memberName == "Offset")
                {
                    compOuter = new OffsetComparer(inverseOrder, ImageContentOffset.GetComparer(subexpression, false, null), compOuter);
                }
                else
                {
                    // Any other key, including a misspelt or differently cased one, aborts the
                    // whole expression and no partial comparer is returned. For example, with
                    // "Image(A" the first regex alternative fails, the second takes "Image" alone,
                    // and the later match "A" reaches this branch and throws.
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            // Returns the outermost link, which handles the first key in the expression; it is
            // never null here, because at least one match was processed.
            return compOuter;
        }
        /// <summary>
        /// With IgnorePatternWhitespace, the line breaks and spaces inside the pattern are layout
        /// only. The first alternative matches optional "!" marks, a word and a parenthesised
        /// subexpression, balancing nested parentheses by pushing DEPTH on each opening and popping
        /// it on each closing. (?(DEPTH)(?!)) fails the branch while any opening remains unclosed,
        /// so "Image(A(B))" yields the subexpression "A(B)". The second alternative matches a bare
        /// key.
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


        #region ImageComparer

        /// <summary>
        /// Orders ImageContent instances by their Image setting using a caller-supplied comparer
        /// for the image values. Ties are deferred to an optional chained comparer that receives
        /// the whole ImageContent objects.
        /// </summary>
        public class ImageComparer: IComparer
        {
            /// <summary>
            /// Always 1 or -1. Member results and the results for null items are multiplied by it,
            /// so descending reverses both.
            /// </summary>
            private short sortOrder;
            private IComparer memberComparer;
            /// <summary>
            /// Consulted only on a tie. Its result is returned as is, not multiplied by sortOrder,
            /// so the chained comparer keeps its own direction.
            /// </summary>
            private IComparer chainedComparer;

            /// <summary>
            /// The shorter overloads all forward to the three-argument constructor; an omitted
            /// direction means ascending and an omitted chain means ties return 0.
            /// </summary>
            public ImageComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public ImageComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public ImageComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// A missing member comparer is rejected with ArgumentNullException. There is no
            /// fallback here, unlike the comparers for booleans and Name.
            /// </summary>
            public ImageComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Null items sort before non-null ones in ascending order and after them in descending
            /// order; two nulls tie without consulting the chain. Non-null arguments must be
            /// ImageContent or the cast throws InvalidCastException.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    // Example: ascending, with o1 null and o2 non-null, returns -1 * 1 = -1;
                    // descending returns -1 * -1 = 1.
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                // The Image values themselves may be null; how such values order is left to the
                // member comparer.
                object m1 = oo1.Image;
                object m2 = oo2.Image;
                int res = memberComparer.Compare(m1, m2);
                // On a tie, the original ImageContent objects, not the Image values, go to the
                // next comparer in the chain.
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Example: if the member comparer returns 3 and sortOrder is -1, the result is
                    // -3 and the pair is reversed.
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region ImageMaskComparer

        /// <summary>
        /// Applies the same ordering rules as ImageComparer to the ImageMask setting: null items
        /// are placed by sortOrder, masks are compared by the required member comparer, and ties
        /// pass unchanged to the chain.
        /// </summary>
        public class ImageMaskComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public ImageMaskComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public ImageMaskComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public ImageMaskComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// Throws ArgumentNullException when no mask comparer is given, since only the member
            /// comparer can order two mask values.
            /// </summary>
            public ImageMaskComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Items that are not ImageContent fail the cast below; null items never reach it.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                // ImageMask is read through the property on each call, so a mask changed between
                // comparisons can change the outcome during a sort.
                object m1 = oo1.ImageMask;
                object m2 = oo2.ImageMask;
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Only this branch applies the direction; the chained result above is passed
                    // through unchanged.
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region SizeModeComparer

        /// <summary>
        /// Orders ImageContent instances by SizeMode through a required member comparer and
        /// continues ties through the optional chain.
        /// </summary>
        public class SizeModeComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public SizeModeComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public SizeModeComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public SizeModeComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// Direction becomes sortOrder 1 for ascending and -1 for descending; the member
            /// comparer cannot be null.
            /// </summary>
            public SizeModeComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Two null items tie, and a single null item is placed first in ascending order and
            /// last in descending order.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.SizeMode;
                object m2 = oo2.SizeMode;
                // The member comparer receives the two SizeMode objects typed as object, so it
                // sees ImageContentSizeMode instances, or null where a SizeMode is unset.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region OverlayComparer

        /// <summary>
        /// Orders by the Overlay flag. The member comparer is optional and, when omitted, becomes
        /// Comparer.Default, which orders the boxed booleans false before true.
        /// </summary>
        public class OverlayComparer: IComparer
        {
            /// <summary>
            /// Preset instances for each direction with no chain, created once during static
            /// initialisation and returned by the Ascending and Descending properties.
            /// </summary>
            private static IComparer _Ascending = new OverlayComparer(false);
            private static IComparer _Descending = new OverlayComparer(true);

            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public OverlayComparer(): this(false, null)
            {
            }

            public OverlayComparer(bool descending): this(descending, null)
            {
            }

            public OverlayComparer(IComparer chainedComparer): this(false, chainedComparer)
            {
            }

            public OverlayComparer(bool descending, IComparer chainedComparer): this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// A null member comparer is replaced rather than rejected, which is what allows
            /// GetComparer to pass null for this key.
            /// </summary>
            public OverlayComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    this.memberComparer = System.Collections.Comparer.Default;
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

            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                // The bool is boxed so it can go through the non-generic IComparer. Example:
                // ascending, with o1.Overlay false and o2.Overlay true, gives a negative result,
                // so non-overlay images come first.
                object m1 = oo1.Overlay;
                object m2 = oo2.Overlay;
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Example: descending turns that negative result positive, placing overlay
                    // images first.
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region RectangleComparer

        /// <summary>
        /// Orders ImageContent instances by Rectangle through a required member comparer for the
        /// rectangle values; ties go to the optional chain.
        /// </summary>
        public class RectangleComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public RectangleComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public RectangleComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public RectangleComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// Throws ArgumentNullException for a missing rectangle comparer; the chain may be
            /// null.
            /// </summary>
            public RectangleComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Null items are handled before the cast, so only non-null arguments need to be
            /// ImageContent.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.Rectangle;
                object m2 = oo2.Rectangle;
                // What makes two rectangles equal or ordered is decided entirely by the member
                // comparer; a 0 here hands the decision to the chain.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region PreviewOutputDisabledComparer

        /// <summary>
        /// Orders by the PreviewOutputDisabled flag, using Comparer.Default when no member comparer
        /// is given, so enabled items (false) come before disabled ones in ascending order.
        /// </summary>
        public class PreviewOutputDisabledComparer: IComparer
        {
            /// <summary>
            /// Shared presets without a chain, exposed through Ascending and Descending.
            /// </summary>
            private static IComparer _Ascending = new PreviewOutputDisabledComparer(false);
            private static IComparer _Descending = new PreviewOutputDisabledComparer(true);

            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public PreviewOutputDisabledComparer(): this(false, null)
            {
            }

            public PreviewOutputDisabledComparer(bool descending): this(descending, null)
            {
            }

            public PreviewOutputDisabledComparer(IComparer chainedComparer): this(false, chainedComparer)
            {
            }

            public PreviewOutputDisabledComparer(bool descending, IComparer chainedComparer): this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// Substitutes Comparer.Default for a null member comparer instead of throwing.
            /// </summary>
            public PreviewOutputDisabledComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    this.memberComparer = System.Collections.Comparer.Default;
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

            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                // Example: descending, with o1 disabled (true) and o2 enabled (false), gives a
                // positive result from Comparer.Default; multiplying by -1 makes it negative, so
                // disabled items come first.
                object m1 = oo1.PreviewOutputDisabled;
                object m2 = oo2.PreviewOutputDisabled;
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region AngleComparer

        /// <summary>
        /// Orders ImageContent instances by Angle through a required member comparer; ties continue
        /// through the chain.
        /// </summary>
        public class AngleComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public AngleComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public AngleComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public AngleComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// The member comparer is mandatory; the chain may be null, in which case ties end as
            /// 0.
            /// </summary>
            public AngleComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Null items are placed by sortOrder before any Angle value is read.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.Angle;
                object m2 = oo2.Angle;
                // The two Angle objects, or nulls where unset, are handed to the member comparer;
                // its sign is then adjusted by sortOrder.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region ZoomComparer

        /// <summary>
        /// Orders ImageContent instances by Zoom through a required member comparer for the zoom
        /// values, with ties passed to the chain.
        /// </summary>
        public class ZoomComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public ZoomComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public ZoomComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public ZoomComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// Rejects a null member comparer with ArgumentNullException; sortOrder is fixed here
            /// and cannot change afterwards.
            /// </summary>
            public ZoomComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Two null items tie without consulting the chain; one null item goes first ascending
            /// and last descending.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.Zoom;
                object m2 = oo2.Zoom;
                // Zoom values are compared only through the member comparer; a 0 result moves on
                // to the chained comparer with the full ImageContent objects.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region PrinterOutputDisabledComparer

        /// <summary>
        /// Orders by the PrinterOutputDisabled flag, defaulting to Comparer.Default, so in
        /// ascending order items that still print (false) precede disabled ones.
        /// </summary>
        public class PrinterOutputDisabledComparer: IComparer
        {
            /// <summary>
            /// Presets for each direction with no chain, built once and shared through the static
            /// properties.
            /// </summary>
            private static IComparer _Ascending = new PrinterOutputDisabledComparer(false);
            private static IComparer _Descending = new PrinterOutputDisabledComparer(true);

            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public PrinterOutputDisabledComparer(): this(false, null)
            {
            }

            public PrinterOutputDisabledComparer(bool descending): this(descending, null)
            {
            }

            public PrinterOutputDisabledComparer(IComparer chainedComparer): this(false, chainedComparer)
            {
            }

            public PrinterOutputDisabledComparer(bool descending, IComparer chainedComparer): this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// A null member comparer is replaced by Comparer.Default, so every overload yields a
            /// usable comparer.
            /// </summary>
            public PrinterOutputDisabledComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    this.memberComparer = System.Collections.Comparer.Default;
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

            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                // The flags are boxed for the non-generic comparer. Example: ascending, with o1
                // false and o2 true, gives a negative result, and the direction multiplier keeps
                // it negative.
                object m1 = oo1.PrinterOutputDisabled;
                object m2 = oo2.PrinterOutputDisabled;
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region NameComparer

        /// <summary>
        /// Orders ImageContent instances by Name, using Comparer.Default (culture-sensitive for
        /// strings) unless another member comparer is supplied.
        /// </summary>
        public class NameComparer: IComparer
        {
            /// <summary>
            /// Presets without a chain for the two directions, returned by Ascending and
            /// Descending.
            /// </summary>
            private static IComparer _Ascending = new NameComparer(false);
            private static IComparer _Descending = new NameComparer(true);

            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public NameComparer(): this(false, null)
            {
            }

            public NameComparer(bool descending): this(descending, null)
            {
            }

            public NameComparer(IComparer chainedComparer): this(false, chainedComparer)
            {
            }

            public NameComparer(bool descending, IComparer chainedComparer): this(descending, null, chainedComparer)
            {
            }

            /// <summary>
            /// A supplied member comparer replaces the default, for example to compare names
            /// ordinally or case-insensitively.
            /// </summary>
            public NameComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    this.memberComparer = System.Collections.Comparer.Default;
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

            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                // Name may be null. Comparer.Default orders a null name before any string, and two
                // null names tie and move on to the chain.
                object m1 = oo1.Name;
                object m2 = oo2.Name;
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Example: Comparer.Default returns a negative value for "A" against "B"; with
                    // sortOrder -1 the result turns positive and "B" sorts first.
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region ZOrderComparer

        /// <summary>
        /// Orders ImageContent instances by ZOrder through a required member comparer, so layering
        /// values can serve as a sort key with ties continued through the chain.
        /// </summary>
        public class ZOrderComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public ZOrderComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public ZOrderComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public ZOrderComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// Throws ArgumentNullException when no ZOrder comparer is given.
            /// </summary>
            public ZOrderComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.ZOrder;
                object m2 = oo2.ZOrder;
                // The member comparer sees the two ZOrder objects, or null where unset, and
                // decides their relative order before the direction is applied.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region BackColorComparer

        /// <summary>
        /// Orders ImageContent instances by BackColor through a required member comparer, passing
        /// ties to the chain.
        /// </summary>
        public class BackColorComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public BackColorComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public BackColorComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public BackColorComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// The member comparer is mandatory; omitting the direction in the shorter overloads
            /// means ascending.
            /// </summary>
            public BackColorComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.BackColor;
                object m2 = oo2.BackColor;
                // Colour ordering is whatever the member comparer defines; this class only applies
                // the direction and the tie chain.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return res * sortOrder;
                }
            }
        }
        #endregion

        #region OffsetComparer

        /// <summary>
        /// Orders ImageContent instances by Offset through a required member comparer, with ties
        /// continued through the chain.
        /// </summary>
        public class OffsetComparer: IComparer
        {
            private short sortOrder;
            private IComparer memberComparer;
            private IComparer chainedComparer;

            public OffsetComparer(IComparer memberComparer): this(false, memberComparer, null)
            {
            }

            public OffsetComparer(bool descending, IComparer memberComparer): this(descending, memberComparer, null)
            {
            }

            public OffsetComparer(IComparer memberComparer, IComparer chainedComparer): this(false, memberComparer, chainedComparer)
            {
            }

            /// <summary>
            /// Rejects a null member comparer; the chained comparer is stored as given and may be
            /// null.
            /// </summary>
            public OffsetComparer(bool descending, IComparer memberComparer, IComparer chainedComparer)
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
                    throw new System.ArgumentNullException("memberComparer");
                }
                this.chainedComparer = chainedComparer;
            }

            /// <summary>
            /// Null items are placed by sortOrder; non-null items must be ImageContent for the cast
            /// below to succeed.
            /// </summary>
            public virtual int Compare(object o1, object o2)
            {
                if (o1 == null && o2 == null)
                {
                    return 0;
                }
                if (o1 == null)
                {
                    return -1 * sortOrder;
                }
                if (o2 == null)
                {
                    return sortOrder;
                }
                ImageContent oo1 = ((ImageContent)o1);
                ImageContent oo2 = ((ImageContent)o2);
                object m1 = oo1.Offset;
                object m2 = oo2.Offset;
                // The two Offset objects, or nulls where unset, are compared by the member
                // comparer; a 0 result defers to the chain.
                int res = memberComparer.Compare(m1, m2);
                if (res == 0)
                {
                    if (chainedComparer != null)
                    {
                        return chainedComparer.Compare(o1, o2);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Example: a member result of -2 with sortOrder 1 stays -2, placing o1 before
                    // o2 in ascending order.
                    return res * sortOrder;
                }
            }
        }
        #endregion

    }
}
