/*
 * Serves as a base for collections that start writable and can be locked once. After SetReadOnly,
 * each insert, replace, remove or clear raised through the CollectionBase hooks throws
 * ExtendedLicenseException naming the concrete type.
 */
using System;
using System.Collections;
using Elrora.Licensing;


namespace Elrora.Licensing
{
	[Serializable]
	internal abstract class TransientReadOnlyCollection : System.Collections.CollectionBase 
	{
		private bool _isReadOnly;

		protected TransientReadOnlyCollection() : base()
		{
		}

		public bool IsReadOnly 
		{
			get 
			{
				return _isReadOnly;
			}
		}

		/// <summary>
		/// Nothing here clears the flag, so once locked the collection stays locked.
		/// </summary>
		public void SetReadOnly()
		{
			_isReadOnly = true;
		}

		protected override void OnInsert(int index, object value)
		{
			if (_isReadOnly)
			{
				// The check runs in the hook that CollectionBase calls before changing the list,
				// so a refused change leaves the contents untouched.
				throw new ExtendedLicenseException("E_CollectionReadOnly", new object[] { this.GetType() });
			}

			base.OnInsert (index, value);
		}

		protected override void OnSet(int index, object oldValue, object value)
		{
			if (_isReadOnly)
			{
				throw new ExtendedLicenseException("E_CollectionReadOnly", new object[] { this.GetType() });
			}

			base.OnSet (index, oldValue, value);
		}

		protected override void OnRemove(int index, object value)
		{
			if (_isReadOnly)
			{
				throw new ExtendedLicenseException("E_CollectionReadOnly", new object[] { this.GetType() });
			}

			base.OnRemove (index, value);
		}

		protected override void OnClear()
		{
			if (_isReadOnly)
			{
				throw new ExtendedLicenseException("E_CollectionReadOnly", new object[] { this.GetType() });
			}

			base.OnClear ();
		}



	}
}
