/*
 * Describes one page of a template as an XML-serializable record and provides sorting support for
 * lists of such records. PageDefinition holds flags, strings, two integer indexes and six nested
 * objects: name, printer output area, size, back colour, image content and text content. It
 * exposes them as plain get/set properties over protected fields, and Clone copies it by calling
 * Clone on each nested object that is not null. Each nested comparer class orders pages by one
 * property, flips the sign for descending order and hands ties to an optional chained comparer.
 * GetComparer parses a textual sort expression with a balanced-parenthesis regular expression and
 * builds a chain of these comparers, passing any parenthesized subexpression to the nested type's
 * own GetComparer.
 */
namespace Normero.PhotoFinale.Templating {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlSerializer associates this type with the XML namespace given in the attribute.
    /// Serializable lets runtime serialization include the protected fields as well.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.example/template")]
    [System.SerializableAttribute()]
    public class PageDefinition : object, System.ICloneable {
        
        /// <summary>
        /// Backing fields are protected, so subclasses can read and write them without going
        /// through the properties. XmlSerializer skips non-public fields and works through the
        /// public properties, while Clone copies these fields directly.
        /// </summary>
        protected PageDefinitionName __Name;
        
        protected string __TypeName;
        
        protected string __DesignName;
        
        /// <summary>
        /// Integer key compared numerically by TypeIndexComparer. A page built with the
        /// parameterless constructor holds 0 here until it is set.
        /// </summary>
        protected int __TypeIndex;
        
        protected int __DesignIndex;
        
        protected bool __PrinterOutputDisabled;
        
        protected bool __PreviewOutputDisabled;
        
        /// <summary>
        /// Nested object. Clone copies it through its own Clone, and PrinterOutputAreaComparer can
        /// order pages by it only with a member comparer supplied by the caller or by
        /// PageDefinitionPrinterOutputArea.GetComparer.
        /// </summary>
        protected PageDefinitionPrinterOutputArea __PrinterOutputArea;
        
        protected string __Category;
        
        protected bool __Browsable;
        
        protected bool __Removable;
        
        protected bool __TypeEditable;
        
        protected bool __DesignEditable;
        
        protected bool __Borderless;
        
        protected bool __BeforeStartingPages;
        
        protected bool __NoPageNumber;
        
        /// <summary>
        /// Plain text rather than an enumeration, so no value is rejected. OrientationComparer
        /// orders it as a string, not by any meaning the text carries.
        /// </summary>
        protected string __Orientation;
        
        protected PageDefinitionSize __Size;
        
        protected PageDefinitionBackColor __BackColor;
        
        /// <summary>
        /// Both content fields stay null after the parameterless constructor until something sets
        /// them. In that case Clone leaves them null in the copy as well.
        /// </summary>
        protected ImageContentCollection __ImageContent;
        
        protected TextContentCollection __TextContent;
        
        /// <summary>
        /// Assigns every argument through its property setter. The setters only store the value, so
        /// the assignment order carries no dependency, and any argument, including null for the
        /// object-typed ones, is kept exactly as passed.
        /// </summary>
        public PageDefinition(PageDefinitionName name, string typeName, string designName, int typeIndex, int designIndex, bool printerOutputDisabled, bool previewOutputDisabled, PageDefinitionPrinterOutputArea printerOutputArea, string category, bool browsable, bool removable, bool typeEditable, bool designEditable, bool borderless, bool beforeStartingPages, bool noPageNumber, string orientation, PageDefinitionSize size, PageDefinitionBackColor backColor, ImageContentCollection imageContent, TextContentCollection textContent) {
            this.Name = name;
            this.TypeName = typeName;
            this.DesignName = designName;
            this.TypeIndex = typeIndex;
            this.DesignIndex = designIndex;
            this.PrinterOutputDisabled = printerOutputDisabled;
            this.PreviewOutputDisabled = previewOutputDisabled;
            this.PrinterOutputArea = printerOutputArea;
            this.Category = category;
            this.Browsable = browsable;
            this.Removable = removable;
            this.TypeEditable = typeEditable;
            this.DesignEditable = designEditable;
            this.Borderless = borderless;
            this.BeforeStartingPages = beforeStartingPages;
            this.NoPageNumber = noPageNumber;
            this.Orientation = orientation;
            this.Size = size;
            this.BackColor = backColor;
            this.ImageContent = imageContent;
            this.TextContent = textContent;
        }
        
        /// <summary>
        /// Leaves every reference field null, every bool false and both indexes 0. XmlSerializer
        /// needs this public parameterless constructor to create instances while reading, and Clone
        /// uses it to create the empty copy it then fills.
        /// </summary>
        public PageDefinition() {
        }
        
