/*
 * Holds a page-number setting (a hidden flag plus a TextContent) that XmlSerializer maps into the
 * template namespace, and builds IComparer chains for sorting such objects. GetComparer parses a
 * sort expression into one nested comparer per named member. Each member comparer handles nulls,
 * applies its own direction and hands ties to the comparer it wraps. Clone copies the flag and
 * stores the result of TextContent.Clone instead of the original reference.
 */
namespace Normero.PhotoFinale.Templating
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
	[System.Serializable()]
	public class PageNumbersDefinition : System.ICloneable
	{
		protected bool __NotVisible;
		protected TextContent __TextContent;

		public PageNumbersDefinition(bool notVisible, TextContent textContent)
		{
			this.NotVisible = notVisible;
			this.TextContent = textContent;
		}
		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create instances; both fields stay
		/// at false and null.
		/// </summary>
		public PageNumbersDefinition()
		{
		}

		public bool NotVisible
		{
			get { return __NotVisible; }
			set { __NotVisible = value; }
		}

		public TextContent TextContent
		{
			get { return __TextContent; }
			set { __TextContent = value; }
		}

		public virtual object Clone()
		{
			// Fields are set directly rather than through the properties; the copy keeps a null
			// TextContent when the source has none.
			PageNumbersDefinition target = new PageNumbersDefinition();
			target.__NotVisible = this.__NotVisible;
			if(this.__TextContent != null)
				target.__TextContent = (TextContent) this.__TextContent.Clone();
			return target;
		}

		/// <summary>
		/// Terms are read from last to first, so the first term becomes the outermost comparer and
		/// each later one breaks its ties. For "NotVisible !TextContent(x)" the TextContent
		/// comparer is built first around chainedComparer, then NotVisible wraps it. Items are
		/// compared on NotVisible first, and equal flags fall through to TextContent in the
		/// reversed direction. Text between terms, such as spaces or commas, is skipped by the
		/// match. An expression with no word throws ArgumentException, as does any name other than
		/// the two members.
		/// </summary>
		public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer)
		{
			System.Collections.IComparer rVal = chainedComparer;
			System.Text.RegularExpressions.MatchCollection tc = GetComparer_Expression.Matches(sortExpression);
			if (tc.Count == 0) throw new System.ArgumentException("invalid sort expression", "sortExpression");
			for(int i = tc.Count-1; i>= 0; i--)
			{
				System.Text.RegularExpressions.Match t = tc[i];
				string member = t.Groups["member"].Value;
				string subexpression;
				if(t.Groups["subexpression"].Success) subexpression = t.Groups["subexpression"].Value;
				else subexpression = null;
				bool memberdescending;
				// One or more leading '!' count as a single flip, because the group only reports
				// whether it captured at all, so "!!A" sorts like "!A".
				if(t.Groups["inverse"].Success) memberdescending = !descending;
				else memberdescending = descending;
				if(member == "TextContent")
					rVal = new TextContentComparer(memberdescending, Templating.TextContent.GetComparer(subexpression, false, null), rVal);
				else if(member == "NotVisible")
					rVal = new NotVisibleComparer(memberdescending, null, rVal);
				else
					throw new System.ArgumentException("invalid sort expression", "sortExpression");
			}
			return rVal;
		}
		/// <summary>
		/// Matches either name(...), whose parentheses may nest, or a bare name. In the first form
		/// the DEPTH balancing group pushes on '(' and pops on ')', and (?(DEPTH)(?!)) rejects
		/// unbalanced text. IgnorePatternWhitespace discards the spaces and line breaks inside the
		/// pattern itself.
		/// </summary>
		private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

		public class TextContentComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Holds 1 for ascending and -1 for descending; it scales both the null ordering and
			/// the member result.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;

			public TextContentComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null)
			{}
			public TextContentComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null)
			{}
			public TextContentComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer)
			{}
			public TextContentComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
			{
				if(descending) this.sortOrder = -1;
				else this.sortOrder = 1;
				this.memberComparer = memberComparer;
				// A member comparer is required here, unlike NotVisibleComparer, which falls back
				// to Comparer.Default.
				if(memberComparer == null) throw new System.ArgumentNullException("memberComparer");
				this.chainedComparer = chainedComparer;
			}

			public virtual int Compare(object o1, object o2)
			{
				// Null items sort before any object when ascending and after it when descending;
				// two nulls are equal.
				if(o1 == null && o2 == null) return 0;
				if(o1 == null)  return (-1*sortOrder);
				if(o2 == null) return sortOrder;

				// Arguments of any other type throw InvalidCastException.
				PageNumbersDefinition c1 = (PageNumbersDefinition)o1;
				PageNumbersDefinition c2 = (PageNumbersDefinition)o2;
				object v1 = c1.TextContent;
				object v2 = c2.TextContent;
				int result = this.memberComparer.Compare(v1, v2);
				// On a tie the original objects go to the chained comparer, whose result is
				// returned unscaled so each link keeps its own direction.
				if(result == 0)
				{
					if(this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					return 0;
				}
				else
				{
					// Example: a member result of 1 with sortOrder -1 returns -1.
					return (result*this.sortOrder);
				}
			}
		}
		public class NotVisibleComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Shared ascending and descending instances with no chained comparer, created once by
			/// the static constructor.
			/// </summary>
			private static System.Collections.IComparer _Ascending;
			private static System.Collections.IComparer _Descending;
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;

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
			public NotVisibleComparer() : this(false, null)
			{}
			public NotVisibleComparer(bool descending) : this(descending, null)
			{}
			public NotVisibleComparer(System.Collections.IComparer chainedComparer) : this(false, chainedComparer)
			{}
			public NotVisibleComparer(bool descending, System.Collections.IComparer chainedComparer) : this(descending, null, chainedComparer)
			{}
			public NotVisibleComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
			{
				if(descending) this.sortOrder = -1;
				else this.sortOrder = 1;
				this.memberComparer = memberComparer;
				// Without a supplied comparer the boxed bools go to Comparer.Default, which orders
				// false before true. Visible items (NotVisible false) therefore come first when
				// ascending.
				if(memberComparer == null) this.memberComparer = System.Collections.Comparer.Default;
				this.chainedComparer = chainedComparer;
			}

			static NotVisibleComparer()
			{
				NotVisibleComparer._Ascending = new NotVisibleComparer(false);
				NotVisibleComparer._Descending = new NotVisibleComparer(true);
			}

			public virtual int Compare(object o1, object o2)
			{
				if(o1 == null && o2 == null) return 0;
				if(o1 == null)  return (-1*sortOrder);
				if(o2 == null) return sortOrder;

				PageNumbersDefinition c1 = (PageNumbersDefinition)o1;
				PageNumbersDefinition c2 = (PageNumbersDefinition)o2;
				object v1 = c1.NotVisible;
				object v2 = c2.NotVisible;
				int result = this.memberComparer.Compare(v1, v2);
				if(result == 0)
				{
					if(this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					return 0;
				}
				else
				{
					return (result*this.sortOrder);
				}
			}
		}
	}
}
