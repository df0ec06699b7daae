using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

using Elrora.Licensing.Internal;

namespace Elrora.Licensing
{
	/// <summary>
	/// A licence read from a licence file: its serial number, whether it is a trial, and the limits
	/// it must pass. The file is the maker's only when its XML signature checks with the maker's
	/// public key, which a licensed install carries as the resource named by PublicKeyResourceName.
	/// </summary>
	internal class ExtendedLicense : License
	{
		/// <summary>
		/// The embedded resource holding the maker's RSA public key (RSAKeyValue XML).
		/// </summary>
		public const string PublicKeyResourceName = "Elrora.Licensing.PublicKey.xml";

		private string _serialNumber = string.Empty;
		private bool _isTrial;
		private bool _isSigned;
		private bool _isReadOnly;
		private string _invalidReason;
		private LimitCollection _limits;

		public ExtendedLicense()
		{
			_limits = new LimitCollection(this);
		}

		/// <summary>
		/// Reads a licence file: a License element with serialNumber and trial attributes, its
		/// Limits and an XML signature.
		/// </summary>
		public static ExtendedLicense Load(string path)
		{
			XmlDocument document = new XmlDocument();
			document.PreserveWhitespace = true;
			document.Load(path);

			XmlElement root = document.DocumentElement;
			if (root == null || root.Name != "License")
			{
				throw new ExtendedLicenseException("E_InvalidLicenseFile", new object[] { Path.GetFileName(path) });
			}

			ExtendedLicense license = new ExtendedLicense();
			license._serialNumber = root.GetAttribute("serialNumber");
			license._isTrial = string.Compare(root.GetAttribute("trial"), "true", true) == 0;
			license._isSigned = CheckSignature(document);
			if (!license._isSigned)
			{
				license.InvalidReason = StaticResourceProvider.CurrentProvider.GetString("E_LicenseNotSigned", new object[] { Path.GetFileName(path) });
			}
			if (!license._limits.LoadFromXml(root.SelectSingleNode("Limits")))
			{
				throw new ExtendedLicenseException("E_InvalidXmlForLimits");
			}
			return license;
		}

		public override string LicenseKey
		{
			get { return _serialNumber; }
		}

		public bool IsTrial
		{
			get { return _isTrial; }
		}

		/// <summary>
		/// True when the file's signature checked with the maker's public key.
		/// </summary>
		public bool IsSigned
		{
			get { return _isSigned; }
		}

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
		}

		/// <summary>
		/// Why the licence last failed, set by the limit or check that failed.
		/// </summary>
		public string InvalidReason
		{
			get { return _invalidReason; }
			set { _invalidReason = value; }
		}

		public LimitCollection Limits
		{
			get { return _limits; }
		}

		/// <summary>
		/// A granted licence can no longer be changed.
		/// </summary>
		public void SetReadOnly()
		{
			_isReadOnly = true;
			_limits.SetReadOnly();
		}

		public override void Dispose()
		{
			foreach (Limit limit in _limits)
			{
				limit.Dispose();
			}
		}

		/// <summary>
		/// Checks the document's XML signature with the maker's public key. Without that key (no
		/// such resource in the assembly) or without a signature, nothing checks.
		/// </summary>
		private static bool CheckSignature(XmlDocument document)
		{
			string keyXml = null;
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(PublicKeyResourceName))
			{
				if (stream != null)
				{
					keyXml = new StreamReader(stream).ReadToEnd();
				}
			}
			if (keyXml == null)
			{
				return false;
			}

			XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
			if (signatures.Count != 1)
			{
				return false;
			}

			using (RSA key = RSA.Create())
			{
				key.FromXmlString(keyXml);
				SignedXml signed = new SignedXml(document);
				signed.LoadXml((XmlElement)signatures[0]);
				return signed.CheckSignature(key);
			}
		}
	}
}
