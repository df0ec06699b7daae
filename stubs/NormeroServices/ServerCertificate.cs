// Stand-in for the maker's web servers (part of stubs/NormeroServices): the certificate of the HTTPS side,
// self-signed for "localhost", made on the first start and kept in the data folder (localhost.pfx with its
// key, localhost.pem for a client to trust).
#if NORMERO_SERVICES
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MonoX509 = Mono.Security.X509;

namespace NormeroServices
{
	public static class ServerCertificate
	{
		public const string PfxFileName = "localhost.pfx";
		public const string PemFileName = "localhost.pem";
		private const string Password = "localhost";

		public static X509Certificate2 LoadOrCreate(string folder)
		{
			string pfx = Path.Combine(folder, PfxFileName);
			if (!File.Exists(pfx))
				Create(folder);
			return new X509Certificate2(File.ReadAllBytes(pfx), Password);
		}

		private static void Create(string folder)
		{
			Directory.CreateDirectory(folder);
			using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048))
			{
				byte[] serial = new byte[16];
				using (RandomNumberGenerator random = RandomNumberGenerator.Create())
				{
					random.GetBytes(serial);
				}
				serial[0] &= 0x7f;

				MonoX509.X509CertificateBuilder builder = new MonoX509.X509CertificateBuilder(3);
				builder.SerialNumber = serial;
				builder.IssuerName = "CN=localhost";
				builder.SubjectName = "CN=localhost";
				builder.SubjectPublicKey = key;
				builder.NotBefore = DateTime.UtcNow.AddDays(-1);
				builder.NotAfter = DateTime.UtcNow.AddYears(20);
				builder.Hash = "SHA256";
				builder.Extensions.Add(new MonoX509.Extensions.SubjectAltNameExtension(null, new string[] { "localhost" }, new string[] { "127.0.0.1" }, null));
				byte[] certificate = builder.Sign(key);

				MonoX509.PKCS12 store = new MonoX509.PKCS12();
				store.Password = Password;
				store.AddCertificate(new MonoX509.X509Certificate(certificate));
				store.AddPkcs8ShroudedKeyBag(key);
				Store.WriteAllBytes(Path.Combine(folder, PfxFileName), store.GetBytes());

				StringBuilder pem = new StringBuilder("-----BEGIN CERTIFICATE-----\n");
				pem.Append(Convert.ToBase64String(certificate, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n"));
				pem.Append("\n-----END CERTIFICATE-----\n");
				Store.WriteAllBytes(Path.Combine(folder, PemFileName), Encoding.ASCII.GetBytes(pem.ToString()));
			}
		}
	}
}
#endif
