/*
 * Runs Firebird schema migrations through ECM7.Migrator. Configuration stores a connection string
 * that MigrateTo later uses, so it must be called first; CommandLine reads both inputs from config
 * and arguments.
 */
using ECM7.Migrator;
using System.Configuration;

namespace Daldadex.Migrations
{
    public class MigrationManager
    {
        /// <summary>
        /// Static and shared by every call; MigrateTo uses whatever was last set.
        /// </summary>
        private static string _connectionString;
        public static void Configuration(string connectionString)
        {
            _connectionString = connectionString;
        }

        public static void MigrateTo(long version)
        {
            Migrator migrator = new Migrator(
                  "ECM7.Migrator.Providers.Firebird.FirebirdTransformationProvider, ECM7.Migrator.Providers.Firebird",
                  _connectionString,
                  typeof(DanhMucMigrations).Assembly);

            // A requested version of 0 is passed to Migrate as -1.
            if (version != 0)
            {
                migrator.Migrate(version);
            }
            else
            {
                migrator.Migrate(-1);
            }
        }
        public static void CommandLine()
        {
            string[] args = System.Environment.GetCommandLineArgs();
            Configuration(ConfigurationManager.ConnectionStrings["Daldadex"].ConnectionString);
            // args[0] is the program path, so args[1] is the target version; no argument means 0,
            // and non-numeric text makes long.Parse throw.
            MigrateTo(args.Length > 1 ? long.Parse(args[1]) : 0);
        }
    }
}