        /// <summary>
        /// Getter and setter only pass the stored reference through. A caller that changes the
        /// returned object changes this page too; only Clone produces a separate nested object.
        /// </summary>
        public PageDefinitionName Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        public string TypeName {
            get {
                return this.__TypeName;
            }
            set {
                this.__TypeName = value;
            }
        }
        
        public string DesignName {
            get {
                return this.__DesignName;
            }
            set {
                this.__DesignName = value;
            }
        }
        
        public int TypeIndex {
            get {
                return this.__TypeIndex;
            }
            set {
                this.__TypeIndex = value;
            }
        }
        
        public int DesignIndex {
            get {
                return this.__DesignIndex;
            }
            set {
                this.__DesignIndex = value;
            }
        }
        
        public bool PrinterOutputDisabled {
            get {
                return this.__PrinterOutputDisabled;
            }
            set {
                this.__PrinterOutputDisabled = value;
            }
        }
        
        public bool PreviewOutputDisabled {
            get {
                return this.__PreviewOutputDisabled;
            }
            set {
                this.__PreviewOutputDisabled = value;
            }
        }
        
        public PageDefinitionPrinterOutputArea PrinterOutputArea {
            get {
                return this.__PrinterOutputArea;
            }
            set {
                this.__PrinterOutputArea = value;
            }
        }
        
        public string Category {
            get {
                return this.__Category;
            }
            set {
                this.__Category = value;
            }
        }
        
        public bool Browsable {
            get {
                return this.__Browsable;
            }
            set {
                this.__Browsable = value;
            }
        }
        
        public bool Removable {
            get {
                return this.__Removable;
            }
            set {
                this.__Removable = value;
            }
        }
        
        public bool TypeEditable {
            get {
                return this.__TypeEditable;
            }
            set {
                this.__TypeEditable = value;
            }
        }
        
        public bool DesignEditable {
            get {
                return this.__DesignEditable;
            }
            set {
                this.__DesignEditable = value;
            }
        }
        
        public bool Borderless {
            get {
                return this.__Borderless;
            }
            set {
                this.__Borderless = value;
            }
        }
        
        public bool BeforeStartingPages {
            get {
                return this.__BeforeStartingPages;
            }
            set {
                this.__BeforeStartingPages = value;
            }
        }
        
        public bool NoPageNumber {
            get {
                return this.__NoPageNumber;
            }
            set {
                this.__NoPageNumber = value;
            }
        }
        
        public string Orientation {
            get {
                return this.__Orientation;
            }
            set {
                this.__Orientation = value;
            }
        }
        
        public PageDefinitionSize Size {
            get {
                return this.__Size;
            }
            set {
                this.__Size = value;
            }
        }
        
        public PageDefinitionBackColor BackColor {
            get {
                return this.__BackColor;
            }
            set {
                this.__BackColor = value;
            }
        }
        
        /// <summary>
        /// The XmlElement name equals the property name. If the property's type is a collection,
        /// XmlSerializer writes its items as repeated ImageContent elements directly under the
        /// page, with no wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ImageContent")]
        public ImageContentCollection ImageContent {
            get {
                return this.__ImageContent;
            }
            set {
                this.__ImageContent = value;
            }
        }
        
