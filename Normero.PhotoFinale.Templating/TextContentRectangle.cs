/*
 * Holds a rectangle's top, left, width and height as optional XML attributes, plus an editable
 * string, and builds IComparer chains for sorting instances by those members. Each float is paired
 * with a flag that XmlSerializer reads through the "Specified" naming convention, so an unset
 * coordinate is left out of the output. Assigning the float through its property raises the flag.
 * GetComparer parses a sort expression into nested comparers, one per named member. Each nested
 * class compares one member and passes ties to the comparer it wraps. Clone copies the fields
 * directly, so the flags survive unchanged.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	using System.Xml.Serialization;

	/// <summary>
	/// XmlSerializer writes the float attributes only while their flag is true, and writes editable
	/// only when it is non-null.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
	public class TextContentRectangle : System.ICloneable {
		
		/// <summary>
		/// The stored value counts only while __topSpecified is true; the comparers treat an
		/// unflagged top as missing even if it holds a nonzero number.
		/// </summary>
		protected float __top;
		
		/// <summary>
		/// Raised by the top setter or set directly through topSpecified; XmlSerializer reads
		/// topSpecified to decide whether to emit the attribute.
		/// </summary>
		protected bool __topSpecified;
		
		protected float __left;
		
		protected bool __leftSpecified;
		
		protected float __width;
		
		protected bool __widthSpecified;
		
		protected float __height;
		
		protected bool __heightSpecified;
		
		protected string __editable;
		
		/// <summary>
		/// Every value is assigned through its property, so all four Specified flags become true,
		/// even for a value of 0.
		/// </summary>
		public TextContentRectangle(float top, float left, float width, float height, string editable) {
			this.top = top;
			this.left = left;
			this.width = width;
			this.height = height;
			this.editable = editable;
		}

		/// <summary>
		/// Every coordinate stays 0 with its flag false, so serialization omits them and the
		/// comparers treat them as null.
		/// </summary>
		public TextContentRectangle(string editable) {
			this.editable = editable;
		}
		
		public TextContentRectangle() {
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float top {
			get {
				return this.__top;
			}
			// Any assignment, including 0, marks top as present; to drop it again, clear
			// topSpecified afterwards.
			set {
				this.__top = value;
				this.__topSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool topSpecified {
			get {
				return this.__topSpecified;
			}
			// Clearing the flag leaves __top untouched, so an old number can stay stored but is
			// ignored by serialization and sorting.
			set {
				this.__topSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float left {
			get {
				return this.__left;
			}
			// Like top, this setter marks left as present whatever value is assigned.
			set {
				this.__left = value;
				this.__leftSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool leftSpecified {
			get {
				return this.__leftSpecified;
			}
			set {
				this.__leftSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float width {
			get {
				return this.__width;
			}
			// Assigning width, even 0, sets widthSpecified.
			set {
				this.__width = value;
				this.__widthSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool widthSpecified {
			get {
				return this.__widthSpecified;
			}
			set {
				this.__widthSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float height {
			get {
				return this.__height;
			}
			// Assigning height, even 0, sets heightSpecified.
			set {
				this.__height = value;
				this.__heightSpecified = true;
			}
		}
		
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
		/// There is no flag; a null editable is not serialized and sorts before any string under
		/// Comparer.Default.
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
		/// The backing fields are written instead of the properties so the Specified flags are
		/// copied exactly, since the setters would force them to true. The editable string
		/// reference is shared, and strings are immutable.
		/// </summary>
		public virtual object Clone() {
			TextContentRectangle c = new TextContentRectangle();
            c.__editable = this.__editable;
            c.__height = this.__height;
            c.__topSpecified = this.__topSpecified;
            c.__widthSpecified = this.__widthSpecified;
            c.__heightSpecified = this.__heightSpecified;
            c.__top = this.__top;
            c.__leftSpecified = this.__leftSpecified;
            c.__width = this.__width;
            c.__left = this.__left;
			return c;
		}
		
		/// <summary>
		/// Each match is a member name made of word characters, optionally preceded by one or more
		/// '!' and optionally followed by a parenthesised part. The DEPTH balancing group and the
		/// (?(DEPTH)(?!)) check make nested parentheses balance. Text between matches, such as
		/// commas or spaces, is skipped, so "top left" and "top,left" parse alike.
		/// </summary>
		private static Regex GetComparer_Expression = new Regex(@"
(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
|\( (?<DEPTH>)
|\) (?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)
", RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
		
		/// <summary>
		/// 	Returns an <see cref="System.Collections.IComparer">IComparer</see> object used for sorting by a property of
		/// 	TextContentRectangle type.
		/// </summary>
		/// <param name="sortExpression">
		///  A comma separated list of full member names to sort by.
		/// </param>
		/// <param name="descending">
		///  Indicates whether the default sorting should be descending or ascending.
		/// </param>
		/// <param name="chainedComparer">
		///  A chained comparer such as leftComparer.Ascending or
		///  topComparer.Descending to use when the primary field comparer
		///  cannot differentiate between two field values.
		/// </param>
		public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) 
		{
			// Starting from the caller's comparer makes it the last tie-breaker, consulted only
			// after every listed member ties.
			System.Collections.IComparer comparer = chainedComparer;
			MatchCollection members = GetComparer_Expression.Matches(sortExpression);
			// An expression with no word characters at all, such as "" or ",,", yields no matches.
			if (members.Count == 0)
				throw new ArgumentException("invalid sort expression", "sortExpression");

			// The matches are walked backwards so each new comparer wraps the previous one. For
			// "top,!left" with descending false, i=1 builds leftComparer(true, chained), then i=0
			// builds topComparer(false, that), so top decides first and left breaks ties in
			// descending order.
			for (int i = members.Count - 1; i >= 0; i--)
			{
				Match m = members[i];
				string memberName = m.Groups["member"].Value;
				string subExpr = null;

				if (m.Groups["subexpression"].Success) 
				{
					subExpr = m.Groups["subexpression"].Value;
				}
				
				bool inverse;
				// The group succeeds if at least one '!' matched, so "!!top" flips the direction
				// once, the same as "!top".
				if (m.Groups["inverse"].Success)
				{
					inverse = (!descending);
				}
				else
				{
					inverse = descending;
				}
				
				// Names must match the property names exactly, case included; "Top" throws.
				switch (memberName) 
				{
					case "editable":
						comparer = new editableComparer(inverse, null, comparer);
						break;
					case "left":
						comparer = new leftComparer(inverse, null, comparer);
						break;
					case "top":
						comparer = new topComparer(inverse, null, comparer);
						break;
					case "width":
						comparer = new widthComparer(inverse, null, comparer);
						break;
					case "height":
						comparer = new heightComparer(inverse, null, comparer);
						break;
					default:
						// Throwing here discards any comparers already built for later-listed
						// members, so no partial chain is returned.
						throw new ArgumentException("invalid sort expression", "sortExpression");
				}
			}

			return comparer;
		}
		
		
		
		
	
		
		/// <summary>
		/// Orders TextContentRectangle instances by editable and passes ties to an optional chained
		/// comparer.
		/// </summary>
		public class editableComparer :  IComparer 
		{
			
			/// <summary>
			/// Holds 1 for ascending and -1 for descending. It scales only this member's result,
			/// never the chained comparer's, so a chained comparer keeps its own direction.
			/// </summary>
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
			/// <summary>
			/// All the shorter constructors funnel into the three-argument one with a null member
			/// comparer.
			/// </summary>
			public editableComparer() : this (false, null) {
			}
			
			public editableComparer(bool descending) : this (descending, null) {
			}
			
			public editableComparer(IComparer chainedComparer) : this (false, chainedComparer) {
			}
			
			public editableComparer(bool descending, IComparer chainedComparer) : this (descending, null, chainedComparer) {
			}
			
			public editableComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) 
			{
				if (descending) 
					this.sortOrder = -1;
				else 
					this.sortOrder = 1;
				this.memberComparer = memberComparer;
				// A null member comparer falls back to Comparer.Default, which compares strings
				// using the current culture and puts null before any non-null value.
				if (memberComparer == null) 
					this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// These shared instances have no chain, and their fields are set only in the
			/// constructor, so one instance can serve every sort.
			/// </summary>
			private static IComparer _Ascending = new editableComparer(false);
			
			public static IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			private static IComparer _Descending = new editableComparer(true);
			
			public static IComparer Descending {
				get {
					return _Descending;
				}
			}
			
			public virtual int Compare(object o1, object o2) 
			{
				//  object checks
				if (o1 == null && o2 == null)
					return 0;
				// Null objects sort first when ascending and last when descending: with sortOrder
				// -1, a null o1 returns 1.
				if (o1 == null)
					return -1 * this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				//  variable declaration and initialization
				TextContentRectangle f1 = (TextContentRectangle)o1;
				// A non-null argument that is not a TextContentRectangle makes these casts throw
				// InvalidCastException.
				TextContentRectangle f2 = (TextContentRectangle)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = f1.editable;
				v2 = f2.editable;
				result = this.memberComparer.Compare(v1, v2);
				// On a tie, the chained comparer's result is returned as is; with no chain, the
				// two objects count as equal.
				if (result == 0)
				{
					if (this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					else
						return 0;
				}
				
				// The sign flips for descending; for example, a member result of 1 with sortOrder
				// -1 yields -1.
				return result * this.sortOrder;
			}
		}
		
		/// <summary>
		/// Orders instances by left, with the same null handling, direction and chaining as
		/// editableComparer.
		/// </summary>
		public class leftComparer :  IComparer 
		{
			
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
			public leftComparer() : this (false, null) {
			}
			
			public leftComparer(bool descending) : this (descending, null) {
			}
			
			public leftComparer(IComparer chainedComparer) : this (false, chainedComparer) {
			}
			
			public leftComparer(bool descending, IComparer chainedComparer) : this (descending, null, chainedComparer) {
			}
			
			public leftComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) 
			{
				if (descending) 
					this.sortOrder = -1;
				else 
					this.sortOrder = 1;
				this.memberComparer = memberComparer;
				if (memberComparer == null) 
					this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}
			
			private static IComparer _Ascending = new leftComparer(false);
			
			public static IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			private static IComparer _Descending = new leftComparer(true);
			
			public static IComparer Descending {
				get {
					return _Descending;
				}
			}
			
			public virtual int Compare(object o1, object o2) 
			{
				//  object checks
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				//  variable declaration and initialization
				TextContentRectangle f1 = (TextContentRectangle)o1;
				TextContentRectangle f2 = (TextContentRectangle)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = (f1.leftSpecified?(Nullable<float>)f1.left:default(Nullable<float>));
				v2 = (f2.leftSpecified?(Nullable<float>)f2.left:default(Nullable<float>));
				result = this.memberComparer.Compare(v1, v2);
				if (result == 0)
				{
					if (this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					else
						return 0;
				}
				return result * this.sortOrder;
			}
		}
		
		/// <summary>
		/// Orders instances by top, with the same null handling, direction and chaining as the
		/// other member comparers.
		/// </summary>
		public class topComparer :  IComparer 
		{
			
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
			public topComparer() : this (false, null) {
			}
			
			public topComparer(bool descending) : this (descending, null) {
			}
			
			public topComparer(IComparer chainedComparer) : this (false, chainedComparer) {
			}
			
			public topComparer(bool descending, IComparer chainedComparer) : this (descending, null, chainedComparer) {
			}
			
			public topComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) 
			{
				if (descending) 
					this.sortOrder = -1;
				else 
					this.sortOrder = 1;
				this.memberComparer = memberComparer;
				if (memberComparer == null) 
					this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}
			
			private static IComparer _Ascending = new topComparer(false);
			
			public static IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			private static IComparer _Descending = new topComparer(true);
			
			public static IComparer Descending {
				get {
					return _Descending;
				}
			}
			
			public virtual int Compare(object o1, object o2) 
			{
				//  object checks
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				//  variable declaration and initialization
				TextContentRectangle f1 = (TextContentRectangle)o1;
				TextContentRectangle f2 = (TextContentRectangle)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = (f1.topSpecified?(Nullable<float>)f1.top:default(Nullable<float>));
				// An unflagged top compares as null, below any specified top, including a flagged
				// 0.
				v2 = (f2.topSpecified?(Nullable<float>)f2.top:default(Nullable<float>));
				result = this.memberComparer.Compare(v1, v2);
				if (result == 0)
				{
					if (this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					else
						return 0;
				}
				return result * this.sortOrder;
			}
		}
		
		/// <summary>
		/// Orders instances by width; ties pass to the chained comparer unscaled.
		/// </summary>
		public class widthComparer :  IComparer 
		{
			
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
			public widthComparer() : this (false, null) {
			}
			
			public widthComparer(bool descending) : this (descending, null) {
			}
			
			public widthComparer(IComparer chainedComparer) : this (false, chainedComparer) {
			}
			
			public widthComparer(bool descending, IComparer chainedComparer) : this (descending, null, chainedComparer) {
			}
			
			public widthComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) 
			{
				if (descending) 
					this.sortOrder = -1;
				else 
					this.sortOrder = 1;
				this.memberComparer = memberComparer;
				if (memberComparer == null) 
					this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}
			
			private static IComparer _Ascending = new widthComparer(false);
			
			public static IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			private static IComparer _Descending = new widthComparer(true);
			
			public static IComparer Descending {
				get {
					return _Descending;
				}
			}
			
			public virtual int Compare(object o1, object o2) 
			{
				//  object checks
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				//  variable declaration and initialization
				TextContentRectangle f1 = (TextContentRectangle)o1;
				TextContentRectangle f2 = (TextContentRectangle)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = (f1.widthSpecified?(Nullable<float>)f1.width:default(Nullable<float>));
				// An unflagged width boxes to null and ranks lowest before sortOrder is applied.
				v2 = (f2.widthSpecified?(Nullable<float>)f2.width:default(Nullable<float>));
				result = this.memberComparer.Compare(v1, v2);
				if (result == 0)
				{
					if (this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					else
						return 0;
				}
				
				return result * this.sortOrder;
			}
		}
		
		/// <summary>
		/// Orders instances by height; ties pass to the chained comparer unscaled.
		/// </summary>
		public class heightComparer :  IComparer 
		{
			
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
			public heightComparer() : this (false, null) {
			}
			
			public heightComparer(bool descending) : this (descending, null) {
			}
			
			public heightComparer(IComparer chainedComparer) : this (false, chainedComparer) {
			}
			
			public heightComparer(bool descending, IComparer chainedComparer) : this (descending, null, chainedComparer) {
			}
			
			public heightComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) 
			{
				if (descending) 
					this.sortOrder = -1;
				else 
					this.sortOrder = 1;
				this.memberComparer = memberComparer;
				if (memberComparer == null) 
					this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}
			
			private static IComparer _Ascending = new heightComparer(false);
			
			public static IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			private static IComparer _Descending = new heightComparer(true);
			
			public static IComparer Descending {
				get {
					return _Descending;
				}
			}
			
			public virtual int Compare(object o1, object o2) 
			{
				//  object checks
				if (o1 == null && o2 == null)
					return 0;
				if (o1 == null)
					return -1 * this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				//  variable declaration and initialization
				TextContentRectangle f1 = (TextContentRectangle)o1;
				TextContentRectangle f2 = (TextContentRectangle)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = (f1.heightSpecified?(Nullable<float>)f1.height:default(Nullable<float>));
				// An unflagged height boxes to null and ranks below every specified height before
				// sortOrder is applied.
				v2 = (f2.heightSpecified?(Nullable<float>)f2.height:default(Nullable<float>));
				result = this.memberComparer.Compare(v1, v2);
				if (result == 0)
				{
					if (this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					else
						return 0;
				}
				
				return result * this.sortOrder;
			}
		}
	}
}
