using System;
using System.Web;

namespace DataInterfaces.Data
{
    /// <summary>
    /// datová reprezentace sloupce
    /// </summary>
    public interface IReaderColumn
    {
        /// <summary>
        /// index sloupce
        /// </summary>
        int index { get; set; }
        /// <summary>
        /// jméno sloupce
        /// </summary>
        string name { get; set; }
        /// <summary>
        /// datový typ sloupce
        /// </summary>
        string type { get; set; }
        /// <summary>
        /// datový typ dle struktury .NET Frameworku
        /// </summary>
        TypeCode columnTypeCode { get; set; }
        /// <summary>
        /// Vratí jednotné sjednocené jméno vhodné pro lineární serché 
        /// V ostatních případech se chová tragicky a je třeba použít HashTable
        /// </summary>
        /// <returns>jednotné jméno</returns>
        string GetUnifiedName();
        /// <summary>
        /// Pokud existuje lze nastavit tagovaný objekt pro další práci
        /// </summary>
        object Tag { get; set; }
    }
}
