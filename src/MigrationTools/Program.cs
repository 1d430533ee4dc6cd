/*
 * Program entry point that hands all work to MigrationManager.CommandLine, passing no arguments.
 */
using Daldadex.Migrations;

namespace MigrationTools
{
    public class Program
    {
        public static void Main()
        {
            MigrationManager.CommandLine();
        }
    }
}