        /// <summary>
        /// Same mapping as ImageContent: when the type is a collection, its items appear as
        /// repeated TextContent elements under the page.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TextContent")]
        public TextContentCollection TextContent {
            get {
                return this.__TextContent;
            }
            set {
                this.__TextContent = value;
            }
        }
        
        
        /// <summary>
        /// Builds the copy field by field rather than through the full constructor, so no property
        /// setter runs. Value fields and strings are assigned as they are. Each non-null nested
        /// object is replaced by whatever its own Clone returns, so the copy holds the original's
        /// reference only if that Clone returns the same instance. The result is always a plain
        /// PageDefinition created with the parameterless constructor.
        /// </summary>
        public virtual object Clone()
        {
            // The parameterless constructor has already left every nested field null. A null
            // nested field in the source therefore needs no else branch: it simply stays null in
            // the copy.
            PageDefinition var = new PageDefinition();
            {
                var.__DesignEditable= this.__DesignEditable; 
                // Each Clone result is cast back to the field's type. A nested Clone that returned
                // some other type would raise InvalidCastException here and abort the whole copy.
                if (this.__PrinterOutputArea != null)
                {
                    var.__PrinterOutputArea = (PageDefinitionPrinterOutputArea)this.__PrinterOutputArea.Clone();
                }
                // Strings are immutable, so copying the reference gives the copy the same text.
                // Assigning a new string to either page later does not affect the other.
                var.__DesignName= this.__DesignName; 
                var.__TypeName= this.__TypeName; 
                if (this.__Size != null)
                {
                    var.__Size = (PageDefinitionSize)this.__Size.Clone();
                }
                var.__Orientation= this.__Orientation; 
                var.__DesignIndex= this.__DesignIndex; 
                var.__Removable= this.__Removable; 
                var.__PreviewOutputDisabled= this.__PreviewOutputDisabled; 
                var.__Borderless= this.__Borderless; 
                var.__PrinterOutputDisabled= this.__PrinterOutputDisabled; 
                var.__NoPageNumber= this.__NoPageNumber; 
                if (this.__TextContent != null)
                {
                    var.__TextContent = (TextContentCollection)this.__TextContent.Clone();
                }
                var.__BeforeStartingPages= this.__BeforeStartingPages; 
                // Name is cloned like the other nested objects. The fields are copied in no
                // particular order and none depends on another, so the sequence can be rearranged
                // freely.
                if (this.__Name != null)
                {
                    var.__Name = (PageDefinitionName)this.__Name.Clone();
                }
                if (this.__ImageContent != null)
                {
                    var.__ImageContent = (ImageContentCollection)this.__ImageContent.Clone();
                }
                var.__Category= this.__Category; 
                if (this.__BackColor != null)
                {
                    var.__BackColor = (PageDefinitionBackColor)this.__BackColor.Clone();
                }
                var.__TypeEditable= this.__TypeEditable; 
                var.__Browsable= this.__Browsable; 
                // All 21 fields are handled above: 15 by direct assignment and 6 through Clone. A
                // field added to the class must also be added here, or the copy keeps its default
                // value for it.
                var.__TypeIndex= this.__TypeIndex; 
    
                return var;
            }
        }
        
        /// <summary>
        /// Orders pages by the NoPageNumber flag. Like every comparer nested in this class, it
        /// returns 0 for two null pages and puts a null page first in ascending order. Otherwise it
        /// compares the two member values through memberComparer, multiplies a non-zero result by
        /// sortOrder, and on a tie defers to chainedComparer.
        /// </summary>
        public class NoPageNumberComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Holds 1 for ascending or -1 for descending, and nothing else is ever stored.
            /// Multiplying a result by it either keeps or flips the sign.
            /// </summary>
            private System.Int16 sortOrder;
            /// <summary>
            /// Compares the two boxed member values. For this class it falls back to
            /// Comparer.Default when none is given.
            /// </summary>
            private System.Collections.IComparer memberComparer;
            /// <summary>
            /// Optional tie-breaker that receives the two whole pages, not the member values. Null
            /// ends the chain.
            /// </summary>
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>
            /// The shorter constructors all funnel into the three-argument one, filling in
            /// ascending order, Comparer.Default and no tie-breaker as needed.
            /// </summary>
            public NoPageNumberComparer() : this(false, null) { }
            
            public NoPageNumberComparer(bool descending) : this(descending, null) { }
            
            public NoPageNumberComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public NoPageNumberComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            /// <summary>
            /// Sets direction, member comparer and tie-breaker once. Nothing changes them
            /// afterwards, so an instance behaves the same for every comparison.
            /// </summary>
            public NoPageNumberComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                // A null member comparer is replaced by Comparer.Default. It compares boxed bools
                // through their IComparable implementation, so false sorts before true.
                if (memberComparer == null)
                {
                    this.memberComparer = System.Collections.Comparer.Default;
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            /// <summary>
            /// Shared ascending and descending instances with no tie-breaker. Their fields are set
            /// only in the constructor, so one instance can be handed out to every caller. Static
            /// initializers run in declaration order when the class is first used.
            /// </summary>
            private static System.Collections.IComparer _Ascending = new NoPageNumberComparer(false);
            
            private static System.Collections.IComparer _Descending = new NoPageNumberComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            /// <summary>
            /// Example, ascending: NoPageNumber false against true gives -1 from Comparer.Default;
            /// times sortOrder 1 that stays -1, so the false page comes first. In descending order
            /// the same pair returns 1. If both flags are true the member result is 0, and the
            /// chained comparer, if any, decides.
            /// </summary>
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                // Two null pages are equal regardless of direction.
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                // A null page counts as smaller. It returns -1 in ascending order and 1 in
                // descending order, which moves nulls to the end when sorting descending.
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                // Mirror of the previous case: a null second page yields sortOrder itself, 1
                // ascending or -1 descending.
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                // Any non-null argument that is not a PageDefinition makes this cast throw
                // InvalidCastException.
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // The bool values are boxed so they can pass through the object-based IComparer
                // interface.
                System.Object obj1 = ((System.Object)(arg1.NoPageNumber));
                System.Object obj2 = ((System.Object)(arg2.NoPageNumber));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                // Only ties reach the chained comparer, and its result is returned unchanged. This
                // comparer's sortOrder does not flip it, so each link in a chain keeps its own
                // direction.
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Orders pages by their TextContent objects. Unlike the flag, index and string comparers,
        /// it has no default for the member comparison, so there is no parameterless constructor
        /// and no shared Ascending or Descending instance. Every constructor requires a
        /// memberComparer, and GetComparer obtains one from TextContentCollection.GetComparer.
        /// </summary>
        public class TextContentComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            /// <summary>
            /// Ascending order with no tie-breaker. The member comparer must still be given
            /// explicitly.
            /// </summary>
            public TextContentComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) { }
            
