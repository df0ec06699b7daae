// Stand-in for the maker's web services (part of stubs/NormeroServices): the program's data sets as they
// travel, read and written as XML: a DiffGram in (rows inserted, modified, unchanged or deleted), the
// DataSet's XML out (<UserDataSet xmlns="http://www.normero.com/UserDataSet.xsd"><Person>...).
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace NormeroServices
{
	public enum RowState
	{
		Unchanged,
		Inserted,
		Modified,
		Deleted,
	}

	/// <summary>
	/// One row of a DiffGram: its table, its values (the original ones for a deleted row) and state.
	/// </summary>
	public sealed class RowChange
	{
		public string Table;
		public XElement Row;
		public XElement Before;
		public RowState State;
	}

	public static class DataSetXml
	{
		private static readonly XNamespace Diffgram = "urn:schemas-microsoft-com:xml-diffgram-v1";

		public static XNamespace Namespace(string dataSetName)
		{
			return "http://www.normero.com/" + dataSetName + ".xsd";
		}

		/// <summary>
		/// The rows of a DiffGram in the order they were written, deleted rows last. Rows come back
		/// without namespaces or DiffGram attributes, as the store keeps them. Plain DataSet XML reads
		/// as unchanged rows.
		/// </summary>
		public static List<RowChange> Read(byte[] data)
		{
			List<RowChange> changes = new List<RowChange>();
			if (data == null || data.Length == 0)
				return changes;
			XElement root = XElement.Load(new MemoryStream(data));
			XElement dataSet = root.Name.Namespace == Diffgram
				? root.Elements().FirstOrDefault(e => e.Name.Namespace != Diffgram)
				: root;
			XElement before = root.Element(Diffgram + "before");
			Dictionary<string, XElement> originals = new Dictionary<string, XElement>();
			if (before != null)
			{
				foreach (XElement row in before.Elements())
					originals[(string)row.Attribute(Diffgram + "id") ?? ""] = row;
			}

			if (dataSet != null)
			{
				foreach (XElement row in dataSet.Elements())
				{
					RowChange change = new RowChange();
					change.Table = row.Name.LocalName;
					change.Row = Plain(row);
					string id = (string)row.Attribute(Diffgram + "id") ?? "";
					XElement original;
					if (originals.TryGetValue(id, out original))
					{
						change.Before = Plain(original);
						originals.Remove(id);
					}
					switch ((string)row.Attribute(Diffgram + "hasChanges"))
					{
						case "inserted":
							change.State = RowState.Inserted;
							break;
						case "modified":
							change.State = RowState.Modified;
							break;
						default:
							change.State = RowState.Unchanged;
							break;
					}
					changes.Add(change);
				}
			}
			foreach (XElement row in originals.Values)
			{
				RowChange change = new RowChange();
				change.Table = row.Name.LocalName;
				change.Before = Plain(row);
				change.State = RowState.Deleted;
				changes.Add(change);
			}
			return changes;
		}

		private static XElement Plain(XElement row)
		{
			return new XElement(row.Name.LocalName, row.Elements().Select(c => new XElement(c.Name.LocalName, c.Value)));
		}

		/// <summary>
		/// The DataSet's XML of the rows (copies, put in the data set's namespace), as UTF-8 bytes.
		/// </summary>
		public static byte[] Write(string dataSetName, IEnumerable<XElement> rows)
		{
			XNamespace ns = Namespace(dataSetName);
			XElement dataSet = new XElement(ns + dataSetName,
				rows.Select(r => new XElement(ns + r.Name.LocalName, r.Elements().Select(c => new XElement(ns + c.Name.LocalName, c.Value)))));
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				dataSet.Save(writer);
			}
			return stream.ToArray();
		}
	}

	/// <summary>
	/// Saves the new and changed rows of one DiffGram. A new row gets a key of the store's; the rows after
	/// it that name its old key in a column "id" + its table (idPerson of a User row, idOrder of an
	/// OrderLineItem row) get the new one.
	/// </summary>
	public sealed class ChangeSet
	{
		private readonly Dictionary<string, Dictionary<string, string>> _keys = new Dictionary<string, Dictionary<string, string>>();

		public void MapKeys(XElement row)
		{
			foreach (XElement column in row.Elements())
			{
				string name = column.Name.LocalName;
				Dictionary<string, string> map;
				string key;
				if (name.StartsWith("id", StringComparison.Ordinal) && _keys.TryGetValue(name.Substring(2), out map) && map.TryGetValue(column.Value, out key))
					column.Value = key;
			}
		}

		/// <summary>
		/// Adds a sent row under a new key; returns the stored row.
		/// </summary>
		public XElement Insert(Table table, XElement sent)
		{
			XElement row = new XElement(sent);
			string old = Row.Get(row, table.Key);
			MapKeys(row);
			int id = table.Insert(row);
			if (old != null)
			{
				Dictionary<string, string> map;
				if (!_keys.TryGetValue(table.Name, out map))
					_keys[table.Name] = map = new Dictionary<string, string>();
				map[old] = id.ToString(CultureInfo.InvariantCulture);
			}
			return row;
		}

		/// <summary>
		/// Adds a sent row of a table without keys of its own (AlbumPhoto); returns the stored row.
		/// </summary>
		public XElement Add(Table table, XElement sent)
		{
			XElement row = new XElement(sent);
			MapKeys(row);
			table.Add(row);
			return row;
		}

		/// <summary>
		/// Gives the stored row the sent row's values, keeping its key.
		/// </summary>
		public void Update(Table table, XElement stored, XElement sent)
		{
			XElement row = new XElement(sent);
			MapKeys(row);
			string key = Row.Get(stored, table.Key);
			stored.ReplaceNodes(row.Elements());
			Row.Set(stored, table.Key, key);
		}
	}
}
#endif
