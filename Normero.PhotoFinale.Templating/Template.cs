/*
 * Holds a template's design settings (page-count limits, cover colors, fonts, page definitions,
 * page numbering) as an XML-serializable object, and builds IComparer chains for sorting
 * templates. Values arrive through the full constructor or the property setters; XmlSerializer
 * instead uses the parameterless constructor and then the setters. Clone copies the scalar fields
 * and sends each non-null nested object through that object's own Clone. GetComparer parses a text
 * sort expression into one nested comparer per named member and links them so that each later term
 * only breaks ties left by the earlier ones. Composite members hand their parenthesized
 * sub-expression to the matching nested type's GetComparer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Normero.PhotoFinale.Templating
{
  /// <summary>
  /// Provides a reference frame for creating a new Product (Flip-Book)
  /// Draws from design specs, etc.
  /// Does not contain actual image or text.
  /// </summary>
  [Serializable(), XmlRootAttribute(Namespace = "http://templates.example/template", IsNullable = false), XmlTypeAttribute(Namespace = "http://templates.example/template")]
  public class Template : System.ICloneable
  {
    /// <summary>
    /// The backing fields are protected rather than private, so derived types can reach them
    /// directly. Clone also writes them directly on the new instance instead of going through the
    /// properties.
    /// </summary>
    protected System.String __Name;

    protected System.String __Description;

    protected System.String __Company;

    protected System.String __Author;

    protected System.String __Copyright;

    protected System.String __License;

    protected System.String __WebSite;

    /// <summary>
    /// Nothing here relates the minimum to the maximum or bounds either value. Any Int32, including
    /// a negative one, is stored and later compared as-is by the page-count comparers.
    /// </summary>
    protected System.Int32 __MinimumPageCount;

    protected System.Int32 __MaximumPageCount;

    /// <summary>
    /// A nested object with its own Clone and GetComparer. Template.Clone copies it through that
    /// Clone, and StartingPagesComparer orders it with the comparer that
    /// TemplateStartingPages.GetComparer builds.
    /// </summary>
    protected TemplateStartingPages __StartingPages;

    /// <summary>
    /// Kept as one plain string beside an integer index. Nothing here parses the list or checks the
    /// index against it, and each of the two is sorted independently by its own comparer.
    /// </summary>
    protected System.String __CoverColorList;

    protected System.Int32 __CoverColorIndex;

    protected System.Int32 __ClipArtLibrary;

    /// <summary>
    /// False after the parameterless constructor. When sorted with Comparer.Default, false orders
    /// before true.
    /// </summary>
    protected System.Boolean __PrintDoubleSided;

    /// <summary>
    /// Metric and Version are free-form strings. Sorting them uses Comparer.Default, so version
    /// text compares as culture-sensitive strings, not as numbers: "10" sorts before "9" because
    /// '1' precedes '9'.
    /// </summary>
    protected System.String __Metric;

    protected System.String __Version;

    /// <summary>
    /// Page, PageDesign and PageType share the PageDefinitionCollection type but are separate
    /// fields. Each is cloned on its own and each has its own comparer class.
    /// </summary>
    protected PageDefinitionCollection __Page;

    protected PageDefinitionCollection __PageDesign;

    protected PageDefinitionCollection __PageType;

    /// <summary>
    /// FontList and ColorList are collection types whose own GetComparer supplies the member
    /// comparer when a template is sorted by them.
    /// </summary>
    protected TemplateFontListCollection __FontList;

    protected TemplateColorListCollection __ColorList;

    /// <summary>
    /// Has no XmlElement attribute, unlike the collection properties, so XmlSerializer names its
    /// element after the property.
    /// </summary>
    protected PageNumbersDefinition __PageNumbers;

    /// <summary>
    /// Stores every argument through its property setter, in declaration order. No argument is
    /// validated, so nulls and any integer values are accepted and kept.
    /// </summary>
    public Template(
      System.String name,
      System.String description,
      System.String company,
      System.String author,
      System.String copyright,
      System.String license,
      System.String webSite,
      System.Int32 minimumPageCount,
      System.Int32 maximumPageCount,
      TemplateStartingPages startingPages,
      System.String coverColorList,
      System.Int32 coverColorIndex,
      System.Int32 clipArtLibrary,
      System.Boolean printDoubleSided,
      System.String metric,
      System.String version,
      PageDefinitionCollection page,
      PageDefinitionCollection pageDesign,
      PageDefinitionCollection pageType,
      TemplateFontListCollection fontList,
      TemplateColorListCollection colorList,
      PageNumbersDefinition pageNumbers)
    {
      this.Name = name;
      this.Description = description;
      this.Company = company;
      this.Author = author;
      this.Copyright = copyright;
      this.License = license;
      this.WebSite = webSite;
      this.MinimumPageCount = minimumPageCount;
      this.MaximumPageCount = maximumPageCount;
      this.StartingPages = startingPages;
      this.CoverColorList = coverColorList;
      this.CoverColorIndex = coverColorIndex;
      this.ClipArtLibrary = clipArtLibrary;
      this.PrintDoubleSided = printDoubleSided;
      this.Metric = metric;
      this.Version = version;
      // The collections and nested objects are stored as the instances the caller passed in. Clone
      // is the path that runs them through their own Clone methods.
      this.Page = page;
      this.PageDesign = pageDesign;
      this.PageType = pageType;
      this.FontList = fontList;
      this.ColorList = colorList;
      this.PageNumbers = pageNumbers;
    }

    /// <summary>
    /// Leaves every string and nested object null, both counts and the other integers 0, and
    /// PrintDoubleSided false. XmlSerializer requires this parameterless constructor, and Clone
    /// starts from it before filling the fields.
    /// </summary>
    public Template()
    {
      ;
    }

    /// <summary>
    /// Each property is a plain pass-through to its backing field: no validation and no change
    /// notification. Setters accept null.
    /// </summary>
    public System.String Name
    {
      get
      {
        return __Name;
      }

      set
      {
        __Name = value;
      }

    }

    public System.String Description
    {
      get
      {
        return __Description;
      }

      set
      {
        __Description = value;
      }

    }

    public System.String Company
    {
      get
      {
        return __Company;
      }

      set
      {
        __Company = value;
      }

    }

    public System.String Author
    {
      get
      {
        return __Author;
      }

      set
      {
        __Author = value;
      }

    }

    public System.String Copyright
    {
      get
      {
        return __Copyright;
      }

      set
      {
        __Copyright = value;
      }

    }

    public System.String License
    {
      get
      {
        return __License;
      }

      set
      {
        __License = value;
      }

    }

    public System.String WebSite
    {
      get
      {
        return __WebSite;
      }

      set
      {
        __WebSite = value;
      }

    }

    /// <summary>
    /// Read by MinimumPageCountComparer, which boxes the value before comparing it.
    /// </summary>
    public System.Int32 MinimumPageCount
    {
      get
      {
        return __MinimumPageCount;
      }

      set
      {
        __MinimumPageCount = value;
      }

    }

    public System.Int32 MaximumPageCount
    {
      get
      {
        return __MaximumPageCount;
      }

      set
      {
        __MaximumPageCount = value;
      }

    }

    public TemplateStartingPages StartingPages
    {
      get
      {
        return __StartingPages;
      }

      set
      {
        __StartingPages = value;
      }

    }

    /// <summary>
    /// Sorting by this property compares the whole list string as text, not its individual entries.
    /// </summary>
    public System.String CoverColorList
    {
      get
      {
        return __CoverColorList;
      }

      set
      {
        __CoverColorList = value;
      }

    }

    public System.Int32 CoverColorIndex
    {
      get
      {
        return __CoverColorIndex;
      }

      set
      {
        __CoverColorIndex = value;
      }

    }

    public System.Int32 ClipArtLibrary
    {
      get
      {
        return __ClipArtLibrary;
      }

      set
      {
        __ClipArtLibrary = value;
      }

    }

    public System.Boolean PrintDoubleSided
    {
      get
      {
        return __PrintDoubleSided;
      }

      set
      {
        __PrintDoubleSided = value;
      }

    }

    public System.String Metric
    {
      get
      {
        return __Metric;
      }

      set
      {
        __Metric = value;
      }

    }

    public System.String Version
    {
      get
      {
        return __Version;
      }

      set
      {
        __Version = value;
      }

    }

    /// <summary>
    /// XmlElement fixes the element name used for this collection. The simple properties rely on
    /// XmlSerializer's default of using the property name.
    /// </summary>
    [XmlElement("Page")]
    public PageDefinitionCollection Page
    {
      get
      {
        return __Page;
      }

      set
      {
        __Page = value;
      }

    }

    /// <summary>
    /// Same element-name handling as Page. The collection type is shared with Page and PageType,
    /// but the value is a separate instance.
    /// </summary>
    [XmlElement("PageDesign")]
    public PageDefinitionCollection PageDesign
    {
      get
      {
        return __PageDesign;
      }

      set
      {
        __PageDesign = value;
      }

    }

    /// <summary>
    /// Sorting by PageType goes through PageTypeComparer, whose member comparer comes from
    /// PageDefinitionCollection.GetComparer.
    /// </summary>
    [XmlElement("PageType")]
    public PageDefinitionCollection PageType
    {
      get
      {
        return __PageType;
      }

      set
      {
        __PageType = value;
      }

    }

    /// <summary>
    /// The element name is fixed to "FontList". FontListComparer orders templates by this value.
    /// </summary>
    [XmlElement("FontList")]
    public TemplateFontListCollection FontList
    {
      get
      {
        return __FontList;
      }

      set
      {
        __FontList = value;
      }

    }

    /// <summary>
    /// The element name is fixed to "ColorList". ColorListComparer orders templates by this value.
    /// </summary>
    [XmlElement("ColorList")]
    public TemplateColorListCollection ColorList
    {
      get
      {
        return __ColorList;
      }

      set
      {
        __ColorList = value;
      }

    }

    public PageNumbersDefinition PageNumbers
    {
      get
      {
        return __PageNumbers;
      }

      set
      {
        __PageNumbers = value;
      }

    }

    /// <summary>
    /// Builds a new Template through the parameterless constructor and assigns each field directly.
    /// Strings and value types are assigned as they are; strings are immutable, so sharing them
    /// cannot leak changes. Each nested object or collection that is non-null is replaced by the
    /// result of its own Clone, cast back to its type; a null one stays null on the copy. All 22
    /// fields are handled once, in no particular order. A derived type gets a plain Template back
    /// unless it overrides this virtual method.
    /// </summary>
    public virtual object Clone()
    {
      Template cc = new Template();
      cc.__Version = this.__Version;
      // The null check is needed because calling Clone on a null member would throw, and a null
      // here must stay null on the copy.
      if (this.__StartingPages != null)
      {
        // The cast depends on TemplateStartingPages.Clone returning that type; any other result
        // throws InvalidCastException.
        cc.__StartingPages = (TemplateStartingPages)this.__StartingPages.Clone();
      }

      if (this.__Page != null)
      {
        // Page, PageType and PageDesign are cloned by separate calls. If the source fields hold
        // the same instance, the copy still gets three distinct clone results.
        cc.__Page = (PageDefinitionCollection)this.__Page.Clone();
      }

      cc.__CoverColorList = this.__CoverColorList;
      cc.__MinimumPageCount = this.__MinimumPageCount;
      if (this.__PageNumbers != null)
      {
        // PageNumbersDefinition is copied through its own Clone, the same way as the collections.
        cc.__PageNumbers = (PageNumbersDefinition)this.__PageNumbers.Clone();
      }

      cc.__Copyright = this.__Copyright;
      cc.__Metric = this.__Metric;
      if (this.__ColorList != null)
      {
        cc.__ColorList = (TemplateColorListCollection)this.__ColorList.Clone();
      }

      cc.__WebSite = this.__WebSite;
      cc.__MaximumPageCount = this.__MaximumPageCount;
      cc.__License = this.__License;
      cc.__Description = this.__Description;
      if (this.__PageType != null)
      {
        cc.__PageType = (PageDefinitionCollection)this.__PageType.Clone();
      }

      cc.__Name = this.__Name;
      cc.__Company = this.__Company;
      cc.__CoverColorIndex = this.__CoverColorIndex;
      if (this.__FontList != null)
      {
        cc.__FontList = (TemplateFontListCollection)this.__FontList.Clone();
      }

      cc.__PrintDoubleSided = this.__PrintDoubleSided;
      cc.__Author = this.__Author;
      cc.__ClipArtLibrary = this.__ClipArtLibrary;
      if (this.__PageDesign != null)
      {
        cc.__PageDesign = (PageDefinitionCollection)this.__PageDesign.Clone();
      }

      // The return type is object because ICloneable requires it, so callers must cast back to
      // Template.
      return cc;
    }

    /// <summary>
    /// Tokenizes a sort expression. Each token is any number of '!' signs, a member name made of
    /// word characters, and optionally a parenthesized sub-expression; the first alternative tries
    /// the parenthesized form, the second the bare name. Inside the parentheses the DEPTH balancing
    /// group is pushed on each '(' and popped on each ')'. The conditional (?(DEPTH)(?!)) fails the
    /// match if a '(' is left open, so "Page(A(B))" captures "A(B)". IgnorePatternWhitespace makes
    /// the pattern's own spaces and line breaks insignificant. The regex is compiled once into this
    /// static field and shared by every call.
    /// </summary>
    private static System.Text.RegularExpressions.Regex GetComparer_Expression = new System.Text.RegularExpressions.Regex(@"(?<inverse>!)*(?<member>\w+)
\((?<subexpression>
(?>
 [^()]+
 |\( (?<DEPTH>)
 |\)(?<-DEPTH>)
)*(?(DEPTH)(?!))
)\)
|(?<inverse>!)*(?<member>\w+)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

    /// <summary>
    /// Turns an expression such as "Name,!MinimumPageCount" into a chain of nested comparers.
    /// descending sets the default direction for every term, and chainedComparer, which may be
    /// null, becomes the last tie-breaker after all terms. Text between tokens that is not part of
    /// a token, such as commas or spaces, is skipped by Matches. A '!' must touch its name, so "!
    /// Name" sorts by Name without inversion. A null expression makes Regex.Matches throw
    /// ArgumentNullException.
    /// </summary>
    public static System.Collections.IComparer GetComparer(System.String sortExpression, System.Boolean descending, System.Collections.IComparer chainedComparer)
    {
      System.Collections.IComparer rtnComparer = chainedComparer;
      System.Text.RegularExpressions.MatchCollection mc = GetComparer_Expression.Matches(sortExpression);
      // An empty string, or one made only of punctuation or spaces, yields no token and is
      // rejected here.
      if ((mc.Count == 0))
      {
        throw new System.ArgumentException("invalid sort expression", "sortExpression");
      }

      // Tokens are walked from last to first, and each new comparer wraps the one built so far as
      // its chain. The first token therefore ends up outermost and decides the order, while later
      // tokens only break its ties. Trace for "Name,!MinimumPageCount" with chainedComparer null:
      // i=1 builds a MinimumPageCount comparer with no chain, then i=0 builds a Name comparer
      // chained to it, and that Name comparer is returned.
      for (System.Int32 i = (mc.Count - 1); (i >= 0); i = (i - 1))
      {
        System.Text.RegularExpressions.Match m = mc[i];
        System.String memberExpression = m.Groups["member"].Value;
        System.String subexpression;
        // The sub-expression group succeeds only for the parenthesized form. For a bare name it
        // stays null, and that null is what composite members pass to their nested GetComparer.
        if (m.Groups["subexpression"].Success)
        {
          subexpression = m.Groups["subexpression"].Value;
        }
        else
        {
          subexpression = null;
        }

        System.Boolean descendingSortOrder;
        // '!' flips the requested direction rather than forcing descending. With descending true,
        // "!Name" sorts ascending; with descending false, it sorts descending. Without '!', the
        // term takes descending as given. Several '!' signs count the same as one, because only
        // whether the group captured anything is tested.
        if ((m.Groups["inverse"].Success && descending))
        {
          descendingSortOrder = false;
        }
        else
        {
          if (m.Groups["inverse"].Success)
          {
            descendingSortOrder = true;
          }
          else
          {
            descendingSortOrder = descending;
          }
        }

        // Member names are matched case-sensitively with ==, so "pagetype" falls through to the
        // exception. Composite members (PageType, ColorList, Page, PageDesign, PageNumbers,
        // FontList, StartingPages) get their member comparer from their own type's GetComparer,
        // always built ascending and unchained. Direction is applied by the outer comparer through
        // its sortOrder.
        if ((memberExpression == "PageType"))
        {
          rtnComparer = new Template.PageTypeComparer(descendingSortOrder, PageDefinitionCollection.GetComparer(subexpression, false, null), rtnComparer);
        }
        else
        {
          if ((memberExpression == "ColorList"))
          {
            rtnComparer = new Template.ColorListComparer(descendingSortOrder, TemplateColorListCollection.GetComparer(subexpression, false, null), rtnComparer);
          }
          else
          {
            if ((memberExpression == "Page"))
            {
              rtnComparer = new Template.PageComparer(descendingSortOrder, PageDefinitionCollection.GetComparer(subexpression, false, null), rtnComparer);
            }
            else
            {
              if ((memberExpression == "MaximumPageCount"))
              {
                // Scalar members pass null as the member comparer, so their constructor falls back
                // to Comparer.Default. A sub-expression such as "MaximumPageCount(x)" is parsed
                // but ignored.
                rtnComparer = new Template.MaximumPageCountComparer(descendingSortOrder, null, rtnComparer);
              }
              else
              {
                if ((memberExpression == "CoverColorIndex"))
                {
                  rtnComparer = new Template.CoverColorIndexComparer(descendingSortOrder, null, rtnComparer);
                }
                else
                {
                  if ((memberExpression == "PageDesign"))
                  {
                    rtnComparer = new Template.PageDesignComparer(descendingSortOrder, PageDefinitionCollection.GetComparer(subexpression, false, null), rtnComparer);
                  }
                  else
                  {
                    if ((memberExpression == "Copyright"))
                    {
                      rtnComparer = new Template.CopyrightComparer(descendingSortOrder, null, rtnComparer);
                    }
                    else
                    {
                      if ((memberExpression == "ClipArtLibrary"))
                      {
                        rtnComparer = new Template.ClipArtLibraryComparer(descendingSortOrder, null, rtnComparer);
                      }
                      else
                      {
                        if ((memberExpression == "CoverColorList"))
                        {
                          rtnComparer = new Template.CoverColorListComparer(descendingSortOrder, null, rtnComparer);
                        }
                        else
                        {
                          if ((memberExpression == "Author"))
                          {
                            rtnComparer = new Template.AuthorComparer(descendingSortOrder, null, rtnComparer);
                          }
                          else
                          {
                            if ((memberExpression == "PageNumbers"))
                            {
                              // PageNumbers is a single nested object rather than a collection,
                              // but it is handled like the collections: its type builds the member
                              // comparer from the sub-expression.
                              rtnComparer = new Template.PageNumbersComparer(descendingSortOrder, PageNumbersDefinition.GetComparer(subexpression, false, null), rtnComparer);
                            }
                            else
                            {
                              if ((memberExpression == "Version"))
                              {
                                rtnComparer = new Template.VersionComparer(descendingSortOrder, null, rtnComparer);
                              }
                              else
                              {
                                if ((memberExpression == "PrintDoubleSided"))
                                {
                                  rtnComparer = new Template.PrintDoubleSidedComparer(descendingSortOrder, null, rtnComparer);
                                }
                                else
                                {
                                  if ((memberExpression == "License"))
                                  {
                                    rtnComparer = new Template.LicenseComparer(descendingSortOrder, null, rtnComparer);
                                  }
                                  else
                                  {
                                    if ((memberExpression == "WebSite"))
                                    {
                                      rtnComparer = new Template.WebSiteComparer(descendingSortOrder, null, rtnComparer);
                                    }
                                    else
                                    {
                                      if ((memberExpression == "Name"))
                                      {
                                        rtnComparer = new Template.NameComparer(descendingSortOrder, null, rtnComparer);
                                      }
                                      else
                                      {
                                        if ((memberExpression == "Company"))
                                        {
                                          rtnComparer = new Template.CompanyComparer(descendingSortOrder, null, rtnComparer);
                                        }
                                        else
                                        {
                                          if ((memberExpression == "FontList"))
                                          {
                                            rtnComparer = new Template.FontListComparer(descendingSortOrder, TemplateFontListCollection.GetComparer(subexpression, false, null), rtnComparer);
                                          }
                                          else
                                          {
                                            if ((memberExpression == "Description"))
                                            {
                                              rtnComparer = new Template.DescriptionComparer(descendingSortOrder, null, rtnComparer);
                                            }
                                            else
                                            {
                                              if ((memberExpression == "MinimumPageCount"))
                                              {
                                                rtnComparer = new Template.MinimumPageCountComparer(descendingSortOrder, null, rtnComparer);
                                              }
                                              else
                                              {
                                                if ((memberExpression == "StartingPages"))
                                                {
                                                  // StartingPages follows the same composite route,
                                                  // with TemplateStartingPages.GetComparer
                                                  // interpreting the sub-expression.
                                                  rtnComparer = new Template.StartingPagesComparer(descendingSortOrder, TemplateStartingPages.GetComparer(subexpression, false, null), rtnComparer);
                                                }
                                                else
                                                {
                                                  if ((memberExpression == "Metric"))
                                                  {
                                                    rtnComparer = new Template.MetricComparer(descendingSortOrder, null, rtnComparer);
                                                  }
                                                  else
                                                  {
                                                    // Reached for any name that matches no branch,
                                                    // including a stray word left by unbalanced
                                                    // parentheses: "Page(A" yields the tokens "Page" and
                                                    // "A". Because tokens are processed from the end,
                                                    // "A" is met first and the call throws before any
                                                    // comparer for "Page" is built.
                                                    throw new System.ArgumentException("invalid sort expression", "sortExpression");
                                                  }

                                                }

                                              }

                                            }

                                          }

                                        }

                                      }

                                    }

                                  }

                                }

                              }

                            }

                          }

                        }

                      }

                    }

                  }

                }

              }

            }

          }

        }

      }

      // Returns the outermost comparer. With a single token and a null chainedComparer, this is
      // just that one member comparer.
      return rtnComparer;
    }

    /// <summary>
    /// Orders Template objects by their PageType collections through a member comparer that the
    /// caller supplies. It applies its own direction and hands ties to an optional next comparer.
    /// Unlike the scalar comparers, it has no default member comparer and no shared Ascending or
    /// Descending instances.
    /// </summary>
    public class PageTypeComparer : System.Collections.IComparer
    {
      /// <summary>
      /// 1 for ascending, -1 for descending. Multiplying a comparison result by it reverses the
      /// order without a second code path.
      /// </summary>
      private System.Int16 sortOrder;

      /// <summary>
      /// Compares the two PageType values. When built through Template.GetComparer, it comes from
      /// PageDefinitionCollection.GetComparer.
      /// </summary>
      private System.Collections.IComparer memberComparer;

      /// <summary>
      /// Consulted only when the member comparison returns 0. When null, ties are reported as 0.
      /// </summary>
      private System.Collections.IComparer chainedComparer;

      /// <summary>
      /// The shorter overloads all forward to the three-argument constructor, defaulting to
      /// ascending order with no chain.
      /// </summary>
      public PageTypeComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public PageTypeComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public PageTypeComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// Sets the direction first, then rejects a null member comparer with ArgumentNullException,
      /// since Compare calls it unconditionally.
      /// </summary>
      public PageTypeComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// Nulls are handled before any cast. Two nulls are equal; a null item sorts before a
      /// non-null one in ascending order and after it in descending order. Both non-null arguments
      /// must be Template instances, or the casts throw InvalidCastException.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.PageType;
        System.Object member2 = x2.PageType;
        // The member values may themselves be null; how those are ordered is left to
        // memberComparer.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
        {
          if ((chainedComparer != null))
          {
            // The tie is passed on with the whole Template objects, and the chained result is
            // returned unchanged. The next key therefore keeps its own direction rather than this
            // one's.
            return chainedComparer.Compare(o1, o2);
          }
          else
          {
            return 0;
          }
        }

        // For example, a member result of -1 becomes 1 when sortOrder is -1, placing o1 after o2.
        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Same structure as PageTypeComparer, but it reads ColorList and expects a member comparer
    /// that understands TemplateColorListCollection values.
    /// </summary>
    public class ColorListComparer : System.Collections.IComparer
    {
      /// <summary>
      /// 1 or -1, fixed at construction. There is no setter, so the direction cannot change
      /// afterwards.
      /// </summary>
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public ColorListComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public ColorListComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public ColorListComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// A null member comparer is rejected, because there is no sensible default ordering for a
      /// whole color-list collection.
      /// </summary>
      public ColorListComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// A null template orders first when ascending (returns -1 for a null o1) and last when
      /// descending.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.ColorList;
        System.Object member2 = x2.ColorList;
        // Whatever sign the member comparer returns is kept on ties only through the chain. A
        // non-zero result is scaled by sortOrder.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
        {
          if ((chainedComparer != null))
          {
            // The chain sees the original objects, so it can read any other Template member.
            return chainedComparer.Compare(o1, o2);
          }
          else
          {
            return 0;
          }
        }

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by their Page collections with a required member comparer, typically
    /// produced by PageDefinitionCollection.GetComparer from a sub-expression.
    /// </summary>
    public class PageComparer : System.Collections.IComparer
    {
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public PageComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public PageComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public PageComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// The argument check follows the field assignment, but the thrown exception still aborts
      /// construction, so no instance with a null member comparer is produced.
      /// </summary>
      public PageComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// The null checks come before the casts, so passing nulls never causes an
      /// InvalidCastException.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Page;
        System.Object member2 = x2.Page;
        // The Page collections are handed over as object values; their ordering is entirely up to
        // memberComparer.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by MaximumPageCount. The value is boxed and compared by Comparer.Default
    /// unless another member comparer is given, so 12 against 40 gives a negative result and
    /// ascending order puts the 12-page template first.
    /// </summary>
    public class MaximumPageCountComparer : System.Collections.IComparer
    {
      /// <summary>
      /// Shared ascending and descending instances with no chain. Being static, they are created
      /// once before the class is first used and can be reused by any caller.
      /// </summary>
      private static System.Collections.IComparer _Ascending = new Template.MaximumPageCountComparer(false);

      private static System.Collections.IComparer _Descending = new Template.MaximumPageCountComparer(true);

      /// <summary>
      /// 1 or -1; multiplies non-zero member results to set the direction.
      /// </summary>
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      /// <summary>
      /// Overloads without a member comparer pass null, which the main constructor replaces with
      /// Comparer.Default.
      /// </summary>
      public MaximumPageCountComparer() :
          this(false, null)
      {
      }

      public MaximumPageCountComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public MaximumPageCountComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public MaximumPageCountComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Unlike the composite comparers, this constructor accepts a null member comparer and
      /// substitutes Comparer.Default instead of throwing.
      /// </summary>
      public MaximumPageCountComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

      /// <summary>
      /// Returns the same shared instance on every call, with no chain attached.
      /// </summary>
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
      /// Same null and tie rules as the other comparers. Members are boxed into object before
      /// comparison, so a custom memberComparer receives Int32 values.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.MaximumPageCount;
        System.Object member2 = x2.MaximumPageCount;
        // Comparer.Default compares two boxed Int32 values numerically; equal counts fall through
        // to the chain.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by CoverColorIndex as a plain integer. No lookup into CoverColorList takes
    /// place.
    /// </summary>
    public class CoverColorIndexComparer : System.Collections.IComparer
    {
      /// <summary>
      /// The shared instances carry no chain. Code that needs tie-breaking must construct a new
      /// comparer with one.
      /// </summary>
      private static System.Collections.IComparer _Ascending = new Template.CoverColorIndexComparer(false);

      private static System.Collections.IComparer _Descending = new Template.CoverColorIndexComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public CoverColorIndexComparer() :
          this(false, null)
      {
      }

      public CoverColorIndexComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public CoverColorIndexComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public CoverColorIndexComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// A null member comparer becomes Comparer.Default, which orders the boxed integers
      /// numerically.
      /// </summary>
      public CoverColorIndexComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Descending example: indexes 2 and 5 give -1 from Comparer.Default, which becomes 1 after
      /// multiplying by -1, so index 5 comes first.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.CoverColorIndex;
        System.Object member2 = x2.CoverColorIndex;
        System.Int32 result = memberComparer.Compare(member1, member2);
        // Equal indexes, such as two templates both at 0, defer to the chained comparer when one
        // exists.
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by PageDesign through a required member comparer. It shares its collection
    /// type with Page and PageType but reads a separate field.
    /// </summary>
    public class PageDesignComparer : System.Collections.IComparer
    {
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public PageDesignComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public PageDesignComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public PageDesignComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// Throws ArgumentNullException for a missing member comparer. Callers of
      /// Template.GetComparer never hit this for PageDesign unless
      /// PageDefinitionCollection.GetComparer returns null.
      /// </summary>
      public PageDesignComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// Both arguments null returns 0 before sortOrder is considered, so nulls compare equal in
      /// either direction.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.PageDesign;
        System.Object member2 = x2.PageDesign;
        // The PageDesign collections are handed over as object values; their ordering is entirely
        // up to memberComparer.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    public class CopyrightComparer : System.Collections.IComparer
    {
      /// <summary>
      /// Static singletons for the two directions, without chains.
      /// </summary>
      private static System.Collections.IComparer _Ascending = new Template.CopyrightComparer(false);

      private static System.Collections.IComparer _Descending = new Template.CopyrightComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public CopyrightComparer() :
          this(false, null)
      {
      }

      public CopyrightComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public CopyrightComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public CopyrightComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      public CopyrightComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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

      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Copyright;
        System.Object member2 = x2.Copyright;
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the ClipArtLibrary integer, compared numerically by Comparer.Default
    /// unless replaced.
    /// </summary>
    public class ClipArtLibraryComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.ClipArtLibraryComparer(false);

      private static System.Collections.IComparer _Descending = new Template.ClipArtLibraryComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public ClipArtLibraryComparer() :
          this(false, null)
      {
      }

      public ClipArtLibraryComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public ClipArtLibraryComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public ClipArtLibraryComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// The four shorter constructors all end here, defaulting to ascending, Comparer.Default and
      /// no chain.
      /// </summary>
      public ClipArtLibraryComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Same structure as the other scalar comparers. Only the property that is read differs.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.ClipArtLibrary;
        System.Object member2 = x2.ClipArtLibrary;
        // A result of 0 for equal library values triggers the chained comparer.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the raw CoverColorList text. Two lists with the same entries in a
    /// different order compare as different strings.
    /// </summary>
    public class CoverColorListComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.CoverColorListComparer(false);

      private static System.Collections.IComparer _Descending = new Template.CoverColorListComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public CoverColorListComparer() :
          this(false, null)
      {
      }

      public CoverColorListComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public CoverColorListComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public CoverColorListComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Accepts a null member comparer and falls back to Comparer.Default for the string
      /// comparison.
      /// </summary>
      public CoverColorListComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// The null-template checks here are separate from null strings: a template with a null
      /// CoverColorList is still passed to the member comparer.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.CoverColorList;
        System.Object member2 = x2.CoverColorList;
        // Comparer.Default applies the culture-sensitive string order of the current thread.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the Author string using Comparer.Default, or the given member comparer,
    /// with optional tie-breaking.
    /// </summary>
    public class AuthorComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.AuthorComparer(false);

      private static System.Collections.IComparer _Descending = new Template.AuthorComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public AuthorComparer() :
          this(false, null)
      {
      }

      public AuthorComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public AuthorComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public AuthorComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Direction is fixed here as 1 or -1. The member comparer defaults to Comparer.Default when
      /// null.
      /// </summary>
      public AuthorComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// With ascending order, a null template sorts before one with any Author; descending
      /// reverses that.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Author;
        System.Object member2 = x2.Author;
        // A non-zero string comparison result is scaled by sortOrder. Zero defers to the chain.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by their PageNumbers object through a required member comparer, normally
    /// from PageNumbersDefinition.GetComparer.
    /// </summary>
    public class PageNumbersComparer : System.Collections.IComparer
    {
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public PageNumbersComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public PageNumbersComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public PageNumbersComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// Throws ArgumentNullException when the member comparer is missing; there is no default
      /// ordering for PageNumbersDefinition values.
      /// </summary>
      public PageNumbersComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// Null templates are ordered before the member comparer is ever called, so it only sees
      /// PageNumbers values taken from real templates.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.PageNumbers;
        System.Object member2 = x2.PageNumbers;
        // The member comparer receives the two PageNumbers objects as object, possibly null.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the Version string. Comparison is textual via Comparer.Default, so
    /// "2.10" sorts before "2.9".
    /// </summary>
    public class VersionComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.VersionComparer(false);

      private static System.Collections.IComparer _Descending = new Template.VersionComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public VersionComparer() :
          this(false, null)
      {
      }

      public VersionComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public VersionComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public VersionComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// A custom member comparer can be passed here to replace textual version ordering; null
      /// means Comparer.Default.
      /// </summary>
      public VersionComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Shares the null and chaining rules of every comparer in this class.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Version;
        System.Object member2 = x2.Version;
        // Equal version strings defer to the chained comparer.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by PrintDoubleSided. Boxed booleans compare with false before true, so
    /// ascending lists single-sided templates first.
    /// </summary>
    public class PrintDoubleSidedComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.PrintDoubleSidedComparer(false);

      private static System.Collections.IComparer _Descending = new Template.PrintDoubleSidedComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public PrintDoubleSidedComparer() :
          this(false, null)
      {
      }

      public PrintDoubleSidedComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public PrintDoubleSidedComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public PrintDoubleSidedComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Null member comparer means Comparer.Default, which compares the boxed Boolean values.
      /// </summary>
      public PrintDoubleSidedComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Descending example: false versus true gives -1, multiplied by -1 to 1, so double-sided
      /// templates come first.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.PrintDoubleSided;
        System.Object member2 = x2.PrintDoubleSided;
        // Templates with the same flag tie here, and with only two possible values ties are
        // common, so a chained comparer decides most of the order.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the License string through Comparer.Default or a supplied comparer.
    /// </summary>
    public class LicenseComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.LicenseComparer(false);

      private static System.Collections.IComparer _Descending = new Template.LicenseComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public LicenseComparer() :
          this(false, null)
      {
      }

      public LicenseComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public LicenseComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public LicenseComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// The same default-and-direction setup as the other scalar comparers.
      /// </summary>
      public LicenseComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Two null templates are equal. Otherwise the member comparison decides, scaled by
      /// sortOrder.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.License;
        System.Object member2 = x2.License;
        // Comparer.Default places a null License before any string, before sortOrder is applied.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the WebSite string, compared as culture-sensitive text rather than
    /// parsed in any way.
    /// </summary>
    public class WebSiteComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.WebSiteComparer(false);

      private static System.Collections.IComparer _Descending = new Template.WebSiteComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public WebSiteComparer() :
          this(false, null)
      {
      }

      public WebSiteComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public WebSiteComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public WebSiteComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// A null member comparer falls back to Comparer.Default; a non-null chain is kept for
      /// tie-breaking.
      /// </summary>
      public WebSiteComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Follows the same sequence: null checks, casts, member comparison, then the chain on ties.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.WebSite;
        System.Object member2 = x2.WebSite;
        // WebSite values that are equal as strings defer to the chain.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by Name. This is the comparer created for a "Name" token in a sort
    /// expression passed to Template.GetComparer.
    /// </summary>
    public class NameComparer : System.Collections.IComparer
    {
      /// <summary>
      /// Shared ascending and descending Name comparers with no chain.
      /// </summary>
      private static System.Collections.IComparer _Ascending = new Template.NameComparer(false);

      private static System.Collections.IComparer _Descending = new Template.NameComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public NameComparer() :
          this(false, null)
      {
      }

      public NameComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public NameComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public NameComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Accepts a null member comparer and substitutes Comparer.Default.
      /// </summary>
      public NameComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Example: names "Album" and "Birthday" ascending give a negative result, so "Album" comes
      /// first. Descending reverses that.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Name;
        System.Object member2 = x2.Name;
        // Identical names yield 0 and are passed to the chained comparer when one is present.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the Company string via Comparer.Default or a supplied comparer.
    /// </summary>
    public class CompanyComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.CompanyComparer(false);

      private static System.Collections.IComparer _Descending = new Template.CompanyComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public CompanyComparer() :
          this(false, null)
      {
      }

      public CompanyComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public CompanyComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public CompanyComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// The direction is stored as 1 or -1; the member comparer defaults when null.
      /// </summary>
      public CompanyComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Arguments that are non-null but not Template instances cause an InvalidCastException at
      /// the casts.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Company;
        System.Object member2 = x2.Company;
        // Equal company strings defer to the chain.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by their FontList collections using a required member comparer, normally
    /// from TemplateFontListCollection.GetComparer.
    /// </summary>
    public class FontListComparer : System.Collections.IComparer
    {
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public FontListComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public FontListComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public FontListComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// Rejects a null member comparer with ArgumentNullException, like the other collection-based
      /// comparers.
      /// </summary>
      public FontListComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// A null template is ordered before the member comparer is consulted.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.FontList;
        System.Object member2 = x2.FontList;
        // The FontList values, possibly null, are compared by memberComparer alone.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the Description string with Comparer.Default as the default member
    /// comparer.
    /// </summary>
    public class DescriptionComparer : System.Collections.IComparer
    {
      private static System.Collections.IComparer _Ascending = new Template.DescriptionComparer(false);

      private static System.Collections.IComparer _Descending = new Template.DescriptionComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public DescriptionComparer() :
          this(false, null)
      {
      }

      public DescriptionComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public DescriptionComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public DescriptionComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Shares the defaulting logic: null becomes Comparer.Default, and the chain may be null.
      /// </summary>
      public DescriptionComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Same null ordering as the other comparers: a null template goes first in ascending order.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Description;
        System.Object member2 = x2.Description;
        // Comparer.Default compares long descriptions character by character under the current
        // culture.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by MinimumPageCount numerically. It pairs naturally with
    /// MaximumPageCountComparer as a chained tie-breaker.
    /// </summary>
    public class MinimumPageCountComparer : System.Collections.IComparer
    {
      /// <summary>
      /// Static instances are shared by all callers and hold no chain.
      /// </summary>
      private static System.Collections.IComparer _Ascending = new Template.MinimumPageCountComparer(false);

      private static System.Collections.IComparer _Descending = new Template.MinimumPageCountComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public MinimumPageCountComparer() :
          this(false, null)
      {
      }

      public MinimumPageCountComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public MinimumPageCountComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public MinimumPageCountComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// Null member comparer becomes Comparer.Default for the boxed Int32 values.
      /// </summary>
      public MinimumPageCountComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Example: minimum counts 20 and 20 compare equal, so a chain such as
      /// MaximumPageCountComparer would decide their order.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.MinimumPageCount;
        System.Object member2 = x2.MinimumPageCount;
        // Comparer.Default compares the boxed integers numerically, so negative values sort before
        // 0.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by StartingPages through a required member comparer built from
    /// TemplateStartingPages.GetComparer.
    /// </summary>
    public class StartingPagesComparer : System.Collections.IComparer
    {
      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public StartingPagesComparer(System.Collections.IComparer memberComparer) :
          this(false, memberComparer, null)
      {
      }

      public StartingPagesComparer(System.Boolean descending, System.Collections.IComparer memberComparer) :
          this(descending, memberComparer, null)
      {
      }

      public StartingPagesComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) :
          this(false, memberComparer, chainedComparer)
      {
      }

      /// <summary>
      /// Throws when the member comparer is null. Template.GetComparer always passes the result of
      /// TemplateStartingPages.GetComparer here.
      /// </summary>
      public StartingPagesComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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

      /// <summary>
      /// Null templates are ordered by sortOrder before any cast.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.StartingPages;
        System.Object member2 = x2.StartingPages;
        // The StartingPages objects are compared by memberComparer as object values.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        return (result * sortOrder);
      }
    }

    /// <summary>
    /// Orders templates by the Metric string. Comparer.Default compares it as text unless another
    /// member comparer is supplied.
    /// </summary>
    public class MetricComparer : System.Collections.IComparer
    {
      /// <summary>
      /// Shared unchained Metric comparers for the two directions.
      /// </summary>
      private static System.Collections.IComparer _Ascending = new Template.MetricComparer(false);

      private static System.Collections.IComparer _Descending = new Template.MetricComparer(true);

      private System.Int16 sortOrder;

      private System.Collections.IComparer memberComparer;

      private System.Collections.IComparer chainedComparer;

      public MetricComparer() :
          this(false, null)
      {
      }

      public MetricComparer(System.Boolean descending) :
          this(descending, null)
      {
      }

      public MetricComparer(System.Collections.IComparer chainedComparer) :
          this(false, chainedComparer)
      {
      }

      public MetricComparer(System.Boolean descending, System.Collections.IComparer chainedComparer) :
          this(descending, null, chainedComparer)
      {
      }

      /// <summary>
      /// A null member comparer defaults to Comparer.Default; the chain is stored as given.
      /// </summary>
      public MetricComparer(System.Boolean descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer)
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
          this.memberComparer = System.Collections.Comparer.Default;
        }

        this.chainedComparer = chainedComparer;
      }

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
      /// Applies the same null handling, Template casts and tie delegation as every other comparer
      /// in this class.
      /// </summary>
      public virtual System.Int32 Compare(System.Object o1, System.Object o2)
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

        Template x1 = ((Template)(o1));
        Template x2 = ((Template)(o2));
        System.Object member1 = x1.Metric;
        System.Object member2 = x2.Metric;
        // Metric values are compared as strings under the current culture.
        System.Int32 result = memberComparer.Compare(member1, member2);
        if ((result == 0))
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

        // A non-zero result is scaled by sortOrder: 1 keeps its sign, -1 reverses it.
        return (result * sortOrder);
      }
    }
  }
}
