/*
 * Turns a license record into a portable text code and back. GetCode serializes the object to a
 * string with StringSerializer, then Base64-encodes that string's UTF-8 bytes. CreateFromCode
 * reverses both steps to rebuild the object.
 */
using System;
using System.Text;

namespace LicenseCore
{
    public class LicenseCodeClass
    {
        #region Fields
        public string LicenceCode;
        public string ProductName;
        #endregion

        #region Methods

        public static string ConvertToBase64a(string text) {
            byte[] encbuff = System.Text.Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(encbuff);
        }

        public static string ConvertFromBase64a(string base64text) {
            byte[] decbuff = Convert.FromBase64String(base64text); 
            return System.Text.Encoding.UTF8.GetString(decbuff);
        }

        /// <summary>
        /// A null item yields an empty string rather than an exception.
        /// </summary>
        public static string GetCode(LicenseCodeClass item) {
            if (item != null) {
                string xmlCode = StringSerializer.GetString(item);
		        return ConvertToBase64a(xmlCode);
            } else {
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns null for null or empty input. Any decoding or deserialization failure becomes a
        /// generic Exception, and the original error is discarded.
        /// </summary>
        public static LicenseCodeClass CreateFromCode(string licenceCryptedCode)
        {
            if (String.IsNullOrEmpty(licenceCryptedCode))
            {
                return null;
            }

            LicenseCodeClass item = null;
            try
            {
                string xmlText = ConvertFromBase64a(licenceCryptedCode);
                // The as cast yields null instead of throwing when the deserialized object is not
                // a LicenseCodeClass.
                item = StringSerializer.GetObject(xmlText, typeof(LicenseCodeClass)) as LicenseCodeClass;                
            }
            catch
            {
                throw new Exception("Invalid license code.");
            }
            return item;
        }
        #endregion
    }
}
