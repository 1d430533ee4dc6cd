/*
 * Defines schema versions 26 through 46 as classes nested in the partial DanhMucMigrations class,
 * each overriding Apply with a fixed sequence of changes made through the Database object
 * inherited from the ECM7 Migrator Migration base class. The migrator finds each class by its
 * Migration attribute number and applies pending versions in ascending order, so a later step can
 * rely on columns, rows and procedures that earlier steps create. Three kinds of work recur:
 * running SQL scripts embedded in this assembly, adding nullable columns plus one foreign key, and
 * running literal UPDATE, DELETE and INSERT statements keyed on fixed UUIDs or codes. None of the
 * classes holds state of its own.
 */
using System;
using System.Data;
using System.Linq;
using ECM7.Migrator.Framework;
using System.Reflection;
using System.Data.Common;
namespace Daldadex.Migrations
{
    //Update Version 3.0
    public partial class DanhMucMigrations
    {
        /// <summary>
        /// The number in the Migration attribute, not the class name, sets this step's place in the
        /// sequence, so each number must stay unique across every part of DanhMucMigrations.
        /// </summary>
        [Migration(26)]
        public class updateSSM2208 : Migration
        {
            public override void Apply()
            {
                // ExecuteFromResource looks the script up by its manifest resource name in this
                // assembly, so the string must match the embedded file's namespace-qualified path
                // exactly; renaming or moving the .sql file without updating this string breaks
                // the lookup.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UPDATE_DM_LOAICHUNGTU.sql");
            }
        }

        [Migration(27)]
        public class updateSSM2308 : Migration
        {
            public override void Apply()
            {
                // Executes the stored procedure UPDATE_DM_LOAICHUNGTU, so that procedure must
                // already exist when version 27 runs; version 26 runs a resource script with the
                // same name just before this one.
                Database.ExecuteNonQuery("EXECUTE PROCEDURE UPDATE_DM_LOAICHUNGTU");
            }
        }

        [Migration(28)]
        public class InsertStoreV3_4 : Migration
        {
            public override void Apply()
            {
                // The three scripts run in the listed order within one Apply, so a script may
                // depend on objects that an earlier line in the same method creates.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUBANGCANDOI_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUCUOIKY_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUDAUKY_UPDATE.sql");
            }
        }

        [Migration(29)]
        public class addColumnIdVoucher : Migration
        {
            public override void Apply()
            {
                // The column is nullable so the existing DM_TAISANKHAUHAO rows stay valid without
                // a value.
                Database.AddColumn("DM_TAISANKHAUHAO", new Column("IDCHUNGTU", DbType.Guid, ColumnProperty.Null));
                // The foreign key is added after the column because AddForeignKey needs IDCHUNGTU
                // to exist; rows that keep IDCHUNGTU null are not checked against TB_CHUNGTU.
                Database.AddForeignKey("DTS_CT_FK", "DM_TAISANKHAUHAO", "IDCHUNGTU", "TB_CHUNGTU", "IDCHUNGTU");
            }
        }

        [Migration(30)]
        public class InsertStoreV3_5 : Migration
        {
            public override void Apply()
            {
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTHEODOI_TSCD_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_TANGGIAMTSCD_DAUKY_UPDATE1.sql");
            }
        }

        [Migration(31)]
        public class InsertcolumnDonVi : Migration
        {
            public override void Apply()
            {
                // Added as nullable with no default, so existing DM_DONVI rows get null here;
                // DM_DONVICHITIET gets its own MAUSO column in version 39.
                Database.AddColumn("DM_DONVI", new Column("MAUSO", DbType.String, ColumnProperty.Null));
            }
        }

        [Migration(32)]
        public class InsertcolumnDonViGiayPhep : Migration
        {
            public override void Apply()
            {
                Database.AddColumn("DM_DONVI", new Column("SOGIAYPHEP", DbType.String, ColumnProperty.Null));
            }
        }

        [Migration(33)]
        public class InsertStoreV3_6 : Migration
        {
            public override void Apply()
            {
                // Like every ExecuteFromResource call here, this passes the assembly currently
                // executing, which is the one holding these classes, so the scripts must be
                // embedded in the migrations project itself.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_KH_TRONGKY_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_KHAUHAOTRONGKY_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_NGUYENGIAHAOMONTSCD_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTSCD_UPDATE1.sql");
            }
        }

