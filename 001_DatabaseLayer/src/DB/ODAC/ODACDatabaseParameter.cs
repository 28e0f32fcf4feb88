/*
 * Supplies the Oracle form of a database parameter: ':' as its placeholder prefix, and conversion
 * to a provider parameter through dbODAC._CreateParameter, so it gets the same null handling and
 * type mapping that dbODAC applies.
 */
using DataInterfaces.Implementations;
using System.Data.Common;
using DataInterfaces.Enums;

namespace DatabaseLayer.DB.ODAC {
    public class ODACDatabaseParameter : DatabaseParameter {
        public override DbParameter CreateParameter() {
            return dbODAC._CreateParameter(base.name, base.type, base.value);
        }

        public override char prefix { get => ':'; }

        public ODACDatabaseParameter() : base() { }
        public ODACDatabaseParameter(string name, object value) : base(name, value) { }
        public ODACDatabaseParameter(string name, DataValueType type, object value) : base(name, type, value) { }
    }
}
