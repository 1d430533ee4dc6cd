// Stand-in for ECM7 Migrator's runner (ECM7.Migrator.Migrator): applies the [Migration(n)] classes of an assembly in order.
using System;
using System.Linq;
using System.Reflection;
using ECM7.Migrator.Framework;

namespace ECM7.Migrator
{
    public class Migrator
    {
        private readonly string _providerTypeName;
        private readonly string _connectionString;
        private readonly Assembly _assembly;

        public Migrator(string providerTypeName, string connectionString, Assembly assembly)
        {
            _providerTypeName = providerTypeName;
            _connectionString = connectionString;
            _assembly = assembly;
        }

        /// <summary>Applies every migration not yet recorded whose number is at most target; -1 means the newest.</summary>
        public void Migrate(long target)
        {
            var type = Type.GetType(_providerTypeName, true);
            using (var provider = (ITransformationProvider)Activator.CreateInstance(type, _connectionString))
            {
                var applied = provider.AppliedMigrations();
                var migrations = _assembly.GetTypes()
                    .Where(t => typeof(Migration).IsAssignableFrom(t) && !t.IsAbstract)
                    .Select(t => new { Type = t, Attribute = t.GetCustomAttribute<MigrationAttribute>() })
                    .Where(m => m.Attribute != null && !applied.Contains(m.Attribute.Version) && (target < 0 || m.Attribute.Version <= target))
                    .OrderBy(m => m.Attribute.Version);
                foreach (var m in migrations)
                {
                    var migration = (Migration)Activator.CreateInstance(m.Type);
                    migration.Database = provider;
                    provider.BeginTransaction();
                    try
                    {
                        migration.Apply();
                        provider.Commit(m.Attribute.Version);
                    }
                    catch (Exception ex)
                    {
                        provider.Rollback();
                        throw new Exception(string.Format("Migration {0} ({1}) failed: {2}", m.Attribute.Version, m.Type.Name, ex.Message), ex);
                    }
                }
            }
        }
    }
}