        [Migration(34)]
        public class UpDateHeThongSoDu : Migration
        {
            public override void Apply()
            {
                // Both updates give the two rows the same parent CHA value, and the delete then
                // removes a third row. Each WHERE clause compares UUID_TO_CHAR(ID) to an uppercase
                // literal, so a row matches only if the text form of its ID equals that literal
                // character for character. A missing row simply yields zero affected rows, with no
                // error.
                Database.ExecuteNonQuery("update DM_HETHONGHINHANH set CHA=CHAR_TO_UUID('2EB6ADD1-55DC-D848-B3F8-D5F4D4613480') where UUID_TO_CHAR(ID)='458ECCEB-A5B8-3A4E-8F72-14F8220E1D97'");
                Database.ExecuteNonQuery("update DM_HETHONGHINHANH set CHA=CHAR_TO_UUID('2EB6ADD1-55DC-D848-B3F8-D5F4D4613480') where UUID_TO_CHAR(ID)='A80174BF-42A1-144A-AA34-34F052C9592E'");
                Database.ExecuteNonQuery("delete from DM_HETHONGHINHANH where UUID_TO_CHAR(ID)='424CE78B-3F59-4A24-B8EA-ACAABA3D7752'");
            }
        }

        [Migration(35)]
        public class InsertStoreV3_7 : Migration
        {
            public override void Apply()
            {
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_LUYKESOTONGHOP_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_NEWPROC_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHATSINHSOTONGHOPTATCA_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUSOTONGHOP_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUSOTONGHOPTATCA_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUTAIKHOANLUONGTINH_UPDATE.sql");
                // Version 33 runs this same REPORTS_SOTSCD_UPDATE1 resource, so a database
                // migrated from below 33 runs the script twice, once in each version.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTSCD_UPDATE1.sql");
            }
        }

        [Migration(36)]
        public class UpSuaTenSoDu : Migration
        {
            public override void Apply()
            {
                // These two IDs are the same rows that version 34 reparented; this step only
                // changes their TEN text.
                Database.ExecuteNonQuery("update DM_HETHONGHINHANH set TEN='Các tài khoản theo dõi chi tiết' where UUID_TO_CHAR(ID)='458ECCEB-A5B8-3A4E-8F72-14F8220E1D97'");
                Database.ExecuteNonQuery("update DM_HETHONGHINHANH set TEN='Các tài khoản không theo dõi chi tiết' where UUID_TO_CHAR(ID)='A80174BF-42A1-144A-AA34-34F052C9592E'");
                // This one matches by MA rather than ID, so it renames every row whose MA is
                // 'HTTK', whatever their number.
                Database.ExecuteNonQuery("update DM_HETHONGHINHANH set TEN='Tất cả các tài khoản' where MA='HTTK'");
            }
        }

        [Migration(37)]
        public class InsertStoreV3_8 : Migration
        {
            public override void Apply()
            {
                // Inserts a DM_HETHONGHINHANH row with a fixed ID. Every database that runs this
                // step therefore gets a row with the same identity, which later statements can
                // target by that ID. STT is given as the string '0'.
                Database.ExecuteNonQuery("INSERT INTO DM_HETHONGHINHANH(ID,  MA,  TEN,  HINHANH,  STT,  CHA, MALOAI) VALUES ( CHAR_TO_UUID('99AADC4D-5BF9-5B4A-9743-C8E8EDFEB594') ,  'ArgumentSystemNew',  'Cấu hình hệ thống',  NULL,  '0',  CHAR_TO_UUID('500E1D35-3498-4FB1-9223-3190834BB7ED'), 'HETHONG')");
                // Several scripts in this method and the next share base names and differ only by
                // an _UPDATE or _UPDATE1 suffix, for example CTTHUYETMINH_SODU_PHATSINH_UPDATE
                // here and CTTHUYETMINH_SODU_PHATSINH_UPDATE1 in version 38. Because versions
                // apply in ascending order, the suffixed script from the later version always runs
                // after the earlier one.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_SODU_PHATSINH_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.GETTENMA_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUCHI_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUNHAPXUATKHO1_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUTHU_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYCHITIEN_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYTHUTIEN_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOPHATSINHTAIKHOAN_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THUEGTGTKYTRUOC_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SODUVAPHATSINHBANGCANDOI1_UPDATE.sql");
            }
        }

        [Migration(38)]
        public class InsertStoreV3_9 : Migration
        {
            public override void Apply()
            {
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_SODU_PHATSINH_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_CHUNGTUKETOAN_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SODUVAPHATSINHBANGCANDOI1_UPDATE1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_SODUPHATSINHTATCA_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SODUVAPHATSINHTATCACHITIET_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_CACHTINH_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CACHTINHBANGCANDOIKETOAN1_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUCT_TKDU_UPDATE.sql");
                // This is the only resource name in the method without an _UPDATE suffix. The
                // REPORTS_PHIEUNHAPXUATKHO1 series runs as _UPDATE in 37, this script in 38, then
                // _UPDATE1 in 46.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUNHAPXUATKHO1.sql");

            }
        }

