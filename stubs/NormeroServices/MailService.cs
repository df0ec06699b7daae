// Stand-in for the maker's mail web service (part of stubs/NormeroServices): a message is created, its
// attachments are added in chunks, then it is sent. Nothing leaves the machine: a sent message is kept
// in the outbox (table MailMessage with its sent date and recipients; attachments in table MailAttachment,
// their bytes in data/mail). The album-share and forgotten-password mails of the other services go there too.
#if NORMERO_SERVICES
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class Mailbox
	{
		private readonly Store _store;

		public Mailbox(Store store)
		{
			_store = store;
		}

		public Table Messages
		{
			get { return _store.Table("MailMessage"); }
		}

		public Table Attachments
		{
			get { return _store.Table("MailAttachment"); }
		}

		public string AttachmentFile(int attachmentId)
		{
			return Path.Combine(_store.Folder("mail"), "attachment-" + attachmentId + ".bin");
		}

		public int Create(string from, string subject, string body)
		{
			int id = Messages.Insert(Row.New("MailMessage", "From", from, "Subject", subject, "Body", body, "DateCreated", DateTime.Now));
			Messages.Save();
			return id;
		}

		public void Send(int messageId, string[] to)
		{
			XElement message = Messages.Find(messageId);
			if (message == null)
				throw SoapFault.Client("There is no message " + messageId + ".");
			if (to == null || to.Length == 0)
				throw SoapFault.Client("The message has no recipient.");
			Row.Set(message, "To", string.Join("; ", to));
			Row.Set(message, "DateSent", DateTime.Now);
			Messages.Save();
			Console.WriteLine("mail {0} sent to {1}: {2}", messageId, string.Join("; ", to), Row.Get(message, "Subject"));
		}

		public int Send(string from, string[] to, string subject, string body)
		{
			int id = Create(from, subject, body);
			Send(id, to);
			return id;
		}
	}

	public sealed class MailService
	{
		private const string Ns = "http://services.example/PhotoServices/Mail/";
		private readonly Mailbox _mailbox;

		public MailService(Mailbox mailbox)
		{
			_mailbox = mailbox;
		}

		public void Register(Dispatcher dispatcher)
		{
			dispatcher.Add(Ns + "CreateMessage", CreateMessage);
			dispatcher.Add(Ns + "AddAttachment", AddAttachment);
			dispatcher.Add(Ns + "AddAttachmentData", AddAttachmentData);
			dispatcher.Add(Ns + "SendMessage", SendMessage);
		}

		private XElement CreateMessage(SoapCall call)
		{
			return call.Result(_mailbox.Create(call.Text("from"), call.Text("subject"), call.Text("body")));
		}

		private XElement AddAttachment(SoapCall call)
		{
			int messageId = call.Int("messageID");
			if (_mailbox.Messages.Find(messageId) == null)
				throw SoapFault.Client("There is no message " + messageId + ".");
			int id = _mailbox.Attachments.Insert(Row.New("MailAttachment", "idMailMessage", messageId, "Name", call.Text("name"), "Length", call.Long("length")));
			_mailbox.Attachments.Save();
			File.WriteAllBytes(_mailbox.AttachmentFile(id), new byte[0]);
			return call.Result(id);
		}

		/// <summary>
		/// The chunks come in order, the first one starting the attachment's bytes.
		/// </summary>
		private XElement AddAttachmentData(SoapCall call)
		{
			int id = call.Int("attachmentID");
			if (_mailbox.Attachments.Find(id) == null)
				throw SoapFault.Client("There is no attachment " + id + ".");
			byte[] data = call.Bytes("data") ?? new byte[0];
			using (FileStream file = new FileStream(_mailbox.AttachmentFile(id), call.Int("chunk") == 0 ? FileMode.Create : FileMode.Append))
			{
				file.Write(data, 0, data.Length);
			}
			return call.Void();
		}

		private XElement SendMessage(SoapCall call)
		{
			_mailbox.Send(call.Int("messageID"), call.Items("to").Where(s => !string.IsNullOrEmpty(s)).ToArray());
			return call.Void();
		}
	}
}
#endif
