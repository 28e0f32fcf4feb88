using System;
using System.Security.Cryptography;
using System.Text;

namespace LicenseCore
{
	/// <summary>
	/// Checks the service's RSA signature on a signed result with the public key it is built from.
	/// It holds no private key and cannot sign.
	/// </summary>
	internal class CryptGenerator
	{
		private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

		internal CryptGenerator(string publicKeyXml)
		{
			rsa.FromXmlString(publicKeyXml);
		}

		/// <summary>
		/// Sign is the Base64 SHA1 RSA signature of the item's serialized text with Sign left
		/// empty. A null or malformed Sign throws; Sign is put back either way.
		/// </summary>
		internal Boolean Verify(ISignable item)
		{
			string sign = item.Sign;
			try
			{
				item.Sign = null;
				byte[] data = Encoding.UTF8.GetBytes(StringSerializer.GetString(item));
				return rsa.VerifyData(data, new SHA1CryptoServiceProvider(), Convert.FromBase64String(sign));
			}
			finally
			{
				item.Sign = sign;
			}
		}
	}
}
