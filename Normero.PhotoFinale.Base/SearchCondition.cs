/*
 * Decides whether a photo meets one search rule. Match picks the photo value by Object and passes
 * it to a Match method for that kind, which checks that the untyped content set through SetContent
 * is the type it needs, then applies Operator. Any mismatch, such as text content on a date object
 * or a rating operator on a text object, yields false rather than an error. Content may be set at
 * any time before Match, and a later SetContent replaces it.
 */
using System;
using System.IO;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// One condition of a search: what of a photo is looked at (Object), how (Operator) and
	/// against what (the content: text, a category id, a folder, a date range, a time span, a
	/// rating range, a size or a file type).
	/// </summary>
	public class SearchCondition
	{
		/// <summary>
		/// Defaults give a condition that looks for the content in any text.
		/// </summary>
		public ConditionObject Object = ConditionObject.AnyText;
		public ConditionOperator Operator = ConditionOperator.TextContains;

		/// <summary>
		/// A string, TimeSpan, DateTime, DateRange, DirectoryInfo, RatingRange, int or long,
		/// depending on Object and Operator.
		/// </summary>
		private object _content;

		public SearchCondition()
		{
		}

		public void SetContent(object content)
		{
			_content = content;
		}

		/// <summary>
		/// Whether the photo meets the condition; a condition with no content meets none.
		/// </summary>
		public bool Match(PhotoInfo photoInfo)
		{
			if (_content == null)
			{
				return false;
			}
			switch (Object)
			{
				case ConditionObject.AnyText:
					// Fields are joined with newlines, so a TextContains value without a newline
					// cannot match across two fields; TextIs needs the whole joined text to equal
					// the value.
					return MatchText(photoInfo.Title + "\n" + photoInfo.Description + "\n" + photoInfo.FileName + "\n"
						+ photoInfo.Make + "\n" + photoInfo.Model + "\n" + CategoryNames(photoInfo));
				case ConditionObject.Name:
					return MatchText(photoInfo.Name);
				case ConditionObject.Title:
					return MatchText(photoInfo.Title);
				case ConditionObject.Description:
					return MatchText(photoInfo.Description);
				case ConditionObject.FileName:
					return MatchText(photoInfo.FileName);
				case ConditionObject.CameraInfo:
					return MatchText(photoInfo.Make + " " + photoInfo.Model);
				case ConditionObject.DateTaken:
					return MatchDate(photoInfo.DateTaken);
				case ConditionObject.DateChanged:
					return MatchDate(photoInfo.FileInfo.LastWriteTime);
				case ConditionObject.Folder:
					return MatchFolder(photoInfo);
				case ConditionObject.Category:
					return MatchCategory(photoInfo);
				case ConditionObject.Rating:
					return MatchRating(photoInfo.Rating);
				case ConditionObject.FileSize:
					// Integer division rounds down to whole kilobytes: 2047 bytes gives 1 and 1023
					// gives 0.
					return MatchNumber(photoInfo.FileSize / 1024);
				case ConditionObject.Width:
					return MatchNumber(photoInfo.Width);
				case ConditionObject.Height:
					return MatchNumber(photoInfo.Height);
				case ConditionObject.Type:
					return MatchType(photoInfo);
			}
			return false;
		}

		private bool MatchText(string text)
		{
			// Non-text content never matches a text object.
			string value = _content as string;
			if (value == null)
			{
				return false;
			}
			// A missing field reads as "", so with a non-empty value TextDoesNotContain and
			// TextIsNot hold for it.
			text = text == null ? "" : text;
			switch (Operator)
			{
				case ConditionOperator.TextContains:
					return text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case ConditionOperator.TextDoesNotContain:
					return text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) < 0;
				case ConditionOperator.TextIs:
					return String.Equals(text, value, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.TextIsNot:
					return !String.Equals(text, value, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.TextStartsWith:
					return text.StartsWith(value, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.TextEndsWith:
					return text.EndsWith(value, StringComparison.CurrentCultureIgnoreCase);
			}
			return false;
		}

		/// <summary>
		/// Dates compare by day. "Is", "before" and "after" use the range's start; "in the last"
		/// takes a time span back from now.
		/// </summary>
		private bool MatchDate(DateTime date)
		{
			if (_content is TimeSpan)
			{
				// This compares full times, not days: with 7 days at noon, a photo from 8 days ago
				// is outside and one taken 7 days ago at 13:00 is inside.
				bool inTheLast = date >= DateTime.Now - (TimeSpan)_content;
				switch (Operator)
				{
					case ConditionOperator.DateIsInTheLast:
						return inTheLast;
					case ConditionOperator.DateIsNotInTheLast:
						return !inTheLast;
				}
				return false;
			}
			DateRange range = _content as DateRange;
			if (range == null)
			{
				if (!(_content is DateTime))
				{
					return false;
				}
				// A single DateTime works as a one-day range starting and ending on it.
				range = new DateRange();
				range.Start = (DateTime)_content;
				range.End = (DateTime)_content;
			}
			switch (Operator)
			{
				case ConditionOperator.DateIs:
					return date.Date == range.Start.Date;
				case ConditionOperator.DateIsNot:
					return date.Date != range.Start.Date;
				case ConditionOperator.DateIsAfter:
					return date.Date > range.Start.Date;
				case ConditionOperator.DateIsBefore:
					return date.Date < range.Start.Date;
				case ConditionOperator.DateIsInTheRange:
					return range.Contains(date);
			}
			return false;
		}

		private bool MatchFolder(PhotoInfo photoInfo)
		{
			DirectoryInfo folder = _content as DirectoryInfo;
			if (folder == null)
			{
				return false;
			}
			// Both paths lose any trailing separator, and the comparison is ordinal and
			// case-sensitive; only photos directly in the folder match, not those in its
			// subfolders.
			bool inFolder = String.Equals(Path.GetFullPath(folder.FullName).TrimEnd(Path.DirectorySeparatorChar),
				photoInfo.FileInfo.DirectoryName.TrimEnd(Path.DirectorySeparatorChar));
			switch (Operator)
			{
				case ConditionOperator.FolderIs:
					return inFolder;
				case ConditionOperator.FolderIsNot:
					return !inFolder;
			}
			return false;
		}

		/// <summary>
		/// All Photos holds every photo, and No category those in no category.
		/// </summary>
		private bool MatchCategory(PhotoInfo photoInfo)
		{
			if (!(_content is int))
			{
				return false;
			}
			int id = (int)_content;
			bool inCategory;
			if (id == (int)SpecialCategory.AllPhotos)
			{
				inCategory = true;
			}
			else if (id == (int)SpecialCategory.NoCategory)
			{
				// A photo matches No category when it has no category ids at all, or holds that id
				// itself.
				inCategory = photoInfo.HasCategory(id) || photoInfo.CategoryIds.Count == 0;
			}
			else
			{
				// Any other id counts only when the photo's own category ids contain it.
				inCategory = photoInfo.HasCategory(id);
			}
			switch (Operator)
			{
				case ConditionOperator.CategoryIs:
					return inCategory;
				case ConditionOperator.CategoryIsNot:
					return !inCategory;
			}
			return false;
		}

		/// <summary>
		/// The range's start is the rating compared with, except for "in the range".
		/// </summary>
		private bool MatchRating(int rating)
		{
			RatingRange range = _content as RatingRange;
			if (range == null)
			{
				if (!(_content is int))
				{
					return false;
				}
				range = new RatingRange();
				range.Start = (int)_content;
				range.End = (int)_content;
			}
			switch (Operator)
			{
				case ConditionOperator.RatingIs:
					return rating == range.Start;
				case ConditionOperator.RatingIsNot:
					return rating != range.Start;
				case ConditionOperator.RatingIsGreaterThan:
					return rating > range.Start;
				case ConditionOperator.RatingIsLessThan:
					return rating < range.Start;
				case ConditionOperator.RatingIsInTheRange:
					// Min and Max let a reversed range work: Start 4 and End 2 accept ratings 2, 3
					// and 4.
					return rating >= Math.Min(range.Start, range.End) && rating <= Math.Max(range.Start, range.End);
			}
			return false;
		}

		/// <summary>
		/// Pixels for width and height, kilobytes for file size.
		/// </summary>
		private bool MatchNumber(long number)
		{
			// Both int and long content are accepted and widened to long below; any other type
			// never matches.
			if (!(_content is long || _content is int))
			{
				return false;
			}
			long value = Convert.ToInt64(_content);
			switch (Operator)
			{
				// The width/height and file-size operators share cases, so either family works
				// with any of the three number objects.
				case ConditionOperator.WidthHeightIs:
				case ConditionOperator.FileSizeIs:
					return number == value;
				case ConditionOperator.WidthHeightIsGreaterThan:
				case ConditionOperator.FileSizeIsGreaterThan:
					return number > value;
				case ConditionOperator.WidthHeightIsLessThan:
				case ConditionOperator.FileSizeIsLessThan:
					return number < value;
			}
			return false;
		}

		/// <summary>
		/// AnyPhoto and AnyVideo stand for all photos and all movies; another format for itself.
		/// </summary>
		private bool MatchType(PhotoInfo photoInfo)
		{
			if (!(_content is int))
			{
				return false;
			}
			// The int content is read as an ImageFileFormat value, including the AnyPhoto and
			// AnyVideo cases below.
			ImageFileFormat type = (ImageFileFormat)(int)_content;
			// The format comes from the file's full path.
			FileFormatInfo formatInfo = FileFormat.FromPath(photoInfo.FileInfo.FullName);
			bool isType;
			if (type == ImageFileFormat.AnyPhoto)
			{
				isType = !formatInfo.Video;
			}
			else if (type == ImageFileFormat.AnyVideo)
			{
				isType = formatInfo.Video;
			}
			else
			{
				isType = formatInfo.ImageFileFormat == type;
			}
			switch (Operator)
			{
				case ConditionOperator.TypeIs:
					return isType;
				case ConditionOperator.TypeIsNot:
					return !isType;
			}
			return false;
		}

		private static string CategoryNames(PhotoInfo photoInfo)
		{
			// Each name ends with a newline, so the AnyText text keeps one name per line.
			string names = "";
			foreach (CategoryInfo categoryInfo in photoInfo.Categories)
			{
				names += categoryInfo.Name + "\n";
			}
			return names;
		}
	}
}
