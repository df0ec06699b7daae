/*
 * Content classification kept on the user row as an integer.
 */
namespace Normero.Security
{
	public enum ContentType
	{
		General = 0,
		Adult = 1
	}
}
