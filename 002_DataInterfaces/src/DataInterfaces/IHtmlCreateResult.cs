using System;
using System.Web;
using System.Collections.Generic;

namespace DataInterfaces
{
    /// <summary>
    /// třída pro předávání informací o vytvoření html
    /// </summary>
    public interface IHtmlCreateResult
    {
        /// <summary>
        /// html, které bylo vytvořeno a které se vráti jako strom elementu "result"
        /// </summary>
        string html { get; set; }

        /// <summary>
        /// prvek: název skriptu
        /// hodnota: kód, který má být na dané stránce umístěn
        /// jako klíč existuje 
        /// body - uvnitř body elementu
        /// bodyStart - na začátek elementu body
        /// bodyEnd - na konec elementu body
        /// js - uvnitř js 
        /// jsStart - na začátek elementu js
        /// jsEnd - na konec elementu js
        /// </summary>
        List<KeyValuePair<string, string>> code { get; set; }

        /// <summary>
        /// pokud existuje, tak zde
        /// </summary>
        System.Exception error { get; set; }

        /// <summary>
        /// metoda pro jednoduché přidání klíče + CODE do této instance
        /// pokud se klíč najde i více, tak je odstraněn
        /// nakonec je přidáván
        /// </summary>
        /// <param name="key">klíč</param>
        /// <param name="code">CODE</param>
        void AddCode(string key, string code);

        /// <summary>
        /// metoda pro jednoduché přidání klíče + CODE do této instance
        /// kdy pokud existuje klíč, aktuální string je doplněn o string code i pokud už obsahuje string code
        /// </summary>
        /// <param name="key">klíč</param>
        /// <param name="code">CODE</param>
        void ChainCode(string key, string code);
    }
}
