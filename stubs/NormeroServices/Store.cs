// Stand-in for the maker's web services (part of stubs/NormeroServices): what the services are sent, kept in
// files under the data folder. A table is one XML file (data/db/<Table>.xml) of rows in the form of the
// program's DataSet XML (one element per column, left out when null); the bytes of stored files lie
// beside it (data/files). One lock covers every call.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class Store
	{
		public readonly string Root;
		public readonly object Sync = new object();
		private readonly Dictionary<string, Table> _tables = new Dictionary<string, Table>();

		public Store(string root)
		{
			Root = root;
			Directory.CreateDirectory(Path.Combine(root, "db"));
		}

		public Table Table(string name)
		{
			Table table;
			if (!_tables.TryGetValue(name, out table))
			{
				table = new Table(this, name, Path.Combine(Root, "db", name + ".xml"));
				_tables.Add(name, table);
			}
			return table;
		}

		/// <summary>
		/// A folder under the data folder, made when missing.
		/// </summary>
		public string Folder(params string[] parts)
		{
			string path = Path.Combine(new string[] { Root }.Concat(parts).ToArray());
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Writes a file whole or not at all: into a temporary file first, then moved over the old one.
		/// </summary>
		public static void WriteAllBytes(string path, byte[] data)
		{
			string temp = path + ".tmp";
			File.WriteAllBytes(temp, data);
			if (File.Exists(path))
				File.Replace(temp, path, null);
			else
				File.Move(temp, path);
		}
	}

	public sealed class Table
	{
		public readonly string Name;

		/// <summary>
		/// The key column: "id" and the table's name (idAlbum of Album), as in the program's data sets.
		/// </summary>
		public readonly string Key;
		private readonly Store _store;
		private readonly string _file;
		private readonly List<XElement> _rows = new List<XElement>();

		internal Table(Store store, string name, string file)
		{
			_store = store;
			Name = name;
			Key = "id" + name;
			_file = file;
			if (File.Exists(file))
				_rows.AddRange(XElement.Load(file).Elements());
		}

		public IEnumerable<XElement> Rows
		{
			get { return _rows; }
		}

		public int NextId()
		{
			int max = 0;
			foreach (XElement row in _rows)
				max = Math.Max(max, Row.Int(row, Key));
			return max + 1;
		}

		public XElement Find(int id)
		{
			string key = id.ToString(CultureInfo.InvariantCulture);
			return _rows.FirstOrDefault(r => Row.Get(r, Key) == key);
		}

		public IEnumerable<XElement> Where(string column, int value)
		{
			string text = value.ToString(CultureInfo.InvariantCulture);
			return _rows.Where(r => Row.Get(r, column) == text).ToList();
		}

		/// <summary>
		/// Adds the row under a new key and returns the key.
		/// </summary>
		public int Insert(XElement row)
		{
			int id = NextId();
			Row.Set(row, Key, id);
			_rows.Add(row);
			return id;
		}

		public void Add(XElement row)
		{
			_rows.Add(row);
		}

		public void Remove(XElement row)
		{
			_rows.Remove(row);
		}

		public void Save()
		{
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				new XElement(Name + "Table", _rows).Save(writer);
			}
			Store.WriteAllBytes(_file, stream.ToArray());
		}
	}

	/// <summary>
	/// The columns of a row: one child element each (in the row's namespace), left out when null.
	/// </summary>
	public static class Row
	{
		public static XElement New(string table, params object[] columns)
		{
			XElement row = new XElement(table);
			for (int i = 0; i + 1 < columns.Length; i += 2)
				Set(row, (string)columns[i], columns[i + 1]);
			return row;
		}

		public static string Get(XElement row, string column)
		{
			XElement e = row.Element(row.Name.Namespace + column);
			return e == null ? null : e.Value;
		}

		public static int Int(XElement row, string column)
		{
			string s = Get(row, column);
			int value;
			return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static long Long(XElement row, string column)
		{
			string s = Get(row, column);
			long value;
			return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static decimal Decimal(XElement row, string column)
		{
			string s = Get(row, column);
			return string.IsNullOrEmpty(s) ? 0m : XmlConvert.ToDecimal(s);
		}

		public static void Set(XElement row, string column, object value)
		{
			XElement e = row.Element(row.Name.Namespace + column);
			if (value == null)
			{
				if (e != null)
					e.Remove();
				return;
			}
			string text;
			if (value is DateTime)
				text = XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Local);
			else if (value is bool)
				text = (bool)value ? "true" : "false";
			else if (value is IFormattable)
				text = ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			else
				text = value.ToString();
			if (e == null)
				row.Add(new XElement(row.Name.Namespace + column, text));
			else
				e.Value = text;
		}

		public static bool Same(string a, string b)
		{
			return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
		}
	}
}
#endif
