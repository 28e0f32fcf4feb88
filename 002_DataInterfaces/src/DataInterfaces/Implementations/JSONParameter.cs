/*
 * Holds a parameter's name, type text and value, and turns them into a DatabaseParameter,
 * resolving the type text through DatabaseParameter.GetTypeFromString.
 */
using DataInterfaces;
using DataInterfaces.Data;

namespace DataInterfaces.Implementations
{
    public class JSONParameter
    {
        public string name { get; set; }
        public string type { get; set; }
        public object value { get; set; }

        public IDatabaseParameter GetDatabaseParameter()
        {
            return new DataInterfaces.Implementations.DatabaseParameter(this.name, DatabaseParameter.GetTypeFromString(this.type), this.value);
        }

    }
}
