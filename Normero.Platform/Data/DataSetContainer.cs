using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Normero.Platform;
using Normero.Platform.Data;
using Normero.Platform.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Normero.Platform.Data
{
	/// <summary>
	/// Serializable container for datasets.
	/// </summary>
	[Serializable()]
	public class DataSetContainer : System.Runtime.Serialization.ISerializable
	{
		private DataSet _dataSet;
		/// <summary>
		/// The default when the parameterless or deserialization constructor is used.
		/// </summary>
		private XmlWriteMode _writeMode = XmlWriteMode.IgnoreSchema; 

	    /// <summary>
	    /// Initializes an instance of the <c>DataSetContainer</c> class.
	    /// </summary>
	    public DataSetContainer()
		{
		}

        /// <summary>
        /// Initializes an instance of the <c>DataSetContainer</c> class.
        /// </summary>
        public DataSetContainer(DataSet dataSet, XmlWriteMode writeMode)
		{
			_dataSet = dataSet;
			_writeMode = writeMode;
		}

		/// <summary>
		/// Only used internally for remoting.
		/// </summary>
		/// <param name="info">Stuff</param>
		/// <param name="context">Stuff</param>
		public DataSetContainer(SerializationInfo info, StreamingContext context)
		{
// ReSharper disable once PossibleNullReferenceException
// ReSharper disable once AssignNullToNotNullAttribute
			string typeName = (string)info.GetString("DataSetType");
// ReSharper disable once AssignNullToNotNullAttribute
			Type dsType = Type.GetType(typeName);
			// The value is the data set's XML, as GetObjectData wrote it.
// ReSharper disable once AssignNullToNotNullAttribute
// ReSharper disable once PossibleNullReferenceException
			_dataSet = (DataSet)Activator.CreateInstance(dsType);
			_dataSet.ReadXml(new MemoryStream((byte[])info.GetValue(dsType.FullName, typeof(byte[]))));
		}

	    /// <summary>
	    /// The dataset being referenced.
	    /// </summary>
	    public DataSet DataSet
		{
			get {return(_dataSet);}
			set {_dataSet = value;}
		}

	    public XmlWriteMode WriteMode
		{
			get {return(_writeMode);}
			set{_writeMode = value;}
		}

		/// <summary>
		/// Only used internally with remoting.
		/// </summary>
		/// <param name="info">Info</param>
		/// <param name="context">Context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
// ReSharper disable once PossibleNullReferenceException
// ReSharper disable once AccessToModifiedClosure
			var dsType = DataSet.GetType();
// ReSharper disable once AssignNullToNotNullAttribute
// ReSharper disable once PossibleNullReferenceException
// ReSharper disable once AssignNullToNotNullAttribute
			info.AddValue("DataSetType", dsType.AssemblyQualifiedName);
			// WriteMode itself is not stored. After deserialization the instance keeps the default
			// of IgnoreSchema.
			var serializedDataSet = DataUtil.SerializeDataSet(DataSet,  this.WriteMode);

// ReSharper disable once PossibleNullReferenceException
// ReSharper disable once AssignNullToNotNullAttribute
// ReSharper disable once PossibleNullReferenceException
			info.AddValue(dsType.FullName, serializedDataSet, dsType);
		}
	}
}
