/*
 * Resource contract that adds one editable text value to the common base resource members.
 */
using System.Security;
using System.Security.Principal;
using DataInterfaces.Resource;

namespace AlsaTro.Resouces {
    public interface IGlobalParam : IBase {
        string text {get;set;}
    }
}
