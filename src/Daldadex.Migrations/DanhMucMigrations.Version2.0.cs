/*
 * Brings the database schema forward through three numbered migrations that the ECM7 migrator
 * finds by their Migration attribute and applies in version order. Versions 2 and 3 each load a
 * fixed, ordered list of T-SQL scripts embedded in this assembly and execute them one by one
 * against the target database. Version 3 reads from its own script folder and runs a longer list.
 * Version 4 then changes the schema directly: it creates an image store table, a table that points
 * into it and a backup history table, and adds nullable image references to three existing tables.
 * The classes share no state; each relies only on what earlier versions left in the database.
 */
using System.Data;
using System.Reflection;
using ECM7.Migrator.Framework;

namespace Daldadex.Migrations
{
    public partial class DanhMucMigrations
    {
        /// <summary>
        /// The number passed to Migration is the version the migrator records for this class. It
        /// must stay unique across all nested migrations of DanhMucMigrations, and versions run in
        /// ascending order, so this one precedes versions 3 and 4.
        /// </summary>
        [Migration(2)]
        public class InsertStoreV1 : Migration
        {
            /// <summary>
            /// Runs 46 embedded scripts strictly in the listed order, each call finishing before
            /// the next starts, so a script that uses an object defined by an earlier script must
            /// keep its place after it.
            /// </summary>
            public override void Apply()
            {
                // GetExecutingAssembly returns the assembly holding this code, so every .sql file
                // named below has to be compiled into this migrations project as an embedded
                // resource rather than copied beside it.
                var assembly = Assembly.GetExecutingAssembly();
                // Embedded resource names are the default namespace followed by the folder path
                // with dots in place of slashes, so this value mirrors the Tsql/TsqlVersion1
                // folder; for example, the next call looks up
                // "Daldadex.Migrations.Tsql.TsqlVersion1.TOKENIZE.sql". Renaming or moving the
                // folder without changing this string breaks every lookup in this method.
                const string directory = "Tsql.TsqlVersion1";

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".TOKENIZE.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".GETTENMA.sql");

                // The blank lines between groups only aid reading; all calls run top to bottom
                // within one Apply.
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SONHATKYCHUNG.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOPHATSINHTAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUDAUKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUCUOIKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCAITAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCAITONGHOPTAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SUPPORTSOCHITIETTKTAI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETTAIKHOANTAI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETSOPHATSINH.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETSOPHATSINHNEW.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUSOTONGHOP.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_LUYKESOTONGHOP.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHCHITIETTAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHTHEOTATCATACCHITIET.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_GETMAOAODMCHITIET.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHCHITIETSOPHATSINH.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOLUONGTONVATU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_THEKHO.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SUPPORTTONVATU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETVATTUDUNGCU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETPHATSINHVATTU.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".GETLISTTENTHUE.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKEHOADONCTMUAVAO.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKEHD_CTHHDV_BANRA.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_THUEGTGTKYTRUOC.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUTAIKHOANLUONGTINH.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUBANGCANDOI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_LUYKEBANGCANDOI.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_NEWPROC.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".SODUVAPHATSINHKHONGCHITIET1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".SODUVAPHATSINHBANGCANDOI1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".CACHTINHBANGCANDOIKETOAN1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".SOCUOIKYBANGCANDOIKETOAN1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGCANDOIKETOANVAKQKD.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOQUYTIENMAT.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SONHATKYTHUTIEN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SONHATKYCHITIEN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOKTCHITIETQUYTIENMAT.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUCHI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUCT_TKDU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUTHU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_UYNHIEMCHI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUNHAPXUATKHO1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUNHAPXUATKHO.sql");
            }
        }

