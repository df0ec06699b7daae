#pragma warning disable 1591

namespace Normero.PhotoFinale.Templating
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using System.Xml.Serialization;
	
	///	<summary>
	///	Definition class corresponding to the TextContent element.
	///	</summary>
	[Serializable()]
	[XmlType(Namespace="http://www.normero.example/template")]
	public class TextContent: ICloneable
	{
		/// <summary>
		/// Backing storage for the properties below. XmlSerializer handles only public members, so
		/// XML round-trips go through the properties. Binary serialization under the Serializable
		/// attribute stores these fields directly.
		/// </summary>
		protected String __Name;
		/// <summary>
		/// Plain flags that default to false. Clone copies them by value, and their comparers,
		/// which use Comparer.Default, put false before true when ascending.
		/// </summary>
		protected Boolean __PrinterOutputDisabled;
		protected Boolean __PreviewOutputDisabled;
		/// <summary>
		/// The fields from ZOrder through FormatDirectionVertical whose types start with
		/// TextContent are nested element objects compared against null. They start null, Clone
		/// duplicates each one that is set, and sorting on one needs a member comparer from that
		/// type's own GetComparer.
		/// </summary>
		protected TextContentZOrder __ZOrder;
		protected TextContentRectangle __Rectangle;
		protected TextContentDragRectangle __DragRectangle;
		protected TextContentAngle __Angle;
		protected TextContentText __Text;
		/// <summary>
		/// MinimumFontSize and MaximumFontSize are stored exactly as given. Nothing in this class
		/// checks that the minimum is not above the maximum, or that either value is positive.
		/// </summary>
		protected Single __MinimumFontSize;
		protected Single __MaximumFontSize;
		/// <summary>
		/// FontListName and ColorListName are strings that Clone shares by reference, which is
		/// enough because strings are immutable. They may be null, and Comparer.Default orders a
		/// null name before any non-null one.
		/// </summary>
		protected String __FontListName;
		protected String __ColorListName;
		/// <summary>
		/// No range check is made here, so zero and negative limits are kept exactly as given.
		/// </summary>
		protected Int32 __MaximumCharacters;
		protected TextContentFont __Font;
		protected TextContentFontColor __FontColor;
		protected TextContentFontSize __FontSize;
		protected TextContentFontDropShadow __FontDropShadow;
		protected TextContentFontStyle __FontStyle;
		protected TextContentHorizontalAlignment __HorizontalAlignment;
		protected TextContentVerticalAlignment __VerticalAlignment;
		protected TextContentFormatNoWrap __FormatNoWrap;
		protected TextContentFormatDirectionRightToLeft __FormatDirectionRightToLeft;
		protected TextContentFormatDirectionVertical __FormatDirectionVertical;
		
		///	<summary>
		///	Initializes all members.
		///	</summary>
		public TextContent(string name, bool printerOutputDisabled, bool previewOutputDisabled, TextContentZOrder zOrder, TextContentRectangle rectangle, TextContentDragRectangle dragRectangle, TextContentAngle angle, TextContentText text, float minimumFontSize, float maximumFontSize, string fontListName, string colorListName, int maximumCharacters, TextContentFont font, TextContentFontColor fontColor, TextContentFontSize fontSize, TextContentFontDropShadow fontDropShadow, TextContentFontStyle fontStyle, TextContentHorizontalAlignment horizontalAlignment, TextContentVerticalAlignment verticalAlignment, TextContentFormatNoWrap formatNoWrap, TextContentFormatDirectionRightToLeft formatDirectionRightToLeft, TextContentFormatDirectionVertical formatDirectionVertical) {
			// Assigns through the property setters, which store each argument unchanged. Nested
			// objects are kept by reference, so the caller and this instance share them, unlike
			// the separate objects that Clone produces.
			this.Name = name;
			this.PrinterOutputDisabled = printerOutputDisabled;
			this.PreviewOutputDisabled = previewOutputDisabled;
			this.ZOrder = zOrder;
			this.Rectangle = rectangle;
			this.DragRectangle = dragRectangle;
			this.Angle = angle;
			this.Text = text;
			this.MinimumFontSize = minimumFontSize;
			this.MaximumFontSize = maximumFontSize;
			this.FontListName = fontListName;
			this.ColorListName = colorListName;
			this.MaximumCharacters = maximumCharacters;
			this.Font = font;
			this.FontColor = fontColor;
			this.FontSize = fontSize;
			this.FontDropShadow = fontDropShadow;
			this.FontStyle = fontStyle;
			this.HorizontalAlignment = horizontalAlignment;
			this.VerticalAlignment = verticalAlignment;
			this.FormatNoWrap = formatNoWrap;
			this.FormatDirectionRightToLeft = formatDirectionRightToLeft;
			this.FormatDirectionVertical = formatDirectionVertical;
		}
		
		///	<summary>
		///	Parameterless constructor. (For XML serializer.)
		///	</summary>
		public TextContent() {
		}
		
		/// <summary>
		/// Each property is a direct get and set over its backing field, with no validation or
		/// change notification. The comparers below read members only through these getters.
		/// </summary>
		public String Name {
			get { return this.__Name; }
			set { this.__Name = value; }
		}
		
		public Boolean PrinterOutputDisabled {
			get { return this.__PrinterOutputDisabled; }
			set { this.__PrinterOutputDisabled = value; }
		}
		
		public Boolean PreviewOutputDisabled {
			get { return this.__PreviewOutputDisabled; }
			set { this.__PreviewOutputDisabled = value; }
		}
		
		public TextContentZOrder ZOrder {
			get { return this.__ZOrder; }
			set { this.__ZOrder = value; }
		}
		
		public TextContentRectangle Rectangle {
			get { return this.__Rectangle; }
			set { this.__Rectangle = value; }
		}
		
		public TextContentDragRectangle DragRectangle {
			get { return this.__DragRectangle; }
			set { this.__DragRectangle = value; }
		}
		
		public TextContentAngle Angle {
			get { return this.__Angle; }
			set { this.__Angle = value; }
		}
		
		/// <summary>
		/// Setting Text to null is accepted. Clone then leaves the copy's Text null, and
		/// TextComparer passes the null on to its member comparer.
		/// </summary>
		public TextContentText Text {
			get { return this.__Text; }
			set { this.__Text = value; }
		}
		
		public Single MinimumFontSize {
			get { return this.__MinimumFontSize; }
			set { this.__MinimumFontSize = value; }
		}
		
		public Single MaximumFontSize {
			get { return this.__MaximumFontSize; }
			set { this.__MaximumFontSize = value; }
		}
		
		public String FontListName {
			get { return this.__FontListName; }
			set { this.__FontListName = value; }
		}
		
		public String ColorListName {
			get { return this.__ColorListName; }
			set { this.__ColorListName = value; }
		}
		
		public Int32 MaximumCharacters {
			get { return this.__MaximumCharacters; }
			set { this.__MaximumCharacters = value; }
		}
		
		public TextContentFont Font {
			get { return this.__Font; }
			set { this.__Font = value; }
		}
		
		public TextContentFontColor FontColor {
			get { return this.__FontColor; }
			set { this.__FontColor = value; }
		}
		
		public TextContentFontSize FontSize {
			get { return this.__FontSize; }
			set { this.__FontSize = value; }
		}
		
		public TextContentFontDropShadow FontDropShadow {
			get { return this.__FontDropShadow; }
			set { this.__FontDropShadow = value; }
		}
		
		public TextContentFontStyle FontStyle {
			get { return this.__FontStyle; }
			set { this.__FontStyle = value; }
		}
		
		public TextContentHorizontalAlignment HorizontalAlignment {
			get { return this.__HorizontalAlignment; }
			set { this.__HorizontalAlignment = value; }
		}
		
		public TextContentVerticalAlignment VerticalAlignment {
			get { return this.__VerticalAlignment; }
			set { this.__VerticalAlignment = value; }
		}
		
		public TextContentFormatNoWrap FormatNoWrap {
			get { return this.__FormatNoWrap; }
			set { this.__FormatNoWrap = value; }
		}
		
		public TextContentFormatDirectionRightToLeft FormatDirectionRightToLeft {
			get { return this.__FormatDirectionRightToLeft; }
			set { this.__FormatDirectionRightToLeft = value; }
		}
		
		public TextContentFormatDirectionVertical FormatDirectionVertical {
			get { return this.__FormatDirectionVertical; }
			set { this.__FormatDirectionVertical = value; }
		}
		
		///	<summary>
		///	Returns a copy of this instance.
		///	</summary>
		public virtual object Clone() {
			// Starts from the parameterless constructor, so every field begins at its default, and
			// then fills fields directly rather than through the properties. The assignments below
			// touch distinct fields, so their order does not matter.
			TextContent tmp = new TextContent();
			// Each nested object is copied through its own Clone and cast back to its type. A null
			// member is skipped, so the copy keeps null instead of throwing
			// NullReferenceException.
			if ((this.__Angle) != (null)) {
				tmp.__Angle = ((TextContentAngle)(this.__Angle.Clone()));
			}
			if ((this.__FormatDirectionRightToLeft) != (null)) {
				tmp.__FormatDirectionRightToLeft = ((TextContentFormatDirectionRightToLeft)(this.__FormatDirectionRightToLeft.Clone()));
			}
			// The string reference is copied, so both instances point at the same immutable
			// string.
			tmp.__FontListName = this.__FontListName;
			if ((this.__FontDropShadow) != (null)) {
				tmp.__FontDropShadow = ((TextContentFontDropShadow)(this.__FontDropShadow.Clone()));
			}
			if ((this.__FormatDirectionVertical) != (null)) {
				tmp.__FormatDirectionVertical = ((TextContentFormatDirectionVertical)(this.__FormatDirectionVertical.Clone()));
			}
			if ((this.__FontStyle) != (null)) {
				tmp.__FontStyle = ((TextContentFontStyle)(this.__FontStyle.Clone()));
			}
			if ((this.__DragRectangle) != (null)) {
				tmp.__DragRectangle = ((TextContentDragRectangle)(this.__DragRectangle.Clone()));
			}
			if ((this.__ZOrder) != (null)) {
				tmp.__ZOrder = ((TextContentZOrder)(this.__ZOrder.Clone()));
			}
			if ((this.__FontSize) != (null)) {
				tmp.__FontSize = ((TextContentFontSize)(this.__FontSize.Clone()));
			}
			if ((this.__FormatNoWrap) != (null)) {
				tmp.__FormatNoWrap = ((TextContentFormatNoWrap)(this.__FormatNoWrap.Clone()));
			}
			// Value-typed fields are copied by plain assignment. This includes MaximumCharacters,
			// both output flags and the two font-size limits.
			tmp.__MaximumCharacters = this.__MaximumCharacters;
			if ((this.__FontColor) != (null)) {
				tmp.__FontColor = ((TextContentFontColor)(this.__FontColor.Clone()));
			}
			tmp.__PreviewOutputDisabled = this.__PreviewOutputDisabled;
			tmp.__ColorListName = this.__ColorListName;
			if ((this.__Font) != (null)) {
				tmp.__Font = ((TextContentFont)(this.__Font.Clone()));
			}
			tmp.__PrinterOutputDisabled = this.__PrinterOutputDisabled;
			if ((this.__Text) != (null)) {
				tmp.__Text = ((TextContentText)(this.__Text.Clone()));
			}
			tmp.__MinimumFontSize = this.__MinimumFontSize;
			tmp.__Name = this.__Name;
			if ((this.__HorizontalAlignment) != (null)) {
				tmp.__HorizontalAlignment = ((TextContentHorizontalAlignment)(this.__HorizontalAlignment.Clone()));
			}
			tmp.__MaximumFontSize = this.__MaximumFontSize;
			if ((this.__VerticalAlignment) != (null)) {
				tmp.__VerticalAlignment = ((TextContentVerticalAlignment)(this.__VerticalAlignment.Clone()));
			}
			if ((this.__Rectangle) != (null)) {
				tmp.__Rectangle = ((TextContentRectangle)(this.__Rectangle.Clone()));
			}
			// The copy holds whatever each nested Clone returned, so how deep the copy goes below
			// this level depends on those Clone methods. At this level, replacing a nested object
			// on the copy does not affect this instance.
			return tmp;
		}
		
		///	<summary>
		///	Gets an IComparer implementation that sorts by the members named in
		///	'sortExpression'. Each member name may be preceded by a '!' to invert
		///	the sort direction for that member, and may be followed by a
		///	parenthesized sub-expression that sorts by the member's own members.
		///	</summary>
		public static System.Collections.IComparer GetComparer(string sortExpression, bool descending, System.Collections.IComparer chainedComparer) {
			
			// Begins with the caller's chained comparer, which ends up innermost. It is consulted
			// only when every member named in the expression compares equal, and it may be null,
			// which ends the chain with a tie.
			IComparer comparer = chainedComparer;
			
			// Matches scans the whole string for non-overlapping tokens, so anything between
			// tokens, such as commas or spaces, is ignored. A null sortExpression makes Matches
			// throw ArgumentNullException. Unbalanced parentheses defeat the first alternative:
			// "Font(a" yields the two bare tokens "Font" and "a", and "a" is then rejected as an
			// unknown member.
			System.Text.RegularExpressions.MatchCollection mc = GetComparer_Expression.Matches(sortExpression);
			
			// An expression containing no word characters at all, such as an empty string or ",;",
			// produces no matches and is rejected here.
			if (mc.Count == 0) {
				throw new System.ArgumentException("invalid sort expression", "sortExpression");
			}
			
			// Walks the matches from last to first so that each new comparer wraps the one built
			// before it. For "Name,MaximumCharacters", the loop first builds
			// MaximumCharactersComparer around chainedComparer, then NameComparer around that one.
			// Name is therefore compared first, and MaximumCharacters only breaks ties.
			for (int index = (mc.Count - 1); (0 <= index); index = (index - 1)) {
				System.Text.RegularExpressions.Match m = mc[index];
				
				// Names are matched below with case-sensitive string equality, so "name" matches
				// none of them and reaches the exception at the end of the loop.
				string memberName = m.Groups["member"].Value;
				string subExpression;
				// The subexpression group succeeds only for the parenthesized alternative;
				// otherwise null is passed on to the nested type's GetComparer. For members of
				// simple type, any subexpression is dropped, so "Name(x)" sorts by Name alone.
				if (m.Groups["subexpression"].Success) {
					subExpression = m.Groups["subexpression"].Value;
				}
				else {
					subExpression = null;
				}
				bool inverse;
				// The inverse group succeeds when at least one '!' precedes the name. Repeated
				// marks do not toggle, so "!!Name" behaves like "!Name". A marked member sorts
				// opposite to the overall flag: with descending true, "!Name" gets inverse false
				// and Name ascends.
				if (m.Groups["inverse"].Success) {
					if (descending) {
						inverse = false;
					}
					else {
						inverse = true;
					}
				}
				else {
					// An unmarked member simply follows the overall descending flag.
					inverse = descending;
				}
				
				// Members of simple type get a null member comparer, which the comparer's
				// constructor replaces with Comparer.Default. The current comparer becomes the
				// chain of the new one.
				if ((memberName == "PreviewOutputDisabled")) {
					comparer = new PreviewOutputDisabledComparer(inverse, null, comparer);
					// continue skips the remaining name tests. Falling past all of them means the
					// name is unknown.
					continue;
				}
				if ((memberName == "FontListName")) {
					comparer = new FontListNameComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "HorizontalAlignment")) {
					// A nested element member takes its member comparer from that type's
					// GetComparer, always built with descending false and no chain. '!' marks
					// inside the parentheses still reverse single inner keys, and the outer
					// inverse then flips the combined inner result as a whole.
					comparer = new HorizontalAlignmentComparer(inverse, TextContentHorizontalAlignment.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "MaximumFontSize")) {
					comparer = new MaximumFontSizeComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "ColorListName")) {
					comparer = new ColorListNameComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "FormatDirectionVertical")) {
					comparer = new FormatDirectionVerticalComparer(inverse, TextContentFormatDirectionVertical.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "MinimumFontSize")) {
					comparer = new MinimumFontSizeComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "Font")) {
					comparer = new FontComparer(inverse, TextContentFont.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "MaximumCharacters")) {
					comparer = new MaximumCharactersComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "FormatDirectionRightToLeft")) {
					comparer = new FormatDirectionRightToLeftComparer(inverse, TextContentFormatDirectionRightToLeft.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "FontStyle")) {
					comparer = new FontStyleComparer(inverse, TextContentFontStyle.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "ZOrder")) {
					comparer = new ZOrderComparer(inverse, TextContentZOrder.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "Rectangle")) {
					comparer = new RectangleComparer(inverse, TextContentRectangle.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "FontColor")) {
					comparer = new FontColorComparer(inverse, TextContentFontColor.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "FontSize")) {
					comparer = new FontSizeComparer(inverse, TextContentFontSize.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "PrinterOutputDisabled")) {
					comparer = new PrinterOutputDisabledComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "FontDropShadow")) {
					comparer = new FontDropShadowComparer(inverse, TextContentFontDropShadow.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "Name")) {
					comparer = new NameComparer(inverse, null, comparer);
					continue;
				}
				if ((memberName == "FormatNoWrap")) {
					comparer = new FormatNoWrapComparer(inverse, TextContentFormatNoWrap.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "DragRectangle")) {
					comparer = new DragRectangleComparer(inverse, TextContentDragRectangle.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "Text")) {
					comparer = new TextComparer(inverse, TextContentText.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "Angle")) {
					comparer = new AngleComparer(inverse, TextContentAngle.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				if ((memberName == "VerticalAlignment")) {
					comparer = new VerticalAlignmentComparer(inverse, TextContentVerticalAlignment.GetComparer(subExpression, false, null), comparer);
					continue;
				}
				// One unknown name aborts the whole call. Comparers already built for names later
				// in the expression are discarded with it.
				throw new System.ArgumentException("invalid sort expression", "sortExpression");
			}
			
			// Returns the comparer for the first name in the expression. Because at least one
			// match exists and every pass either assigns or throws, the result is not null even
			// when chainedComparer was.
			return comparer;
		}
		
		/// <summary>
		/// Two alternatives are tried in order: a name followed by a parenthesized body, or a bare
		/// name, each optionally preceded by '!' marks. In the body, the atomic group consumes runs
		/// of non-parenthesis characters, pushes DEPTH on each '(' and pops it on each ')'. The
		/// conditional then fails if anything is still pushed, so the body must be balanced;
		/// "Font(!Size(A))" gives the subexpression "!Size(A)". IgnorePatternWhitespace drops the
		/// layout spaces and line breaks of the pattern, and \w+ allows letters, digits and
		/// underscores.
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
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class PreviewOutputDisabledComparer : System.Collections.IComparer {
			
			/// <summary>
			/// sortOrder is 1 or -1 and scales only this level's result. memberComparer compares
			/// the two flags. chainedComparer, when set, decides ties, and its answer is returned
			/// unscaled, so it keeps its own direction.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			/// <summary>
			/// The shorter constructors all funnel into the three-argument one, filling in
			/// descending false and null comparers. A single IComparer argument is treated as the
			/// chain here. A null member comparer selects Comparer.Default.
			/// </summary>
			public PreviewOutputDisabledComparer() : 
					this(false, null) {
			}
			
			public PreviewOutputDisabledComparer(bool descending) : 
					this(descending, null) {
			}
			
			public PreviewOutputDisabledComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public PreviewOutputDisabledComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public PreviewOutputDisabledComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// Shared ready-made instances with no chained comparer. Their fields are set only in
			/// the constructor, so one instance can be reused across sorts.
			/// </summary>
			private static System.Collections.IComparer _Ascending = new PreviewOutputDisabledComparer(false);
			
			private static System.Collections.IComparer _Descending = new PreviewOutputDisabledComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
				get {
					return _Descending;
				}
			}
			
			/// <summary>
			/// Both items null counts as a tie without consulting the chain. A single null item
			/// goes first when ascending and last when descending: with sortOrder -1, Compare(null,
			/// x) returns 1.
			/// </summary>
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				// These casts throw InvalidCastException if either argument is not a TextContent.
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The bool values are boxed so Comparer.Default can compare them through
				// IComparable, which orders false before true. When ascending, an item whose
				// preview output is not disabled comes first.
				object value1 = item1.PreviewOutputDisabled;
				object value2 = item2.PreviewOutputDisabled;
				// For example, item1 false and item2 true give ret -1; descending turns that into
				// 1, so item1 is placed after item2.
				int ret = this.memberComparer.Compare(value1, value2);
				// Only a tie reaches the chained comparer, which receives the whole items rather
				// than the member values.
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FontListNameComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Same layout as PreviewOutputDisabledComparer, but the member compared is the
			/// FontListName string.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FontListNameComparer() : 
					this(false, null) {
			}
			
			public FontListNameComparer(bool descending) : 
					this(descending, null) {
			}
			
			public FontListNameComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public FontListNameComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public FontListNameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			private static System.Collections.IComparer _Ascending = new FontListNameComparer(false);
			
			private static System.Collections.IComparer _Descending = new FontListNameComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Comparer.Default compares strings with the current culture's rules rather than
				// ordinally, so the order can change with the thread culture. A null name sorts
				// before any other, and two null names tie and fall through to the chain.
				object value1 = item1.FontListName;
				object value2 = item2.FontListName;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				// For example, "alpha" against "beta" gives a negative ret, which stays negative
				// when ascending and becomes positive when descending.
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class HorizontalAlignmentComparer : System.Collections.IComparer {
			
			/// <summary>
			/// There is no default member comparer and no shared Ascending or Descending instance,
			/// because a nested element object has no ordering of its own here. Note that a single
			/// IComparer argument is the member comparer in this class, whereas in the
			/// simple-member comparers it is the chain.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public HorizontalAlignmentComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public HorizontalAlignmentComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public HorizontalAlignmentComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public HorizontalAlignmentComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					// The field is stored before the check, but the exception aborts construction,
					// so no instance with a null member comparer is returned.
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The nested alignment objects are passed through as they are, possibly null. How
				// a null is ordered is decided by the supplied member comparer, which GetComparer
				// obtains from TextContentHorizontalAlignment.GetComparer.
				object value1 = item1.HorizontalAlignment;
				object value2 = item2.HorizontalAlignment;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				// Because sortOrder scales the whole nested result, '!' on HorizontalAlignment
				// reverses all of its inner keys at once.
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class MaximumFontSizeComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Compares the float MaximumFontSize limits, with Comparer.Default as the member
			/// comparer when none is given.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public MaximumFontSizeComparer() : 
					this(false, null) {
			}
			
			public MaximumFontSizeComparer(bool descending) : 
					this(descending, null) {
			}
			
			public MaximumFontSizeComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public MaximumFontSizeComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public MaximumFontSizeComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// Created during static initialization of this nested class, before any caller can
			/// read Ascending or Descending.
			/// </summary>
			private static System.Collections.IComparer _Ascending = new MaximumFontSizeComparer(false);
			
			private static System.Collections.IComparer _Descending = new MaximumFontSizeComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Boxed Single values go through Single.CompareTo via Comparer.Default, which
				// treats NaN as smaller than every number and equal to another NaN. For limits of
				// 12 and 8, ret is positive, so ascending places the item with 8 first.
				object value1 = item1.MaximumFontSize;
				object value2 = item2.MaximumFontSize;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class ColorListNameComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Same layout as FontListNameComparer, applied to the ColorListName string.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public ColorListNameComparer() : 
					this(false, null) {
			}
			
			public ColorListNameComparer(bool descending) : 
					this(descending, null) {
			}
			
			public ColorListNameComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public ColorListNameComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public ColorListNameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			private static System.Collections.IComparer _Ascending = new ColorListNameComparer(false);
			
			private static System.Collections.IComparer _Descending = new ColorListNameComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The comparison is culture-aware rather than ordinal. An empty name sorts after
				// null but before any non-empty name.
				object value1 = item1.ColorListName;
				object value2 = item2.ColorListName;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				// For example, ret 1 under descending returns -1, so item1 moves ahead of item2.
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FormatDirectionVerticalComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by their nested FormatDirectionVertical objects using a caller-supplied
			/// member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FormatDirectionVerticalComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FormatDirectionVerticalComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FormatDirectionVerticalComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FormatDirectionVerticalComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					// Rejects a missing member comparer at construction, so Compare never has to
					// fall back on its own.
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The nested objects are handed over as object, possibly null. The member comparer
				// must accept the TextContentFormatDirectionVertical type that GetComparer built
				// it for.
				object value1 = item1.FormatDirectionVertical;
				object value2 = item2.FormatDirectionVertical;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class MinimumFontSizeComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Compares the float MinimumFontSize limits independently of MaximumFontSize. Sorting
			/// by both requires naming both in the expression.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public MinimumFontSizeComparer() : 
					this(false, null) {
			}
			
			public MinimumFontSizeComparer(bool descending) : 
					this(descending, null) {
			}
			
			public MinimumFontSizeComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public MinimumFontSizeComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public MinimumFontSizeComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// Shared instances without a chain, so ties between equal minimums return 0.
			/// </summary>
			private static System.Collections.IComparer _Ascending = new MinimumFontSizeComparer(false);
			
			private static System.Collections.IComparer _Descending = new MinimumFontSizeComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The numeric comparison makes 6.5 sort before 10 when ascending. The boxing here
				// allocates on each call, which is the cost of reusing the object-based IComparer.
				object value1 = item1.MinimumFontSize;
				object value2 = item2.MinimumFontSize;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				// A nonzero ret is multiplied by sortOrder, never by the chain's result, so
				// directions do not compound across levels.
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FontComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested TextContentFont object. The member comparer comes from
			/// TextContentFont.GetComparer when built from a sort expression.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FontComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FontComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FontComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FontComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					// Construction fails with ArgumentNullException when no member comparer is
					// given, even if a chain is supplied.
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Reads the nested Font objects, not FontListName. Sorting by the list name needs
				// the separate FontListNameComparer.
				object value1 = item1.Font;
				object value2 = item2.Font;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class MaximumCharactersComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Compares the Int32 MaximumCharacters limit with Comparer.Default unless another
			/// member comparer is passed.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public MaximumCharactersComparer() : 
					this(false, null) {
			}
			
			public MaximumCharactersComparer(bool descending) : 
					this(descending, null) {
			}
			
			public MaximumCharactersComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public MaximumCharactersComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public MaximumCharactersComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// The ascending instance places smaller limits first and has no tie-breaker.
			/// </summary>
			private static System.Collections.IComparer _Ascending = new MaximumCharactersComparer(false);
			
			private static System.Collections.IComparer _Descending = new MaximumCharactersComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Integers compare numerically: a limit of 40 against 100 gives a negative ret, so
				// the 40-character item comes first when ascending. Zero and negative limits sort
				// below every positive one.
				object value1 = item1.MaximumCharacters;
				object value2 = item2.MaximumCharacters;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FormatDirectionRightToLeftComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by their nested FormatDirectionRightToLeft objects through a required
			/// member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FormatDirectionRightToLeftComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FormatDirectionRightToLeftComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FormatDirectionRightToLeftComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FormatDirectionRightToLeftComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Any null handling for the nested objects is left to the member comparer. Only
				// null TextContent items are handled above.
				object value1 = item1.FormatDirectionRightToLeft;
				object value2 = item2.FormatDirectionRightToLeft;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FontStyleComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested TextContentFontStyle object; the ordering of styles is
			/// defined entirely by the supplied member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FontStyleComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FontStyleComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FontStyleComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FontStyleComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The two style objects are compared as a whole by the member comparer, whose own
				// chain, if any, breaks ties inside the style before this class's chain is
				// reached.
				object value1 = item1.FontStyle;
				object value2 = item2.FontStyle;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class ZOrderComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by their nested ZOrder objects; no stacking number is read here
			/// directly, only through the member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public ZOrderComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public ZOrderComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public ZOrderComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public ZOrderComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// A tie on ZOrder falls through to chainedComparer, which in GetComparer is the
				// comparer built for the next name in the expression.
				object value1 = item1.ZOrder;
				object value2 = item2.ZOrder;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class RectangleComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested Rectangle object using the member comparer supplied at
			/// construction.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public RectangleComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public RectangleComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public RectangleComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public RectangleComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Rectangle and DragRectangle have separate comparers, so sorting by one ignores
				// the other unless both are named.
				object value1 = item1.Rectangle;
				object value2 = item2.Rectangle;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FontColorComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested FontColor object, separate from ColorListName, which has
			/// its own string comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FontColorComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FontColorComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FontColorComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FontColorComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The member comparer sees the two color objects, and its sign is kept when
				// ascending and flipped when descending.
				object value1 = item1.FontColor;
				object value2 = item2.FontColor;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FontSizeComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Compares the nested FontSize object through its member comparer. The float
			/// MinimumFontSize and MaximumFontSize limits use their own comparers.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FontSizeComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FontSizeComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FontSizeComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FontSizeComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Equal font-size objects by the member comparer's measure fall through to the
				// chain, or return 0 without one.
				object value1 = item1.FontSize;
				object value2 = item2.FontSize;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class PrinterOutputDisabledComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Same layout as PreviewOutputDisabledComparer, but for the printer flag; each flag is
			/// sorted independently.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public PrinterOutputDisabledComparer() : 
					this(false, null) {
			}
			
			public PrinterOutputDisabledComparer(bool descending) : 
					this(descending, null) {
			}
			
			public PrinterOutputDisabledComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public PrinterOutputDisabledComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public PrinterOutputDisabledComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// Ready-made comparers: Ascending places items with printing enabled (false) first,
			/// and Descending places them last.
			/// </summary>
			private static System.Collections.IComparer _Ascending = new PrinterOutputDisabledComparer(false);
			
			private static System.Collections.IComparer _Descending = new PrinterOutputDisabledComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The flags are boxed for Comparer.Default. true against false gives ret 1, so
				// when ascending the disabled item goes second.
				object value1 = item1.PrinterOutputDisabled;
				object value2 = item2.PrinterOutputDisabled;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FontDropShadowComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested FontDropShadow object through a required member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FontDropShadowComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FontDropShadowComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FontDropShadowComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FontDropShadowComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Shadow objects that the member comparer rates equal fall through to the chain.
				// Without one, the items tie and a sort may place them in either order.
				object value1 = item1.FontDropShadow;
				object value2 = item2.FontDropShadow;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class NameComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Compares the Name string with Comparer.Default, which orders by the current culture
			/// and places null first.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public NameComparer() : 
					this(false, null) {
			}
			
			public NameComparer(bool descending) : 
					this(descending, null) {
			}
			
			public NameComparer(System.Collections.IComparer chainedComparer) : 
					this(false, chainedComparer) {
			}
			
			public NameComparer(bool descending, System.Collections.IComparer chainedComparer) : 
					this(descending, null, chainedComparer) {
			}
			
			public NameComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					this.memberComparer = System.Collections.Comparer.Default;
				}
				this.chainedComparer = chainedComparer;
			}
			
			/// <summary>
			/// Shared instances without a chain. NameComparer.Ascending alone is enough to order
			/// items by name.
			/// </summary>
			private static System.Collections.IComparer _Ascending = new NameComparer(false);
			
			private static System.Collections.IComparer _Descending = new NameComparer(true);
			
			public static System.Collections.IComparer Ascending {
				get {
					return _Ascending;
				}
			}
			
			public static System.Collections.IComparer Descending {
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
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Two items with the same name return 0 unless a chained comparer is supplied.
				// Duplicate names are allowed and are not detected here.
				object value1 = item1.Name;
				object value2 = item2.Name;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class FormatNoWrapComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested FormatNoWrap object; like the other nested-member
			/// comparers, it needs a member comparer at construction.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public FormatNoWrapComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public FormatNoWrapComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public FormatNoWrapComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public FormatNoWrapComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The member comparer defines how wrap settings compare. This class only adds null
				// handling for the items, the direction and the tie-breaking chain.
				object value1 = item1.FormatNoWrap;
				object value2 = item2.FormatNoWrap;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class DragRectangleComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested DragRectangle object through a required member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public DragRectangleComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public DragRectangleComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public DragRectangleComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public DragRectangleComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// Only DragRectangle is read here. Rectangle plays no part unless a
				// RectangleComparer is chained after this one.
				object value1 = item1.DragRectangle;
				object value2 = item2.DragRectangle;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class TextComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested TextContentText object rather than by a string. The
			/// member comparer decides which parts of the text object count.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public TextComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public TextComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public TextComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public TextComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// A null Text on either item is passed straight to the member comparer, since only
				// the items themselves are null-checked above.
				object value1 = item1.Text;
				object value2 = item2.Text;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class AngleComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested Angle object through a required member comparer.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public AngleComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public AngleComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public AngleComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public AngleComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The member comparer's result is scaled by sortOrder. For example, ret -3 under
				// descending returns 3, which still means item1 sorts after item2.
				object value1 = item1.Angle;
				object value2 = item2.Angle;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				return (ret * this.sortOrder);
			}
		}
		
		///	<summary>
		///	Type-specific IComparer implementation.
		///	</summary>
		public class VerticalAlignmentComparer : System.Collections.IComparer {
			
			/// <summary>
			/// Orders items by the nested VerticalAlignment object, independent of
			/// HorizontalAlignment.
			/// </summary>
			private short sortOrder;
			private System.Collections.IComparer memberComparer;
			private System.Collections.IComparer chainedComparer;
			
			public VerticalAlignmentComparer(System.Collections.IComparer memberComparer) : 
					this(false, memberComparer, null) {
			}
			
			public VerticalAlignmentComparer(bool descending, System.Collections.IComparer memberComparer) : 
					this(descending, memberComparer, null) {
			}
			
			public VerticalAlignmentComparer(System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) : 
					this(false, memberComparer, chainedComparer) {
			}
			
			public VerticalAlignmentComparer(bool descending, System.Collections.IComparer memberComparer, System.Collections.IComparer chainedComparer) {
				if (descending) {
					this.sortOrder = -1;
				}
				else {
					this.sortOrder = 1;
				}
				this.memberComparer = memberComparer;
				if (memberComparer == null) {
					throw new System.ArgumentNullException("memberComparer");
				}
				this.chainedComparer = chainedComparer;
			}
			
			public virtual int Compare(object o1, object o2) {
				if (((o1 == null) 
							&& (o2 == null))) {
					return 0;
				}
				if ((o1 == null)) {
					return (-1 * this.sortOrder);
				}
				if ((o2 == null)) {
					return this.sortOrder;
				}
				TextContent item1 = ((TextContent)(o1));
				TextContent item2 = ((TextContent)(o2));
				// The vertical alignment objects go to the member comparer that
				// TextContentVerticalAlignment.GetComparer built when the sort came from an
				// expression.
				object value1 = item1.VerticalAlignment;
				object value2 = item2.VerticalAlignment;
				int ret = this.memberComparer.Compare(value1, value2);
				if ((ret == 0)) {
					if ((this.chainedComparer != null)) {
						return this.chainedComparer.Compare(o1, o2);
					}
					return 0;
				}
				// Any nonzero ret, not just 1 or -1, is returned scaled, so callers should test
				// only its sign.
				return (ret * this.sortOrder);
			}
		}
	}
}

#pragma warning restore 1591
