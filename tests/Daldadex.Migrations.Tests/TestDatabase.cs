using System;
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
            ConnectionString = "DataSource=localhost;Database=" + "/tmp/daldadex-test-" + Guid.NewGuid().ToString("N") + ".fdb" + ";User=SYSDBA;Password=masterkey;Charset=UTF8";
            FbConnection.CreateDatabase(ConnectionString);
        }

        public string ConnectionString { get; private set; }

        public object Scalar(string sql)
        {
            using (var connection = new FbConnection(ConnectionString))
            using (var command = new FbCommand(sql, connection))
            {
                connection.Open();
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public void Dispose()
        {
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(ConnectionString);
        }
    }
}
