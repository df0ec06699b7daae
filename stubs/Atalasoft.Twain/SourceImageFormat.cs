// Stands in for Atalasoft DotTwain's file formats of a file transfer.
namespace Atalasoft.Twain
{
	public enum SourceImageFormat
	{
		Bmp
	}
}
