/*
 * Declares the application's shared option sets for links, thumbnail moves, project kinds, startup
 * actions, tool modes and toolbar size.
 */
namespace Normero.PhotoFinale
{
	public enum RichTextLinkType
	{
		Url,
		HelpTopic
	}

	public enum SelectedThumbPosition
	{
		First,
		Last,
		Next,
		Previous,
		PageUp,
		PageDown
	}

	/// <summary>
	/// Members are numbered from 1, so a default zero value matches no named category.
	/// </summary>
	public enum SpecialProjectCategory
	{
		GreetingCards   = 1,
		Certificates    = 2,
		Magazines       = 3,
		Borders         = 4,
		Frames          = 5,
		AlbumPages      = 6,
		Calendars       = 7
	}

	public enum StartupAction
	{
		None,
		AutoFind,
		Create,
		Edit,
		Open,
		Order,
		Print,
		Transfer,
		Tutorial,
		WebShare,
		ViewCD
	}

	public enum ToolMode
	{
		Main,
		Print,
		RedEye,
		Crop,
		AddClipArt,
		AddPictureInPicture,
		AddText,
		Edit,
		Create,
		Straighten
	}

	/// <summary>
	/// Fixed values 0 to 2 keep each size's number stable if members are reordered.
	/// </summary>
	public enum ToolbarDisplay
	{
		Large = 0,
		Small = 1,
		Hide = 2
	}
}
