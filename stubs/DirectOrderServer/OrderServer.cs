// Stand-in for the in-store order server (part of stubs/DirectOrderServer): the remote object the program's
// DirectOrderClient talks to (Normero.POS.IDirectOrderServer). A session is opened for each order; the photo
// files it is sent are kept in the session's folder (data/sessions/<id>) under new names, which the program
// writes into its order; the order submitted moves that folder to data/orders/<number> with the order and
// its photos as the program's own order files (order.tof, photos.tof: the data sets as DiffGrams), and its
// number is the confirmation. A session ended without an order is removed with its files.
#if DIRECT_ORDER_SERVER
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Normero.POS;

namespace DirectOrderServer
{
	public sealed class OrderServer : MarshalByRefObject, IDirectOrderServer
	{
		private readonly object _sync = new object();
		private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
		public readonly string Root;

		private sealed class Session
		{
			public string ClientId;
			public string Folder;
			public int FileCount;
		}

		public OrderServer(string root)
		{
			Root = root;
			Directory.CreateDirectory(Path.Combine(root, "orders"));
		}

		/// <summary>
		/// The server object lives as long as the program: no lease ends it.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public ServerStatus GetStatus()
		{
			return ServerStatus.Ready;
		}

		public InitiateSessionResponse InitiateSession(InitiateSessionRequest request)
		{
			Session session = new Session();
			session.ClientId = request.ClientId;
			string id = Guid.NewGuid().ToString("N");
			session.Folder = Path.Combine(Root, "sessions", id);
			Directory.CreateDirectory(session.Folder);
			lock (_sync)
			{
				_sessions.Add(id, session);
			}
			Console.WriteLine("session {0} opened for {1}", id, request.ClientId);

			InitiateSessionResponse response = new InitiateSessionResponse();
			response.SessionId = id;
			return response;
		}

		/// <summary>
		/// Keeps the file in the session's folder; the name answered is its name there (a JPEG gets
		/// .jpg).
		/// </summary>
		public SendFileResponse SendFile(SendFileRequest request)
		{
			Session session = Find(request.SessionId);
			byte[] content = request.Content ?? new byte[0];
			string name;
			lock (_sync)
			{
				session.FileCount++;
				bool jpeg = content.Length > 2 && content[0] == 0xFF && content[1] == 0xD8;
				name = "photo-" + session.FileCount + (jpeg ? ".jpg" : ".bin");
			}
			File.WriteAllBytes(Path.Combine(session.Folder, name), content);
			Console.WriteLine("session {0}: file {1} ({2} bytes)", request.SessionId, name, content.Length);

			SendFileResponse response = new SendFileResponse();
			response.FileName = name;
			return response;
		}

		/// <summary>
		/// The order takes the next number; its folder holds the session's files and the order files.
		/// </summary>
		public SubmitDirectOrderResponse SubmitDirectOrder(SubmitDirectOrderRequest request)
		{
			Session session = Find(request.SessionId);
			if (request.OrderData == null || request.OrderData.Order.Count == 0)
				throw new ArgumentException("The order has no Order row.");

			string number;
			string folder;
			lock (_sync)
			{
				int last = Directory.GetDirectories(Path.Combine(Root, "orders"))
					.Select(d => { int n; return int.TryParse(Path.GetFileName(d), out n) ? n : 0; })
					.DefaultIfEmpty(0).Max();
				number = (last + 1).ToString("D6");
				folder = Path.Combine(Root, "orders", number);
				Directory.Move(session.Folder, folder);
				session.Folder = null;
			}
			request.OrderData.WriteXml(Path.Combine(folder, "order.tof"), XmlWriteMode.DiffGram);
			(request.PhotoData ?? new Normero.Lab.Entity.PhotoDataSet()).WriteXml(Path.Combine(folder, "photos.tof"), XmlWriteMode.DiffGram);
			Console.WriteLine("session {0}: order {1} kept, {2} lines, from {3}", request.SessionId, number, request.OrderData.OrderLineItem.Count, session.ClientId);

			SubmitDirectOrderResponse response = new SubmitDirectOrderResponse();
			response.Confirmation = number;
			return response;
		}

		public EndSessionResponse EndSession(EndSessionRequest request)
		{
			Session session = Find(request.SessionId);
			lock (_sync)
			{
				_sessions.Remove(request.SessionId);
			}
			if (session.Folder != null && Directory.Exists(session.Folder))
				Directory.Delete(session.Folder, true);
			Console.WriteLine("session {0} ended", request.SessionId);
			return new EndSessionResponse();
		}

		private Session Find(string sessionId)
		{
			lock (_sync)
			{
				Session session;
				if (sessionId == null || !_sessions.TryGetValue(sessionId, out session))
					throw new ArgumentException("There is no session " + sessionId + ".");
				return session;
			}
		}
	}
}
#endif
