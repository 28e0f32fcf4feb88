using System;
using System.Data.Common;

using DataInterfaces.Enums;

namespace DataInterfaces.Data
{
    /// <summary>
    /// Database Interface
    /// </summary>
    public interface IDatabase:IDisposable
    {
        #region [ Common internal methods / objects ]

        /// <summary>
        /// Returns a type of a database
        /// </summary>
        DatabaseConnectionType ConnectionType { get; }
        /// <summary>
        /// Prefix pro použití správného identifikátoru paraleter pro daný přístup
        /// </summary>
        char parameterPrefix { get; }
        /// <summary>
        /// Database connection to execute a command on
        /// </summary>
        DbConnection dbConnection { get;}
        /// <summary>
        /// Database connection transaction to transact a command on
        /// </summary>
        DbTransaction Transaction { get;}
        /// <summary>
        /// Connection string specifying the database
        /// </summary>
        string ConnectionString { get;}
        /// <summary>
        /// Informs if a connection is in transaction mode
        /// </summary>
        bool InTransaction { get; }

        /// <summary>
        /// The Database Object
        /// </summary>
        object DatabaseObject { get; }

        /// <summary>
        /// Metoda pouze otestuje připojení
        /// </summary>
        /// <returns>Výsledek připojení</returns>
        IDataSimpleReturn TestConnection();

        /// <summary>
        /// Vraci command dle typu aktualni databaze
        /// </summary>
        /// <param name="sql">dotaz</param>
        /// <returns>command</returns>
        DbCommand CreateCommand(string sql);

        /// <summary>
        /// metoda, která spouští transakci
        /// </summary>
        /// <returns>výsledek</returns>
        IDataSimpleReturn StartTransaction();

        /// <summary>
        /// Metoda, která potvrzuje databazi
        /// </summary>
        /// <returns>Vysledek potvrzeni</returns>
        IDataSimpleReturn Commit();

        /// <summary>
        /// Metoda, která rusí změny v databázi
        /// </summary>
        /// <returns>Vysledek changes</returns>
        IDataSimpleReturn Rollback();

        #endregion

        #region [ Nativní část ]

        /// <summary>
        /// Metoda, která zpracuje sql command jako vstup o text a vrací DataSimpleReturn
        /// </summary>
        /// <param name="sql">textový prikaz</param>
        /// <returns>Data Simple return</returns>
        IDataSimpleReturn ProcessSQL(string sql);

        /// <summary>
        /// Metoda nad databází, která zpracovává příkaz a vrací jednu hodnotu na řádek a sloupec
        /// </summary>
        /// <param name="sql">textový příkaz</param>
        /// <returns>hodnota scalar</returns>
        IDataConvertor ExecuteScalar(string sql);

        /// <summary>
        /// Safe metoda nad databází, která zpracovává příkaz a převadí na Data object
        /// safe metoda pro práci s parametry
        /// </summary>
        /// <param name="sql">textový příkaz</param>
        /// <param name="dbParams">pole se strukturovanými parametry</param>
        /// <returns>Data Object</returns>
        IDatabaseReader SafeSelectToReader(string sql, IDatabaseParameters dbParams);

        /// <summary>
        /// Safe metoda nad databází, která zpracovává příkaz a převadí na Data object
        /// safe metoda pro práci s parametry
        /// </summary>
        /// <param name="sql">textový příkaz</param>
        /// <param name="limit">limit</param>
        /// <param name="offset">offset</param>
        /// <param name="dbParams">pole se strukturovanými parametry</param>
        /// <returns>Data Object</returns>
        IDatabaseReader SafeSelectToReader(string sql, int limit, int offset, IDatabaseParameters dbParams);

        /// <summary>
        /// Safe metoda nad databází, která zpracovává příkaz a vrací jednu hodnotu na řádek a sloupec
        /// safe metoda pro práci s parametry
        /// </summary>
        /// <param name="sql">textový příkaz</param>
        /// <param name="dbParams">pole se strukturovanými parametry</param>
        /// <returns>hodnota scalar</returns>
        IDataConvertor SafeExecuteScalar(string sql, IDatabaseParameters dbParams);

        /// <summary>
        /// Safe metoda nad databází, která zpracovává příkaz a převadí na Data object
        /// safe method with some default checks
        /// </summary>
        /// <param name="sql">textový příkaz</param>
        /// <param name="dbParams">pole se strukturovanými parametry</param>
        /// <returns>Data Object</returns>
        IDataSimpleReturn SafeProcessSQL(string sql, IDatabaseParameters dbParams);

        /// <summary>
        /// Metoda, která vrací Hodnotový objekt ze zadaného dotazu
        /// safe method with checks
        /// </summary>
        /// <param name="sql">Textový dotaz</param>
        /// <returns>Hodnotový objekt</returns>
        IDatabaseReader SelectToReader(string sql);

        /// <summary>
        /// Metoda pro uzavření připojení database
        /// </summary>
        void Close();

        /// <summary>
        /// Metoda, která vrací parametr pro DB využívající native data-provider
        /// </summary>
        /// <param name="name">název parametru</param>
        /// <param name="type">datový typ v DB</param>
        /// <param name="value">hodnota</param>
        /// <returns>nativní parametr</returns>
        DbParameter CreateParameter(string name, DataValueType type, object value);
        #endregion

        /// <summary>
        /// Takes no explicit type, unlike CreateParameter, which takes a DataValueType.
        /// </summary>
        IDatabaseParameter CreateIDatabaseParameter(string name, object value);

    }
}
