using Xunit;

namespace Daldadex.Migrations.Tests
{
    public class MigrationManagerTests
    {
        [Fact]
        public void MigrateTo1CreatesTheTablesOfMigration1()
        {
            using (var db = new TestDatabase())
            {
                MigrationManager.Configuration(db.ConnectionString);
                MigrationManager.MigrateTo(1);

                Assert.Equal(1L, db.Scalar("SELECT MAX(VERSION) FROM SCHEMAINFO"));
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM TB_CHUNGTU"));
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'DM_HETHONGHINHANH'"));
            }
        }
    }
}
