/*
 * Carries a named, optionally typed value for an Oracle command and turns it into a provider
 * parameter through dbOracle's shared static factory. It also reports the colon prefix that Oracle
 * SQL uses for bind names.
 */
using System.Data.Common;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;
using DataInterfaces.Data;

namespace DatabaseLayer.DB.Oracle
{
    /// <summary>
    /// Oracle database parameter
    /// </summary>
    public class OracleDatabaseParameter : DatabaseParameter
    {
        public override DbParameter CreateParameter()
        {
            return dbOracle._CreateParameter(this.name, this.type, this.value);
        }

        /// <summary>
        /// Matches dbOracle.parameterPrefix, so placeholders written as :name line up with these
        /// parameters.
        /// </summary>
        public override char prefix
        {
            get { return ':'; }
        }

        public OracleDatabaseParameter()
            : base()
        {
        }

        public OracleDatabaseParameter(string name, object value)
            : base(name, value)
        {
        }

        public OracleDatabaseParameter(string name, DataValueType type, object value)
            : base(name, type, value)
        {

        }
    }
}
