/*
 * Checks three Utility helpers that need no shared state: choosing an unused file name, validating
 * a card number with a required digit count, and recognizing a file format by its extension.
 */
using System.IO;
using Normero.PhotoFinale.Utility;
using Xunit;

namespace PhotoFinale.Tests.Base
{
	public class UtilityTests
	{
		[Fact]
		public void AnUnusedFileNameGetsTheNextNumberInBrackets()
		{
			string folder = TestPhotos.NewDirectory("names");
			string path = Path.Combine(folder, "Beach.jpg");
			File.WriteAllText(path, "");
			File.WriteAllText(Path.Combine(folder, "Beach (2).jpg"), "");

			// Beach.jpg and Beach (2).jpg both exist, so the next free name is Beach (3).jpg.
			// Lake.jpg does not exist and comes back unchanged.
			Assert.Equal(Path.Combine(folder, "Beach (3).jpg"), DefaultFile.GetUnusedFileName(path));
			Assert.Equal(Path.Combine(folder, "Lake.jpg"), DefaultFile.GetUnusedFileName(Path.Combine(folder, "Lake.jpg")));
		}

		[Fact]
		public void ACardNumberMustPassTheLuhnCheckWithItsDigits()
		{
			Assert.True(CheckValid.CreditCardNumber("4111 1111 1111 1111", 16));
			Assert.False(CheckValid.CreditCardNumber("4111 1111 1111 1112", 16));
			// The same valid number fails when 15 digits are required, because it has 16.
			Assert.False(CheckValid.CreditCardNumber("4111 1111 1111 1111", 15));
		}

		[Fact]
		public void AnUnknownExtensionIsUnsupported()
		{
			Assert.Equal(ImageFileFormat.Unsupported, FileFormat.FromPath("notes.txt").ImageFileFormat);
			// Extensions match whatever their case, as CLIP.MOV and photo.JPG show.
			Assert.True(FileFormat.FromPath("CLIP.MOV").Video);
			Assert.False(FileFormat.FromPath("photo.JPG").Video);
		}
	}
}
