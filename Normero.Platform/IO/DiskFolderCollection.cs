namespace Normero.Platform.IO
{
	/// <summary>
	/// <p>Represents the subfolders of a <c>Normero.Platform.IO.DiskFolder</c>, keyed by name. </p>
	/// </summary>
	public class DiskFolderCollection : System.Collections.Specialized.NameObjectCollectionBase
	{
		private DiskFolder _parent;

		/// <summary>
		/// <p> Initializes an instance of the <c>Normero.Platform.IO.DiskFolderCollection</c> class that belongs
		/// in the specified <paramref name="parent"/> folder. </p>
		/// </summary>
		public DiskFolderCollection(DiskFolder parent)
		{
			_parent = parent;
		}

		/// <summary>
		/// <p> Returns an enumerator to use to iterate over the disk folder collection. </p>
		/// </summary>
		public new System.Collections.IEnumerator GetEnumerator()
		{
			return(BaseGetAllValues(typeof(DiskFolder)).GetEnumerator());
		}

		/// <summary>
		/// <p> Adds a subfolder of the given name to the parent folder. </p>
		/// </summary>
		public DiskFolder Add(string name)
		{
			DiskFolder folder = new DiskFolder(_parent, name);
			BaseAdd(folder.Name, folder);
			return(folder);
		}
	}
}
