using System;
using System.Data.Common;
using DataInterfaces.Enums;

namespace DataInterfaces.Data
{
    /// <summary>
    /// kolekcé parametrů
    /// </summary>
    public interface IDatabaseParameters:ICloneable
    {
        /// <summary>
        /// list objektu
        /// </summary>
        IDatabaseParameter[] list { get; }
        /// <summary>
        /// metoda která vrací jeden konkrétní parametr daného jména
        /// </summary>
        /// <param name="name">jméno parametru</param>
        /// <returns>parametr</returns>
        IDatabaseParameter GetParameter(string name);
        /// <summary>
        /// metoda pro přidání parametru do kolekce, existuje již parametr stejného jména, provádí se update parametru
        /// </summary>
        /// <param name="param">parametr, který se přidává</param>
        void AddParameter(IDatabaseParameter param);
        /// <summary>
        /// metoda pro autokonverzi přidání a vytvoření parametru v jedné metodě
        /// </summary>
        /// <param name="name">jméno</param>
        /// <param name="type">typ</param>
        /// <param name="value">hodnota</param>
        void AddParameter(string name, DataValueType type, object value);
        /// <summary>
        /// přidá uživatelský parametr k aktuálním, pokud již existuje nastavi se pouze implicitní datové typy a default hodnota v panametru
        /// </summary>
        /// <param name="parameter">uživatelský paremetr</param>
        void CollectParameter(IDatabaseParameter parameter, bool replace);
        /// <summary>
        /// metoda pro jednoduché přidávání parametrů, typ je detekován z hodnoty
        /// </summary>
        /// <param name="name">jméno parametru</param>
        /// <param name="value">hodnota parametru</param>
        void CollectParameter(string name, object value);
        /// <summary>
        /// vybrané vlastnosti typu od uživatele se kopírují do existujícího typu
        /// </summary>
        /// <param name="parameter">uživatelský typ</param>
        /// <param name="replaceType">jestli se má nahrazovat typ z uživatelského typu</param>
        /// <param name="replaceValue">jestli se má nahrazovat hodnota z uživatelského typu</param>
        void CollectParameter(IDatabaseParameter parameter, bool replaceType, bool replaceValue);
        /// <summary>
        /// přidá neznámý uživatelský parametr k aktuálním, pokud jej nemá definován, pokud již existuje nastavi se pouze implicitní datové typy a default hodnota v panametru
        /// </summary>
        /// <param name="name">jméno parametru</param>
        /// <param name="type">type parametru</param>
        /// <param name="value">hodnota</param>
        /// <param name="replaceType">jestli se má nahrazovat typ z uživatelského typu</param>
        /// <param name="replaceValue">jestli se má nahrazovat hodnota z uživatelského typu</param>
        void CollectParameter(string name, DataValueType type, object value, bool replaceType, bool replaceValue);
        /// <summary>
        /// metoda, která vybere jen parametry zadaní v poli jejich jmen
        /// </summary>
        /// <param name="parameters">pole jmen parametrů</param>
        /// <returns>výběr konkrétních nastavených parametrů</returns>
        IDatabaseParameters GetSelectedCollection(string[] parameters);
        /// <summary>
        /// zjišťuje, zda v kolekci existuje daný prvek
        /// </summary>
        /// <param name="name">jméno parametru</param>
        /// <returns>true -> pokud existuje</returns>
        bool ContainsKey(string name);
    }
}
