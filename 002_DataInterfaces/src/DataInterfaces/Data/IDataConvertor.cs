using System;

namespace DataInterfaces.Data
{
    /// <summary>
    /// převodník datatypů z neznámého object typu na další datatypy - null-safe
    /// </summary>
    public interface IDataConvertor
    {
        /// <summary>
        /// Exception
        /// </summary>
        Exception error { get; set; }
        /// <summary>
        /// vrátí datum null / datum
        /// </summary>
        DateTime? asNaDateTime { get; }
        /// <summary>
        /// vrátí string / empty
        /// </summary>
        string asString { get; }
        /// <summary>
        /// DataObject.GetValue returns this type for missing values as well as found ones, with the
        /// exception stored in error, so check error before trusting the value.
        /// </summary>
        string asXMLSafe { get; }
        /// <summary>
        /// vrátí string dbNull(NULL) / hodnota
        /// </summary>
        string asNullString { get; }
        /// <summary>
        /// true pokud je hodnota nulová
        /// </summary>
        bool isNull { get; }
        /// <summary>
        /// vrátí byte[]
        /// </summary>
        byte[] asBytes { get; }
        /// <summary>
        /// vrátí 0 / integer
        /// </summary>
        int asInteger { get; }
        /// <summary>
        /// vrací long / 0
        /// </summary>
        long asLong { get; }
        /// <summary>
        /// vrátí null / integer
        /// </summary>
        Nullable<int> asNaInt { get; }
        /// <summary>
        /// vrátí 0 / double
        /// </summary>
        double asDouble { get; }
        /// <summary>
        /// vrátí null / double
        /// </summary>
        Nullable<double> asNaDouble { get; }
        /// <summary>
        /// vrátí min date / date
        /// </summary>
        DateTime asDateTime { get; }
        /// <summary>
        /// vrací short / 0
        /// </summary>
        short asShort { get; }
        /// <summary>
        /// vrací false / cokoliv true
        /// </summary>
        bool asBoolean { get; }
        /// <summary>
        /// string kompaktibilní s js
        /// </summary>
        string asJsString { get; }
        string asJSSafetyString { get; }
        /// <summary>
        /// string box ddmmyyyy kompatibilní s js
        /// </summary>
        string asJsDateString { get; }
        /// <summary>
        /// vrací hodnotu tak, jak je uložena - null-value invariantní
        /// </summary>
        object value { get; }
    }
}
