/*
 * Enumerations shared by the photo catalogue: fixed category ids, the parts of a search condition
 * and how conditions combine, sort fields and order, print, crop and display choices, navigation
 * image indices, page settings and photo orientation. Several enums give a second name to a value
 * already listed; such a name is the same number, not a new member, so a switch can hold a case
 * for only one of the two names, and the value's ToString may give either name. PhotoArchive
 * writes the SpecialCategory numbers into Categories.xml as the Id of the standard categories it
 * creates.
 */
using System;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Fixed category ids: the numbers are kept explicit and should not be renumbered.
	/// </summary>
	public enum SpecialCategory {			AllPhotos = 0,
																	NoCategory = 1,
																	/// <summary>
																	/// People through Creations (100 to 105) become the
																	/// children of All Photos (0) when PhotoArchive
																	/// writes a new category file;
																	/// RemoveCategoryFromPhotos finds a category on a
																	/// photo by its id between bars, for example "|100|".
																	/// </summary>
																	People = 100,
																	Places = 101,
																	Events = 102,
																	Other = 103,
																	Imported = 104,
																	Creations = 105,
																	/// <summary>
																	/// Unspecified lies outside the ids that are stored,
																	/// below AllPhotos.
																	/// </summary>
																	Unspecified = -1};

	/// <summary>
	/// What a search condition looks at; AnyText is 0, so a field left unset means any text.
	/// </summary>
	public enum ConditionObject {
																	AnyText = 0,
																	Name = 1,
																	Title = 2,
																	Description = 3,
																	FileName = 4,
																	DateTaken = 5,
																	DateChanged = 6,
																	Folder = 7,
																	Category = 8,
																	Rating = 9,
																	FileSize = 10,
																	Type = 11,
																	Width = 12,
																	Height = 13,
																	CameraInfo = 14,

																	// Other names the callers use for the objects above.
																	Text = AnyText,
																	Keyword = AnyText,
																	Attribute = Name,
																	Caption = Title,
																	Date = DateTaken,
																	Directory = Folder,
																	CategoryId = Category
	};

	/// <summary>
	/// Explicit values, likely stored with saved search conditions, so new operators should be
	/// added at the end.
	/// </summary>
	public enum ConditionOperator { TextContains = 0,
																	TextDoesNotContain = 1,
																	TextIs = 2,
																	TextIsNot = 3,
																	TextStartsWith = 4,
																	TextEndsWith = 5,
																	FolderIs = 6,
																	FolderIsNot = 7,
																	CollectionIs = 8,
																	CollectionIsNot = 9,
																	CategoryIs = 10,
																	CategoryIsNot = 11,
																	RatingIs = 12,
																	RatingIsNot = 13,
																	RatingIsGreaterThan = 14,
																	RatingIsLessThan = 15,
																	/// <summary>
																	/// Operators are grouped by the kind of object they
																	/// apply to, text first, then folder, collection,
																	/// category, rating, date, type, size and file size.
																	/// </summary>
																	RatingIsInTheRange = 16,
																	DateIs = 17,
																	DateIsNot = 18,
																	DateIsAfter = 19,
																	DateIsBefore = 20,
																	DateIsInTheLast = 21,
																	DateIsNotInTheLast = 22,
																	DateIsInTheRange = 23,
																	TypeIs = 24,
																	TypeIsNot = 25,
																	WidthHeightIs = 26,
																	WidthHeightIsGreaterThan = 27,
																	WidthHeightIsLessThan = 28,
																	FileSizeIs = 29,
																	FileSizeIsGreaterThan = 30,
																	FileSizeIsLessThan = 31,

																	// Other names the callers use for the operators above.
																	Contains = TextContains,
																	DoesNotContain = TextDoesNotContain,
																	Is = TextIs,
																	IsNot = TextIsNot,
																	StartsWith = TextStartsWith,
																	EndsWith = TextEndsWith,
																	Equals = FolderIs,
																	IsInFolder = FolderIs,
																	IsNotInFolder = FolderIsNot,
																	IsInCategory = CategoryIs,
																	/// <summary>
																	/// ContainsAnd and IsInCategory are both 10, the
																	/// value of CategoryIs, so a condition stored under
																	/// either name reads back as CategoryIs.
																	/// </summary>
																	ContainsAnd = CategoryIs,
																	IsNotInCategory = CategoryIsNot,
																	IsGreaterThan = RatingIsGreaterThan,
																	IsLessThan = RatingIsLessThan,
																	IsInTheRatingRange = RatingIsInTheRange,
																	IsAfter = DateIsAfter,
																	IsBefore = DateIsBefore,
																	IsInTheLast = DateIsInTheLast,
																	IsNotInTheLast = DateIsNotInTheLast,
																	IsInTheRange = DateIsInTheRange,
																	ValueRange = DateIsInTheRange,
																	IsWidthGreaterThan = WidthHeightIs,
																	IsHeightGreaterThan = WidthHeightIsGreaterThan,
																	IsWidthLessThan = WidthHeightIsLessThan,
																	IsFileSizeEqualTo = FileSizeIs,
																	IsFileSizeGreaterThan = FileSizeIsGreaterThan,
																	IsFileSizeLessThan = FileSizeIsLessThan
															};

	/// <summary>
	/// How a search's conditions combine; And and Or are the same numbers as All (0) and Any (1).
	/// </summary>
	public enum MasterConditionOperator { All = 0,
																	Any = 1,
																	And = All,
																	Or = Any
					};


	/// <summary>
	/// None is 0, the default; the comparer treats it as ascending.
	/// </summary>
	public enum PhotoSortOrder { Ascending = 1,
															Descending = 2,
															None = 0};
	/// <summary>
	/// The field photos are sorted by; DateTaken is 0, the default.
	/// </summary>
	public enum SortField { DateTaken = 0,
													Caption = 1,
													Rating = 2,
													FileFormat = 3,
													Filename = 4,
													FileSize = 5,
													DateChanged = 6,
													Megapixels = 7,
													CameraModel = 8,
													FocalLength = 9,
													ExposureTime = 10,
													CameraManufacturer = 11,
													Dimensions = 12,
													Width = 13,
													Height = 14,

													// Other names the callers use for the fields above.
													FileName = Filename,
													/// <summary>
													/// Date is 0, the same value as DateTaken, and Size,
													/// Format, Model and Make likewise share values with
													/// the fields above.
													/// </summary>
													Date = DateTaken,
													DateModified = DateChanged,
													Size = FileSize,
													Format = FileFormat,
													Model = CameraModel,
													Make = CameraManufacturer
											};


	public enum PrintContentType { Photo = 0,
																Text = 1};

	/// <summary>
	/// FitInsideFrame is 0, the default of an unset mode.
	/// </summary>
	public enum CropMode { FitInsideFrame = 0,
												 FillEntireFrame = 1 };

	/// <summary>
	/// The values rise with the amount of detail shown, from 0 for the photo alone to 3 for the
	/// table.
	/// </summary>
	public enum DisplayDetail { PhotoOnly = 0,
															SomeDetail = 1,
															MoreDetail = 2,
															TableView = 3
					};

	/// <summary>
	/// Each name that is also in NavigationImage32 has the same number here, so values 0 to 8 name
	/// the same image in both; WebShare (9) and WebAlbum (10) exist only in this one.
	/// </summary>
	public enum NavigationImage16	{ Globe = 0,
																ToDo = 1,
																	People = 2,
																	Places = 3,
																	Events = 4,
																	Other = 5,
																	Camera = 6,
																	Tag = 7,
																	Collection = 8,
																	WebShare = 9,
																	WebAlbum = 10
																	};
	/// <summary>
	/// These numbers differ from the 16 list: WebShare is 1 here but 9 there, so a value cannot be
	/// cast from one to the other.
	/// </summary>
	public enum NavigationImage24 { WebGlobe = 0,
																WebShare = 1,
																WebAlbum = 2,
																FolderPanel = 3,
																LibraryPanel = 4
																};

	public enum NavigationImage32	{ Globe = 0,
																ToDo = 1,
																People = 2,
																Places = 3,
																Events = 4,
																Other = 5,
																Camera = 6,
																Tag = 7,
																Collection = 8
																};

	public enum PageOrientation	{ Landscape = 0,
																Portrait = 1,
																None = 2,
																/// <summary>
																/// Dynamic is the same value as None (2).
																/// </summary>
																Dynamic = None};

	/// <summary>
	/// Values 1 to 8 follow the EXIF Orientation tag codes.
	/// </summary>
	public enum PhotoOrientation { Normal = 1,
																Mirror = 2,
																Rotate180 = 3,
																Flip = 4,
																RotateRightMirror = 5,
																RotateRight = 6,
																MirrorRotateRight = 7,
																RotateLeft = 8
					};


	/// <summary>
	/// Inch is 0, so a unit left unset is inches.
	/// </summary>
	public enum PageUnit { Inch = 0,
												Centimeter = 1}

}
