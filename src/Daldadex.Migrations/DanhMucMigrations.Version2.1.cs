/*
 * Defines a run of schema and data migrations for the ECM7 migrator, each a nested Migration
 * subclass tagged with a version number from 5 to 14. The migrator applies them in ascending
 * version order, so later steps can depend on what earlier ones created or changed. Each Apply
 * either runs an SQL script embedded in this assembly, issues inline SQL through ExecuteNonQuery,
 * or changes tables through the migrator's schema API. The inline SQL uses Firebird syntax such as
 * CHAR_TO_UUID and EXECUTE PROCEDURE, so these steps expect a Firebird database.
 */
using System;
using ECM7.Migrator.Framework;
using System.Reflection;

namespace Daldadex.Migrations
{
    /// <summary>
    /// Scripts update
    /// </summary>
    public partial class DanhMucMigrations
    {
        #region Ver 2.1

        /// <summary>
        /// Version 5 runs one embedded script and adds no logic of its own, so everything it
        /// changes lives in that resource.
        /// </summary>
        [Migration(5)]
        public class UpdateV3 : Migration
        {
            public override void Apply()
            {
                // The resource is looked up in the assembly that holds this code, so the .sql file
                // must be compiled into it as an embedded resource under exactly this dotted name.
                // A renamed or moved file changes the name, and the lookup then fails.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.UpdateV021.sql");
            }
        }

        /// <summary>
        /// Version 6 seeds two rows into DMS_NHOMCHITIET, each with a fixed ID, a code in MA and a
        /// display name in TEN.
        /// </summary>
        [Migration(6)]
        public class InsertAccount : Migration
        {
            public override void Apply()
            {
                // CHAR_TO_UUID turns the literal text into the UUID value stored in ID. Because
                // the ID is hard-coded, any other code that refers to this row by ID depends on it
                // staying the same.
                Database.ExecuteNonQuery("INSERT INTO DMS_NHOMCHITIET(ID,MA,TEN) VALUES(CHAR_TO_UUID('534A10C4-188A-9F4B-8E48-2632809E7830'),'DANHSACHTAIKHOAN','Danh sách tài khoản')");
                Database.ExecuteNonQuery("INSERT INTO DMS_NHOMCHITIET(ID,MA,TEN) VALUES(CHAR_TO_UUID('467EF1BA-D99E-4E45-A640-091A70F7081E'),'DANHSACHDONVITINH','Danh sách đơn vị tính')");
            }
        }

        /// <summary>
        /// Version 7 runs a second embedded data script. It runs after the schema changes of
        /// version 5 because of its higher version number.
        /// </summary>
        [Migration(7)]
        public class UpdateV3V : Migration
        {
            public override void Apply()
            {
                // The same embedded-resource naming rule as version 5 applies: namespace plus file
                // name, separated by dots.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.UpdateDataV0808.sql");
            }
        }

