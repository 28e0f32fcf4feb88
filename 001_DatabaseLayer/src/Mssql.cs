/*
 * Declares an empty internal class with only a parameterless constructor and no other members.
 */
using System.Data.SqlClient;
using System.Data.Common;

using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;

namespace DatabaseLayer
{
    class Mssql
    {
        public Mssql()
        {
        }
    }
}
