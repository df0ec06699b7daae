/*
 * Holds a z-order integer tied to an editable name, serialized as an element whose editable
 * attribute names it and whose text content is the integer. It also builds IComparer chains for
 * sorting instances by either member. GetComparer parses a sort expression into nested per-member
 * comparers, each comparing one member and passing ties to the comparer it wraps. Clone copies
 * both fields into a new instance.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Templating
{
	using System.Xml.Serialization;

	/// <summary>
	/// Value has no Specified flag, so it is always serialized, as 0 when never assigned.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
	public class TextContentZOrder : System.ICloneable {
		
		protected string __editable;
		
		protected int __Value;
		
		public TextContentZOrder(string editable, int value) {
			this.editable = editable;
			Value = value;
		}

		public TextContentZOrder() {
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
		/// XmlText makes the integer the element's text content rather than an attribute.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public int Value {
			get {
				return this.__Value;
			}
			set {
				this.__Value = value;
			}
		}
		
		/// <summary>
		/// The copy shares the editable string reference; because strings are immutable,
		/// reassigning it on either instance leaves the other unchanged.
		/// </summary>
		public virtual object Clone() {
			TextContentZOrder c = new TextContentZOrder();

            c.__editable = this.__editable;
            c.__Value = this.__Value;

			return c;
		}
		
		/// <summary>
		/// Accepts names made of word characters, each optionally prefixed by one or more '!' and
		/// optionally followed by a balanced parenthesised part. Separators between names are
		/// skipped.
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
		/// 	TextContentZOrder type.
		/// </summary>
		/// <param name="sortExpression">
		///  A comma separated list of full member names to sort by.
		/// </param>
		/// <param name="descending">
		///  Indicates whether the default sorting should be descending or ascending.
		/// </param>
		/// <param name="chainedComparer">
		///  A chained comparer such as editableComparer.Ascending or
		///  ValueComparer.Descending to use when the primary field comparer
		///  cannot differentiate between two field values.
		/// </param>
		public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) 
		{
			// The caller's comparer ends up innermost and is consulted only after every listed
			// member ties.
			System.Collections.IComparer comparer = chainedComparer;
			MatchCollection members = GetComparer_Expression.Matches(sortExpression);
			if (members.Count == 0)
				throw new ArgumentException("invalid sort expression", "sortExpression");

			// Walking backwards makes the first listed member the outermost comparer. For
			// "Value,!editable" with descending true, the result is ValueComparer(true) wrapping
			// editableComparer(false), which wraps the caller's chained comparer.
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
				// Any number of leading '!' flips the default direction exactly once.
				if (m.Groups["inverse"].Success)
				{
					inverse = (!descending);
				}
				else
				{
					inverse = descending;
				}
				
				// Only "editable" and "Value" are accepted, case included; "value" throws
				// ArgumentException.
				switch (memberName) 
				{
					case "editable":
						comparer = new editableComparer(inverse, null, comparer);
						break;
					case "Value":
						comparer = new ValueComparer(inverse, null, comparer);
						break;
					default:
						throw new ArgumentException("invalid sort expression", "sortExpression");
				}
			}

			return comparer;
		}
		
		
		
		
	
		
		/// <summary>
		/// Orders TextContentZOrder instances by editable, deferring ties to the chained comparer.
		/// </summary>
		public class editableComparer :  IComparer 
		{
			
			/// <summary>
			/// Holds 1 or -1 and scales only this comparer's own result, never the chained one's.
			/// </summary>
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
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
				// Comparer.Default compares strings using the current culture and puts null before
				// any string.
				if (memberComparer == null) 
					this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}
			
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
				// A null o1 sorts first when ascending and last when descending.
				if (o1 == null)
					return -1 * this.sortOrder;
				if (o2 == null)
					return this.sortOrder;

				//  variable declaration and initialization
				TextContentZOrder f1 = (TextContentZOrder)o1;
				// A non-null argument of another type makes these casts throw
				// InvalidCastException.
				TextContentZOrder f2 = (TextContentZOrder)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = f1.editable;
				v2 = f2.editable;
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
		/// Compares boxed ints, which are never null, so only the object-null checks and the tie
		/// path apply.
		/// </summary>
		public class ValueComparer :  IComparer 
		{
			
			private short sortOrder;
			
			private IComparer memberComparer;
			
			private IComparer chainedComparer;
			
			public ValueComparer() : this (false, null) {
			}
			
			public ValueComparer(bool descending) : this (descending, null) {
			}
			
			public ValueComparer(IComparer chainedComparer) : this (false, chainedComparer) {
			}
			
			public ValueComparer(bool descending, IComparer chainedComparer) : this (descending, null, chainedComparer) {
			}
			
			public ValueComparer(bool descending, IComparer memberComparer, IComparer chainedComparer) 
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
			
			private static IComparer _Ascending = new ValueComparer(false);
			
			public static IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			private static IComparer _Descending = new ValueComparer(true);
			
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
				TextContentZOrder f1 = (TextContentZOrder)o1;
				TextContentZOrder f2 = (TextContentZOrder)o2;
				object v1;
				object v2;
				int result;
				
				
				//  compare the member values
				v1 = f1.Value;
				// Both ints are boxed and compared by the member comparer. For example, 3 against
				// 5 gives a negative result, which turns positive when sortOrder is -1.
				v2 = f2.Value;
				result = this.memberComparer.Compare(v1, v2);
				if (result == 0)
				{
					if (this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					else
						return 0;
				}
				
				// Only this comparer's result is negated for descending; a chained result was
				// already returned unchanged above.
				return result * this.sortOrder;
			}
		}
	}
}
