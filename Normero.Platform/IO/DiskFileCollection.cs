namespace Normero.Platform.IO
{
	/// <summary>
	/// <p>Represents a collection of <c>Normero.Platform.IO.DiskFile</c> references 
	/// accessed as either numeric indexes or a string key value. </p>
	/// </summary>
	public class DiskFileCollection : System.Collections.Specialized.NameObjectCollectionBase
	{
		private DiskFolder _parent;
		/// <summary>
		/// <p> Initializes an instance of the <c>Normero.Platform.IO.DiskFileCollection</c> class. </p>
		/// </summary>
		public DiskFileCollection() : this(null)
		{
		}

		/// <summary>
		/// <p> Initializes an instance of the <c>Normero.Platform.IO.DiskFileCollection</c> class that belongs
		/// in the specified <paramref name="parent"/> folder. </p>
		/// </summary>
		public DiskFileCollection(DiskFolder parent)
		{
			_parent = parent;
		}

		/// <summary>
		/// <p> Gets or sets the <c>Normero.Platform.IO.DiskFile</c> at the specified 
		/// <paramref name="name"/> in the collection. </p>
		/// </summary>
		public DiskFile this[string name] 
		{
			get
			{
				// Returns null when no entry has that name. The base collection's default comparer
				// matches names case-insensitively.
				return((DiskFile)BaseGet(name));
			}
			set
			{
				// Replaces the first entry with that name, or adds one if none exists.
				BaseSet(name, value);
			}
		}

		/// <summary>
		/// <p> Returns an enumerator to use to iterate over the disk file collection. </p>
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Returns a new array of the values, so the collection may change during enumeration
			// without breaking it.
			return(BaseGetAllValues(typeof(DiskFile)).GetEnumerator());
		}

		/// <summary>
		/// <p> Adds a <c>DiskFile</c> to the end of the collection. </p>
		/// </summary>
		/// <param name="name">Name to use for the object.</param>
		/// <param name="source">Source to use for the object.</param>
		public DiskFile Add(string name, string source)
		{
			DiskFile file = new DiskFile(_parent, name, source);
			Add(file);
			return(file);
		}

		/// <summary>
		/// <p> Adds a <c>DiskFile</c> to the end of the collection. </p>
		/// </summary>
		public void Add(DiskFile file)
		{
			// Keyed by file.Name. A null file throws here, and a repeated name adds a second entry
			// instead of replacing the first.
			BaseAdd(file.Name, file);
		}

		/// <summary>
		/// <p> Removes the <c>DiskFile</c> with the specified name from the collection. </p>
		/// </summary>
		public void Remove(string name)
		{
			// Removes every entry with that name.
			BaseRemove(name);
		}

		/// <summary>
		/// <p> Removes all <c>DiskFile</c>'s from the collection. </p>
		/// </summary>
		public void Clear()
		{
			BaseClear();
		}
	}
}
