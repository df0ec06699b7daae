using System;
using System.Data;

namespace Normero.Storage.Agent
{
    /// <summary>
    /// Takes a service's answer to a save back into the data set that was sent, row by row, so the
    /// rows the callers hold get the ids and values the service gave them.
    /// </summary>
    internal sealed class SavedData
    {
        private SavedData()
        {
        }

        /// <summary>
        /// The answer holds, table by table, the rows that were sent less the deleted ones, in the
        /// same order. Afterwards the data set has no pending changes.
        /// </summary>
        internal static void Accept(DataSet local, DataSet saved)
        {
            foreach (DataTable table in local.Tables)
            {
                DataTable savedTable = saved.Tables[table.TableName];
                int index = 0;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row.ItemArray = savedTable.Rows[index].ItemArray;
                        index++;
                    }
                }
            }
            local.AcceptChanges();
        }
    }
}
