// Stand-in for Microsoft.Web.Services3.Security.Tokens.UsernameToken (Web Services Enhancements 3.0, not
// served): a user name and password, sent as a WS-Security UsernameToken with the password as text.

using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Holds a user name, a password and a 16-byte random nonce made per instance, and writes them
	/// as a wsse:UsernameToken with the password as text, the nonce in Base64 and a Created
	/// timestamp.
	/// </summary>
	public class UsernameToken : SecurityToken
	{
		private string _username;
		private string _password;
		private byte[] _nonce;

		public UsernameToken(string username, string password)
		{
			_username = username;
			_password = password;
			_nonce = new byte[16];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(_nonce);
			}
		}

		public string Username
		{
			get { return _username; }
		}

		public string Password
		{
			get { return _password; }
		}

		public override XmlElement GetXml(XmlDocument document)
		{
			XmlElement token = document.CreateElement("wsse", "UsernameToken", WSNamespace.Security);
			XmlAttribute id = document.CreateAttribute("wsu", "Id", WSNamespace.Utility);
			id.Value = Id;
			token.Attributes.Append(id);

			XmlElement username = document.CreateElement("wsse", "Username", WSNamespace.Security);
			username.InnerText = _username;
			token.AppendChild(username);

			XmlElement password = document.CreateElement("wsse", "Password", WSNamespace.Security);
			password.SetAttribute("Type", WSNamespace.PasswordText);
			password.InnerText = _password;
			token.AppendChild(password);

			XmlElement nonce = document.CreateElement("wsse", "Nonce", WSNamespace.Security);
			nonce.InnerText = Convert.ToBase64String(_nonce);
			token.AppendChild(nonce);

			XmlElement created = document.CreateElement("wsu", "Created", WSNamespace.Utility);
			created.InnerText = Created.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
			token.AppendChild(created);

			return token;
		}
	}
}
