// Stand-in for ECM7 Migrator's Firebird provider: DDL and scripts on a real Firebird server, one transaction per migration.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ECM7.Migrator.Framework;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ForeignKeyConstraint = ECM7.Migrator.Framework.ForeignKeyConstraint;

namespace ECM7.Migrator.Providers.Firebird
{
    public class FirebirdTransformationProvider : ITransformationProvider
    {
        private const string VersionTable = "SCHEMAINFO";
        private readonly FbConnection _connection;
        private FbTransaction _transaction;

        public FirebirdTransformationProvider(string connectionString)
        {
            _connection = new FbConnection(connectionString);
            _connection.Open();
        }

        public void AddTable(string name, params Column[] columns)
        {
            var keys = columns.Where(c => c.Property.HasFlag(ColumnProperty.PrimaryKey)).Select(c => c.Name).ToList();
            var parts = columns.Select(ColumnSql).ToList();
            if (keys.Count > 0)
            {
                parts.Add("PRIMARY KEY (" + string.Join(", ", keys) + ")");
            }
            ExecuteNonQuery("CREATE TABLE " + name + " (" + string.Join(", ", parts) + ")");
        }

        public void AddColumn(string table, Column column)
        {
            ExecuteNonQuery("ALTER TABLE " + table + " ADD " + ColumnSql(column));
        }

        public void AddForeignKey(string name, string table, string column, string refTable, string refColumn, ForeignKeyConstraint onDelete = ForeignKeyConstraint.NoAction)
        {
            var action = onDelete == ForeignKeyConstraint.Cascade ? " ON DELETE CASCADE" : onDelete == ForeignKeyConstraint.SetNull ? " ON DELETE SET NULL" : "";
            ExecuteNonQuery(string.Format("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3} ({4}){5}", table, name, column, refTable, refColumn, action));
        }

        public int ExecuteNonQuery(string sql)
        {
            using (var command = new FbCommand(sql, _connection, _transaction))
            {
                return command.ExecuteNonQuery();
            }
        }

        public void ExecuteFromResource(Assembly assembly, string path)
        {
            using (var stream = assembly.GetManifestResourceStream(path))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("Resource not found: " + path, path);
                }
                var script = new FbScript(new StreamReader(stream).ReadToEnd());
                script.Parse();
                foreach (var statement in script.Results)
                {
                    ExecuteNonQuery(statement.Text);
                }
            }
        }

        public bool TableExists(string table)
        {
            using (var command = new FbCommand("SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = @NAME", _connection, _transaction))
            {
                command.Parameters.AddWithValue("@NAME", table.ToUpperInvariant());
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        public long[] AppliedMigrations()
        {
            BeginTransaction();
            if (!TableExists(VersionTable))
            {
                ExecuteNonQuery("CREATE TABLE " + VersionTable + " (VERSION BIGINT NOT NULL PRIMARY KEY)");
            }
            _transaction.Commit();
            _transaction = null;
            var versions = new List<long>();
            using (var command = new FbCommand("SELECT VERSION FROM " + VersionTable, _connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    versions.Add(reader.GetInt64(0));
                }
            }
            return versions.ToArray();
        }

        public void BeginTransaction()
        {
            _transaction = _connection.BeginTransaction();
        }

        public void Commit(long version)
        {
            ExecuteNonQuery("INSERT INTO " + VersionTable + " (VERSION) VALUES (" + version + ")");
            _transaction.Commit();
            _transaction = null;
        }

        public void Rollback()
        {
            _transaction.Rollback();
            _transaction = null;
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        private static string ColumnSql(Column column)
        {
            var sql = column.Name + " " + TypeSql(column.Type);
            if (column.DefaultValue != null)
            {
                sql += " DEFAULT " + Convert.ToString(column.DefaultValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            if ((column.Property & (ColumnProperty.NotNull | ColumnProperty.PrimaryKey)) != 0)
            {
                sql += " NOT NULL";
            }
            return sql;
        }

        private static string TypeSql(ColumnType type)
        {
            switch (type.DataType)
            {
                case DbType.Guid: return "CHAR(16) CHARACTER SET OCTETS";
                case DbType.Boolean: return "SMALLINT";
                case DbType.String: return "VARCHAR(" + (type.Length ?? 255) + ")";
                case DbType.Decimal: return "DECIMAL(18,4)";
                case DbType.Int32: return "INTEGER";
                case DbType.DateTime: return "TIMESTAMP";
                case DbType.Binary: return "BLOB";
                case DbType.Single: return "FLOAT";
                default: throw new NotSupportedException("Column type " + type.DataType);
            }
        }
    }
}
