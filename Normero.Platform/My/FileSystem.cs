namespace Normero.Platform.My
{
	/// <summary>
	/// The application's one <see cref="Normero.Platform.IO.FileSystem"/>, reached statically.
	/// </summary>
	public class FileSystem
	{
		private static Normero.Platform.IO.FileSystem _instance;

		private FileSystem()
		{
		}

		/// <summary>
		/// Gets the shared file system, made on first use.
		/// </summary>
		private static Normero.Platform.IO.FileSystem Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (typeof(FileSystem))
					{
						if (_instance == null)
							_instance = new Normero.Platform.IO.FileSystem();
					}
				}
				return _instance;
			}
		}

		/// <summary>
		/// Gets or sets the folder under which the application keeps its files.
		/// </summary>
		public static string StoragePath
		{
			get { return Instance.StoragePath; }
			set { Instance.StoragePath = value; }
		}

		/// <summary>
		/// Gets the temp folder under the storage path, created if missing.
		/// </summary>
		public static string TempPath
		{
			get { return Instance.TempPath; }
		}

		public static string Combine(params string[] paths)
		{
			return Instance.Combine(paths);
		}

		public static string Combine(bool create, params string[] paths)
		{
			return Instance.Combine(create, paths);
		}

		public static void EnsurePathExists(string path)
		{
			Instance.EnsurePathExists(path);
		}

		public static string EnsureValidFileName(string fileName)
		{
			return Instance.EnsureValidFileName(fileName);
		}
	}
}
