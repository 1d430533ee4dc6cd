/*
 * Schema and database-code changes for versions 1.3 to 1.5, grouped as nested Migration subclasses
 * numbered 15 to 25. Each Apply does one of three things: it runs embedded SQL scripts, it creates
 * or alters tables through the migrator's Database API, or it issues single SQL statements.
 * Scripts are found by manifest resource name in the assembly that holds this code. Later
 * migrations build on earlier ones, for example 19 adds columns to the table that 16 creates.
 * Within each Apply the steps run top to bottom with no checks of their own.
 */
namespace Daldadex.Migrations
{
    using System.Data;
    using System.Reflection;

    using ECM7.Migrator.Framework;
    using ForeignKeyConstraint = ECM7.Migrator.Framework.ForeignKeyConstraint;


    public partial class DanhMucMigrations
    {
        #region Version 1.3

        /// <summary>
        /// The number in the Migration attribute is the version the migrator uses to order and
        /// record this class; numbers 15 to 25 each appear once in this file and continue the
        /// sequence from the other parts of the partial class.
        /// </summary>
        [Migration(15)]
        public class InsertStoreV3 : Migration
        {
            /// <summary>
            /// Runs the TsqlVersion3 scripts one after another with nothing between them; any call
            /// that throws stops the method, and later scripts in the list are not run.
            /// </summary>
            public override void Apply()
            {
                //Them store
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.TOKENIZE.sql");
                // Manifest resource names are the project's default namespace followed by the
                // folder path with dots, so this name points at Tsql/TsqlVersion3/GETTENMA.sql;
                // moving or renaming that file, or not marking it as an embedded resource, breaks
                // this lookup.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.GETTENMA.sql");
                // Assembly.GetExecutingAssembly() returns the assembly containing this method, so
                // every script named here must be embedded in the migrations assembly itself and
                // not in a referenced one.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYCHUNG.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOPHATSINHTAIKHOAN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUDAUKY.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUCUOIKY.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCAITAIKHOAN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCAITONGHOPTAIKHOAN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SUPPORTSOCHITIETTKTAI.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCHITIETTAIKHOANTAI.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCHITIETSOPHATSINH.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCHITIETSOPHATSINHNEW.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUSOTONGHOP.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_LUYKESOTONGHOP.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTHCHITIETTAIKHOAN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTHTHEOTATCATACCHITIET.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_GETMAOAODMCHITIET.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTHCHITIETSOPHATSINH.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOLUONGTONVATU.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THEKHO.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SUPPORTTONVATU.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCHITIETVATTUDUNGCU.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCHITIETPHATSINHVATTU.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.GETLISTTENTHUE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKEHOADONCTMUAVAO.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKEHD_CTHHDV_BANRA.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THUEGTGTKYTRUOC.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUTAIKHOANLUONGTINH.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUBANGCANDOI.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_LUYKEBANGCANDOI.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_NEWPROC.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SODUVAPHATSINHTATCACHITIET.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SODUVAPHATSINHKHONGCHITIET1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SODUVAPHATSINHBANGCANDOI1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CACHTINHBANGCANDOIKETOAN1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.SOCUOIKYBANGCANDOIKETOAN1.sql");
                // This script name is run again as the last step of this method, after the
                // CTTHUYETMINH scripts.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGCANDOIKETOANVAKQKD.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOQUYTIENMAT.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYTHUTIEN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYCHITIEN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOKTCHITIETQUYTIENMAT.sql");

                // From here the scripts carry the PHIEU, UYNHIEMCHI and CHUNGTUKETOAN names, after
                // the cash-book group above.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUCHI.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUCT_TKDU.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUTHU.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_UYNHIEMCHI.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUNHAPXUATKHO1.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUNHAPXUATKHO.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_CHUNGTUKETOAN.sql");

                // The TSCD-named scripts follow in one block, from the card and depreciation value
                // scripts through to REPORTS_SOTHEODOI_TSCD.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THETSCD.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_GIATRIHAOMONTSCD.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_NGUYENGIAHAOMONTSCD.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_KHAUHAOTRONGKY.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_KH_TRONGKY.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_LUYKEKHAUHAO.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_NGUYENGIASL.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_TANGGIAMTSCD_DAUKY.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_TANGGIAMTSCDTANGTRONGKY.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTSCD.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTHEODOI_TSCD.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHATSINHSOTONGHOPTATCA.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUSOTONGHOPTATCA.sql");

                // The five CTTHUYETMINH scripts run after the SODUVAPHATSINH and CACHTINH scripts
                // earlier in the list.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_SODUPHATSINHTATCA.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_SODU_PHATSINH.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_KHONGCHITIET.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_CACHTINH.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.CTTHUYETMINH_CUOIKY.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGCANDOIKETOANVAKQKD.sql");
            }
        }

