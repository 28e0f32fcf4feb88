using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Security.Cryptography;
using DataInterfaces;

namespace DataInterfaces.Implementations
{
    public static class SupportLibrary
    {
        #region [ Hex and Byte ]
        /// <summary>
        /// převod pole bytů na string / hex reprezentaci
        /// </summary>
        /// <param name="input">pole bytů</param>
        /// <returns>string typu HEX</returns>
        public static string byteToHex(byte[] input)
        {
            StringBuilder retVal = new StringBuilder(input.Length * 2);

            foreach (byte b in input)
            {
                retVal.AppendFormat("{0:x2}", b);
            }

            return retVal.ToString().ToUpper();
        }
        /// <summary>
        /// převod pole heximálních čísel zapsaných do stringu na pole bytů
        /// </summary>
        /// <param name="input">hexový string</param>
        /// <returns>pole bytů</returns>
        public static byte[] hexToByte(string input)
        {
            List<byte> result = new List<byte>();
            // Line breaks are stripped, so hex wrapped across lines still parses. An odd trailing
            // character is ignored, so "ABC" gives the single byte 0xAB. Non-hex characters throw
            // FormatException.
            string data = input.ToUpper().Replace("\r","").Replace("\n","");
            for (int i = 0; i < (data.Length / 2); i++)
            {
                byte tb = byte.Parse(data.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                result.Add(tb);
            }
            return result.ToArray();
        }
        #endregion

        #region [ Rijndael ]
        /// <summary>
        /// Vrací základní privátní klíč pro šifrování Rijndaelem
        /// </summary>
        /// <returns>Privátní klíč</returns>
        public static string RijndaelPrivateKey()
        {
            string key = System.Web.Configuration.WebConfigurationManager.AppSettings["RijndaelPrivateKey"];
            if (!string.IsNullOrEmpty(key))
            {
                return key;
            }

            System.Configuration.Configuration root = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            // The stored value is an IV-sized random value from RijndaelIV: 16 bytes, which is 32
            // hex characters.
            key = RijndaelIV();
            root.AppSettings.Settings.Add("RijndaelPrivateKey", key);
            root.Save();
            return key;
        }

        /// <summary>
        /// generátor pro public key Rijndaela
        /// </summary>
        /// <returns>public key Rijndael</returns>
        public static string RijndaelIV()
        {
            using (RijndaelManaged myRijndael = new RijndaelManaged())
            {
                myRijndael.KeySize = 256;
                myRijndael.GenerateIV();
                return SupportLibrary.byteToHex(myRijndael.IV);
            }
        }

        /// <summary>
        /// generátor pro primary key Rijndaela
        /// </summary>
        /// <param name="privateKey">private</param>
        /// <returns>primary key Rijndael</returns>
        public static string RijndaelKey(string privateKey,out Exception error)
        {
            error = null;
            byte[] privateKetInBytes = SupportLibrary.hexToByte(privateKey);
            try
            {
                using (RijndaelManaged myRijndael = new RijndaelManaged())
                {
                    myRijndael.IV = privateKetInBytes;
                    myRijndael.GenerateKey();
                    byte[] key = myRijndael.Key;
                    return SupportLibrary.byteToHex(myRijndael.Key);
                }
            }
            catch (Exception e)
            {
                error = e;
                return null;
            }
        }

        /// <summary>
        /// Watch the argument order: public_key becomes the Key and private_key becomes the IV in
        /// the byte overload.
        /// </summary>
        public static byte[] EncryptStringToBytes(string plainText, string public_key, string private_key)
        {
            byte[] privateKeyRijndael = SupportLibrary.hexToByte(private_key);
            byte[] publicKeyRijndael = SupportLibrary.hexToByte(public_key);

            return EncryptStringToBytes(plainText, publicKeyRijndael, privateKeyRijndael);
        }

        /// <summary>
        /// šifrovací funkce pro data v poli bytů
        /// </summary>
        /// <param name="plainText">data v poli bytů</param>
        /// <param name="Key">klíč</param>
        /// <param name="IV">CBC</param>
        /// <returns>zašifrovaná data</returns>
        public static byte[] EncryptStringToBytes(string plainText, byte[] Key, byte[] IV)
        {
            // return value
            byte[] encrypted;

            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
            {
                throw new ArgumentNullException("plainText");
            }
            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }
            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("IV");
            }

            // Create an RijndaelManaged object
            // with the specified key and IV.
            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {
                rijAlg.Key = Key;
                rijAlg.IV = IV;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Padding = PaddingMode.Zeros;


                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for encryption.
                using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (System.IO.StreamWriter swEncrypt = new System.IO.StreamWriter(csEncrypt))
                        {

                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                    }
                    // Read after the CryptoStream has been disposed, because only then is the
                    // final padded block flushed into the memory stream.
                    encrypted = msEncrypt.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }
        /// <summary>
        /// funkce, která rozřifruje data Rijndaelem
        /// </summary>
        /// <param name="cipherText">data</param>
        /// <param name="Key">klíč</param>
        /// <param name="IV">CBC</param>
        /// <returns>odšifrovaná data do pole bytů</returns>
        public static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length == 0)
            {
                throw new ArgumentNullException("cipherText");
            }
            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }
            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("IV");
            }

            // Create an RijndaelManaged object
            // with the specified key and IV.
            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {
                rijAlg.Key = Key;
                rijAlg.IV = IV;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Padding = PaddingMode.Zeros;
                // 128 bits divided by 8 gives 16 bytes, which is used as the read buffer size.
                int blockSize = rijAlg.BlockSize / 8;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption.
                using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msEncrypt, decryptor, CryptoStreamMode.Read))
                    {
                        byte[] test = ReadFully(csDecrypt, blockSize);
                        // Trailing NUL characters are trimmed to undo the zero padding, so any NUL
                        // characters genuinely at the end of the plaintext are lost too.
                        // StreamWriter writes UTF-8 by default, which matches this decoding.
                        return System.Text.Encoding.UTF8.GetString(test).TrimEnd((char)0x0);
                    }
                }
            }


        }

        /// <summary>
        /// Reads until Read returns 0, so each pass may return fewer bytes than the buffer holds.
        /// </summary>
        public static byte[] ReadFully(System.IO.Stream input, int blockSize)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                byte[] buffer = new byte[blockSize];
                int read;

                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
        #endregion
    }
}
