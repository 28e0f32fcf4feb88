/*
 * Declares a byte-array-to-string delegate and a short-backed enum choosing a fixed or a per-user
 * database login.
 */
using System.Runtime.CompilerServices;

namespace WebControl.treeView
{
    public delegate string HashMethodTransportDelegate(byte[] input);
}

namespace WebControl.treeView.authentication
{
    public enum ws_authentication_method : short
    {
        use_fixed_db_user = 0,
        use_db_user = 1,
    }
}