        /// <summary>
        /// Version 8 creates table TB_TMBCTC with a Guid primary key and many optional columns. The
        /// TableExists check makes the step do nothing when the table is already present, so a
        /// database that already has it can still move past this version.
        /// </summary>
        [Migration(8)]
        public class AddTableV0809 : Migration
        {
            public override void Apply()
            {
                // When the table already exists, its current layout is kept as it is, even if its
                // columns differ from the list below.
                if (!Database.TableExists("TB_TMBCTC"))
                {
                    // ID is the only column that may not be null. The text columns are limited to
                    // 255 characters. The Decimal and DateTime columns are given no precision, so
                    // their storage follows the migrator's defaults for the database.
                    Database.AddTable("TB_TMBCTC",
                    new Column("ID", System.Data.DbType.Guid, ColumnProperty.PrimaryKey),
                    new Column("HTSHV", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("LVKD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NNKD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("DDHDCDNTNTC", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NDBD", System.Data.DbType.DateTime, ColumnProperty.Null),
                    new Column("NDKT", System.Data.DbType.DateTime, ColumnProperty.Null),
                    new Column("DVTT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CDKTAD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TuyenBo", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("HTKTAP", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTXDCKTDT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTCDTKSTTKT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTDGHTK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPXDGTHTKCK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPHTHTK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("LDPGGHTK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNTSCD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPKHTSCD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNBDSDT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPKHBDSDT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CKDTVCTC", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CKDTCKNH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CKDTNHDHK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPLDPGGDTNHDH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNCPDV", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TLVHDSDDXDCPDV", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CPTT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CPK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPPBCPTT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("PPVTGPBLTTM", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNCKPT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTVPPGNCKDPPT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNVDTCCSH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNCLDGLTS", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNCLTG", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTGNLNCPP", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("DTBH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("DTCCDV", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("DTHDTC", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("DTHDXD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTVPPGNCPTC", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTVPPGNCPTTNDNHH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CNVDPRRHD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CNTVPPKTK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("GTGSCHTKDDTC", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("GTHNDPGGHTKTN", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("CTHHSKDDPTTHHNDPGGHTK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("GTCLCNCTSCDHH", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("NGTSCDCNDKHHNVSD", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("NGTSCDCNCTL", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("CCKVVMBTSCD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("CTDKVTSCDHH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TTPSTDGNLCPTN", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("CCDXDTTPST", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("DKGHTHQDMTS", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TMSLVGTK10", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TMSLVGTK12", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("GTTPDCTCPTN", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("SLCPQ", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("CTDCBTCPPT", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("CTDCBTCPUD", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("CTCCPUDLKCDGN", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("MGCPDLH", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("QDTPT", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("QDPTC", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("QKTVCSH", System.Data.DbType.Decimal, ColumnProperty.Null),
                    new Column("MDTLVSDCQCDN", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TNVCPLHLDGNTTVVCSH", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TBGTVLDCCKTVTDT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NKNTTKCKVNTTTCK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NSKPSSNKTKKTN", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TTVCBLQ", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TBTSDTKQKD", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TTSSNTDVTTTBCTC", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("TTVHDLT", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null),
                    new Column("NTTK", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null)
                    );
                }
            }
        }

        /// <summary>
        /// Version 9 loads data from an embedded script after version 8 has made sure that
        /// TB_TMBCTC exists.
        /// </summary>
        [Migration(9)]
        public class InsertKQ0809 : Migration
        {
            public override void Apply()
            {
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.InsertKQV0808.sql");
            }
        }

        /// <summary>
        /// Version 10 adds a nullable Guid column NHOMCHA to DM_TAIKHOAN. Existing rows get null
        /// there because the column allows it.
        /// </summary>
        [Migration(10)]
        public class AddTaiKhoan : Migration
        {
            public override void Apply()
            {
                // Unlike version 8, this step does not check whether the column already exists. It
                // relies on the migrator applying each version only once.
                Database.AddColumn("DM_TAIKHOAN", new Column("NHOMCHA", System.Data.DbType.Guid, ColumnProperty.Null));
            }
        }

        /// <summary>
        /// Version 11 adds a second nullable column, MAAO, to DM_TAIKHOAN as text of up to 255
        /// characters.
        /// </summary>
        [Migration(11)]
        public class AddTaiKhoanV810 : Migration
        {
            public override void Apply()
            {
                Database.AddColumn("DM_TAIKHOAN", new Column("MAAO", new ColumnType(System.Data.DbType.String, 255), ColumnProperty.Null));
            }
        }

        /// <summary>
        /// Version 12 fills data after the columns from versions 10 and 11 exist, so the order of
        /// these three versions matters.
        /// </summary>
        [Migration(12)]
        public class InsertMaAo : Migration
        {
            public override void Apply()
            {
                // This resource sits in a subfolder, and the folder names form part of the dotted
                // resource path (Tsql.TsqlVersion2).
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion2.UPDATE_DM_TAIKHOAN.sql");
                // Only DM_LOAICHUNGTU rows that already have ISSYSTEM = 1 when this runs get MASQL
                // set to 'KTTH'. Rows added later are not touched.
                Database.ExecuteNonQuery("update DM_LOAICHUNGTU set MASQL='KTTH' where ISSYSTEM = 1");
            }
        }

        /// <summary>
        /// Version 13 inserts two system rows into DM_LOAICHUNGTU. Both have ISDELETE 0, STT 0 and
        /// ISSYSTEM 1.
        /// </summary>
        [Migration(13)]
        public class InsertDM1308 : Migration
        {
            public override void Apply()
            {
                // The MASQL values 'DM' here and 'SC' in the next insert survive because version
                // 12 ran earlier. For example, if the order were swapped, the blanket update in
                // version 12 would rewrite both values to 'KTTH', since these rows have ISSYSTEM =
                // 1.
                Database.ExecuteNonQuery("insert into DM_LOAICHUNGTU(ID,MA,TEN,ISDELETE,MASQL,STT,ISSYSTEM) values(CHAR_TO_UUID('C9DDAE7F-288E-4118-84EC-C31F7CE2DEA4'),'MD01','Danh mục',0,'DM',0,1)");
                Database.ExecuteNonQuery("insert into DM_LOAICHUNGTU(ID,MA,TEN,ISDELETE,MASQL,STT,ISSYSTEM) values(CHAR_TO_UUID('2978A486-66DD-4308-AFB7-FA42C6812299'),'MD02','Sổ sách báo cáo',0,'SC',0,1)");
            }
        }

        /// <summary>
        /// Version 14 runs a stored procedure. It does not create one, so UPDATE_DM_TAIKHOAN must
        /// already exist in the database when this step runs.
        /// </summary>
        [Migration(14)]
        public class ExecuteProcedureV1508 : Migration
        {
            public override void Apply()
            {
                // EXECUTE PROCEDURE is Firebird's syntax for running a procedure. The procedure
                // shares its name with the script run in version 12, and it runs after the
                // DM_TAIKHOAN columns from versions 10 and 11 have been added.
                Database.ExecuteNonQuery("EXECUTE PROCEDURE UPDATE_DM_TAIKHOAN");
            }
        }
        #endregion
    }
}