        /// <summary>
        /// Version 3 runs the same 46 script names in the same order, read from TsqlVersion2, and
        /// then 14 more, for 60 calls in all. Nothing here drops what version 2 created, so any
        /// Version2 script that defines an object already made by its Version1 namesake has to cope
        /// with that object already existing.
        /// </summary>
        [Migration(3)]
        public class InsertStoreV2 : Migration
        {
            /// <summary>
            /// Follows the same sequential contract as version 2: each call runs only after the
            /// earlier ones finish, so dependencies between scripts decide where a new call may go.
            /// </summary>
            public override void Apply()
            {
                var assembly = Assembly.GetExecutingAssembly();
                // Only this constant differs from version 2's lookup, so a shared script name
                // resolves to a different resource, for example
                // "Daldadex.Migrations.Tsql.TsqlVersion2.TOKENIZE.sql". Each name below must exist
                // in the TsqlVersion2 folder even if its content matches the Version1 copy.
                const string directory = "Tsql.TsqlVersion2";

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".TOKENIZE.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".GETTENMA.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SONHATKYCHUNG.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOPHATSINHTAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUDAUKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUCUOIKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCAITAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCAITONGHOPTAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SUPPORTSOCHITIETTKTAI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETTAIKHOANTAI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETSOPHATSINH.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETSOPHATSINHNEW.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUSOTONGHOP.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_LUYKESOTONGHOP.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHCHITIETTAIKHOAN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHTHEOTATCATACCHITIET.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_GETMAOAODMCHITIET.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHCHITIETSOPHATSINH.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOLUONGTONVATU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_THEKHO.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SUPPORTTONVATU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETVATTUDUNGCU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOCHITIETPHATSINHVATTU.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".GETLISTTENTHUE.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKEHOADONCTMUAVAO.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKEHD_CTHHDV_BANRA.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_THUEGTGTKYTRUOC.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUTAIKHOANLUONGTINH.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUBANGCANDOI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_LUYKEBANGCANDOI.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_NEWPROC.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".SODUVAPHATSINHKHONGCHITIET1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".SODUVAPHATSINHBANGCANDOI1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".CACHTINHBANGCANDOIKETOAN1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".SOCUOIKYBANGCANDOIKETOAN1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGCANDOIKETOANVAKQKD.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOQUYTIENMAT.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SONHATKYTHUTIEN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SONHATKYCHITIEN.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOKTCHITIETQUYTIENMAT.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUCHI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUCT_TKDU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUTHU.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_UYNHIEMCHI.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUNHAPXUATKHO1.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHIEUNHAPXUATKHO.sql");
                // From here on the scripts have no counterpart in version 2. This call and the
                // thirteen after it are the 14 extra resources, and they run only after every
                // shared script has completed.
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_CHUNGTUKETOAN.sql");

                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_THETSCD.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_GIATRIHAOMONTSCD.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_NGUYENGIAHAOMONTSCD.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_KHAUHAOTRONGKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKETSCD_KH_TRONGKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKETSCD_LUYKEKHAUHAO.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_BANGKETSCD_NGUYENGIASL.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_TANGGIAMTSCD_DAUKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_TANGGIAMTSCDTANGTRONGKY.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTSCD.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SOTHEODOI_TSCD.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_PHATSINHSOTONGHOPTATCA.sql");
                Database.ExecuteFromResource(assembly, "Daldadex.Migrations." + directory + ".REPORTS_SODUSOTONGHOPTATCA.sql");
            }
        }

        /// <summary>
        /// Version 4 uses the migrator's schema calls instead of scripts, so its table and column
        /// changes depend on nothing in the Tsql folders.
        /// </summary>
        [Migration(4)]
        public class UpdateV2 : Migration
        {
            /// <summary>
            /// Order inside Apply matters here. DMS_THUVIENANH is created first because all four
            /// foreign keys below point at its ID, and each foreign key is added only after both of
            /// its tables and its referencing column exist.
            /// </summary>
            public override void Apply()
            {
                // The trailing null on the ID column is its default value, so no default is set
                // here and any insert must supply the Guid itself.
                Database.AddTable("DMS_THUVIENANH",
                    new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey, null),
                    new Column("DULIEU", DbType.Binary, ColumnProperty.Null),
                    new Column("TEN", new ColumnType(DbType.String, 100), ColumnProperty.Null)
                    );

                // HINHANH is a nullable Guid tied to DMS_THUVIENANH by the next foreign key, so a
                // row may have no image but cannot name an ID that is absent there. CHA is also a
                // Guid but gets no foreign key in this migration, so nothing here checks what it
                // refers to.
                Database.AddTable("DM_HETHONGHINHANH",
                    new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey, null),
                    new Column("MA", new ColumnType(DbType.String, 100), ColumnProperty.Null),
                    new Column("TEN", new ColumnType(DbType.String, 255), ColumnProperty.Null),
                    new Column("HINHANH", DbType.Guid, ColumnProperty.Null),
                    new Column("STT", DbType.Int32, ColumnProperty.Null),
                    new Column("CHA", DbType.Guid, ColumnProperty.Null),
                    new Column("MALOAI", new ColumnType(DbType.String, 100), ColumnProperty.Null)
                    );

                // The arguments are the constraint name, then the referencing table and column,
                // then the referenced table and column; the three keys below follow the same
                // pattern. Each constraint name must be unique in the database.
                Database.AddForeignKey("HETHONGHINHANH_THUVIENANH_FK", 
                    "DM_HETHONGHINHANH", "HINHANH",
                    "DMS_THUVIENANH", "ID");

                // Added as nullable because DM_LOAICHUNGTU already exists and may hold rows. A NOT
                // NULL column without a default would fail on a non-empty table, whereas here
                // existing rows simply get NULL, which the foreign key accepts.
                Database.AddColumn("DM_LOAICHUNGTU", new Column("HINHANH", DbType.Guid, ColumnProperty.Null));

                Database.AddForeignKey("LOAICHUNGTU_THUVIENANH_FK",
                    "DM_LOAICHUNGTU", "HINHANH",
                    "DMS_THUVIENANH", "ID");

                // Stands apart from the other tables: no foreign key links it to them, and every
                // column except the Guid ID is nullable, so a row can be inserted with only an ID.
                Database.AddTable("TB_HISTORYBACKUP",
                    new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey, null),
                    new Column("USERNAME", new ColumnType(DbType.String, 50), ColumnProperty.Null),
                    new Column("DUONGDAN", new ColumnType(DbType.String, 500), ColumnProperty.Null),
                    new Column("TENFILE", new ColumnType(DbType.String, 200), ColumnProperty.Null),
                    new Column("THOIGIAN", DbType.DateTime, ColumnProperty.Null),
                    new Column("LOAI", DbType.Boolean, ColumnProperty.Null),
                    new Column("SOBANGHI", new ColumnType(DbType.String, 255), ColumnProperty.Null),
                    new Column("TRICHDAN", new ColumnType(DbType.String, 255), ColumnProperty.Null)
                    );

                // Follows the same pattern as DM_LOAICHUNGTU: the nullable column comes first,
                // then the foreign key, because the key needs the column to exist.
                Database.AddColumn("DMS_CHUNGTUREPORT", new Column("HINHANH", DbType.Guid, ColumnProperty.Null));

                Database.AddForeignKey("CHUNGTUREPORT_THUVIENANH_FK",
                    "DMS_CHUNGTUREPORT", "HINHANH", 
                    "DMS_THUVIENANH", "ID");

                Database.AddColumn("DMS_NHOMCHITIET", new Column("HINHANH", DbType.Guid, ColumnProperty.Null));
                // VALUEHINHANH is a plain nullable decimal with no constraint; only HINHANH is
                // tied to DMS_THUVIENANH below.
                Database.AddColumn("DMS_NHOMCHITIET", new Column("VALUEHINHANH", DbType.Decimal, ColumnProperty.Null));

                // After this key, HINHANH in DM_HETHONGHINHANH, DM_LOAICHUNGTU, DMS_CHUNGTUREPORT
                // and DMS_NHOMCHITIET all reference DMS_THUVIENANH.ID, so removing an image row
                // has to account for all four referencing columns.
                Database.AddForeignKey("NHOMCHITIET_THUVIENANH_FK",
                    "DMS_NHOMCHITIET", "HINHANH",
                    "DMS_THUVIENANH", "ID");
            }
        }
    }
}
