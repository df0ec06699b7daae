/*
 * Gender kept as an integer; Undefined also stands for null.
 */
namespace Normero.Security
{
	public enum Gender
	{
		Undefined = 0,
		Male  = 1,
		Female = 2
	}
}