        /// <summary>
        /// Adds two tables; DM_TAISANKHAUHAO must be created before DM_TAISANCAUHINH because the
        /// second table's foreign key points at it.
        /// </summary>
        [Migration(16)]
        public class AddCauHinhV1608 : Migration
        {
            /// <summary>
            /// Both foreign keys reference DM_CHITIETTAISAN and DM_CHITIET, which are not created
            /// here, so those tables must already exist when this migration runs.
            /// </summary>
            public override void Apply()
            {
                // Add Khau Hao Table
                Database.AddTable(
                    "DM_TAISANKHAUHAO",
                    new Column("IDKHAUHAO", DbType.Guid, ColumnProperty.PrimaryKey),
                    new Column("TKQL", DbType.Guid, ColumnProperty.Null),
                    new Column("TKKH", DbType.Guid, ColumnProperty.Null),
                    new Column("TKPB", DbType.Guid, ColumnProperty.Null),
                    new Column("ID", DbType.Guid, ColumnProperty.Null)
                );
                // With Cascade, deleting a DM_CHITIETTAISAN row deletes the DM_TAISANKHAUHAO rows
                // whose ID matches it, and that delete cascades again through DCH_TTSCO_FK to
                // DM_TAISANCAUHINH.
                Database.AddForeignKey("DCH_TKH_FK", "DM_TAISANKHAUHAO", "ID", "DM_CHITIETTAISAN", "ID", ForeignKeyConstraint.Cascade);
                
                // Add Config
                Database.AddTable(
                    "DM_TAISANCAUHINH",
                    new Column("IDCAUHINH", DbType.Guid, ColumnProperty.PrimaryKey),
                    new Column("LOAI", new ColumnType(DbType.String, 20), ColumnProperty.NotNull),
                    new Column("IDKHAUHAO", DbType.Guid, ColumnProperty.NotNull),
                    new Column("IDCHITIET", DbType.Guid, ColumnProperty.Null)
                );
                // IDKHAUHAO is NOT NULL in DM_TAISANCAUHINH, so every row here must point at an
                // existing DM_TAISANKHAUHAO row and is removed with it through the cascade.
                Database.AddForeignKey("DCH_TTSCO_FK", "DM_TAISANCAUHINH", "IDKHAUHAO", "DM_TAISANKHAUHAO", "IDKHAUHAO", ForeignKeyConstraint.Cascade);
                // SetNull clears IDCHITIET when the referenced DM_CHITIET row is deleted, which is
                // why that column was declared nullable; with NotNull the delete would fail
                // instead.
                Database.AddForeignKey("DCH_CT_FK", "DM_TAISANCAUHINH", "IDCHITIET", "DM_CHITIET", "ID", ForeignKeyConstraint.SetNull);
            }
        }

        /// <summary>
        /// Runs seven data scripts from the Tsql folder, not the TsqlVersion3 folder, in their
        /// numbered order.
        /// </summary>
        [Migration(17)]
        public class UpdateDataBCTC : Migration
        {
            public override void Apply()
            {
                // The scripts run in sequence 1 to 7, the first without a number; reordering the
                // calls changes the order in which their statements reach the database.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC2.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC3.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC4.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC5.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC6.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.UpdateDataBCTC7.sql");
            }
        }
        #endregion


        #region Version1.4


        /// <summary>
        /// Runs more TsqlVersion3 scripts, several of them _UPDATE counterparts of scripts that
        /// migration 15 ran.
        /// </summary>
        [Migration(18)]
        public class InsertStoreV3_1 : Migration
        {
            public override void Apply()
            {
                //Them store
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_CHITIETTHUYETMINH.sql");
                // Like every call here, the name resolves to a file under Tsql/TsqlVersion3
                // embedded in this assembly.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.GETLISTMATAIKHOAN.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.GETTENMA_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYCHITIEN_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SONHATKYTHUTIEN_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOPHATSINHTAIKHOAN_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THUYETMINH_TANGGIAMTSCD.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THUYETMINH_TSCDVOHINH.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_THUYETMINH_V22A.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGCANDOIKETOANVAKQKD_UPDATE.sql");
            }
        }


        /// <summary>
        /// Extends DM_TAISANKHAUHAO, so it depends on migration 16 having created that table.
        /// </summary>
        [Migration(19)]
        public class AddTableSoTienV1808 : Migration
        {
            public override void Apply()
            {
                // The fourth Column argument is the default value, 0, while the column still
                // allows null.
                Database.AddColumn(
                    "DM_TAISANKHAUHAO",
                    new Column("SOTIEN", DbType.Decimal, ColumnProperty.Null, 0));
                // KYTINH and THANG are nullable and have no default, so rows that exist when these
                // columns are added hold null in them.
                Database.AddColumn(
                    "DM_TAISANKHAUHAO",
                    new Column("KYTINH", DbType.Int32, ColumnProperty.Null));
                Database.AddColumn(
                    "DM_TAISANKHAUHAO",
                    new Column("THANG", DbType.Int32, ColumnProperty.Null));
            }
        }
        #endregion

        #region Version1.5

