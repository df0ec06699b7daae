using System;
using System.Data;
using System.IO;

namespace Normero.Platform.Data
{
	/// <summary>
	/// Helpers for moving data sets and their rows around.
	/// </summary>
	public class DataUtil
	{
		private DataUtil()
		{
		}

		/// <summary>
		/// Writes the data set as UTF-8 XML in the given mode (DiffGram keeps each row's state).
		/// </summary>
		public static byte[] SerializeDataSet(DataSet dataSet, XmlWriteMode writeMode)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				dataSet.WriteXml(stream, writeMode);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Copies a row, and the rows below it, into the table of the same name in the target.
		/// </summary>
		public static void CopyRows(DataSet target, DataRow row)
		{
			CopyRows(target, new DataRow[] { row }, true);
		}

		/// <summary>
		/// Copies rows, with their values and row states, into the tables of the same name in the
		/// target; with includeChildRows the rows related below each row are copied after it.
		/// </summary>
		public static void CopyRows(DataSet target, DataRow[] rows, bool includeChildRows)
		{
			foreach (DataRow row in rows)
			{
				target.Tables[row.Table.TableName].ImportRow(row);

				if (includeChildRows)
				{
					foreach (DataRelation relation in row.Table.ChildRelations)
						CopyRows(target, row.GetChildRows(relation), true);
				}
			}
		}
	}
}
