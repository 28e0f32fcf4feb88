using System;
using System.Web;

namespace DataInterfaces.Data
{
    /// <summary>
    /// rozhraní pro definici výstupu ze zavolaných služeb pro komunikaci s databází
    /// </summary>
    public interface IDataSimpleReturn
    {
        /// <summary>
        /// Exception, pokud existuje
        /// </summary>
        Exception error { get; set; }
        /// <summary>
        /// Zpráva ze systému
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Obsahuje vráceni chybu ? 
        /// </summary>
        bool IsError { get; }
        /// <summary>
        /// Kolik zaznamů bylo načteno/změněno
        /// </summary>
        int AffectedRows { get; set; }
        /// <summary>
        /// další objekt, pokud existuje
        /// </summary>
        object Objekt { get; set; }
        /// <summary>
        /// další textový řetězec, pokud je potřeba
        /// </summary>
        string sql { get; set; }
        /// <summary>
        /// další parametry, pokud jsou potřebné
        /// </summary>
        IDatabaseParameter[] parameters { get; set; }
    }
}
