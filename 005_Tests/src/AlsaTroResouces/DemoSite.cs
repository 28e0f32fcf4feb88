/*
 * Finds the site's web folder by climbing from the test binaries to the first directory that holds
 * web/settings, and builds scratch PostgreSQL databases from its demo.sql. CreateDb and DropDb
 * pair up: both work through an admin connection to the alsatro database, and DropDb disposes the
 * scratch connection before dropping. AbcDigests holds reference digests for the hash tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DatabaseLayer.DB;
using DataInterfaces.Enums;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests.AlsaTroResouces
{
    /// <summary>The web site's own files (web/ above the test assembly) and scratch databases filled by its web/sql/demo.sql.</summary>
    static class DemoSite
    {
        public static readonly string Web = Find(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Trims the trailing slash so that GetDirectoryName climbs one level instead of only
        /// dropping the slash.
        /// </summary>
        static string Find(string d) => Directory.Exists(Path.Combine(d, "web", "settings")) ? Path.Combine(d, "web") : Find(Path.GetDirectoryName(d.TrimEnd('/')));
        public static string Settings(string file) => Path.Combine(Web, "settings", file);

        // Digests of "abc" (the standard test vectors), lower-case hex.
        public static readonly Dictionary<string, string> AbcDigests = new Dictionary<string, string> {
            ["md5"] = "900150983cd24fb0d6963f7d28e17f72", ["sha1"] = "a9993e364706816aba3e25717850c26c9cd0d89d",
            ["sha256"] = "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad",
            ["sha512"] = "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f",
            ["ripmd160"] = "8eb208f7e05d987a9b044a8e98c6b087f15a0bfc" };

        static Database Open(string db) => new Database($"Host=127.0.0.1;Port={Environment.GetEnvironmentVariable("PGPORT") ?? "5433"};Username=postgres;Database={db}", DatabaseConnectionType.PostgreSQL);

        public static Database CreateDb(string name)
        {
            // The name goes into the SQL unquoted, so it must be a plain identifier.
            using (var admin = Open("alsatro")) Assert.IsFalse(admin.ProcessSQL("create database " + name).IsError);
            var db = Open(name);
            var r = db.ProcessSQL(File.ReadAllText(Path.Combine(Web, "sql", "demo.sql")));
            Assert.IsFalse(r.IsError, r.Message);
            return db;
        }

        public static void DropDb(Database db, string name)
        {
            db?.Dispose();
            // with (force) ends other sessions on the database, so the drop doesn't fail on them.
            using (var admin = Open("alsatro")) admin.ProcessSQL($"drop database if exists {name} with (force)");
        }
    }
}
