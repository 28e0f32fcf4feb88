/*
 * Collects three machine identifiers from MachineCodeClass into public fields, serializes the
 * object with StringSerializer and wraps the result as UTF-8 Base64 text for transfer.
 * CreateFromCode reverses both steps. Create must run before serializing, or the three fields stay
 * null.
 */
using System;
using System.Management;
using System.Text;

namespace LicenseCore {

    public class FingerPrint {

        public string MachineName;
        public string StrongMachineCode;
        public string LightMachineCode;

        public void Create() {

            LightMachineCode = MachineCodeClass.GetLightMachineCode();
            StrongMachineCode = MachineCodeClass.GetStrongMachineCode();
            MachineName = MachineCodeClass.GetMachineName();
        }

        /// <summary>
        /// Encodes the text's UTF-8 bytes as Base64, so "AB" becomes "QUI=". ConvertFromBase64a is
        /// the exact inverse.
        /// </summary>
        public static string ConvertToBase64a(string text) {
            byte[] wTextBytes = Encoding.UTF8.GetBytes(text);
            return System.Convert.ToBase64String(wTextBytes);

        }

        public static string ConvertFromBase64a(string base64text) {

            byte[] fromBa = System.Convert.FromBase64String(base64text);
            return System.Text.Encoding.UTF8.GetString(fromBa);
        }

        /// <summary>
        /// create the FingerPrint, serialize it with the StringSerializer class and return a base64 string ready to transfer
        /// </summary>
        public static string GetFingerPrintCode() {

            FingerPrint wFingerPrint = new FingerPrint();
            // Fills the fields before serialization; skipping it would serialize nulls.
            wFingerPrint.Create();
            String wFingerprint = StringSerializer.GetString(wFingerPrint);

            return ConvertToBase64a(wFingerprint);
        }

        /// <summary>
        /// create the FingerPrint class from a base64 fingerprint text
        /// </summary>
        public static FingerPrint CreateFromCode(string fingerPrintText) {

            FingerPrint wFingerPrint = null;
            // Bad Base64 or a serializer failure is caught and yields null. A result of another
            // type also yields null through the as cast, so callers get null instead of an
            // exception.
            try {
                string wFingerCode = FingerPrint.ConvertFromBase64a(fingerPrintText);
                wFingerPrint = StringSerializer.GetObject(wFingerCode, typeof(FingerPrint)) as FingerPrint;
            } catch {
                wFingerPrint = null;
            }

            return wFingerPrint;
        }
    }

}
