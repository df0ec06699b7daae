using System.IO;
using Normero.PhotoFinale.Base;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	public class AddressBookStoreTests
	{
		[Fact]
		public void KeepsAddressesInItsFile()
		{
			string file = Path.Combine(TestPhotos.NewDirectory("addresses"), "AddressBook.txt");
			AddressBookStore book = new AddressBookStore(file);
			book.Add("Zoe Smith", "zoe@example.com");
			book.Add("Adam Jones", "adam@example.com");
			book.Save();

			AddressBookStore reread = new AddressBookStore(file);
			Assert.Equal(2, reread.Items.Count);
			int adam = reread.Find("Adam Jones", "adam@example.com");
			Assert.True(adam >= 0);
			reread.Set(adam, "Adam Jones", "adam.jones@example.com");
			reread.Remove("Zoe Smith", "zoe@example.com");
			reread.Save();

			AddressBookStore last = new AddressBookStore(file);
			Assert.True(last.Exists("Adam Jones", "adam.jones@example.com"));
			Assert.False(last.Exists("Zoe Smith", "zoe@example.com"));
		}

		/// <summary>
		/// A save that cannot write the file fails, so the address dialog can say so.
		/// </summary>
		[Fact]
		public void ASaveThatCannotWriteFails()
		{
			string file = Path.Combine(TestPhotos.NewDirectory("addresses"), "gone", "AddressBook.txt");
			AddressBookStore book = new AddressBookStore(file);
			book.Add("Zoe Smith", "zoe@example.com");

			Assert.ThrowsAny<IOException>(() => book.Save());
		}

		/// <summary>
		/// The file is plain text that may be edited by hand; a record written twice is read once,
		/// and the records after it are still read.
		/// </summary>
		[Fact]
		public void ARecordWrittenTwiceKeepsTheRecordsAfterIt()
		{
			string file = Path.Combine(TestPhotos.NewDirectory("addresses"), "AddressBook.txt");
			File.WriteAllLines(file, new[]
			{
				"Name: Adam Jones",
				"E-Mail: adam@example.com",
				"Name: Adam Jones",
				"E-Mail: adam@example.com",
				"Name: Zoe Smith",
				"E-Mail: zoe@example.com",
			});

			AddressBookStore book = new AddressBookStore(file);
			Assert.Equal(2, book.Items.Count);
			Assert.True(book.Exists("Adam Jones", "adam@example.com"));
			Assert.True(book.Exists("Zoe Smith", "zoe@example.com"));
		}
	}
}
