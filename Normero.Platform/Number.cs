/*
 * True only for non-empty strings whose every char passes char.IsNumber; signs and points fail.
 */
namespace Normero.Platform
{
	public class Number
	{
		private Number() {}

		public static bool IsNumeric(string value)
		{
			if (value == null || value.Length == 0) return false;

			foreach (char c in value)
				if (! char.IsNumber(c)) return false;
			return true;
		}
	}
}
