using System;
using System.Web;

namespace DataInterfaces.Data
{
    /// <summary>
    /// objekt, který převádí data z databáze
    /// </summary>
    public interface IDataObject
    {
        #region [ Členské proměnné a vlastnosti ]
        /// <summary>
        /// sloupce na vhodné indexy
        /// </summary>
        IReaderColumn[] columns { get; set; }
        /// <summary>
        /// parametry sql dotazu, který byl položen
        /// </summary>
        IDatabaseParameter[] parameters { get; set; }
        /// <summary>
        /// data v poli polí
        /// </summary>
        object[][] data { get; set; }
        /// <summary>
        /// případná chyba při získávání dotazu
        /// </summary>
        Exception error { get; }
        /// <summary>
        /// příkaz, který byl spuštěn
        /// </summary>
        string command { get; }
        /// <summary>
        /// informace, zda je obsah datového pole prázdný
        /// </summary>
        bool hasRows { get; }

        /// <summary>
        /// vrátí pole sloupců
        /// </summary>
        string[] names { get; }
        #endregion
        
        #region [ Metody ]

        /// <summary>
        /// získá hodnotu ze zvoleného sloupce
        /// </summary>
        /// <param name="rowIndex">index řádku</param>
        /// <param name="columnName">název sloupce</param>
        /// <returns>získaná hodnota</returns>
        IDataConvertor GetValue(int rowIndex, string columnName);

        /// <summary>
        /// získá hodnotu ze zvoleného sloupce
        /// </summary>
        /// <param name="rowIndex">index řádku</param>
        /// <param name="columnIndex">index sloupce</param>
        /// <returns>získaná hodnota</returns>
        IDataConvertor GetValue(int rowIndex, int columnIndex);

        /// <summary>
        /// zkontroluje, zda data odpovídají datům ze serveru
        /// </summary>
        /// <param name="name">index sloupce</param>
        /// <returns>true pokud sloupec existuje</returns>
        bool ContainsColumn(string name);

        /// <summary>
        /// indexer pro získání řádku
        /// pozor nahlídne se primo do zdrojových dat
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>pole objektu</returns>
        object[] this[int index] { get; set; }
        #endregion
        
    }
}
