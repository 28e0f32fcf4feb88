/*
 * Wraps RijndaelManaged for hex conversion, key generation and CBC string encryption with zero
 * padding. RijndaelPrivateKey creates a random IV on first use, hex-encodes it and keeps it in a
 * static field for the life of the process. RijndaelPublicKey decodes such a hex value as the IV
 * and returns a newly generated key. Encryption and decryption must be given the same key and IV.
 * Text is written as UTF-8, and decryption removes the zero padding by trimming trailing NUL
 * characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;
using System.Text;

namespace AlsaTro.Authentication
{
    public static class RijndaelHelper
    {
        /// <summary>
        /// Holds the cached hex IV; it is null until the first RijndaelPrivateKey call.
        /// </summary>
        private static string _rijndael_internal_memory = null;
        public static string RijndaelPrivateKey()
        {
            string key = _rijndael_internal_memory;

            if (!string.IsNullOrEmpty(key))
                return key;

            // Only the IV is generated here. KeySize 256 does not change it, so with the default
            // 128-bit block the value has 32 hex characters.
            key = _rijndael_internal_memory = RijndaelIV();
            return key;
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, so {0x0A, 0xFF} becomes "0AFF".
        /// </summary>
        public static string byteToHex(byte[] input)
        {
            StringBuilder _str = new StringBuilder(input.Length * 2);

            foreach (byte _i in input)
                _str.AppendFormat("{0:x2}", _i);

            return _str.ToString().ToUpper();
        }

        public static byte[] hexToByte(string input)
        {
            List<byte> _arr = new List<byte>();
            // Removes line breaks so wrapped hex text parses. Any other whitespace is left in and
            // makes byte.Parse throw.
            string _p = input.ToUpper().Replace("\r", "").Replace("\n", "");

            // An odd trailing character is ignored, so "0A1" yields only {0x0A}.
            for (int i = 0; i < _p.Length / 2; i++)
            {
                byte _b = byte.Parse(_p.Substring(i * 2, 2), NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                _arr.Add(_b);
            }

            return _arr.ToArray();
        }

        private static string RijndaelIV()
        {
            using (RijndaelManaged crInstance = new RijndaelManaged())
            {
                crInstance.KeySize = 256;
                crInstance.GenerateIV();
                return byteToHex(crInstance.IV);
            }
        }

        public static string RijndaelPublicKey(string privateKey)
        {
            byte[] privKey = null;
            // Malformed hex throws here, before the try block. Only a decoded IV of the wrong
            // length reaches the catch and returns null.
            byte[] privKeyIV = hexToByte(privateKey);

            try
            {
                using (RijndaelManaged crInstance = new RijndaelManaged())
                {
                    crInstance.IV = privKeyIV;
                    // The generated key is random and does not depend on the IV, so every call
                    // returns a different value.
                    crInstance.GenerateKey();
                    privKey = crInstance.Key;
                    return byteToHex(crInstance.Key);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for an empty or null text, key or IV. The key and IV must
        /// have lengths that RijndaelManaged accepts.
        /// </summary>
        public static byte[] EncryptStringToBytes(string plainText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");

            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");

            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("Key");

            byte[] encrypted;
            // Create an RijndaelManaged object
            // with the specified key and IV.

            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {

                rijAlg.Key = Key;
                rijAlg.IV = IV;
                rijAlg.Mode = CipherMode.CBC;
                // Zero padding fills the last 16-byte block with 0x00, so the ciphertext length is
                // the UTF-8 length rounded up to a multiple of 16; for example, 5 bytes become 16.
                rijAlg.Padding = PaddingMode.Zeros;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // StreamWriter writes UTF-8 without a byte-order mark. Disposing it, and
                        // then the CryptoStream, flushes the final padded block.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                    }

                    // Reads the bytes only after both inner streams are disposed, or the last
                    // block would be missing; MemoryStream.ToArray still works on a closed stream.
                    encrypted = msEncrypt.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        public static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");

            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");

            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("Key");

            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {
                rijAlg.Key = Key;
                rijAlg.IV = IV;
                rijAlg.Mode = System.Security.Cryptography.CipherMode.CBC;
                rijAlg.Padding = PaddingMode.Zeros;

                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
                
                // Gives the block size in bytes (16 by default), used as the chunk size for
                // reading.
                int blockSize = rijAlg.BlockSize / 8;

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        var bytes = ReadFully(csDecrypt, blockSize);
                        // Strips the 0x00 padding, and with it any NUL characters that ended the
                        // original text.
                        return Encoding.UTF8.GetString(bytes).TrimEnd('\0');
                    }
                }
            }

        }

        private static byte[] ReadFully(Stream input, int blockSize)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] buffer = new byte[blockSize];
                int read;
                // Loops until Read returns 0, because a CryptoStream read can return fewer bytes
                // than requested.
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
