using System;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Number helpers.
	/// </summary>
	public class NumUtil
	{
		/// <summary>
		/// One random number generator for the whole program, so that numbers drawn close together
		/// still differ.
		/// </summary>
		public static readonly Random Random = new Random();
	}
}
