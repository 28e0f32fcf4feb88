/*
 * Runs the database facade against the local alsatro PostgreSQL database, using a table with a
 * unique name that the class creates with one seed row and drops when done. Pars is a minimal
 * parameter collection that only lists and finds parameters, and Select wraps SafeSelect with it.
 * The tests cover parameter binding and typing, empty values turning into NULL, transactions, SQL
 * errors, paging, culture-independent parameter text and unsupplied parameters. Tests that insert
 * use their own row names, so the seed row is only read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using DatabaseLayer.DB;
using DatabaseLayer.DB.PG;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.DatabaseLayer
{
    [TestClass]
    public class DatabaseTests
    {
        /// <summary>
        /// The N format gives 32 hex digits without dashes, so the name is a valid identifier and
        /// separate runs don't collide.
        /// </summary>
        static readonly string Table = "t_dbtest_" + Guid.NewGuid().ToString("N");

        // The project keeps its IDatabaseParameters implementations above this layer; the facade reads only these two members.
        class Pars : IDatabaseParameters
        {
            /// <summary>
            /// Each tuple becomes a PostgreDatabaseParameter; every member other than list and
            /// GetParameter throws, so any other use shows up at once.
            /// </summary>
            readonly List<IDatabaseParameter> l = new List<IDatabaseParameter>();
            public Pars(params (string n, DataValueType t, object v)[] ps) { foreach (var p in ps) l.Add(new PostgreDatabaseParameter(p.n, p.t, p.v)); }
            public IDatabaseParameter[] list => l.ToArray();
            /// <summary>
            /// Gives null for a name that is not in the list.
            /// </summary>
            public IDatabaseParameter GetParameter(string name) => l.Find(x => x.name == name);
            public void AddParameter(IDatabaseParameter param) => throw new NotSupportedException();
            public void AddParameter(string name, DataValueType type, object value) => throw new NotSupportedException();
            public void CollectParameter(IDatabaseParameter parameter, bool replace) => throw new NotSupportedException();
            public void CollectParameter(string name, object value) => throw new NotSupportedException();
            public void CollectParameter(IDatabaseParameter parameter, bool replaceType, bool replaceValue) => throw new NotSupportedException();
            public void CollectParameter(string name, DataValueType type, object value, bool replaceType, bool replaceValue) => throw new NotSupportedException();
            public IDatabaseParameters GetSelectedCollection(string[] parameters) => throw new NotSupportedException();
            public bool ContainsKey(string name) => throw new NotSupportedException();
            public object Clone() => throw new NotSupportedException();
        }

        static Database Open() => new Database($"Host=127.0.0.1;Port={Environment.GetEnvironmentVariable("PGPORT") ?? "5433"};Username=postgres;Database=alsatro", DatabaseConnectionType.PostgreSQL);

        static IDataObject Select(Database db, string sql, params (string, DataValueType, object)[] ps) => DataObject.SafeSelect(db, sql, new Pars(ps));

        [ClassInitialize]
        public static void Create(TestContext _)
        {
            // Seed row: name seed, qty 7, born 2001-02-03; a failure here fails the class.
            using (var db = Open())
                Assert.IsFalse(db.ProcessSQL($"create table {Table}(name text, qty int, born date); insert into {Table} values ('seed', 7, '2001-02-03')").IsError);
        }

        [ClassCleanup]
        public static void Drop()
        {
            using (var db = Open()) db.ProcessSQL($"drop table if exists {Table}");
        }

        [TestMethod]
        public void ParametrisedSelectFillsDataObject()
        {
            using (var db = Open())
            {
                var o = Select(db, $"select name, qty from {Table} where name = :name", ("name", DataValueType.text, "seed"));
                Assert.IsNull(o.error);
                Assert.AreEqual(1, o.data.Length);
                // The column was selected as qty but is found as QTY, so lookup by name ignores
                // case.
                Assert.AreEqual(7, o.GetValue(0, "QTY").asInteger);
            }
        }

        [TestMethod]
        public void InsertBindsTextNumberAndDate()
        {
            using (var db = Open())
            {
                // qty and born arrive as strings; their declared types decide how they are bound.
                var r = db.SafeProcessSQL($"insert into {Table}(name, qty, born) values(:name, :qty, :born)",
                    new Pars(("name", DataValueType.text, "ins"), ("qty", DataValueType.number, "42"), ("born", DataValueType.date, "2024-05-01")));
                Assert.AreEqual(1, r.AffectedRows);
                var o = Select(db, $"select qty, born from {Table} where name = 'ins'");
                Assert.AreEqual(42, o.GetValue(0, "qty").asInteger);
                Assert.AreEqual(new DateTime(2024, 5, 1), o.GetValue(0, "born").asDateTime);
                // an empty typed value goes out as a database NULL
                Assert.AreEqual(1, db.SafeProcessSQL($"insert into {Table}(name, qty) values(:name, :qty)",
                    new Pars(("name", DataValueType.text, "empty"), ("qty", DataValueType.number, ""))).AffectedRows);
                // count(*) is bigint, hence asLong and 1L.
                Assert.AreEqual(1L, db.ExecuteScalar($"select count(*) from {Table} where name = 'empty' and qty is null").asLong);
            }
        }

        [TestMethod]
        public void RolledBackInsertLeavesNoRow()
        {
            using (var db = Open())
            {
                // The insert and the first count run inside the transaction, so the count sees the
                // uncommitted row.
                Assert.IsFalse(db.StartTransaction().IsError);
                db.SafeProcessSQL($"insert into {Table}(name) values(:name)", new Pars(("name", DataValueType.text, "rb")));
                Assert.AreEqual(1L, db.ExecuteScalar($"select count(*) from {Table} where name = 'rb'").asLong);
                // a connection test on the open connection leaves the transaction running
                Assert.IsFalse(db.TestConnection().IsError);
                Assert.AreEqual(1L, db.ExecuteScalar($"select count(*) from {Table} where name = 'rb'").asLong);
                Assert.IsFalse(db.Rollback().IsError);
                // After the rollback no transaction is open and the row is gone.
                Assert.IsFalse(db.InTransaction);
                Assert.AreEqual(0L, db.ExecuteScalar($"select count(*) from {Table} where name = 'rb'").asLong);
            }
        }

        [TestMethod]
        public void BadSqlComesBackAsError()
        {
            using (var db = Open())
            {
                var o = Select(db, "selec 1");
                // 42601 is PostgreSQL's SQLSTATE for a syntax error; Select returns the error in
                // the object instead of throwing.
                StringAssert.Contains(o.error.Message, "42601");
                Assert.IsFalse(o.hasRows);
                // ProcessSQL reports the same failure through IsError.
                Assert.IsTrue(db.ProcessSQL("selec 1").IsError);
            }
        }

        [TestMethod]
        public void PagingOffsetIsOneBased()
        {
            using (var db = Open())
                Assert.AreEqual(4, new DataObject(db.SafeSelectToReader("select generate_series(1, 10) n", 3, 4, new Pars()), new Pars()).GetValue(0, 0).asInteger);
        }

        // SQL text of a parameter is invariant under the program's Czech culture; checks take today and negative bounds.
        [TestMethod]
        public void ParameterTextAndChecksUnderCzechCulture()
        {
            // The culture is restored in finally, so later code on this thread keeps its own
            // culture.
            var old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                // cs-CZ writes decimals with a comma: 1234,5 is read under that culture and
                // written with a dot.
                Assert.AreEqual("1234.5", new DatabaseParameter("m", DataValueType.money, "1234,5").StringValue(false));
                Assert.AreEqual("1.5", new DatabaseParameter("d", DataValueType.double_number, 1.5).StringValue(false));
                Assert.AreEqual(DataValueType.byte_array, new DatabaseParameter("b", new byte[] { 1 }).type);
                // A null from CheckValue means the value passed; here today's date passes
                // date_plus.
                Assert.IsNull(new DatabaseParameter("t", DataValueType.text, DateTime.Today).CheckValue(DataValueType.date_plus, null, "cze"));
                // -4 lies in the range -5 to -3 of the interval list, so the check passes.
                Assert.IsNull(new DatabaseParameter("n", DataValueType.text, "-4") { valueInterval = "0; -5--3" }.CheckValue(DataValueType.number, null, "cze"));
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [TestMethod]
        public void UnsuppliedParameterIsBoundAsNull()
        {
            // missing is not in Pars, so GetParameter gives null and the value goes out as NULL;
            // the condition holds and only the seed row matches.
            using (var db = Open())
                Assert.AreEqual(1, Select(db, $"select name from {Table} where :missing::text is null and name = 'seed'").data.Length);
        }
    }
}
