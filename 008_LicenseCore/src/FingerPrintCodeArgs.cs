/*
 * Event arguments carrying a fingerprint code string, constructed only within this assembly.
 */
using System;

namespace LicenseCore {
    public class FingerPrintCodeArgs : EventArgs {
        public string FingerPrintCode;

        internal FingerPrintCodeArgs(string fingerPrint) {
            FingerPrintCode = fingerPrint;
        }
    }
}
