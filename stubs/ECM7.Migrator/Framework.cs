// Stand-in for ECM7 Migrator's framework (ECM7.Migrator.Framework): only the members the migrations call.
using System;
using System.Data;
using System.Reflection;

namespace ECM7.Migrator.Framework
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MigrationAttribute : Attribute
    {
        public MigrationAttribute(long version)
        {
            Version = version;
        }

        public long Version { get; private set; }
    }

    public abstract class Migration
    {
        public ITransformationProvider Database { get; set; }

        public abstract void Apply();
    }

    public interface ITransformationProvider : IDisposable
    {
        void AddTable(string name, params Column[] columns);
        void AddColumn(string table, Column column);
        void AddForeignKey(string name, string table, string column, string refTable, string refColumn, ForeignKeyConstraint onDelete = ForeignKeyConstraint.NoAction);
        int ExecuteNonQuery(string sql);
        void ExecuteFromResource(Assembly assembly, string path);
        bool TableExists(string table);
        long[] AppliedMigrations();
        void BeginTransaction();
        void Commit(long version);
        void Rollback();
    }

    [Flags]
    public enum ColumnProperty
    {
        None = 0,
        Null = 1,
        NotNull = 2,
        PrimaryKey = 4
    }

    public enum ForeignKeyConstraint
    {
        NoAction,
        Cascade,
        SetNull
    }

    public class ColumnType
    {
        public ColumnType(DbType dataType, int? length = null)
        {
            DataType = dataType;
            Length = length;
        }

        public DbType DataType { get; private set; }

        public int? Length { get; private set; }

        public static implicit operator ColumnType(DbType dataType)
        {
            return new ColumnType(dataType);
        }
    }

    public static class DbTypeExtensions
    {
        public static ColumnType WithSize(this DbType dataType, int length)
        {
            return new ColumnType(dataType, length);
        }
    }

    public class Column
    {
        public Column(string name, ColumnType type, ColumnProperty property = ColumnProperty.None, object defaultValue = null)
        {
            Name = name;
            Type = type;
            Property = property;
            DefaultValue = defaultValue;
        }

        public string Name { get; private set; }

        public ColumnType Type { get; private set; }

        public ColumnProperty Property { get; private set; }

        public object DefaultValue { get; private set; }
    }
}
