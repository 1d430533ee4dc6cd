/*
 * Gives each test its own empty Firebird database file, created in the constructor and dropped in
 * Dispose, and runs SQL against it. Rows opens a new connection for every call and returns each
 * value with DBNull turned into null; Scalar and Exec build on it. Test parallelization is turned
 * off for the whole assembly, so these databases and the static MigrationManager serve one test at
 * a time.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Daldadex.Migrations.Tests
{
    /// <summary>A fresh Firebird database on the local server, dropped when the test ends.</summary>
    public sealed class TestDatabase : IDisposable
    {
        public TestDatabase()
        {
            // A GUID in the file name keeps every database separate.
            ConnectionString = "DataSource=localhost;Database=/tmp/daldadex-test-" + Guid.NewGuid().ToString("N") + ".fdb;User=SYSDBA;Password=masterkey;Charset=UTF8";
            FbConnection.CreateDatabase(ConnectionString);
        }

        public string ConnectionString { get; private set; }

        public object Scalar(string sql, params object[] args)
        {
            var rows = Rows(sql, args);
            // This returns null both when there are no rows and when the first value is SQL NULL.
            return rows.Count == 0 ? null : rows[0][0];
        }

        /// <summary>Runs a statement with parameters @p0, @p1, ... and returns its rows (none for DML).</summary>
        public List<object[]> Rows(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var connection = new FbConnection(ConnectionString))
            using (var command = new FbCommand(sql, connection))
            {
                connection.Open();
                for (var i = 0; i < args.Length; i++)
                {
                    // Parameters are named @p0, @p1 and so on by position, matching the
                    // placeholders the tests write.
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                }
                // INSERT statements also go through ExecuteReader and simply yield no rows, which
                // is why Exec reuses this path.
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(Array.ConvertAll(row, v => v == DBNull.Value ? null : v));
                    }
                }
            }
            return rows;
        }

        public void Exec(string sql, params object[] args)
        {
            Rows(sql, args);
        }

        public void Dispose()
        {
            // Pooled connections left open by Rows would keep the database attached, and Firebird
            // will not drop a database that is still attached.
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(ConnectionString);
        }
    }
}
