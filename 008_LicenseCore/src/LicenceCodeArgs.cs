/*
 * Assembly-internal event arguments that carry a licence code string to handlers.
 */
using System;

namespace LicenseCore {
    class LicenceCodeArgs: EventArgs {
        public string LicenceCode;

        internal LicenceCodeArgs(string licCode) {
            LicenceCode = licCode;
        }
    }
}
