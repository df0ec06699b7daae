using System;

namespace Elrora.Licensing
{
	/// <summary>
	/// The address ranges of a limit. A range added here knows its collection, so it refuses edits
	/// while the collection is read-only (IPRange.First, IPRange.Last).
	/// </summary>
	[Serializable]
	internal class IPRangeCollection : TransientReadOnlyCollection
	{
		public IPRangeCollection()
		{
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((IPRange)value).Collection = this;
			base.OnInsertComplete(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((IPRange)value).Collection = null;
			base.OnRemoveComplete(index, value);
		}
	}
}
