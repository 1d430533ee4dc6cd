/*
 * Builds the initial database schema in one migration step through the ECM7 migrator's Database
 * provider. Apply creates the tables for catalogs, accounts, document types, posted documents and
 * their lines, report setup, users and a log, then adds named foreign keys between them. Each
 * AddForeignKey call names the referencing table and column first and the referenced table and
 * column second, and every call sits after both of its tables have been created. That is why
 * several constraints appear beside a later table rather than beside their own. Nothing is shared
 * between steps except the schema being built, so moving an AddTable below a constraint that
 * mentions it makes that constraint fail.
 */
using System.Data;
using ECM7.Migrator.Framework;

namespace Daldadex.Migrations
{
	public partial class DanhMucMigrations
	{
		/// <summary>
		/// The migrator records version 1 once Apply completes and runs migrations in ascending
		/// version order, so later schema changes need higher numbers to be applied after this one.
		/// </summary>
		[Migration(1)]
		public class CreateTables : Migration
		{
			/// <summary>
			/// The order of calls here is the only sequencing. Tables that are referenced by
			/// foreign keys are created first, or the constraint is deferred until they exist. No
			/// cascade option is passed to any AddForeignKey call, so the database's default
			/// referential action applies to deletes and key updates.
			/// </summary>
			public override void Apply()
			{
				// TYPEID is an Int32 primary key with no identity property, so nothing in this
				// definition generates it and every insert has to supply a TYPEID value itself. It
				// is one of only two tables here whose key is not a Guid.
				Database.AddTable("DMS_NHOMTYPE", 
					new Column("TYPEID", DbType.Int32, ColumnProperty.PrimaryKey),
					new Column("TEN", DbType.String.WithSize(70), ColumnProperty.Null),
					new Column("TABLENAME", DbType.String.WithSize(50), ColumnProperty.Null)
					);
				
				// Besides TYPEID, many boolean flags are NotNull and have no default value, so an
				// insert into this table must give an explicit value for each of them or the
				// database rejects the row. MAAO is the one column declared without any
				// ColumnProperty, so its nullability is left to the provider's default. CHA holds
				// a Guid, but no constraint is declared on it, so the database does not check that
				// it names another row.
				Database.AddTable("DMS_NHOMCHITIET",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("TYPEID", DbType.Int32, ColumnProperty.NotNull),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(100)),
					new Column("TRANGTHAICHA", DbType.Boolean, ColumnProperty.NotNull),
					new Column("TEN", DbType.String.WithSize(500), ColumnProperty.Null),
					new Column("VIETTAT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TIEUDEBAOCAO", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TABLENAME", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CAPTIONMA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CAPTIONTEN", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("ISSANPHAM", DbType.Boolean, ColumnProperty.Null),
					new Column("ISREADONLY", DbType.Boolean, ColumnProperty.Null),
					new Column("SODU", DbType.Boolean, ColumnProperty.NotNull),
					new Column("USEPHANCAP", DbType.Boolean, ColumnProperty.NotNull),
					new Column("AUTOPHANCAP", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ALLOWADDNEW", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ALLOWEDIT", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ALLOWDELETE", DbType.Boolean, ColumnProperty.NotNull),
					new Column("VALUECONDITION", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("ISSYSTEM", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ISDELETE", DbType.Boolean, ColumnProperty.NotNull),
					new Column("MADEFAULT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("LISTEXTCOLUMN", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("ISVIEWTEN", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ISQUICKINPUT", DbType.Boolean, ColumnProperty.NotNull),
					new Column("LISTINCLUDEIDNHOM", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("LISTTAIKHOANPRINTTONGHOP", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("ISDUNGCHUNG", DbType.Boolean, ColumnProperty.Null)
					);
				
				// Together with TYPEID being NotNull, this makes every group row point at an
				// existing DMS_NHOMTYPE row. Because no cascade is requested, a type that still
				// has groups cannot be removed until those groups are removed or moved.
				Database.AddForeignKey("NHOMCHITIET_NHOMTYPE_FK", "DMS_NHOMCHITIET", "TYPEID", "DMS_NHOMTYPE", "TYPEID");


				// CHA is a string of up to 50 characters here, not a Guid as in the other tables
				// with a CHA column, so parent links in this table are stored as text. TKNO and
				// TKCO hold account codes as plain strings with no constraint linking them to
				// DM_TAIKHOAN.
				Database.AddTable("DMS_CHUNGTUREPORT",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("LOAI", DbType.Int32, ColumnProperty.Null),
					new Column("AN", DbType.Int32, ColumnProperty.Null),
					new Column("CHA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TKNO", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TKCO", DbType.String.WithSize(50), ColumnProperty.Null)
					);

				// Both account columns and MALOAICHUNGTU refer to tables that are only created
				// further down. Their constraints are therefore added after DM_TAIKHOAN and
				// DM_LOAICHUNGTU exist, not right after this table.
				Database.AddTable("DMS_DINHKHOANMAU",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TAIKHOANNO", DbType.Guid, ColumnProperty.Null),
					new Column("TAIKHOANCO", DbType.Guid, ColumnProperty.Null),
					new Column("LYDO", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("TRANGTHAI", DbType.Boolean, ColumnProperty.Null),
					new Column("MALOAICHUNGTU", DbType.Guid, ColumnProperty.Null)
				);

				// The key column is named IDTAIKHOAN rather than ID, so every foreign key into
				// this table must name IDTAIKHOAN as the referenced column. ISDELETE and ISPARENT
				// are NotNull with no default and must be supplied on insert. DUCO and DUNO are
				// Decimal columns with no precision or scale, so the provider's default decimal
				// type is used.
				Database.AddTable("DM_TAIKHOAN",
					new Column("IDTAIKHOAN", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(70), ColumnProperty.Null),
					new Column("TKNGOAIBANG", DbType.Int32, ColumnProperty.Null),
					new Column("ISDELETE", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ISPARENT", DbType.Boolean, ColumnProperty.NotNull),
					new Column("FLAGSODU", DbType.String.WithSize(4), ColumnProperty.Null),
					new Column("FLAGTYPE", DbType.String.WithSize(2), ColumnProperty.Null),
					new Column("LISTIDNHOM", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("LISTIDNHOMNO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("LISTIDNHOMCO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("DUCO", DbType.Decimal, ColumnProperty.Null),
					new Column("DUNO", DbType.Decimal, ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255))
				);

				// Several later tables reference this table's ID: the posting templates, the link
				// tables for groups, reports and accounts, TB_CHUNGTU and TB_NGHIEPVU. It must
				// therefore exist before any of their constraints are added. CHA is a Guid with no
				// constraint on it.
				Database.AddTable("DM_LOAICHUNGTU",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("REPORTFUNCTION", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("ISDELETE", DbType.Boolean, ColumnProperty.Null),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("ISSYSTEM", DbType.Boolean, ColumnProperty.Null),
					new Column("ISVIEW", DbType.Boolean, ColumnProperty.Null),
					new Column("ISNHAPVATTU", DbType.Boolean, ColumnProperty.Null),
					new Column("ISXUATVATTU", DbType.Boolean, ColumnProperty.Null),
					new Column("MAFORM", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("ISLOAICHUNGTU", DbType.Int32, ColumnProperty.Null)
				);

				// All three columns are nullable. Under standard SQL a NULL foreign key value is
				// not checked, so a template may leave either account or the document type empty,
				// but any value that is set must match an existing row.
				Database.AddForeignKey("DINHKHOANMAU_LOAICHUNGTU_TK", "DMS_DINHKHOANMAU", "MALOAICHUNGTU", "DM_LOAICHUNGTU", "ID");
				Database.AddForeignKey("DINHKHOANMAU_TAIKHOANNO_FK", "DMS_DINHKHOANMAU", "TAIKHOANNO", "DM_TAIKHOAN", "IDTAIKHOAN");
				Database.AddForeignKey("DINHKHOANMAU_TAIKHOANCO_FK", "DMS_DINHKHOANMAU", "TAIKHOANCO", "DM_TAIKHOAN", "IDTAIKHOAN");

				// This is a plain code and name lookup with a Guid key. Nothing in this migration
				// references it.
				Database.AddTable("DMS_FORMS",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(100), ColumnProperty.Null)
				);

				// This has the same code, name and Guid key shape as DMS_FORMS, with a wider TEN.
				// No constraint references it.
				Database.AddTable("DMS_KHAUHAO",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(200), ColumnProperty.Null)
				);

				// This is a standalone table with no foreign keys. SQL and TEMP are capped at 255
				// characters like the other text columns here.
				Database.AddTable("DMS_PHIENBAN",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MABAOCAO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("PHIENBAN", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("SQL", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TEMP", DbType.String.WithSize(255), ColumnProperty.Null)
				);

				// This is a standalone table. Ordering is carried in the nullable STT column, and
				// nothing makes STT unique.
				Database.AddTable("DMS_SAPXEP",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("FIELD", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TYPE", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("NAME_GRID", DbType.String.WithSize(200), ColumnProperty.Null)
				);

				// This is the only table keyed by a string. MA, at up to 20 characters, must be
				// unique and non-null here, while every other column is nullable.
				Database.AddTable("DMS_TINHCHATTAIKHOAN",
					new Column("MA", DbType.String.WithSize(20), ColumnProperty.PrimaryKey),
					new Column("TEN", DbType.String.WithSize(70), ColumnProperty.Null),
					new Column("ISSYSTEM", DbType.Boolean, ColumnProperty.Null),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("ISDELETE", DbType.Boolean, ColumnProperty.Null)
				);

				// IDNHOM holds a Guid, but no constraint ties it to DMS_NHOMCHITIET. Rows can
				// therefore name a group that does not exist.
				Database.AddTable("DMS_TUYCHON",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("FIELDNAME", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("VISIBLE", DbType.Boolean, ColumnProperty.Null),
					new Column("WIDTH", DbType.Int32, ColumnProperty.Null),
					new Column("CAPTION", DbType.String.WithSize(50), ColumnProperty.Null)
				);

				// This is the base row for catalog items. DM_CHITIETCONGNO, DM_CHITIETHOPDONG,
				// DM_CHITIETLAI, DM_CHITIETTAISAN and DM_CHITIETVATTU all use the same ID value as
				// their own primary key and point back here. TB_CHITIET and TB_EXTROW also
				// reference it. MAAO, at 600 characters, has no ColumnProperty.
				Database.AddTable("DM_CHITIET",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TYLE", DbType.Decimal, ColumnProperty.Null),
					new Column("DONGTIENCHUAN", DbType.Decimal, ColumnProperty.Null),
					new Column("DONVICHUAN", DbType.Decimal, ColumnProperty.Null),
					new Column("GHICHU", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(600))
				);
				// IDNHOM is nullable, so an item may belong to no group. When IDNHOM is set, it
				// must match a DMS_NHOMCHITIET.ID.
				Database.AddForeignKey("CHITIET_NHOMCHITIET_FK", "DM_CHITIET", "IDNHOM", "DMS_NHOMCHITIET", "ID");

				// ID is both this table's primary key and, through the constraint below, a
				// reference to DM_CHITIET.ID. A row can only be inserted for an ID that already
				// exists in DM_CHITIET, and each item can have at most one row here. MASOTHUE and
				// HOPDONGKINHTE carry no ColumnProperty.
				Database.AddTable("DM_CHITIETCONGNO",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("CHUCVU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("NGUOILIENLAC", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("SDTNGUOILIENLAC", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("CMT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CMTNGAYCAP", DbType.DateTime, ColumnProperty.Null),
					new Column("CMTNOICAP", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("DIACHI", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("DIENTHOAI", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MASOTHUE", DbType.String.WithSize(50)),
					new Column("FAX", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TAIKHOANNGANHANG", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("NGANHANG", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("GHICHU", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("HOPDONGKINHTE", DbType.String.WithSize(255)),
					new Column("NGAYHOPDONG", DbType.DateTime, ColumnProperty.Null),
					new Column("COKYHOPDONG", DbType.Boolean, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null)
				);
				// Because the constrained column is this table's own primary key, the link is
				// one-to-one. For example, inserting a row with an ID that has no DM_CHITIET row
				// fails, and a second row with the same ID fails on the key.
				Database.AddForeignKey("CHITIETCONGNO_CHITIET_FK", "DM_CHITIETCONGNO", "ID", "DM_CHITIET", "ID");

				// This follows the same shared-key pattern as DM_CHITIETCONGNO. Each row extends
				// one DM_CHITIET item through an identical ID. IDNHOM, CHA and MAAO here are
				// separate columns with no constraints of their own.
				Database.AddTable("DM_CHITIETHOPDONG",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("THUOCCHUONGTRINH", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("QUYCACH", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("NGAYBATDAU", DbType.DateTime, ColumnProperty.Null),
					new Column("NGAYKETTHUC", DbType.DateTime, ColumnProperty.Null),
					new Column("TONGKINHPHI", DbType.Decimal, ColumnProperty.Null),
					new Column("KINHPHIKYNAY", DbType.Decimal, ColumnProperty.Null),
					new Column("COQUANTHUCHIEN", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(255), ColumnProperty.Null)
				);
				// This is a one-to-one link from the extension row to its DM_CHITIET item. The
				// DM_CHITIET row has to be inserted first.
				Database.AddForeignKey("CHITIETHOPDONG_CHITIET_FK", "DM_CHITIETHOPDONG", "ID", "DM_CHITIET", "ID");

				// This is another shared-key extension of DM_CHITIET. LAISUAT is a Decimal with
				// the provider's default precision.
				Database.AddTable("DM_CHITIETLAI",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("MALAI", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("LAISUAT", DbType.Decimal, ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(255), ColumnProperty.Null)
				);
				// This has the same one-to-one rule as the other extension tables. An ID must
				// already exist in DM_CHITIET.
				Database.AddForeignKey("CHITIETLAI_CHITIET_FK", "DM_CHITIETLAI", "ID", "DM_CHITIET", "ID");

				// This is a shared-key extension of DM_CHITIET. Most of its descriptive fields are
				// 255-character strings, including NAMSANXUAT and NAMSUDUNG, and TYPE is stored as
				// a Decimal.
				Database.AddTable("DM_CHITIETTAISAN",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("MAPHANBO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("NHANKYHIEU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("NOISANXUAT", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("NAMSANXUAT", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("CONGSUAT", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("NAMSUDUNG", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("NGAYTINHKH", DbType.DateTime, ColumnProperty.Null),
					new Column("DVT", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("MACACHKHAUHAO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("GIATRITINHKHAUHAO", DbType.Decimal, ColumnProperty.Null),
					new Column("SOLUONGTS", DbType.Decimal, ColumnProperty.Null),
					new Column("SONAM", DbType.Decimal, ColumnProperty.Null),
					new Column("TYPE", DbType.Decimal, ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(255), ColumnProperty.Null)
				);
				// This ties each row to the DM_CHITIET item with the same ID, so each item has at
				// most one row here.
				Database.AddForeignKey("CHITIETTAISAN_CHITIET_FK", "DM_CHITIETTAISAN", "ID", "DM_CHITIET", "ID");

				// This is a shared-key extension of DM_CHITIET. ISSANXUAT, ISHANGBAN and ISHANGMUA
				// are NotNull without defaults, so inserts must set all three.
				Database.AddTable("DM_CHITIETVATTU",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TENNGOAINGU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("DVT", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("MATINHGIA", DbType.String.WithSize(10), ColumnProperty.Null),
					new Column("QUYCACH", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MALOAIVATTU", DbType.String.WithSize(10), ColumnProperty.Null),
					new Column("DIACHI", DbType.String.WithSize(70), ColumnProperty.Null),
					new Column("BUOC", DbType.Int32, ColumnProperty.Null),
					new Column("TINHGIA", DbType.Int32, ColumnProperty.Null),
					new Column("ISSANXUAT", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ISHANGBAN", DbType.Boolean, ColumnProperty.NotNull),
					new Column("ISHANGMUA", DbType.Boolean, ColumnProperty.NotNull),
					new Column("GIABAN", DbType.Decimal, ColumnProperty.Null),
					new Column("CHA", DbType.Guid, ColumnProperty.Null),
					new Column("MAAO", DbType.String.WithSize(255), ColumnProperty.Null)
				);
				// This is the last of the one-to-one extension constraints on DM_CHITIET.ID.
				Database.AddForeignKey("CHITIETVATTU_CHITIET_FK", "DM_CHITIETVATTU", "ID", "DM_CHITIET", "ID");

				// This is a wide table with one row per unit and no foreign keys of its own.
				// DM_DONVICHITIET references it. Nearly every column is a nullable string capped
				// at 100 characters or less, and the DECIMALNUL columns use the provider's default
				// decimal precision.
				Database.AddTable("DM_DONVI",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TENDONVI", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("DONVICHUQUAN", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("DIACHI", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("DIENTHOAI", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("EMAIL", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("MASOTHUE", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("DONVITIENTE", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("LOAIHINHKD", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("HINHTHUCSHV", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("HINHTHUCHOATDONG", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("LINHVUCKD", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("NGUYENTACDANHGIATAISAN", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("PHUONGPHAPKHAUHAO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("THUTRUONGDONVI", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("NGUYENTACDANHGIATONKHO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("PHUONGPHAPXACDINHTONKHO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("PHUONGPHAPHACHTOANTONKHO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("CAPTIONKETOANTRUONG", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("CAPTIONGIAMDOC", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("HINHTHUCSO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TONGSOCONGNHAN", DbType.Decimal, ColumnProperty.Null),
					new Column("NHANVIENQUANLY", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("DECIMALNULSL", DbType.Decimal, ColumnProperty.Null),
					new Column("DECIMALNULSLNT", DbType.Decimal, ColumnProperty.Null),
					new Column("DECIMALNULDG", DbType.Decimal, ColumnProperty.Null),
					new Column("DECIMALNULDGNT", DbType.Decimal, ColumnProperty.Null),
					new Column("CHUKYPHANBO", DbType.Int32, ColumnProperty.Null),
					new Column("NIENDOBATDAU", DbType.DateTime, ColumnProperty.Null),
					new Column("NGAYCAP", DbType.DateTime, ColumnProperty.Null),
					new Column("NIENDOKETTHUC", DbType.DateTime, ColumnProperty.Null),
					new Column("NHAP1", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("NHAP2", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CACHTINHGIA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("DECIMALNULSOTIEN", DbType.Decimal, ColumnProperty.Null),
					new Column("MACHUONG", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("BOPHAN", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MADONVISDNS", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("QUYETDINH", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("CHUDAUTU", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MADUAN", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("TENDUAN", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("DONVICAP", DbType.String.WithSize(100), ColumnProperty.Null)
				);

				// Only ID is unique here, so several detail rows can point at the same DM_DONVI
				// row through IDDONVI.
				Database.AddTable("DM_DONVICHITIET",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("AMQUY", DbType.Decimal, ColumnProperty.Null),
					new Column("TYGIANGOAITE", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TUDONGGHIDON", DbType.Decimal, ColumnProperty.Null),
					new Column("GIAXUATKHO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("GIATHANH", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("HOADONPHIEUXUAT", DbType.Decimal, ColumnProperty.Null),
					new Column("XUATKHOAM", DbType.Decimal, ColumnProperty.Null),
					new Column("TONKHO", DbType.Decimal, ColumnProperty.Null),
					new Column("CHUKYKHAUHAO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("PHUONGPHAPKHAUHAO", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("THEODOIKHAUHAO", DbType.Decimal, ColumnProperty.Null),
					new Column("HIENTHILUOI", DbType.Decimal, ColumnProperty.Null),
					new Column("HIENTHIBAOCAO", DbType.Decimal, ColumnProperty.Null),
					new Column("DINHDANGFORM", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("IDDONVI", DbType.Guid, ColumnProperty.Null)
				);
				// IDDONVI is nullable. A detail row may be unattached, but a non-null IDDONVI must
				// match a DM_DONVI.ID.
				Database.AddForeignKey("DONVICHITIET_DONVI_FK", "DM_DONVICHITIET", "IDDONVI", "DM_DONVI", "ID");

				// These are key and value rows held as strings, with no constraint tying MA to
				// DM_DONVI. The same MA and KEY pair can appear more than once, because only ID is
				// unique.
				Database.AddTable("DM_DONVITUYCHON",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("KEY", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("GIATRI", DbType.String.WithSize(200), ColumnProperty.Null)
				);

				// This is a simple code and name lookup with no foreign keys.
				Database.AddTable("DM_DVT",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MA", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(100), ColumnProperty.Null)
				);

				// This link table pairs document types with groups. Only the surrogate ID is
				// unique, so the same pair can be stored twice.
				Database.AddTable("DM_LOAICHUNGTUCHITIET",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDLOAICHUNGTU", DbType.Guid, ColumnProperty.Null),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null)
				);
				// Both link columns are nullable. A NULL on either side is allowed, but a set
				// value must exist in its target table.
				Database.AddForeignKey("LCTCT_LOAICHUNGTU_FK", "DM_LOAICHUNGTUCHITIET", "IDLOAICHUNGTU", "DM_LOAICHUNGTU", "ID");
				Database.AddForeignKey("LCTCT_NHOMCHITIET_FK", "DM_LOAICHUNGTUCHITIET", "IDNHOM", "DMS_NHOMCHITIET", "ID");

				// This link table pairs document types with report definitions in
				// DMS_CHUNGTUREPORT. As with the other link tables, duplicate pairs are not
				// prevented.
				Database.AddTable("DM_LOAICHUNGTUREPORT",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDLOAICHUNGTU", DbType.Guid, ColumnProperty.Null),
					new Column("IDREPORT", DbType.Guid, ColumnProperty.Null)
				);
				// The two constraints point at tables created much earlier, so they can follow
				// this table directly.
				Database.AddForeignKey("LCTR_LOAICHUNGTU_FK", "DM_LOAICHUNGTUREPORT", "IDLOAICHUNGTU", "DM_LOAICHUNGTU", "ID");
				Database.AddForeignKey("LCTREPORT_CHUNGTUREPORT_FK", "DM_LOAICHUNGTUREPORT", "IDREPORT", "DMS_CHUNGTUREPORT", "ID");

				// This links document types to accounts, with an integer HESO per pair. Duplicates
				// of the same pair are allowed.
				Database.AddTable("DM_LOAICHUNGTUTK",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDLOAICHUNGTU", DbType.Guid, ColumnProperty.Null),
					new Column("IDTAIKHOAN", DbType.Guid, ColumnProperty.Null),
					new Column("HESO", DbType.Int32, ColumnProperty.Null)
				);
				// IDTAIKHOAN must match DM_TAIKHOAN.IDTAIKHOAN, the account table's non-standard
				// key name, when it is set.
				Database.AddForeignKey("LOAICHUNGTUTK_LOAICHUNGTU_FK", "DM_LOAICHUNGTUTK", "IDLOAICHUNGTU", "DM_LOAICHUNGTU", "ID");
				Database.AddForeignKey("LOAICHUNGTUTK_TAIKHOAN_FK", "DM_LOAICHUNGTUTK", "IDTAIKHOAN", "DM_TAIKHOAN", "IDTAIKHOAN");

				// Despite its name, IDCHITIET is constrained below to DMS_NHOMCHITIET.ID, so it
				// stores a group and not a DM_CHITIET item. SODU, DUNO and DUCO are booleans here,
				// unlike the decimal DUNO and DUCO on DM_TAIKHOAN.
				Database.AddTable("DM_TAIKHOANCHITIET",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCHITIET", DbType.Guid, ColumnProperty.Null),
					new Column("IDTAIKHOAN", DbType.Guid, ColumnProperty.Null),
					new Column("SODU", DbType.Boolean, ColumnProperty.Null),
					new Column("DUNO", DbType.Boolean, ColumnProperty.Null),
					new Column("DUCO", DbType.Boolean, ColumnProperty.Null)
				);
				Database.AddForeignKey("TAIKHOANCHITIET_NHOMCHITIET_FK", "DM_TAIKHOANCHITIET", "IDCHITIET", "DMS_NHOMCHITIET", "ID");
				Database.AddForeignKey("TAIKHOANCHITIET_TAIKHOAN_FK", "DM_TAIKHOANCHITIET", "IDTAIKHOAN", "DM_TAIKHOAN", "IDTAIKHOAN");

				// This is a standalone table with no foreign keys. MESSAGE, at 4000 characters, is
				// the widest string column in this migration.
				Database.AddTable("LOG",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("DATELOG", DbType.DateTime, ColumnProperty.Null),
					new Column("THREAD", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("LEVEL", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("LOGGER", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("MESSAGE", DbType.String.WithSize(4000), ColumnProperty.Null)
				);


				// The key is IDCHITIET, and the ID column is the reference to DM_CHITIET. Its
				// constraint to TB_CHITIETROW can only be added after that table is created next.
				Database.AddTable("TB_CHITIET",
					new Column("IDCHITIET", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCHITIETROW", DbType.Guid, ColumnProperty.Null),
					new Column("ID", DbType.Guid, ColumnProperty.Null),
					new Column("ISNOTVIEW", DbType.Boolean, ColumnProperty.Null),
					new Column("IDCOL", DbType.String.WithSize(200), ColumnProperty.Null)
				);

				// The IDDINHKHOAN constraint waits until TB_DINHKHOAN is created below. The chain
				// of posted data runs TB_CHUNGTU, then TB_DINHKHOAN, then this table, then
				// TB_CHITIET and TB_EXTROW.
				Database.AddTable("TB_CHITIETROW",
					new Column("IDCHITIETROW", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDDINHKHOAN", DbType.Guid, ColumnProperty.Null),
					new Column("MATAIKHOAN", DbType.String.WithSize(10), ColumnProperty.Null),
					new Column("DVT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("HESO", DbType.Int32, ColumnProperty.Null),
					new Column("IDKETHUA", DbType.Int32, ColumnProperty.Null),
					new Column("FLAG", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("IDCONGNO", DbType.Int32, ColumnProperty.Null),
					new Column("DAKHAUHAO", DbType.Decimal, ColumnProperty.Null),
					new Column("DONGIA", DbType.Decimal, ColumnProperty.Null),
					new Column("SOLUONG", DbType.Decimal, ColumnProperty.Null),
					new Column("SOLUONGXUAT", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIEN", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENNT", DbType.Decimal, ColumnProperty.Null),
					new Column("TYGIA", DbType.Decimal, ColumnProperty.Null),
					new Column("TKDU", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("TYLECHIETKHAU", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENCHIETKHAU", DbType.Decimal, ColumnProperty.Null),
					new Column("DONGIABAN", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENBAN", DbType.Decimal, ColumnProperty.Null),
					new Column("STTQUYEN", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("STTHOADON", DbType.String.WithSize(255), ColumnProperty.Null)
				);
				// Both constraints can be added now, because TB_CHITIETROW and DM_CHITIET both
				// exist at this point.
				Database.AddForeignKey("CHITIET_CHITIETROW_FK", "TB_CHITIET", "IDCHITIETROW", "TB_CHITIETROW", "IDCHITIETROW");
				Database.AddForeignKey("CHITIET_DMCHITIET_FK", "TB_CHITIET", "ID", "DM_CHITIET", "ID");

				// This table is created after TB_CHITIETROW. For that reason the constraint from
				// TB_CHITIETROW.IDDINHKHOAN is added only once this table exists.
				Database.AddTable("TB_DINHKHOAN",
					new Column("IDDINHKHOAN", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCHUNGTU", DbType.Guid, ColumnProperty.Null),
					new Column("IDTAIKHOAN", DbType.Guid, ColumnProperty.Null),
					new Column("HESO", DbType.Int32, ColumnProperty.Null),
					new Column("FLAG", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("ISDELETE", DbType.Boolean, ColumnProperty.Null),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("DOIUNGORDER", DbType.Int32, ColumnProperty.Null),
					new Column("ISCHILD", DbType.Boolean, ColumnProperty.Null),
					new Column("TAIKHOANDU", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("SOTIEN", DbType.Decimal, ColumnProperty.Null)
				);
				// This constraint runs from the line-row table created earlier to the posting
				// table just added.
				Database.AddForeignKey("CHITIETROW_TBDINHKHOAN_FK", "TB_CHITIETROW", "IDDINHKHOAN", "TB_DINHKHOAN", "IDDINHKHOAN");

				// The IDCHUNGTU key is referenced by TB_DINHKHOAN. The constraints from
				// TB_DINHKHOAN are deferred until this table exists.
				Database.AddTable("TB_CHUNGTU",
					new Column("IDCHUNGTU", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MADONVI", DbType.String.WithSize(10), ColumnProperty.Null),
					new Column("SOCHUNGTU", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("NGAYCHUNGTU", DbType.DateTime, ColumnProperty.Null),
					new Column("NGAYGHISO", DbType.DateTime, ColumnProperty.Null),
					new Column("CHUNGTUGOC", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("DOITUONG", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("DIACHI", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("DIENGIAI", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("HOTEN", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MALOAICHUNGTU", DbType.Guid, ColumnProperty.Null),
					new Column("FLAG", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("KEMTHEO", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("ISNOTVIEW", DbType.Boolean, ColumnProperty.Null),
					new Column("ISHACHTOAN", DbType.Boolean, ColumnProperty.Null),
					new Column("IDLYDO", DbType.Boolean, ColumnProperty.Null),
					new Column("ISCHIETKHAUTIEN", DbType.Boolean, ColumnProperty.Null),
					new Column("ISCHIETKHAUHANG", DbType.Boolean, ColumnProperty.Null),
					new Column("ISTINHLAIGIA", DbType.Boolean, ColumnProperty.Null),
					new Column("USERMODIFY", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("DATEMODIFY", DbType.DateTime, ColumnProperty.Null),
					new Column("DATECREATED", DbType.DateTime, ColumnProperty.Null),
					new Column("ISSENT", DbType.Boolean, ColumnProperty.Null)
				);
				// With no cascade set, removing one TB_CHUNGTU row requires removing its
				// dependants from the bottom up. TB_CHITIET and TB_EXTROW rows go first, then
				// TB_CHITIETROW, then TB_DINHKHOAN, and only then the document itself.
				Database.AddForeignKey("TBDINHKHOAN_TBCHUNGTU_FK", "TB_DINHKHOAN", "IDCHUNGTU", "TB_CHUNGTU", "IDCHUNGTU");
				Database.AddForeignKey("TBDINHKHOAN_DMTAIKHOAN_FK", "TB_DINHKHOAN", "IDTAIKHOAN", "DM_TAIKHOAN", "IDTAIKHOAN");
				Database.AddForeignKey("TBCHUNGTU_DMLOAICHUNGTU_FK", "TB_CHUNGTU", "MALOAICHUNGTU", "DM_LOAICHUNGTU", "ID");

				// IDXACDINH is an integer with no constraint on it. Only IDTAIKHOAN is checked
				// against DM_TAIKHOAN.
				Database.AddTable("TB_DANGKYTAIKHOAN",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("FLAG", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("IDTAIKHOAN", DbType.Guid, ColumnProperty.Null),
					new Column("ISUPDATE", DbType.Boolean, ColumnProperty.Null),
					new Column("IDXACDINH", DbType.Int32, ColumnProperty.Null)
				);
				// IDTAIKHOAN is nullable, so a registration row may have no account.
				Database.AddForeignKey("TBDANGKYTAIKHOAN_DMTAIKHOAN_FK", "TB_DANGKYTAIKHOAN", "IDTAIKHOAN", "DM_TAIKHOAN", "IDTAIKHOAN");

				// Each row can reference both a line row and a DM_CHITIET item. Both references
				// are nullable and checked only when set, and most numeric columns are Decimal
				// with the default precision.
				Database.AddTable("TB_EXTROW",
					new Column("IDEXTROW", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCHITIETROW", DbType.Guid, ColumnProperty.Null),
					new Column("IDCHITIET", DbType.Guid, ColumnProperty.Null),
					new Column("MATAIKHOAN", DbType.String.WithSize(19), ColumnProperty.Null),
					new Column("SOSERI", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("SOHOADON", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("HOTEN", DbType.String.WithSize(70), ColumnProperty.Null),
					new Column("MATHANG", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("HESO", DbType.Int32, ColumnProperty.Null),
					new Column("FLAG", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("GHICHU", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("ISDACTHU", DbType.Boolean, ColumnProperty.Null),
					new Column("MASOTHUE", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("DONVI", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TAIKHOANKH", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("NGAYHOADON", DbType.DateTime, ColumnProperty.Null),
					new Column("NGAYGHISO", DbType.DateTime, ColumnProperty.Null),
					new Column("TYLELAISUAT", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENNHUTREN", DbType.Decimal, ColumnProperty.Null),
					new Column("TYGIA", DbType.Decimal, ColumnProperty.Null),
					new Column("DGBX", DbType.Decimal, ColumnProperty.Null),
					new Column("DGBC", DbType.Decimal, ColumnProperty.Null),
					new Column("DONGIA", DbType.Decimal, ColumnProperty.Null),
					new Column("DONGIA_T", DbType.Decimal, ColumnProperty.Null),
					new Column("DONGIAVON", DbType.Decimal, ColumnProperty.Null),
					new Column("PHI641", DbType.Decimal, ColumnProperty.Null),
					new Column("SOLUONG", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENBAN", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENCOTHUE", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENNT_T", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENVND", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENVND_T", DbType.Decimal, ColumnProperty.Null),
					new Column("SOTIENVON", DbType.Decimal, ColumnProperty.Null),
					new Column("THUESUAT", DbType.Decimal, ColumnProperty.Null),
					new Column("TIENTHUE", DbType.Decimal, ColumnProperty.Null),
					new Column("TONGTIEN", DbType.Decimal, ColumnProperty.Null),
					new Column("MAUSO", DbType.String.WithSize(255), ColumnProperty.Null)
				);
				// Both target tables were created earlier, so these constraints follow the table
				// directly.
				Database.AddForeignKey("TBEXTROW_TBCHITIETROW_FK", "TB_EXTROW", "IDCHITIETROW", "TB_CHITIETROW", "IDCHITIETROW");
				Database.AddForeignKey("TBEXTROW_DMCHITIET_FK", "TB_EXTROW", "IDCHITIET", "DM_CHITIET", "ID");

				// This table is referenced by TB_NGHIEPVUDINHKHOAN. It therefore has to be created
				// before that table's constraint.
				Database.AddTable("TB_NGHIEPVU",
					new Column("IDNGHIEPVU", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("TEN", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("MALOAICHUNGTU", DbType.Guid, ColumnProperty.Null)
				);
				// MALOAICHUNGTU holds a Guid that must match DM_LOAICHUNGTU.ID when it is not
				// null.
				Database.AddForeignKey("TBNGHIEPVU_DMLOAICHUNGTU_FK", "TB_NGHIEPVU", "MALOAICHUNGTU", "DM_LOAICHUNGTU", "ID");

				// Each row links one TB_NGHIEPVU entry to one account with an integer HESO. Only
				// the surrogate key is unique, so duplicate links are possible.
				Database.AddTable("TB_NGHIEPVUDINHKHOAN",
					new Column("IDNGHIEPVUDINHKHOAN", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDNGHIEPVU", DbType.Guid, ColumnProperty.Null),
					new Column("IDTAIKHOAN", DbType.Guid, ColumnProperty.Null),
					new Column("HESO", DbType.Int32, ColumnProperty.Null)
				);
				// Both parent tables already exist, so the two constraints can follow immediately.
				Database.AddForeignKey("TBNGHIEPVUDK_TBNGHIEPVU_FK", "TB_NGHIEPVUDINHKHOAN", "IDNGHIEPVU", "TB_NGHIEPVU", "IDNGHIEPVU");
				Database.AddForeignKey("TBNGHIEPVUDK_DMTAIKHOAN_FK", "TB_NGHIEPVUDINHKHOAN", "IDTAIKHOAN", "DM_TAIKHOAN", "IDTAIKHOAN");

				// THANG and NAM are plain integers with no range or check constraint. For example,
				// a row with THANG 13 is accepted by the schema, and nothing makes a MACHITIEU,
				// THANG and NAM combination unique.
				Database.AddTable("TB_TKTHUE",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("THANG", DbType.Int32, ColumnProperty.Null),
					new Column("NAM", DbType.Int32, ColumnProperty.Null),
					new Column("MACHITIEU", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("SOTIEN", DbType.Decimal, ColumnProperty.Null)
				);

				// Only IDUSER is unique, so the schema itself allows two rows with the same
				// USERNAME. No foreign keys point at this table.
				Database.AddTable("TB_USER",
					new Column("IDUSER", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("USERNAME", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("USERFULLNAME", DbType.String.WithSize(250), ColumnProperty.Null),
					new Column("PASSWORD", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("DESCRIPTION", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("IDPOLICY", DbType.Int32, ColumnProperty.Null),
					new Column("ISADMIN", DbType.Boolean, ColumnProperty.Null),
					new Column("ISLOCKED", DbType.Boolean, ColumnProperty.Null),
					new Column("ISSYSTEM", DbType.Boolean, ColumnProperty.Null),
					new Column("QUYEN", DbType.String.WithSize(600), ColumnProperty.Null)
				);

				// This table pairs two account codes as strings. No constraint checks them against
				// DM_TAIKHOAN.MA.
				Database.AddTable("TBS_TAIKHOANQUANLYKHAUHAO",
					new Column("ID", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("MATAIKHOANQUANLY", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MATAIKHOANKHAUHAO", DbType.String.WithSize(50), ColumnProperty.Null)
				);

				// No foreign keys join this table to the other TBS_TCREPORT tables. Matching
				// MAREPORT and IDNHOM values are therefore not checked by the database.
				Database.AddTable("TBS_TCREPORTCHITIEUS",
					new Column("IDCT", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCHITIEU", DbType.Int32, ColumnProperty.Null),
					new Column("MAREPORT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MA", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("TEN", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("CONGMASO", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("INDEXORDER", DbType.Int32, ColumnProperty.Null),
					new Column("RECORDTYPE", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("IDSTYLE", DbType.String.WithSize(100), ColumnProperty.Null),
					new Column("IDNHOM", DbType.Guid, ColumnProperty.Null),
					new Column("STT", DbType.Int32, ColumnProperty.Null)
				);

				// COLNAME is capped at 29 characters. Columns are grouped by the MAREPORT text,
				// and no constraint ties them to a report.
				Database.AddTable("TBS_TCREPORTCOLS",
					new Column("IDCL", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCOL", DbType.Guid, ColumnProperty.Null),
					new Column("MAREPORT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("COLNAME", DbType.String.WithSize(29), ColumnProperty.Null),
					new Column("COLCAPTION", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("CONGNGANG", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("STT", DbType.Int32, ColumnProperty.Null),
					new Column("GIATRI", DbType.String.WithSize(100), ColumnProperty.Null)
				);

				// Rows are tied to a report and column only through the MAREPORT and IDCOL values,
				// which the schema does not check.
				Database.AddTable("TBS_TCREPORTCOLVALUES",
					new Column("IDVL", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCOL", DbType.Guid, ColumnProperty.Null),
					new Column("MAREPORT", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("IDCHITIEU", DbType.Guid, ColumnProperty.Null),
					new Column("GIAITRI", DbType.String.WithSize(100), ColumnProperty.Null)
				);

				// This is the last table created, and no constraints are added for it. Every
				// non-key column is nullable, so a definition row can be stored with only its IDD
				// set.
				Database.AddTable("TBS_TCREPORTDEFINITIONS",
					new Column("IDD", DbType.Guid, ColumnProperty.PrimaryKey),
					new Column("IDCHITIEU", DbType.Guid, ColumnProperty.Null),
					new Column("IDCOL", DbType.Guid, ColumnProperty.Null),
					new Column("MAPHATSINH", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("MAREPORT", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("MATAIKHOAN", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("HESO", DbType.Int32, ColumnProperty.Null),
					new Column("IDCACHTINH", DbType.Guid, ColumnProperty.Null),
					new Column("NOCOFLAG", DbType.String.WithSize(20), ColumnProperty.Null),
					new Column("DOITRU", DbType.String.WithSize(50), ColumnProperty.Null),
					new Column("SOAM", DbType.String.WithSize(255), ColumnProperty.Null),
					new Column("TKDU", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("LISTCHITIET", DbType.String.WithSize(200), ColumnProperty.Null),
					new Column("ISDELETE", DbType.Boolean, ColumnProperty.Null),
					new Column("IDGIATRI", DbType.Guid, ColumnProperty.Null)
				);
			}
		}
	}
}
