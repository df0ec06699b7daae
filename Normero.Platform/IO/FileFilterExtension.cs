namespace Normero.Platform.IO {
	/// <summary>
	/// One entry of a FileFilter: the file patterns, separated by semicolons, and their description.
	/// ToString gives the "description|patterns" pair of a file dialog filter.
	/// </summary>
	public class FileFilterExtension {
		private string _value;
		private string _description;

		public FileFilterExtension(string value, string description) {
			_value = value;
			_description = description;
		}

		public string Value {
			get {
				return _value;
			}
		}

		public string Description {
			get {
				return _description;
			}
		}

		public override string ToString() {
			return _description + "|" + _value;
		}
	}
}
