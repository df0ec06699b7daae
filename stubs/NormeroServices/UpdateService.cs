// Stand-in for the maker's application update service (part of stubs/NormeroServices): the program's
// updater reads GET /Update/<application>/manifest.xml, then the files it lists. A version is published by
// PUT of its files to /Update/<application>/<version>/<file> and of the manifest to
// /Update/<application>/manifest.xml (kept under data/update/<application>/), or by putting its files in
// data/update/<application>/<version>/ by hand: without a manifest sent, the one answered offers the highest
// version there, with each file's SHA-1 hash (base64). With none published there is no manifest (404).
#if NORMERO_SERVICES
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace NormeroServices
{
	public sealed class UpdateService
	{
		private const string UpdatePath = "/Update/";
		private readonly Store _store;

		public UpdateService(Store store)
		{
			_store = store;
		}

		/// <summary>
		/// Keeps a manifest or a version's file that is sent; null for other paths.
		/// </summary>
		public HttpResponse Put(HttpRequest request)
		{
			if (!request.Path.StartsWith(UpdatePath, StringComparison.Ordinal))
				return null;
			string[] parts = request.Path.Substring(UpdatePath.Length).Split('/');
			if (!parts.All(IsPlainName) || !((parts.Length == 2 && parts[1] == "manifest.xml") || parts.Length == 3))
				return HttpResponse.Text(404, "Not found: " + request.Path);
			string folder = _store.Folder(new string[] { "update" }.Concat(parts.Take(parts.Length - 1)).ToArray());
			Store.WriteAllBytes(Path.Combine(folder, parts[parts.Length - 1]), request.Body ?? new byte[0]);
			Console.WriteLine("update {0} kept", request.Path);
			return HttpResponse.Text(200, "Kept.");
		}

		private static bool IsPlainName(string name)
		{
			return name.Length > 0 && name != "." && name != ".." && name.IndexOfAny(new char[] { '/', '\\' }) < 0;
		}

		/// <summary>
		/// The manifest or a published file; null for other paths.
		/// </summary>
		public HttpResponse Page(HttpRequest request)
		{
			if (!request.Path.StartsWith(UpdatePath, StringComparison.Ordinal))
				return null;
			string[] parts = request.Path.Substring(UpdatePath.Length).Split('/');
			if (!parts.All(IsPlainName))
				return HttpResponse.Text(404, "Not found: " + request.Path);
			string application = Path.Combine(_store.Root, "update", parts[0]);

			if (parts.Length == 2 && parts[1] == "manifest.xml")
			{
				string sent = Path.Combine(application, "manifest.xml");
				if (File.Exists(sent))
					return new HttpResponse(200, "text/xml; charset=utf-8", File.ReadAllBytes(sent));
				Version version;
				string latest = Directory.Exists(application)
					? Directory.GetDirectories(application).Select(Path.GetFileName)
						.Where(n => Version.TryParse(n, out version))
						.OrderByDescending(n => Version.Parse(n)).FirstOrDefault()
					: null;
				if (latest == null)
					return HttpResponse.Text(404, "No update of " + parts[0] + " is published.");

				XElement files = new XElement("Files");
				using (SHA1 sha = SHA1.Create())
				{
					foreach (string file in Directory.GetFiles(Path.Combine(application, latest)).OrderBy(f => f, StringComparer.Ordinal))
						files.Add(new XElement("File", new XAttribute("Name", Path.GetFileName(file)), new XAttribute("Hash", Convert.ToBase64String(sha.ComputeHash(File.ReadAllBytes(file))))));
				}
				XElement manifest = new XElement("ServerApplicationInfo",
					new XElement("AvailableVersion", latest),
					new XElement("UpdateLocation", "http://" + (request.Header("Host") ?? "localhost") + UpdatePath + parts[0] + "/" + latest + "/"),
					files);
				return new HttpResponse(200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(manifest.ToString()));
			}
			if (parts.Length == 3)
			{
				string file = Path.Combine(application, parts[1], parts[2]);
				if (File.Exists(file))
					return new HttpResponse(200, "application/octet-stream", File.ReadAllBytes(file));
			}
			return HttpResponse.Text(404, "Not found: " + request.Path);
		}
	}
}
#endif
