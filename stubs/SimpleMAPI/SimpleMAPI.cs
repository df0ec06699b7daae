// Stand-in for Simple MAPI (the SimpleMAPI declarations of mapi32.dll and the mail client behind
// them; there is no MAPI mail client here): a session is opened at once, and each message handed
// to MAPISendMail is "sent" by writing it into a new folder "Message N" under the folder that the
// environment variable PF_MAIL_FOLDER names (by default "PhotoFinale Mail" in the temporary
// folder): message.txt with its sender, recipients, subject and text, and a copy of each
// attachment under its file name. The client shows no dialog; a message given with MAPI_DIALOG is
// sent as it stands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Normero.PhotoFinale
{
	public class SimpleMAPI
	{
		/// <summary>
		/// The environment variable naming the folder that receives the messages sent.
		/// </summary>
		public const string MailFolderSetting = "PF_MAIL_FOLDER";

		public const int SUCCESS = 0;
		public const int MAPI_E_LOGIN_FAILURE = 3;
		public const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;
		public const int MAPI_E_ATTACHMENT_WRITE_FAILURE = 13;
		public const int MAPI_E_UNKNOWN_RECIPIENT = 14;
		public const int MAPI_E_BAD_RECIPTYPE = 15;
		public const int MAPI_E_INVALID_SESSION = 19;

		public const int MAPI_LOGON_UI = 0x1;
		public const int MAPI_DIALOG = 0x8;

		public const int MAPI_TO = 1;
		public const int MAPI_CC = 2;
		public const int MAPI_BCC = 3;

		public struct MapiRecipDesc
		{
			public int Reserved;
			public int RecipClass;
			public string szName;
			public string szAddress;
			public int cbEID;
			public byte[] lpEID;
		}

		public struct MapiFileDesc
		{
			public int Reserved;
			public int Flags;
			public int nPosition;
			public string szPathName;
			public string szFileName;
			public object lpFileType;
		}

		public struct MapiMessage
		{
			public int Reserved;
			public string szSubject;
			public string szNoteText;
			public string szMessageType;
			public string szDateReceived;
			public string szConversationID;
			public int Flags;
			public MapiRecipDesc[] lpOriginator;
			public int nRecipCount;
			public MapiRecipDesc[] lpRecips;
			public int nFileCount;
			public MapiFileDesc[] lpFiles;
		}

		private static readonly List<int> _sessions = new List<int>();
		private static int _lastSession;

		/// <summary>
		/// The folder that receives the messages sent.
		/// </summary>
		public static string MailFolder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(MailFolderSetting);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "PhotoFinale Mail") : folder;
			}
		}

		/// <summary>
		/// Opens a session of the mail client; fails when its mail folder can't be made.
		/// </summary>
		public static int MAPILogon(int ulUIParam, string lpszProfileName, string lpszPassword, int flFlags, int ulReserved, out int lplhSession)
		{
			lplhSession = 0;
			try
			{
				Directory.CreateDirectory(MailFolder);
			}
			catch (Exception)
			{
				return MAPI_E_LOGIN_FAILURE;
			}
			lock (_sessions)
			{
				lplhSession = ++_lastSession;
				_sessions.Add(lplhSession);
			}
			return SUCCESS;
		}

		public static int MAPILogoff(int lhSession, int ulUIParam, int flFlags, int ulReserved)
		{
			lock (_sessions)
			{
				return _sessions.Remove(lhSession) ? SUCCESS : MAPI_E_INVALID_SESSION;
			}
		}

		/// <summary>
		/// Sends the message: writes it, with its attachments, into the next "Message N" folder.
		/// </summary>
		public static int MAPISendMail(int lhSession, int ulUIParam, MapiMessage lpMessage, int flFlags, int ulReserved)
		{
			lock (_sessions)
			{
				if (!_sessions.Contains(lhSession))
					return MAPI_E_INVALID_SESSION;
			}

			int recipientCount = lpMessage.lpRecips == null ? 0 : Math.Min(lpMessage.nRecipCount, lpMessage.lpRecips.Length);
			if (recipientCount == 0)
				return MAPI_E_UNKNOWN_RECIPIENT;
			int fileCount = lpMessage.lpFiles == null ? 0 : Math.Min(lpMessage.nFileCount, lpMessage.lpFiles.Length);

			StringBuilder text = new StringBuilder();
			if (lpMessage.lpOriginator != null && lpMessage.lpOriginator.Length > 0)
				text.AppendLine("From: " + Recipient(lpMessage.lpOriginator[0]));
			for (int i = 0; i < recipientCount; i++)
			{
				MapiRecipDesc recipient = lpMessage.lpRecips[i];
				string header;
				switch (recipient.RecipClass)
				{
					case MAPI_TO:
						header = "To";
						break;
					case MAPI_CC:
						header = "Cc";
						break;
					case MAPI_BCC:
						header = "Bcc";
						break;
					default:
						return MAPI_E_BAD_RECIPTYPE;
				}
				if (string.IsNullOrEmpty(recipient.szAddress) && string.IsNullOrEmpty(recipient.szName))
					return MAPI_E_UNKNOWN_RECIPIENT;
				text.AppendLine(header + ": " + Recipient(recipient));
			}
			text.AppendLine("Subject: " + lpMessage.szSubject);
			text.AppendLine("Date: " + DateTime.Now.ToString("R"));

			List<string> attachmentNames = new List<string>();
			for (int i = 0; i < fileCount; i++)
			{
				MapiFileDesc file = lpMessage.lpFiles[i];
				if (string.IsNullOrEmpty(file.szPathName) || !File.Exists(file.szPathName))
					return MAPI_E_ATTACHMENT_NOT_FOUND;
				string name = string.IsNullOrEmpty(file.szFileName) ? Path.GetFileName(file.szPathName) : file.szFileName;
				text.AppendLine("Attachment: " + name);
				attachmentNames.Add(name);
			}
			text.AppendLine();
			text.Append(lpMessage.szNoteText);

			string folder;
			try
			{
				folder = NextMessageFolder();
				for (int i = 0; i < fileCount; i++)
					File.Copy(lpMessage.lpFiles[i].szPathName, Path.Combine(folder, attachmentNames[i]), true);
				File.WriteAllText(Path.Combine(folder, "message.txt"), text.ToString());
			}
			catch (Exception)
			{
				return MAPI_E_ATTACHMENT_WRITE_FAILURE;
			}
			return SUCCESS;
		}

		/// <summary>
		/// "Name &lt;address&gt;", the address without its type ("SMTP:").
		/// </summary>
		private static string Recipient(MapiRecipDesc recipient)
		{
			string address = recipient.szAddress ?? "";
			int colon = address.IndexOf(':');
			if (colon >= 0)
				address = address.Substring(colon + 1);
			if (string.IsNullOrEmpty(recipient.szName) || recipient.szName == address)
				return address;
			return recipient.szName + " <" + address + ">";
		}

		/// <summary>
		/// Makes the next "Message N" folder not yet taken.
		/// </summary>
		private static string NextMessageFolder()
		{
			lock (_sessions)
			{
				int n = 1;
				while (Directory.Exists(Path.Combine(MailFolder, "Message " + n)))
					n++;
				string folder = Path.Combine(MailFolder, "Message " + n);
				Directory.CreateDirectory(folder);
				return folder;
			}
		}
	}
}
