using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using PhotoFinale.Tests.Order;
using PhotoFinale.Tests.Services;
using Xunit;
using static PhotoFinale.Tests.Base.TestPhotos;
using static PhotoFinale.Tests.Share.ShareTestSupport;

namespace PhotoFinale.Tests.Share
{
	/// <summary>
	/// E-mail chosen photos: the e-mail dialog resizes copies of them as chosen and sends them
	/// through the mail program of the computer (Simple MAPI; its stand-in keeps each message in
	/// the folder PF_MAIL_FOLDER names).
	/// </summary>
	public class EmailTests : IDisposable
	{
		private readonly string dir = NewDirectory("email");
		private readonly string mailFolder;

		public EmailTests()
		{
			OrderUser.StartProgramData(dir);
			mailFolder = Path.Combine(dir, "mail");
			Environment.SetEnvironmentVariable("PF_MAIL_FOLDER", mailFolder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PF_MAIL_FOLDER", null);
			Directory.Delete(dir, true);
		}

		private PhotoCollection TwoPhotos()
		{
			PhotoCollection photos = new PhotoCollection();
			photos.Add(new PhotoInfo(Jpeg(dir, "beach.jpg", 1600, 1200, Color.Blue)));
			photos.Add(new PhotoInfo(Jpeg(dir, "tower.jpg", 900, 1500, Color.Red)));
			return photos;
		}

		/// <summary>
		/// Job: the user picks the small size and two recipients, and, asked how to send, chooses
		/// the e-mail program and not to be asked again. The program gets one message to both,
		/// with the text and both photos fitted into 320 x 320; the recipients are remembered.
		/// </summary>
		[Fact]
		public void EmailsTheChosenPhotosResizedThroughTheMailProgram()
		{
			using (EmailPhotos form = new EmailPhotos(TwoPhotos()))
			{
				form.Show();
				Assert.True(DrawsText(OrderUser.Field<Label>(form, "label5")) && DrawsText(OrderUser.Field<Button>(form, "to")));
				OrderUser.Field<TextBox>(form, "recipients").Text = "ann@example.com; bob@example.com";
				OrderUser.Field<TextBox>(form, "message").Text = "Our holiday";
				OrderUser.Field<DataComboBox>(form, "sizes").SelectedIndex = 0;
				using (new Answers(window =>
				{
					EMailSelect select = window as EMailSelect;
					if (select != null)
					{
						OrderUser.Field<RadioButton>(select, "mailProgram").Checked = true;
						OrderUser.Field<CheckBox>(select, "dontAskAgain").Checked = true;
						Click(select, "ok");
					}
				}))
				{
					Click(form, "OK");
				}
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}

			string[] messages = Directory.GetDirectories(mailFolder);
			Assert.Single(messages);
			string text = File.ReadAllText(Path.Combine(messages[0], "message.txt"));
			Assert.Contains("To: ann@example.com", text);
			Assert.Contains("To: bob@example.com", text);
			Assert.Contains("Our holiday", text);
			List<Size> sizes = Directory.GetFiles(messages[0], "*.jpg").OrderBy(f => f).Select(ImageSize).ToList();
			Assert.Equal(new[] { new Size(320, 240), new Size(192, 320) }, sizes);

			Assert.False((bool)Config.GetValue("Use Normero Mail"));
			Assert.False((bool)Config.GetValue("Show Mail Select"));
			Assert.Equal("ann@example.com; bob@example.com", (string)Config.GetValue("Last EMail Recipient List"));
		}

		/// <summary>
		/// An address that is no e-mail address is refused: the dialog stays open and nothing is sent,
		/// also when OK is clicked again without a change.
		/// </summary>
		[Fact]
		public void AnInvalidAddressIsRefusedAndNothingSent()
		{
			Config.SetValue("Use Normero Mail", false);
			Config.SetValue("Show Mail Select", false);
			using (EmailPhotos form = new EmailPhotos(TwoPhotos()))
			{
				form.Show();
				OrderUser.Field<TextBox>(form, "recipients").Text = "ann@";
				using (Answers answers = new Answers(window => AnswerMessageBox(window, DialogResult.OK)))
				{
					Click(form, "OK");
					Assert.Equal(new[] { "Please enter a valid e-mail address." }, answers.Messages);
					Click(form, "OK");
					Assert.Equal(new[] { "Please enter a valid e-mail address.", "Please enter a valid e-mail address." }, answers.Messages);
				}
				Assert.True(form.Visible);
			}
			Assert.False(Directory.Exists(mailFolder) && Directory.GetDirectories(mailFolder).Length > 0);
		}
	}

	/// <summary>
	/// E-mail chosen photos through Photo Finale's mail service (its stand-in keeps the messages).
	/// </summary>
	[Collection("NormeroServices")]
	public class EmailServiceTests : IDisposable
	{
		private readonly NormeroServicesFixture services;
		private readonly string dir = NewDirectory("email-service");

		public EmailServiceTests(NormeroServicesFixture services)
		{
			this.services = services;
			OrderUser.StartProgramData(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Job: with the mail service chosen, the photo goes to the service in the medium size (640
		/// x 480), from the user's address, and the service sends the message to the recipient.
		/// </summary>
		[Fact]
		public void EmailsThePhotoResizedThroughTheMailService()
		{
			Config.SetValue("Use Normero Mail", true);
			Config.SetValue("Show Mail Select", false);
			Config.SetValue("My Name", "Ann Lee");
			Config.SetValue("My EMail Address", "ann.lee@example.com");
			PhotoCollection photos = new PhotoCollection();
			photos.Add(new PhotoInfo(Jpeg(dir, "garden.jpg", 1600, 1200, Color.Green)));
			string mailData = Path.Combine(services.DataFolder, "server", "mail");
			int attachmentsBefore = Directory.Exists(mailData) ? Directory.GetFiles(mailData).Length : 0;

			using (EmailPhotos form = new EmailPhotos(photos))
			{
				form.Show();
				OrderUser.Field<TextBox>(form, "recipients").Text = "bob@example.com";
				using (Answers answers = new Answers(window => AnswerMessageBox(window, DialogResult.OK)))
				{
					Click(form, "OK");
					Assert.Equal(new[] { "Photo E-Mail has been sent." }, answers.Messages);
				}
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}

			// The stand-in's line reaches the test a little after the call has returned.
			OrderUser.WaitFor(() => services.Output.Contains("sent to bob@example.com: New Photos from Ann"), 10);
			Assert.Contains("sent to bob@example.com: New Photos from Ann", services.Output);
			string[] attachments = Directory.GetFiles(mailData).OrderBy(f => File.GetLastWriteTime(f)).ToArray();
			Assert.Equal(attachmentsBefore + 1, attachments.Length);
			Assert.Equal(new Size(640, 480), ImageSize(attachments[attachments.Length - 1]));
		}
	}
}
