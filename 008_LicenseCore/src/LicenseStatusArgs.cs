/*
 * Event data naming the product whose license state changed during validation.
 */
using System;

namespace LicenseCore
{
    class LicenseStatusArgs: EventArgs
    {
        internal string ProjectName;

        internal LicenseStatusArgs(string name)
        {
            ProjectName = name;
        }
    }
}