            public TextContentComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) { }
            
            public TextContentComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) { }
            
            public TextContentComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                // The field is assigned before this check, but the exception leaves the half-built
                // comparer unreachable. A null memberComparer therefore always ends in
                // ArgumentNullException at construction.
                if ((memberComparer == null))
                {
                    throw new System.ArgumentNullException("memberComparer");
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                // Only the pages themselves are checked for null. A null TextContent on either
                // page is passed on, and how it orders is up to memberComparer.
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.TextContent));
                System.Object obj2 = ((System.Object)(arg2.TextContent));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme as NoPageNumberComparer, applied to the TypeName string. With the default
        /// member comparer, strings are compared culture-aware through Comparer.Default rather than
        /// by ordinal code points, and a null TypeName sorts before any non-null one.
        /// </summary>
        public class TypeNameComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public TypeNameComparer() : this(false, null) { }
            
            public TypeNameComparer(bool descending) : this(descending, null) { }
            
            public TypeNameComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public TypeNameComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public TypeNameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new TypeNameComparer(false);
            
            private static System.Collections.IComparer _Descending = new TypeNameComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Example, ascending: TypeName null against "Cover" gives -1 from
                // Comparer.Default, so the page without a type name comes first. Two equal names
                // give 0 and fall through to the chained comparer.
                System.Object obj1 = ((System.Object)(arg1.TypeName));
                System.Object obj2 = ((System.Object)(arg2.TypeName));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same mandatory-member-comparer scheme as TextContentComparer, applied to ImageContent.
        /// GetComparer builds the member comparer from ImageContentCollection.GetComparer and the
        /// parenthesized subexpression.
        /// </summary>
        public class ImageContentComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public ImageContentComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) { }
            
            public ImageContentComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) { }
            
            public ImageContentComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) { }
            
            public ImageContentComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                // Rejecting a missing member comparer here means the error surfaces when the
                // comparer is built, not in the middle of a sort.
                if ((memberComparer == null))
                {
                    throw new System.ArgumentNullException("memberComparer");
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.ImageContent));
                System.Object obj2 = ((System.Object)(arg2.ImageContent));
    
                // The member comparer's result is used as is; only its sign matters, and the
                // descending flip below reverses it.
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme as NoPageNumberComparer, applied to the integer TypeIndex. Its shared
        /// Ascending instance is a ready-made tie-breaker for other comparers.
        /// </summary>
        public class TypeIndexComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public TypeIndexComparer() : this(false, null) { }
            
            public TypeIndexComparer(bool descending) : this(descending, null) { }
            
            public TypeIndexComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public TypeIndexComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public TypeIndexComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new TypeIndexComparer(false);
            
            private static System.Collections.IComparer _Descending = new TypeIndexComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Example: TypeIndex 2 against 5 boxes both ints, and Comparer.Default calls
                // Int32.CompareTo, which returns a negative value. Ascending order returns that
                // negative result; descending order multiplies it by -1 and returns a positive
                // one.
                System.Object obj1 = ((System.Object)(arg1.TypeIndex));
                System.Object obj2 = ((System.Object)(arg2.TypeIndex));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the Removable flag. With the default member comparer, pages with false
        /// come before pages with true in ascending order.
        /// </summary>
        public class RemovableComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public RemovableComparer() : this(false, null) { }
            
            public RemovableComparer(bool descending) : this(descending, null) { }
            
            public RemovableComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public RemovableComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public RemovableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new RemovableComparer(false);
            
            private static System.Collections.IComparer _Descending = new RemovableComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Chaining example: new RemovableComparer(true, BorderlessComparer.Ascending) puts
                // removable pages first and orders each group by Borderless, false first.
                System.Object obj1 = ((System.Object)(arg1.Removable));
                System.Object obj2 = ((System.Object)(arg2.Removable));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the DesignName string. It is culture-aware through Comparer.Default
        /// unless another member comparer is given, for example StringComparer.Ordinal, which also
        /// implements the non-generic IComparer.
        /// </summary>
        public class DesignNameComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public DesignNameComparer() : this(false, null) { }
            
            public DesignNameComparer(bool descending) : this(descending, null) { }
            
            public DesignNameComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public DesignNameComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public DesignNameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new DesignNameComparer(false);
            
            private static System.Collections.IComparer _Descending = new DesignNameComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Passing a custom memberComparer through the three-argument constructor is the
                // only way to change how design names compare. GetComparer always passes null here
                // and so gets the default.
                System.Object obj1 = ((System.Object)(arg1.DesignName));
                System.Object obj2 = ((System.Object)(arg2.DesignName));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme as NoPageNumberComparer for the BeforeStartingPages flag, with shared
        /// Ascending and Descending instances.
        /// </summary>
        public class BeforeStartingPagesComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public BeforeStartingPagesComparer() : this(false, null) { }
            
            public BeforeStartingPagesComparer(bool descending) : this(descending, null) { }
            
            public BeforeStartingPagesComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public BeforeStartingPagesComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public BeforeStartingPagesComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new BeforeStartingPagesComparer(false);
            
            private static System.Collections.IComparer _Descending = new BeforeStartingPagesComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Ascending order puts pages with false first. Use Descending, or a leading '!' in
                // a sort expression built with descending false, to bring pages with true to the
                // front.
                System.Object obj1 = ((System.Object)(arg1.BeforeStartingPages));
                System.Object obj2 = ((System.Object)(arg2.BeforeStartingPages));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same mandatory-member-comparer scheme as TextContentComparer, for the PrinterOutputArea
        /// object. GetComparer obtains the member comparer from
        /// PageDefinitionPrinterOutputArea.GetComparer.
        /// </summary>
        public class PrinterOutputAreaComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public PrinterOutputAreaComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) { }
            
            public PrinterOutputAreaComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) { }
            
            public PrinterOutputAreaComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) { }
            
            public PrinterOutputAreaComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                if ((memberComparer == null))
                {
                    throw new System.ArgumentNullException("memberComparer");
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // The nested objects are passed on typed as object, so memberComparer must accept
                // PageDefinitionPrinterOutputArea instances and also nulls, because pages may have
                // none.
                System.Object obj1 = ((System.Object)(arg1.PrinterOutputArea));
                System.Object obj2 = ((System.Object)(arg2.PrinterOutputArea));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the Browsable flag, with shared Ascending and Descending instances.
        /// </summary>
        public class BrowsableComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public BrowsableComparer() : this(false, null) { }
            
            public BrowsableComparer(bool descending) : this(descending, null) { }
            
            public BrowsableComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public BrowsableComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public BrowsableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new BrowsableComparer(false);
            
            private static System.Collections.IComparer _Descending = new BrowsableComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // With Ascending, a list sorts with all false values before all true values.
                // Without a chained comparer, the order within each group is left to the sort
                // algorithm, and Array.Sort and List.Sort are not stable.
                System.Object obj1 = ((System.Object)(arg1.Browsable));
                System.Object obj2 = ((System.Object)(arg2.Browsable));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the Borderless flag. Its static Ascending instance holds no chain of its
        /// own, so it can serve directly as the last tie-breaker of another comparer.
        /// </summary>
        public class BorderlessComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public BorderlessComparer() : this(false, null) { }
            
            public BorderlessComparer(bool descending) : this(descending, null) { }
            
            public BorderlessComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public BorderlessComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public BorderlessComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new BorderlessComparer(false);
            
            private static System.Collections.IComparer _Descending = new BorderlessComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.Borderless));
                System.Object obj2 = ((System.Object)(arg2.Borderless));
    
                // Descending example: false against true gives -1 from Comparer.Default; times -1
                // that becomes 1, so the borderless page comes first.
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Mandatory-member-comparer scheme for the Size object. GetComparer builds the member
        /// comparer from PageDefinitionSize.GetComparer, passing whatever is written in the
        /// parentheses after Size.
        /// </summary>
        public class SizeComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public SizeComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) { }
            
            public SizeComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) { }
            
            public SizeComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) { }
            
            public SizeComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                if ((memberComparer == null))
                {
                    // A SizeComparer cannot exist without a member comparer, so every instance
                    // compares sizes the way its caller chose.
                    throw new System.ArgumentNullException("memberComparer");
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.Size));
                System.Object obj2 = ((System.Object)(arg2.Size));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the Orientation string. Values are ordered as text, not by any layout
        /// meaning they carry.
        /// </summary>
        public class OrientationComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public OrientationComparer() : this(false, null) { }
            
            public OrientationComparer(bool descending) : this(descending, null) { }
            
            public OrientationComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public OrientationComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public OrientationComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new OrientationComparer(false);
            
            private static System.Collections.IComparer _Descending = new OrientationComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Identical Orientation strings tie and go to the chained comparer. Strings that
                // differ only in letter case are not equal under the culture-aware default and
                // order separately.
                System.Object obj1 = ((System.Object)(arg1.Orientation));
                System.Object obj2 = ((System.Object)(arg2.Orientation));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the PrinterOutputDisabled flag, with shared Ascending and Descending
        /// instances.
        /// </summary>
        public class PrinterOutputDisabledComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public PrinterOutputDisabledComparer() : this(false, null) { }
            
            public PrinterOutputDisabledComparer(bool descending) : this(descending, null) { }
            
            public PrinterOutputDisabledComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public PrinterOutputDisabledComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public PrinterOutputDisabledComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new PrinterOutputDisabledComparer(false);
            
            private static System.Collections.IComparer _Descending = new PrinterOutputDisabledComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Boxed bools again, so ascending order places pages with printer output enabled,
                // that is false, ahead of disabled ones.
                System.Object obj1 = ((System.Object)(arg1.PrinterOutputDisabled));
                System.Object obj2 = ((System.Object)(arg2.PrinterOutputDisabled));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Mandatory-member-comparer scheme for the Name object of type PageDefinitionName.
        /// GetComparer builds the member comparer with PageDefinitionName.GetComparer and the
        /// subexpression.
        /// </summary>
        public class NameComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public NameComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) { }
            
            public NameComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) { }
            
            public NameComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) { }
            
            public NameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                // Same guard as the other object-typed comparers: ArgumentNullException whenever
                // no member comparer is supplied.
                if ((memberComparer == null))
                {
                    throw new System.ArgumentNullException("memberComparer");
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.Name));
                System.Object obj2 = ((System.Object)(arg2.Name));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the integer DesignIndex. Pages built with the parameterless constructor
        /// all hold 0 here and so tie with each other unless a chained comparer separates them.
        /// </summary>
        public class DesignIndexComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public DesignIndexComparer() : this(false, null) { }
            
            public DesignIndexComparer(bool descending) : this(descending, null) { }
            
            public DesignIndexComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public DesignIndexComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public DesignIndexComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new DesignIndexComparer(false);
            
            private static System.Collections.IComparer _Descending = new DesignIndexComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.DesignIndex));
                System.Object obj2 = ((System.Object)(arg2.DesignIndex));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the Category string. Under the default member comparer, pages with a
        /// null category sort first in ascending order.
        /// </summary>
        public class CategoryComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public CategoryComparer() : this(false, null) { }
            
            public CategoryComparer(bool descending) : this(descending, null) { }
            
            public CategoryComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public CategoryComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public CategoryComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new CategoryComparer(false);
            
            private static System.Collections.IComparer _Descending = new CategoryComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // Common pairing: new CategoryComparer(false, DesignIndexComparer.Ascending)
                // groups pages by category and orders each group by design index.
                System.Object obj1 = ((System.Object)(arg1.Category));
                System.Object obj2 = ((System.Object)(arg2.Category));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Mandatory-member-comparer scheme for the BackColor object. GetComparer builds the member
        /// comparer from PageDefinitionBackColor.GetComparer.
        /// </summary>
        public class BackColorComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public BackColorComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null) { }
            
            public BackColorComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null) { }
            
            public BackColorComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer) { }
            
            public BackColorComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
                if ((memberComparer == null))
                {
                    throw new System.ArgumentNullException("memberComparer");
                }
    
                this.chainedComparer = chainedComparer;
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                // As with the other object-typed members, a page whose BackColor is null is still
                // passed to memberComparer; only null pages are handled here.
                System.Object obj1 = ((System.Object)(arg1.BackColor));
                System.Object obj2 = ((System.Object)(arg2.BackColor));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the TypeEditable flag, with shared Ascending and Descending instances.
        /// </summary>
        public class TypeEditableComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public TypeEditableComparer() : this(false, null) { }
            
            public TypeEditableComparer(bool descending) : this(descending, null) { }
            
            public TypeEditableComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public TypeEditableComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public TypeEditableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new TypeEditableComparer(false);
            
            private static System.Collections.IComparer _Descending = new TypeEditableComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.TypeEditable));
                System.Object obj2 = ((System.Object)(arg2.TypeEditable));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the DesignEditable flag, with shared Ascending and Descending instances.
        /// </summary>
        public class DesignEditableComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public DesignEditableComparer() : this(false, null) { }
            
            public DesignEditableComparer(bool descending) : this(descending, null) { }
            
            public DesignEditableComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public DesignEditableComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public DesignEditableComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new DesignEditableComparer(false);
            
            private static System.Collections.IComparer _Descending = new DesignEditableComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.DesignEditable));
                System.Object obj2 = ((System.Object)(arg2.DesignEditable));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Same scheme for the PreviewOutputDisabled flag, with shared Ascending and Descending
        /// instances.
        /// </summary>
        public class PreviewOutputDisabledComparer : System.Collections.IComparer
        {
            private System.Int16 sortOrder;
            private System.Collections.IComparer memberComparer;
            private System.Collections.IComparer chainedComparer;
            
            public PreviewOutputDisabledComparer() : this(false, null) { }
            
            public PreviewOutputDisabledComparer(bool descending) : this(descending, null) { }
            
            public PreviewOutputDisabledComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer) { }
            
            public PreviewOutputDisabledComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer) { }
            
            public PreviewOutputDisabledComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
            
            private static System.Collections.IComparer _Ascending = new PreviewOutputDisabledComparer(false);
            
            private static System.Collections.IComparer _Descending = new PreviewOutputDisabledComparer(true);
            
            public static System.Collections.IComparer Ascending
            {
                get
                {
                    return _Ascending;
                }
            }
            
            public static System.Collections.IComparer Descending
            {
                get
                {
                    return _Descending;
                }
            }
            
            public virtual int Compare(System.Object o1, System.Object o2)
            {
                if (((o1 == null) 
                            && (o2 == null)))
                {
                    return 0;
                }
    
                if ((o1 == null))
                {
                    return (-1 * sortOrder);
                }
    
                if ((o2 == null))
                {
                    return sortOrder;
                }
    
                PageDefinition arg1 = ((PageDefinition)(o1));
                PageDefinition arg2 = ((PageDefinition)(o2));
                System.Object obj1 = ((System.Object)(arg1.PreviewOutputDisabled));
                System.Object obj2 = ((System.Object)(arg2.PreviewOutputDisabled));
    
                System.Int32 compareResult = this.memberComparer.Compare(obj1, obj2);
    
                if ((compareResult == 0))
                {
                    if ((this.chainedComparer != null))
                    {
                        return this.chainedComparer.Compare(o1, o2);
                    }
                    return 0;
                }
                return (compareResult * sortOrder);
            }
        }
        
        /// <summary>
        /// Turns a sort expression into a comparer chain. The expression is a series of member
        /// names. Each name may have a '!' prefix that reverses the overall direction for that
        /// member. The six object-typed members may be followed by a parenthesized subexpression
        /// for the member type's own GetComparer. The first term becomes the primary key, later
        /// terms break ties, and chainedComparer is consulted last.
        /// </summary>
        public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer)
        {
            // The chain is built from the end: comparer starts as the caller's tie-breaker, and
            // each term wraps the previous result.
            System.Collections.IComparer comparer = chainedComparer;
            // Regex.Matches finds terms anywhere in the string, so characters between them, such
            // as commas or spaces, are skipped without error. A null sortExpression makes Matches
            // throw ArgumentNullException.
            System.Text.RegularExpressions.MatchCollection matches = GetComparer_Expression.Matches(sortExpression);
            // An empty string, or one with no word character, yields no match and is rejected.
            if ((matches.Count == 0))
            {
                throw new System.ArgumentException("invalid sort expression", "sortExpression");
            }
    
            // Walking backwards makes the first term the outermost comparer. Example: "TypeIndex,
            // !DesignName" with descending false first wraps chainedComparer in a descending
            // DesignNameComparer, then wraps that in an ascending TypeIndexComparer. Pages then
            // sort by TypeIndex, and pages with equal indexes sort in reverse design-name order.
            for (int index = (matches.Count - 1); (index >= 0); index--)
            {
                System.Text.RegularExpressions.Match match = matches[index];
                string member = match.Groups["member"].Value;
                string subexpression = null;
                // The subexpression group succeeds only in the parenthesized form. A bare member
                // leaves subexpression null, and that null is what the nested GetComparer
                // receives.
                if (match.Groups["subexpression"].Success)
                {
                    subexpression = match.Groups["subexpression"].Value;
                }
    
                bool memberDescending = descending;
                // Any run of one or more '!' flips the direction exactly once: the group succeeds
                // when at least one '!' was captured, so "!!Name" is reversed the same way as
                // "!Name".
                if (match.Groups["inverse"].Success)
                {
                    memberDescending = !descending;
                }
    
                // Member names match the property names case-sensitively. Flag, index and string
                // members ignore any subexpression and pass null as member comparer, so their
                // constructors fall back to Comparer.Default.
                if ((member == "NoPageNumber"))
                {
                    comparer = new NoPageNumberComparer(memberDescending, null, comparer);
                }
                else if ((member == "TextContent"))
                {
                    // The nested GetComparer is always called ascending with no chain. Direction
                    // is applied once, through the outer comparer's sortOrder, so a descending
                    // term is not inverted twice.
                    comparer = new TextContentComparer(memberDescending, TextContentCollection.GetComparer(subexpression, false, null), comparer);
                }
                else if ((member == "TypeName"))
                {
                    comparer = new TypeNameComparer(memberDescending, null, comparer);
                }
                else if ((member == "ImageContent"))
                {
                    comparer = new ImageContentComparer(memberDescending, ImageContentCollection.GetComparer(subexpression, false, null), comparer);
                }
                else if ((member == "TypeIndex"))
                {
                    comparer = new TypeIndexComparer(memberDescending, null, comparer);
                }
                else if ((member == "Removable"))
                {
                    comparer = new RemovableComparer(memberDescending, null, comparer);
                }
                else if ((member == "DesignName"))
                {
                    comparer = new DesignNameComparer(memberDescending, null, comparer);
                }
                else if ((member == "BeforeStartingPages"))
                {
                    comparer = new BeforeStartingPagesComparer(memberDescending, null, comparer);
                }
                else if ((member == "PrinterOutputArea"))
                {
                    comparer = new PrinterOutputAreaComparer(memberDescending, PageDefinitionPrinterOutputArea.GetComparer(subexpression, false, null), comparer);
                }
                else if ((member == "Browsable"))
                {
                    comparer = new BrowsableComparer(memberDescending, null, comparer);
                }
                else if ((member == "Borderless"))
                {
                    comparer = new BorderlessComparer(memberDescending, null, comparer);
                }
                else if ((member == "Size"))
                {
                    comparer = new SizeComparer(memberDescending, PageDefinitionSize.GetComparer(subexpression, false, null), comparer);
                }
                else if ((member == "Orientation"))
                {
                    comparer = new OrientationComparer(memberDescending, null, comparer);
                }
                else if ((member == "PrinterOutputDisabled"))
                {
                    comparer = new PrinterOutputDisabledComparer(memberDescending, null, comparer);
                }
                else if ((member == "Name"))
                {
                    comparer = new NameComparer(memberDescending, PageDefinitionName.GetComparer(subexpression, false, null), comparer);
                }
                else if ((member == "DesignIndex"))
                {
                    comparer = new DesignIndexComparer(memberDescending, null, comparer);
                }
                else if ((member == "Category"))
                {
                    comparer = new CategoryComparer(memberDescending, null, comparer);
                }
                else if ((member == "BackColor"))
                {
                    comparer = new BackColorComparer(memberDescending, PageDefinitionBackColor.GetComparer(subexpression, false, null), comparer);
                }
                else if ((member == "TypeEditable"))
                {
                    comparer = new TypeEditableComparer(memberDescending, null, comparer);
                }
                else if ((member == "DesignEditable"))
                {
                    comparer = new DesignEditableComparer(memberDescending, null, comparer);
                }
                else if ((member == "PreviewOutputDisabled"))
                {
                    comparer = new PreviewOutputDisabledComparer(memberDescending, null, comparer);
                }
                else
                {
                    // An unknown name aborts the build with ArgumentException. Because terms are
                    // processed from the end, comparers already built for later terms are
                    // discarded.
                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                }
            }
            // Returns the outermost comparer, the one for the first term. The caller's
            // chainedComparer is reached only when every term ties.
            return comparer;
        }
        
        /// <summary>
        /// Two alternatives, each allowing leading '!': a member name followed by a parenthesized
        /// subexpression, or a bare member name. Inside the parentheses, the atomic group consumes
        /// runs without parentheses, pushes a DEPTH capture on each '(' and pops one on each ')'.
        /// The conditional (?(DEPTH)(?!)) fails the match while any '(' is still open, so the
        /// subexpression is the balanced text up to the matching ')'. Example: "Size(A(B))" gives
        /// member Size and subexpression "A(B)". A space before the '(' splits the text into
        /// separate terms. IgnorePatternWhitespace lets the pattern span lines, and Compiled builds
        /// it once for this static field.
        /// </summary>
        private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", (System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace));
    }
}
