/*
 * Checks that a DataSet wrapped in DataSetContainer survives binary serialization: RoundTrip
 * writes the container to memory with BinaryFormatter and reads it back, and the test covers a
 * typed dataset written as a DiffGram and an untyped one written without schema.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Normero.Lab.Entity;
using Normero.Platform.Data;
using Normero.Storage;
using Xunit;

namespace PhotoFinale.Tests.Platform
{
	public class DataSetContainerTests
	{
		private static DataSet RoundTrip(DataSet dataSet, XmlWriteMode writeMode)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, new DataSetContainer(dataSet, writeMode));
			// Rewinds to the start; without it Deserialize would begin reading at the end of the
			// stream.
			stream.Position = 0;
			return ((DataSetContainer)formatter.Deserialize(stream)).DataSet;
		}

		[Fact]
		public void ADataSetIsRestoredFromItsSerializedContainer()
		{
			AlbumDataSet albums = new AlbumDataSet();
			Album.AddAlbumRow(albums, "Sea", "Summer", true, false, false, true, false, false, true);
			AlbumDataSet restored = Assert.IsType<AlbumDataSet>(RoundTrip(albums, XmlWriteMode.DiffGram));
			Assert.Equal("Sea", restored.Album[0].Name);
			Assert.Equal(DataRowState.Added, restored.Album[0].RowState);

			DataSet notes = new DataSet();
			notes.Tables.Add("Note").Columns.Add("Text");
			notes.Tables[0].Rows.Add("Hello");
			Assert.Equal("Hello", RoundTrip(notes, XmlWriteMode.IgnoreSchema).Tables["Note"].Rows[0]["Text"]);
		}
	}
}
