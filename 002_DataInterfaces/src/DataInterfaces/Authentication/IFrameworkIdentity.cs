using System.Web;
using System.Security.Principal;
using DataInterfaces.Data;
using DataInterfaces.Enums;

namespace DataInterfaces.Authentication
{
    /// <summary>
    /// Rozhraní, které definuje IIDentity pro GPF výkonové jádro
    /// </summary>
    public interface IFrameworkIdentity : IIdentity
    {
        /// <summary>
        /// stav uživatelského jména, zda proběhla plná autentikace
        /// </summary>
        bool Authenticated { get; set; }
        /// <summary>
        /// první přihlašovací jméno
        /// </summary>
        string UserName { get; set; }
        /// <summary>
        /// druhé přihlašovací jméno
        /// </summary>
        string UserId { get; set; }
        /// <summary>
        /// heslo ukládající se do adresáře uživatele, ale může být použité pro akci login při startu aplikace
        /// </summary>
        string UserPassword { get; set; }
        /// <summary>
        /// defaultní role přiřazená uživateli, pokud selhat autentikace
        /// </summary>
        string UserRole { get; set; }
        /// <summary>
        /// aktuální role uživatele zobrazovaná při přihlášení (není nutná)
        /// </summary>
        string ActualRole { get; set; }
        /// <summary>
        /// parameters
        /// </summary>
        IDatabaseParameter[] Parameters { get; }
        /// <summary>
        /// real user in the system has wrong login and must be set as other default read-only one
        /// </summary>
        bool UseFixedUser { get; set; }
        /// <summary>
        /// How to use login parameters for identity
        /// </summary>
        DatabaseConnectionType ConnectionType { get; }
        /// <summary>
        /// Which database to use
        /// </summary>
        string ConnectionString { get; }
        
    }
}
