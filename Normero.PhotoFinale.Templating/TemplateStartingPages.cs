/*
 * Describes a template's starting pages as two string lists, Design and Type, and builds sort
 * comparers over them. XmlSerializer writes each list as repeated elements. GetComparer turns a
 * sort expression into a chain in which every term compares one list with
 * StringCollectionComparer, flips it for descending or '!' terms, and passes ties to the next
 * term. Clone returns a new object that refers to the same two collections, so adding to a list in
 * the copy also changes the source.
 */
namespace Normero.PhotoFinale.Templating
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.normero.com/template")]
	[System.Serializable()]
	public class TemplateStartingPages : System.ICloneable
	{
		protected System.Collections.Specialized.StringCollection __Design;
		protected System.Collections.Specialized.StringCollection __Type;

		public TemplateStartingPages(System.Collections.Specialized.StringCollection design, System.Collections.Specialized.StringCollection type)
		{
			this.Design = design;
			this.Type = type;
		}
		public TemplateStartingPages()
		{
		}

		/// <summary>
		/// XmlElementAttribute on a collection writes each string as its own Design element
		/// directly under the parent, with no wrapping element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Design")]
		public System.Collections.Specialized.StringCollection Design
		{
			get { return __Design; }
			set { __Design = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute("Type")]
		public System.Collections.Specialized.StringCollection Type
		{
			get { return __Type; }
			set { __Type = value; }
		}

		public virtual object Clone()
		{
			TemplateStartingPages target = new TemplateStartingPages();
			// Only references are copied, so both objects share the StringCollection instances.
			target.__Type = this.__Type;
			target.__Design = this.__Design;
			return target;
		}

		/// <summary>
		/// Built back to front, so "Type Design" compares the Type lists first, falls back to
		/// Design when they are equal, and ends with chainedComparer. Member names match
		/// case-sensitively. Any other name, or an expression with no word at all, throws
		/// ArgumentException.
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
				string subexpression = null;
				if(t.Groups["subexpression"].Success) subexpression = t.Groups["subexpression"].Value;
				bool memberdescending;
				// Repeated '!' marks still flip only once, since the group just reports whether it
				// captured.
				if(t.Groups["inverse"].Success) memberdescending = !descending;
				else memberdescending = descending;
				if(member == "Type")
					rVal = new TypeComparer(memberdescending, new StringCollectionComparer(), rVal);
				else if(member == "Design")
					rVal = new DesignComparer(memberdescending, new StringCollectionComparer(), rVal);
				else
					throw new System.ArgumentException("invalid sort expression", "sortExpression");
			}
			return rVal;
		}
		private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex("(?<inverse>!)*(?<member>\\w+)\r\n\\((?<subexpression>\r\n(?>\r\n [^()]+\r\n |\\( (?<DEPTH>)\r\n |\\)(?<-DEPTH>)\r\n)*(?(DEPTH)(?!))\r\n)\\)\r\n|(?<inverse>!)*(?<member>\\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

		/// <summary>
		/// Orders lists element by element with Comparer.Default, which compares strings by the
		/// current culture; the first differing pair decides. When one list is a prefix of the
		/// other, the shorter sorts first: ["a","b"] against ["a","b","c"] ties twice, then
		/// 2.CompareTo(3) gives -1. ["b"] against ["a","z"] is positive at the first element even
		/// though it is shorter.
		/// </summary>
		internal class StringCollectionComparer : System.Collections.IComparer
		{
			public int Compare(object x, object y)
			{
				System.Collections.Specialized.StringCollection a = (System.Collections.Specialized.StringCollection)x;
				System.Collections.Specialized.StringCollection b = (System.Collections.Specialized.StringCollection)y;
				// A null list sorts before any list, including an empty one, and two nulls are
				// equal.
				if(a == null) return (b == null) ? 0 : -1;
				if(b == null) return 1;
				int n = System.Math.Min(a.Count, b.Count);
				for(int i = 0; i < n; i++)
				{
					// Null elements go through Comparer.Default, which places null before any
					// string.
					int r = System.Collections.Comparer.Default.Compare(a[i], b[i]);
					if(r != 0) return r;
				}
				return a.Count.CompareTo(b.Count);
			}
		}

		public class TypeComparer : System.Collections.IComparer
		{
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;

			public TypeComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null)
			{}
			public TypeComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null)
			{}
			public TypeComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer)
			{}
			public TypeComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
			{
				// sortOrder is 1 or -1 and scales the null ordering and the member result, but
				// never the chained result.
				if(descending) this.sortOrder = -1;
				else this.sortOrder = 1;
				this.memberComparer = memberComparer;
				if(memberComparer == null) throw new System.ArgumentNullException("memberComparer");
				this.chainedComparer = chainedComparer;
			}

			public virtual int Compare(object o1, object o2)
			{
				// Null starting-page objects come first when ascending and last when descending.
				if(o1 == null && o2 == null) return 0;
				if(o1 == null)  return (-1*sortOrder);
				if(o2 == null) return sortOrder;

				// Arguments of any other type throw InvalidCastException.
				TemplateStartingPages c1 = (TemplateStartingPages)o1;
				TemplateStartingPages c2 = (TemplateStartingPages)o2;
				object v1 = c1.Type;
				object v2 = c2.Type;
				// With StringCollectionComparer this gives the element-by-element ordering
				// described above.
				int result = this.memberComparer.Compare(v1, v2);
				if(result == 0)
				{
					if(this.chainedComparer != null)
						return this.chainedComparer.Compare(o1, o2);
					return 0;
				}
				else
				{
					// Example: a member result of -1 with a descending sortOrder of -1 yields 1,
					// which puts that item later.
					return (result*this.sortOrder);
				}
			}
		}
		/// <summary>
		/// Works like TypeComparer but reads the Design lists; a null memberComparer throws
		/// ArgumentNullException.
		/// </summary>
		public class DesignComparer : System.Collections.IComparer
		{
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;

			public DesignComparer(System.Collections.IComparer memberComparer) : this(false, memberComparer, null)
			{}
			public DesignComparer(bool descending, System.Collections.IComparer memberComparer) : this(descending, memberComparer, null)
			{}
			public DesignComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : this(false, memberComparer, chainedComparer)
			{}
			public DesignComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
			{
				if(descending) this.sortOrder = -1;
				else this.sortOrder = 1;
				this.memberComparer = memberComparer;
				if(memberComparer == null) throw new System.ArgumentNullException("memberComparer");
				this.chainedComparer = chainedComparer;
			}

			public virtual int Compare(object o1, object o2)
			{
				if(o1 == null && o2 == null) return 0;
				if(o1 == null)  return (-1*sortOrder);
				if(o2 == null) return sortOrder;

				TemplateStartingPages c1 = (TemplateStartingPages)o1;
				TemplateStartingPages c2 = (TemplateStartingPages)o2;
				object v1 = c1.Design;
				object v2 = c2.Design;
				int result = this.memberComparer.Compare(v1, v2);
				// Ties on Design pass the original objects to the chained comparer, which applies
				// its own direction.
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
