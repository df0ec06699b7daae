using System;
using System.Data;

namespace Normero.Platform
{
	/// <summary>
	/// Represents an exception that occurred on a dataset.
	/// </summary>
	public class DataSetException : DataException
	{
		private DataSet _dataSet;

		/// <summary>
		/// Initializes a new instance of the DataSetException.
		/// </summary>
		private DataSetException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the DataSetException.
		/// </summary>
		/// <param name="dataSet">The Dataset that has one or more errors.</param>
		public DataSetException(DataSet dataSet) : this(dataSet, null)
		{}

		/// <summary>
		/// Initializes a new instance of the DataSetException.
		/// </summary>
		/// <param name="dataSet">The Dataset that has one or more errors.</param>
		/// <param name="innerException">The actual exception that occurred.</param>
		public DataSetException(DataSet dataSet, Exception innerException) : base(FormatErrorMessage(dataSet, innerException), innerException)
		{
			_dataSet = dataSet;
		}

		/// <summary>
		/// Creates an error message from a Dataset that contains errors.
		/// </summary>
		/// <param name="dataSet">The Dataset to pull error information from.</param>
		/// <param name="innerException">The actual exception that occured.</param>
		/// <returns>A message to use for an Exception.</returns>
		private static string FormatErrorMessage(DataSet dataSet, Exception innerException)
		{
			// Runs inside the base constructor call, so a null data set fails before the exception
			// object exists.
			if (dataSet == null)
				throw new ArgumentNullException("dataSet", "An instance of a DataSet was not provided.");

			// Only the first failing row's RowError is used; later errors in the same or other
			// tables are not reported.
			foreach (DataTable table in dataSet.Tables)
			{
				if (table.HasErrors)
				{
					foreach (DataRow row in table.Rows)
					{
						if (row.HasErrors)
						{
							return row.RowError;
						}
					}
				}
			}

			// Reached when no table reports errors; the inner exception's message is appended,
			// e.g. "No errors found in DataSet. Timeout".
			string errorMessage = "No errors found in DataSet.";
			if (innerException != null)
			{
				errorMessage = errorMessage + " " + innerException.Message;
			}

			return errorMessage;
		}

		/// <summary>
		/// Gets the DataSet that the exception occured on.
		/// </summary>
		public DataSet DataSet
		{
			get { return _dataSet; }
		}
	}
}
