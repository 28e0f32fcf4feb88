using System;
using System.Security.Principal;
using DataInterfaces.Data;

namespace DataInterfaces.Authentication
{
    /// <summary>
    /// Rozhraní, které definuje IPrincipal pro GPF výkonové jádro
    /// </summary>
    public interface IFrameworkPrincipal : IPrincipal
    {
        /// <summary>
        /// identita
        /// </summary>
        IFrameworkIdentity FrameworkUser { get; set; }
        /// <summary>
        /// ukazatel do databáze
        /// </summary>
        IDatabase Database { get; }
        /// <summary>
        /// pole rolí využitelná u autority
        /// </summary>
        String[] Roles { get; set; }
        /// <summary>
        /// Je uživatel anonymní ?
        /// </summary>
        bool IsDefaultUser { get; }
        /// <summary>
        /// defaultní role
        /// </summary>
        string DefaultRole { get; }
    }
}
