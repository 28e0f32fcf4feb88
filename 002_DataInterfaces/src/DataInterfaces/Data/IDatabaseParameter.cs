using System;
using System.Data.Common;
using DataInterfaces.Enums;

namespace DataInterfaces.Data
{
    /// <summary>
    /// representace parametru pro použití v rámci frameworku
    /// </summary>
    public interface IDatabaseParameter:ICloneable
    {
        /// <summary>
        /// jméno parametru
        /// </summary>
        string name { get; set; }
        /// <summary>
        /// pokud je parametr intervalový, zde definuj jeho hranici
        /// </summary>
        string valueInterval { get; set; }
        /// <summary>
        /// typ parametru
        /// </summary>
        DataValueType type { get; set; }
        /// <summary>
        /// hodnota parametru
        /// </summary>
        object value { get; set; }
        /// <summary>
        /// vrátí hodnotu parametru ve správném typu
        /// v opačném případě se vrací string
        /// </summary>
        /// <returns>hodnota parametru</returns>
        object RequiredTypeValue();
        /// <summary>
        /// převod hodnoty na string
        /// </summary>
        /// <param name="quots">true pokud je string, aby byl obalen quotmarkem</param>
        /// <returns>převedená hodnota</returns>
        string StringValue(bool quots);
        /// <summary>
        /// Vrátí parametr implementace native data-provider
        /// </summary>
        /// <returns>parametr</returns>
        DbParameter CreateParameter();

        /// <summary>
        /// Metoda, která převedé typ dle implementace nativní nebo vlastní datové zdroje
        /// </summary>
        /// <param name="sType">parsovaný typ</param>
        /// <returns>typ dle datové vrstvy frameworku</returns>
        DataValueType DecodeType(string sType);

        /// <summary>
        /// Metoda převedé typ na string dle datové vrstvy frameworku
        /// </summary>
        /// <returns>textové zobrazení typu</returns>
        string convertTypeToString();

        /// <summary>
        /// zkontroluje, zda je hodnota null
        /// </summary>
        bool isNull { get; }

        string Serialize();
        IDatabaseParameter Deserialize(string input);
        /// <summary>
        /// Takes the expected DataValueType, an optional maximum length and a language code as
        /// inputs for checking the value.
        /// </summary>
        string CheckValue(DataValueType type, Nullable<int> max_length, string lang);
    }
}