        [Migration(39)]
        public class InsertcolumnDonViQuanLy : Migration
        {
            public override void Apply()
            {
                // Every column added in this method is a nullable string, so existing rows in
                // DM_DONVI and DM_DONVICHITIET need no values.
                Database.AddColumn("DM_DONVI", new Column("KETOANTONGHOP", DbType.String, ColumnProperty.Null));
                Database.AddColumn("DM_DONVI", new Column("THUQUY", DbType.String, ColumnProperty.Null));
                Database.AddColumn("DM_DONVI", new Column("THUKHO", DbType.String, ColumnProperty.Null));
                Database.AddColumn("DM_DONVICHITIET", new Column("QUYETDINH", DbType.String, ColumnProperty.Null));
                Database.AddColumn("DM_DONVICHITIET", new Column("MAUSO", DbType.String, ColumnProperty.Null));
            }
        }

        [Migration(40)]
        public class Insertdatadonvi : Migration
        {
            public override void Apply()
            {
                Database.AddColumn("DM_DONVI", new Column("WEBSITE", DbType.String, ColumnProperty.Null));
                // QUYETDINH on DM_DONVICHITIET only exists from version 39 on, so this update
                // depends on running after that step.
                Database.ExecuteNonQuery("update DM_DONVICHITIET set QUYETDINH='15' where MA='06'");
            }
        }

        [Migration(41)]
        public class InsertcolumnThuKhodonviCT : Migration
        {
            public override void Apply()
            {
                // This THUKHO goes on DM_DONVICHITIET; version 39 added a column with the same
                // name to DM_DONVI, a different table, so the two do not clash.
                Database.AddColumn("DM_DONVICHITIET", new Column("THUKHO", DbType.String, ColumnProperty.Null));
            }
        }

        [Migration(42)]
        public class InsertStoreV3_10 : Migration
        {
            public override void Apply()
            {
                // The REPORTS_THUEGTGTKYTRUOC script first ran in its _UPDATE form in version 37;
                // this _UPDATE1 form runs afterwards.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THUEGTGTKYTRUOC_UPDATE1.sql");
            }
        }

        [Migration(43)]
        public class InsertQuyetDinh48 : Migration
        {
            public override void Apply()
            {
                // This overwrites the value that version 40 wrote to the same row. A database
                // migrated from below 40 sets QUYETDINH to '15' at 40 and then to '48' here, so
                // '48' is the value it keeps.
                Database.ExecuteNonQuery("update DM_DONVICHITIET set QUYETDINH='48' where MA='06'");
            }
        }

        [Migration(44)]
        public class AddUserOnline : Migration
        {
            public override void Apply()
            {
                // Nullable DateTime, so existing TB_USER rows start with no value. The row
                // inserted in version 45 does not name this column in its column list, so it
                // starts empty too.
                Database.AddColumn("TB_USER", new Column("DATEONLINE", DbType.DateTime, ColumnProperty.Null));
            }
        }
        [Migration(45)]
        public class InsertStoreV3_11 : Migration
        {
            public override void Apply()
            {
                // Inserts one TB_USER row with a fixed IDUSER, the USERNAME 'system', ISADMIN and
                // ISSYSTEM both 1, and IDPOLICY, ISLOCKED and QUYEN left null.
                Database.ExecuteNonQuery("INSERT INTO   TB_USER(  IDUSER,  USERNAME,  USERFULLNAME,  PASSWORD,  DESCRIPTION,  IDPOLICY,  ISADMIN,  ISLOCKED,  ISSYSTEM,  QUYEN) VALUES (  CHAR_TO_UUID('B83AE0B0-1FD4-B44C-82B2-DC5308F4350A'),  'system',  'System',  'PASSWORD_PLACEHOLDER',  'Người quản trị cao nhất hệ thống',  null,  1,  null,  1,  null)");
            }
        }

        [Migration(46)]
        public class InsertStoreV3_12 : Migration
        {
            public override void Apply()
            {
                // This is the last script in the REPORTS_PHIEUNHAPXUATKHO1 series in this file, so
                // after version 46 it is the latest of that series to have run.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUNHAPXUATKHO1_UPDATE1.sql");
            }
        }
    }
}