        /// <summary>
        /// Runs more _UPDATE scripts, then inserts one report row with a fixed ID.
        /// </summary>
        [Migration(20)]
        public class InsertStoreV3_2 : Migration
        {
            /// <summary>
            /// The scripts run first and the row insert last; a failing script stops the method
            /// before the insert.
            /// </summary>
            public override void Apply()
            {
                //Them store
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUCHI_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHIEUTHU_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_KH_TRONGKY_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_LUYKEKHAUHAO_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_BANGKETSCD_NGUYENGIASL_UPDATE.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_KHAUHAOTRONGKY_UPDATE.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_NGUYENGIAHAOMONTSCD_UPDATE.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTHEODOI_TSCD_UPDATE.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_TANGGIAMTSCD_DAUKY_UPDATE.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_TANGGIAMTSCDTANGTRONGKY_UPDATE.sql");
                
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOTSCD_UPDATE.sql");

                // REPORTS_NEWPROC_UPDATE is the _UPDATE counterpart of REPORTS_NEWPROC, which
                // migration 15 ran.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_NEWPROC_UPDATE.sql");

                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOCAITAIKHOAN_UPDATE.sql");
                // This script name was also run in migration 18, so it runs a second time here,
                // after REPORTS_SOCAITAIKHOAN_UPDATE.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SOPHATSINHTAIKHOAN_UPDATE.sql");

                // Inserts one DMS_CHUNGTUREPORT row with a fixed ID built by CHAR_TO_UUID, so the
                // statement only runs on a database that provides that function. MA is 'ACB03R_2'
                // and CHA is 'ACB03R'. STT, LOAI and AN are written as string literals ('102',
                // '1', '0'), which leaves their conversion to the database. TKNO, TKCO, NHOM and
                // HINHANH are null.
                Database.ExecuteNonQuery("Insert into DMS_CHUNGTUREPORT(ID,MA,TEN,STT,LOAI,AN,CHA,TKNO,TKCO, NHOM, HINHANH) values(CHAR_TO_UUID('C7BE695A-FFAB-DF41-B333-4C90826DB125'),'ACB03R_2','Sổ tài sản cố định','102','1','0','ACB03R',null,null, null, null)");
            }
        }

        /// <summary>
        /// Sets STT to -1 on DM_LOAICHUNGTU rows whose MASQL is 'DM' or 'SC'.
        /// </summary>
        [Migration(21)]
        public class InsertDM2108 : Migration
        {
            public override void Apply()
            {
                // Each update touches every row with that MASQL, and none if no row matches;
                // running it twice leaves the same result.
                Database.ExecuteNonQuery("update DM_LOAICHUNGTU set STT=-1 where MASQL='DM'");
                Database.ExecuteNonQuery("update DM_LOAICHUNGTU set STT=-1 where MASQL='SC'");
            }
        }


        /// <summary>
        /// Changes the single DM_LOAICHUNGTU row identified by MA.
        /// </summary>
        [Migration(22)]
        public class InsertDM2208 : Migration
        {
            public override void Apply()
            {
                // Sets MASQL to 'KH' and ISSYSTEM to 1 where MA is 'ACB0304'; if no row has that
                // MA nothing changes. The ISSYSTEM column must already exist.
                Database.ExecuteNonQuery("update DM_LOAICHUNGTU set MASQL='KH',ISSYSTEM=1 where MA='ACB0304'");
            }
        }

        /// <summary>
        /// Adds ISDETAIL to DM_LOAICHUNGTU.
        /// </summary>
        [Migration(23)]
        public class AddColumnDM2208 : Migration
        {
            public override void Apply()
            {
                // ISDETAIL is a nullable Boolean with no default, so every existing row gets null
                // rather than false.
                Database.AddColumn(
                "DM_LOAICHUNGTU",
                new Column("ISDETAIL", DbType.Boolean, ColumnProperty.Null));
            }
        }

        /// <summary>
        /// Adds the MAAO column to DM_LOAICHUNGTU.
        /// </summary>
        [Migration(24)]
        public class AddColumnMaAo2208 : Migration
        {
            public override void Apply()
            {
                // MAAO holds strings of up to 200 characters and allows null, so existing rows are
                // left with null in it.
                Database.AddColumn(
                "DM_LOAICHUNGTU",
                new Column("MAAO", new ColumnType(DbType.String, 200), ColumnProperty.Null));
            }
        }

        /// <summary>
        /// Runs seven more _UPDATE scripts for procedures that migration 15 ran under the same
        /// names without the suffix.
        /// </summary>
        [Migration(25)]
        public class InsertStoreV3_3 : Migration
        {
            public override void Apply()
            {
                // As with every script in this file, the procedures these scripts define exist
                // only in the SQL text; the C# here only sends each embedded file to the database
                // in this order.
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_LUYKESOTONGHOP_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_PHATSINHSOTONGHOPTATCA_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUCUOIKY_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUDAUKY_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUSOTONGHOP_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SODUSOTONGHOPTATCA_UPDATE.sql");
                Database.ExecuteFromResource(Assembly.GetExecutingAssembly(), "Daldadex.Migrations.Tsql.TsqlVersion3.REPORTS_SUPPORTSOCHITIETTKTAI_UPDATE.sql");
            }
        }
        #endregion Version 1.5        
    }
}
