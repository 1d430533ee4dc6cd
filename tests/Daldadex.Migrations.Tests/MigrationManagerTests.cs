/*
 * Runs MigrationManager against a fresh Firebird database in each test and checks the schema and
 * rows it leaves behind. Most tests pass the database's connection string to
 * MigrationManager.Configuration and then call MigrateTo. A number stops the migration at that
 * version, and 0 builds the newest, which SCHEMAINFO shows as 46 recorded versions. The last test
 * instead builds the command-line tool and runs it as a separate process, handing it the
 * connection string through a config file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Daldadex.Migrations.Tests
{
    public class MigrationManagerTests
    {
        [Fact]
        public void MigrateToStopsAtTheVersionAndGoesOnFromThere()
        {
            using (var db = new TestDatabase())
            {
                // MigrationManager is called statically, so each test points it at its own
                // database before migrating.
                MigrationManager.Configuration(db.ConnectionString);
                MigrationManager.MigrateTo(1);
                // At version 1 the voucher table exists and is empty, while DM_HETHONGHINHANH,
                // which the newest database has, is not yet in RDB$RELATIONS.
                Assert.Equal(1L, db.Scalar("SELECT MAX(VERSION) FROM SCHEMAINFO"));
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM TB_CHUNGTU"));
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'DM_HETHONGHINHANH'"));

                MigrationManager.MigrateTo(13);
                Assert.Equal(13L, db.Scalar("SELECT MAX(VERSION) FROM SCHEMAINFO"));
                var parent = Guid.NewGuid();
                // These are rows inserted between runs: a parent account '1' and a child '11' that
                // points to it through NHOMCHA, so the remaining migrations run over existing
                // data.
                db.Exec("INSERT INTO DM_TAIKHOAN (IDTAIKHOAN, MA, ISDELETE, ISPARENT) VALUES (@p0, '1', 0, 1)", parent);
                db.Exec("INSERT INTO DM_TAIKHOAN (IDTAIKHOAN, MA, ISDELETE, ISPARENT, NHOMCHA) VALUES (@p0, '11', 0, 0, @p1)", Guid.NewGuid(), parent);

                MigrationManager.MigrateTo(0);
                Assert.Equal(46L, db.Scalar("SELECT COUNT(*) FROM SCHEMAINFO"));
                // The child's MAAO is expected as the parent code, a dot and its own code: '1' +
                // '.' + '11' gives '1.11'.
                Assert.Equal("1.11", db.Scalar("SELECT MAAO FROM DM_TAIKHOAN WHERE MA = '11'"));

                // A second MigrateTo(0) with nothing left must change nothing: there are still 46
                // versions and still exactly two DM_LOAICHUNGTU rows.
                MigrationManager.MigrateTo(0);
                Assert.Equal(46L, db.Scalar("SELECT COUNT(*) FROM SCHEMAINFO"));
                Assert.Equal(2L, db.Scalar("SELECT COUNT(*) FROM DM_LOAICHUNGTU"));
            }
        }

        [Fact]
        public void MigrateTo0BuildsTheNewestDatabase()
        {
            using (var db = new TestDatabase())
            {
                MigrationManager.Configuration(db.ConnectionString);
                MigrationManager.MigrateTo(0);

                Assert.Equal(46L, db.Scalar("SELECT MAX(VERSION) FROM SCHEMAINFO"));
                // These are spot checks that late migrations ran: a column on DM_TAISANKHAUHAO,
                // seeded rows in several tables, and ISADMIN read back as a short.
                Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'DM_TAISANKHAUHAO' AND RDB$FIELD_NAME = 'IDCHUNGTU'"));
                Assert.Equal(-1, db.Scalar("SELECT STT FROM DM_LOAICHUNGTU WHERE MA = 'MD02'"));
                Assert.Equal("MD01", db.Scalar("SELECT MAAO FROM DM_LOAICHUNGTU WHERE MASQL = 'DM'"));
                Assert.Equal("Sổ tài sản cố định", db.Scalar("SELECT TEN FROM DMS_CHUNGTUREPORT WHERE MA = 'ACB03R_2'"));
                Assert.Equal("HETHONG", db.Scalar("SELECT MALOAI FROM DM_HETHONGHINHANH WHERE MA = 'ArgumentSystemNew'"));
                Assert.Equal((short)1, db.Scalar("SELECT ISADMIN FROM TB_USER WHERE USERNAME = 'system'"));
                // This round-trips Vietnamese text to show that it survives the UTF8 connection
                // unchanged.
                db.Exec("INSERT INTO DM_DONVICHITIET (ID, PHUONGPHAPKHAUHAO) VALUES (@p0, 'Đường thẳng')", Guid.NewGuid());
                Assert.Equal("Đường thẳng", db.Scalar("SELECT PHUONGPHAPKHAUHAO FROM DM_DONVICHITIET"));

                var cash = Guid.NewGuid();
                var capital = Guid.NewGuid();
                var voucher = Guid.NewGuid();
                db.Exec("INSERT INTO DM_TAIKHOAN (IDTAIKHOAN, MA, ISDELETE, ISPARENT) VALUES (@p0, '111', 0, 0)", cash);
                db.Exec("INSERT INTO DM_TAIKHOAN (IDTAIKHOAN, MA, ISDELETE, ISPARENT) VALUES (@p0, '411', 0, 0)", capital);
                db.Exec("INSERT INTO TB_CHUNGTU (IDCHUNGTU, SOCHUNGTU, NGAYGHISO) VALUES (@p0, 'PT01', '2026-01-10')", voucher);
                db.Exec("INSERT INTO TB_DINHKHOAN (IDDINHKHOAN, IDCHUNGTU, IDTAIKHOAN, HESO, SOTIEN) VALUES (@p0, @p1, @p2, 1, 500)", Guid.NewGuid(), voucher, cash);
                db.Exec("INSERT INTO TB_DINHKHOAN (IDDINHKHOAN, IDCHUNGTU, IDTAIKHOAN, HESO, SOTIEN) VALUES (@p0, @p1, @p2, -1, 500)", Guid.NewGuid(), voucher, capital);
                var sheet = "SELECT SOCUOIKY FROM REPORTS_BANGCANDOIKETOANVAKQKD('B01-DN', '2026-01-01', '2026-12-31') WHERE MA = @p0";
                Assert.Equal(500m, db.Scalar(sheet, "110"));
                Assert.Equal(500m, db.Scalar(sheet, "270"));
                Assert.Equal(500m, db.Scalar(sheet, "440"));
            }
        }

        [Fact]
        public void CommandLineMigratesTheConfiguredDatabaseToTheArgument()
        {
            using (var db = new TestDatabase())
            {
                // This climbs five folders from the test's output directory to the tool's project,
                // then builds it into a fixed folder under the temp path.
                var tools = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../src/MigrationTools"));
                var build = Process.Start("dotnet", "build \"" + tools + "\" -o \"" + Path.Combine(Path.GetTempPath(), "daldadex-tools") + "\"");
                build.WaitForExit();
                Assert.Equal(0, build.ExitCode);
                var dll = Path.Combine(Path.GetTempPath(), "daldadex-tools", "MigrationTools.dll");
                // The tool is expected to read a connection string named Daldadex from the .config
                // beside its dll, so writing one there points it at this test's database.
                File.WriteAllText(dll + ".config", "<configuration><connectionStrings><add name=\"Daldadex\" connectionString=\"" + db.ConnectionString + "\" /></connectionStrings></configuration>");

                // The argument 5 is the target version. A zero exit code and MAX(VERSION) of 5
                // show that the tool stopped there.
                var run = Process.Start("dotnet", "\"" + dll + "\" 5");
                run.WaitForExit();

                Assert.Equal(0, run.ExitCode);
                Assert.Equal(5L, db.Scalar("SELECT MAX(VERSION) FROM SCHEMAINFO"));
            }
        }
    }
}
