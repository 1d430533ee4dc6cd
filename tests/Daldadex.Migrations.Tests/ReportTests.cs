/*
 * Checks the report procedures and functions that the migrations create against a small set of
 * January 2026 books posted by PostedBooks. PostedBooks migrates a fresh database to the newest
 * version, opens accounts with balances, adds one stock item and one fixed asset, and posts four
 * vouchers into TB_CHUNGTU, TB_DINHKHOAN and TB_CHITIETROW. Through IClassFixture, xUnit builds
 * that fixture once and hands the same instance to every ReportTests test, so the tests only read.
 * Each expected figure traces back to those four vouchers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Daldadex.Migrations.Tests
{
    /// <summary>A database at the newest version with a few vouchers of January 2026 posted.</summary>
    public sealed class PostedBooks : IDisposable
    {
        public readonly TestDatabase Db = new TestDatabase();
        public readonly Dictionary<string, Guid> Ids = new Dictionary<string, Guid>();

        public PostedBooks()
        {
            MigrationManager.Configuration(Db.ConnectionString);
            MigrationManager.MigrateTo(0);
            // These are the opening balances: 111 has 1000 on the debit side and 411 has 1000 on
            // the credit side, so the books start balanced, and the other accounts start at zero.
            Account("111", 1000, 0);
            Account("411", 0, 1000);
            foreach (var ma in new[] { "131", "133", "152", "211", "214", "331", "3331", "511", "632" })
            {
                Account(ma, 0, 0);
            }
            Ids["VT1"] = Guid.NewGuid();
            Db.Exec("INSERT INTO DM_CHITIET (ID, MA, TEN) VALUES (@p0, 'VT1', 'Thép')", Ids["VT1"]);
            Db.Exec("INSERT INTO DM_CHITIETVATTU (ID, MA, DVT, ISSANXUAT, ISHANGBAN, ISHANGMUA) VALUES (@p0, 'VT1', 'kg', 0, 0, 1)", Ids["VT1"]);
            Ids["TS1"] = Guid.NewGuid();
            Db.Exec("INSERT INTO DM_CHITIET (ID, MA, TEN) VALUES (@p0, 'TS1', 'Máy')", Ids["TS1"]);
            // Asset TS1 costs 1200 spread over one year from 2025-11-01, which the depreciation
            // test expects as 100 a month.
            Db.Exec("INSERT INTO DM_CHITIETTAISAN (ID, MA, TEN, NGAYTINHKH, GIATRITINHKHAUHAO, SONAM) VALUES (@p0, 'TS1', 'Máy', '2025-11-01', 1200, 1)", Ids["TS1"]);

            // PT01 sells for 500 cash. NK01 buys 10 kg of VT1 for 300 plus 30 VAT, owed to 331.
            // PC01 pays 200 of that, and XK01 issues 4 kg at a cost of 120. In each voucher the
            // HESO 1 amounts equal the HESO -1 amounts.
            Voucher("PT01", "2026-01-10", "Bán hàng thu tiền", Post("111", 1, 500, "511"), Post("511", -1, 500, "111"));
            Voucher("NK01", "2026-01-15", "Nhập thép", Post("152", 1, 300, "331", "VT1", 10), Post("133", 1, 30, "331"), Post("331", -1, 330, "152"));
            Voucher("PC01", "2026-01-20", "Trả người bán", Post("331", 1, 200, "111"), Post("111", -1, 200, "331"));
            Voucher("XK01", "2026-01-25", "Xuất thép", Post("632", 1, 120, "152"), Post("152", -1, 120, "632", "VT1", 4));
            // Only NK01 posts to 133, so this finds the one detail row that the purchase invoice
            // HD01 is attached to.
            var invoiceRow = (Guid)Db.Scalar("SELECT R.IDCHITIETROW FROM TB_CHITIETROW R JOIN TB_DINHKHOAN K ON K.IDDINHKHOAN = R.IDDINHKHOAN WHERE K.IDTAIKHOAN = @p0", Ids["133"]);
            Db.Exec("INSERT INTO TB_EXTROW (IDEXTROW, IDCHITIETROW, SOHOADON, NGAYHOADON, SOTIENVND, THUESUAT, TIENTHUE, TONGTIEN) VALUES (@p0, @p1, 'HD01', '2026-01-15', 300, 10, 30, 330)", Guid.NewGuid(), invoiceRow);
        }

        private void Account(string ma, decimal duno, decimal duco)
        {
            Ids[ma] = Guid.NewGuid();
            Db.Exec("INSERT INTO DM_TAIKHOAN (IDTAIKHOAN, MA, TEN, ISDELETE, ISPARENT, DUNO, DUCO) VALUES (@p0, @p1, @p1, 0, 0, @p2, @p3)", Ids[ma], ma, duno, duco);
        }

        /// <summary>
        /// This packs one posting in the order that Voucher reads it: account, sign, amount, contra
        /// account, optional item code and quantity. Because quantity is declared decimal, a
        /// literal such as 10 arrives boxed as a decimal, so the (decimal) unboxing in Voucher
        /// holds.
        /// </summary>
        private static object[] Post(string ma, int heso, decimal sotien, string tkdu, string item = null, decimal soluong = 0)
        {
            return new object[] { ma, heso, sotien, tkdu, item, soluong };
        }

        /// <summary>A voucher with its postings; every posting gets a detail line, tied to the item when it names one.</summary>
        private void Voucher(string so, string ngay, string dienGiai, params object[][] postings)
        {
            Ids[so] = Guid.NewGuid();
            Db.Exec("INSERT INTO TB_CHUNGTU (IDCHUNGTU, SOCHUNGTU, NGAYCHUNGTU, NGAYGHISO, DIENGIAI) VALUES (@p0, @p1, @p2, @p2, @p3)", Ids[so], so, DateTime.Parse(ngay), dienGiai);
            // STT numbers the postings from 0 in the order given, and the voucher print is
            // expected to follow that order.
            var stt = 0;
            foreach (var p in postings)
            {
                var posting = Guid.NewGuid();
                var row = Guid.NewGuid();
                Db.Exec("INSERT INTO TB_DINHKHOAN (IDDINHKHOAN, IDCHUNGTU, IDTAIKHOAN, HESO, SOTIEN, TAIKHOANDU, STT) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    posting, Ids[so], Ids[(string)p[0]], p[1], p[2], p[3], stt++);
                // DONGIA is the amount divided by the quantity, or 0 when there is no quantity,
                // which avoids dividing by zero. NK01's 300 / 10 gives 30, and XK01's 120 / 4 also
                // gives 30.
                Db.Exec("INSERT INTO TB_CHITIETROW (IDCHITIETROW, IDDINHKHOAN, HESO, SOTIEN, SOLUONG, DONGIA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    row, posting, p[1], p[2], p[5], (decimal)p[5] == 0 ? 0 : (decimal)p[2] / (decimal)p[5]);
                if (p[4] != null)
                {
                    Db.Exec("INSERT INTO TB_CHITIET (IDCHITIET, IDCHITIETROW, ID) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), row, Ids[(string)p[4]]);
                }
            }
        }

        public void Dispose()
        {
            Db.Dispose();
        }
    }

    public class ReportTests : IClassFixture<PostedBooks>
    {
        private const string Thang1 = "'2026-01-01', '2026-01-31'";
        private readonly TestDatabase _db;
        private readonly Dictionary<string, Guid> _ids;

        public ReportTests(PostedBooks books)
        {
            _db = books.Db;
            _ids = books.Ids;
        }

        /// <summary>
        /// Assert.Single fails unless exactly one row comes back, and it returns that row.
        /// </summary>
        private object[] One(string sql, params object[] args)
        {
            return Assert.Single(_db.Rows(sql, args));
        }

        [Fact]
        public void UtilitiesSplitListsAndNameCodes()
        {
            // TOKENIZE is expected to drop the space after a separator and the empty token between
            // ',,'. GETLISTMATAIKHOAN takes comma-separated prefixes and yields the fixture
            // accounts that start with 13 or 15.
            Assert.Equal(new[] { "a", "b", "c" }, _db.Rows("SELECT TOKEN FROM TOKENIZE('a, b,,c', ',')").Select(r => (string)r[0]));
            Assert.Equal(new[] { "131", "133", "152" }, _db.Rows("SELECT MA FROM GETLISTMATAIKHOAN('13, 15')").Select(r => (string)r[0]));
            Assert.Equal("Thép", One("SELECT TEN FROM GETTENMA('VT1')")[0]);
        }

        [Fact]
        public void AccountBooksAgree()
        {
            // There are nine journal lines: two in PT01, three in NK01, and two each in PC01 and
            // XK01. Account 111 closes at 1000 + 500 − 200 = 1300. Account 331 has 330 credit and
            // 200 debit, leaving 130 credit. VT1 under 152 takes 300 in and 120 out, leaving 180.
            Assert.Equal(9, _db.Rows("SELECT * FROM REPORTS_SONHATKYCHUNG(" + Thang1 + ")").Count);
            Assert.Equal(new object[] { 1000m, 0m }, One("SELECT DUNO, DUCO FROM REPORTS_SODUDAUKY('111', '2026-01-01')"));
            Assert.Equal(new object[] { 500m, 200m }, One("SELECT PHATSINHNO, PHATSINHCO FROM REPORTS_SOPHATSINHTAIKHOAN('111', " + Thang1 + ")"));
            Assert.Equal(new object[] { 1300m, 0m }, One("SELECT DUNO, DUCO FROM REPORTS_SODUCUOIKY('111', '2026-01-31')"));
            Assert.Equal(new object[] { 0m, 130m }, One("SELECT DUNO, DUCO FROM REPORTS_SODUCUOIKY('331', '2026-01-31')"));
            Assert.Equal(new object[] { 0m, 0m, 200m, 330m, 0m, 130m },
                One("SELECT DUNODAUKY, DUCODAUKY, PHATSINHNO, PHATSINHCO, DUNOCUOIKY, DUCOCUOIKY FROM REPORTS_SODUBANGCANDOI(" + Thang1 + ") WHERE MA = '331'"));
            Assert.Equal(new object[] { "152", 0m, 330m }, One("SELECT TAIKHOANDU, PHATSINHNO, PHATSINHCO FROM REPORTS_SOCAITONGHOPTAIKHOAN('331', " + Thang1 + ") WHERE PHATSINHCO > 0"));
            Assert.Equal(new object[] { "VT1", 0m, 300m, 120m, 180m },
                One("SELECT MA, DUNODAUKY, PHATSINHNO, PHATSINHCO, DUNOCUOIKY FROM REPORTS_SOTHCHITIETTAIKHOAN('152', " + Thang1 + ")"));
        }

        [Fact]
        public void CashBookRunsFromTheOpeningBalance()
        {
            // The first row carries only the opening 1000. Each later row adds receipts and
            // subtracts payments: 1000 + 500 = 1500, then 1500 − 200 = 1300.
            var rows = _db.Rows("SELECT SOCHUNGTU, THU, CHI, TON FROM REPORTS_SOQUYTIENMAT(" + Thang1 + ")");
            Assert.Equal(new object[] { null, null, null, 1000m }, rows[0]);
            Assert.Equal(new object[] { "PT01", 500m, 0m, 1500m }, rows[1]);
            Assert.Equal(new object[] { "PC01", 0m, 200m, 1300m }, rows[2]);
            Assert.Equal(new object[] { "PT01", 500m }, One("SELECT SOCHUNGTU, SOTIEN FROM REPORTS_SONHATKYTHUTIEN(" + Thang1 + ")"));
            Assert.Equal(new object[] { "PC01", 200m }, One("SELECT SOCHUNGTU, SOTIEN FROM REPORTS_SONHATKYCHITIEN(" + Thang1 + ")"));
            Assert.Equal(new object[] { "511", 500m }, One("SELECT TAIKHOANDU, SOTIEN FROM REPORTS_PHIEUTHU(@p0)", _ids["PT01"]));
            // REPORTS_PHIEUCHI is expected to give no rows for PT01, whose posting on 111 is a
            // debit.
            Assert.Empty(_db.Rows("SELECT * FROM REPORTS_PHIEUCHI(@p0)", _ids["PT01"]));
        }

        [Fact]
        public void StockCardFollowsMovements()
        {
            // Starting on 2026-01-20 puts NK01's 10 kg before the range, so they appear as the
            // opening quantity. XK01's 4 out leaves 6, valued at 6 × 30 = 180.
            var rows = _db.Rows("SELECT SOCHUNGTU, SOLUONGNHAP, SOLUONGXUAT, SOLUONGTON FROM REPORTS_THEKHO(@p0, '2026-01-20', '2026-01-31')", _ids["VT1"]);
            Assert.Equal(new object[] { null, null, null, 10m }, rows[0]);
            Assert.Equal(new object[] { "XK01", 0m, 4m, 6m }, rows[1]);
            Assert.Equal(new object[] { "VT1", 6m, 180m }, One("SELECT MA, SOLUONG, SOTIEN FROM REPORTS_SOLUONGTONVATU('2026-01-31')"));
            Assert.Equal(new object[] { "VT1", 10m, 30m, 300m }, One("SELECT MA, SOLUONG, DONGIA, SOTIEN FROM REPORTS_PHIEUNHAPXUATKHO(@p0)", _ids["NK01"]));
        }

        [Fact]
        public void PurchaseInvoiceIsListedForVat()
        {
            // HD01 hangs from the 133 posting, so it is listed as a purchase invoice with 300 net
            // and 30 tax. No sales invoice exists, so the carried-forward VAT is 30 input less 0
            // output.
            Assert.Equal(new object[] { "HD01", 300m, 30m }, One("SELECT SOHOADON, SOTIENVND, TIENTHUE FROM REPORTS_BANGKEHOADONCTMUAVAO(" + Thang1 + ")"));
            Assert.Empty(_db.Rows("SELECT * FROM REPORTS_BANGKEHD_CTHHDV_BANRA(" + Thang1 + ")"));
            Assert.Equal(new object[] { 30m, 0m, 30m }, One("SELECT THUEDAUVAO, THUEDAURA, SOTIEN FROM REPORTS_THUEGTGTKYTRUOC('2026-02-01')"));
        }

        [Fact]
        public void StatementLinesComeFromTheirDefinitions()
        {
            var sheet = _db.Rows("SELECT MA, SODAUKY, SOCUOIKY FROM REPORTS_BANGCANDOIKETOANVAKQKD('B01-DN', " + Thang1 + ")").ToDictionary(r => (string)r[0]);
            Assert.Equal(new object[] { "110", 1000m, 1300m }, sheet["110"]);
            Assert.Equal(new object[] { "100", 1000m, 1510m }, sheet["100"]);
            Assert.Equal(new object[] { "310", 0m, 130m }, sheet["310"]);
            Assert.Equal(1510m, sheet["270"][2]);
            var income = _db.Rows("SELECT MA, SOCUOIKY FROM SOCUOIKYBANGCANDOIKETOAN1('B02-DN', " + Thang1 + ")").ToDictionary(r => (string)r[0], r => r[1]);
            Assert.Equal(500m, income["01"]);
            Assert.Equal(380m, income["20"]);
            Assert.Equal(380m, income["60"]);
            Assert.Equal(new object[] { "214", -1, 0m }, One("SELECT MATAIKHOAN, HESO, GIATRI FROM CACHTINHBANGCANDOIKETOAN1('B01-DN', " + Thang1 + ") WHERE MA = '220' AND HESO = -1"));
        }

        [Fact]
        public void DepreciationIsStraightLineAndCappedAtCost()
        {
            // At 1200 over 12 months the charge is 100 a month. November to January gives 300 by
            // 2026-01-31, leaving 900. Q1 2026 takes 300. July to September starts at 800 (eight
            // months) and ends at 1100. The total stops at the cost of 1200, so Q1 2027 adds 0.
            Assert.Equal(new object[] { 100m, 300m, 900m }, One("SELECT KHAUHAOTHANG, HAOMONLUYKE, GIATRICONLAI FROM REPORTS_THETSCD(@p0, '2026-01-31')", _ids["TS1"]));
            Assert.Equal(new object[] { 100m, 300m }, One("SELECT KHAUHAOTHANG, KHAUHAOTRONGKY FROM REPORTS_KHAUHAOTRONGKY('2026-01-01', '2026-03-31')"));
            Assert.Equal(new object[] { 800m, 300m, 1100m }, One("SELECT HAOMONDAUKY, KHAUHAOTRONGKY, HAOMONCUOIKY FROM REPORTS_NGUYENGIAHAOMONTSCD('2026-07-01', '2026-09-30')"));
            Assert.Equal(1200m, One("SELECT HAOMONLUYKE FROM REPORTS_BANGKETSCD_LUYKEKHAUHAO('2027-06-30')")[0]);
            Assert.Equal(0m, One("SELECT KHAUHAOTRONGKY FROM REPORTS_KHAUHAOTRONGKY('2027-01-01', '2027-03-31')")[0]);
        }

        [Fact]
        public void VoucherPrintsItsPostings()
        {
            // Rows come back in STT order, with each amount placed on the debit or credit side
            // according to its sign.
            var rows = _db.Rows("SELECT SOCHUNGTU, MATAIKHOAN, TAIKHOANDU, PHATSINHNO, PHATSINHCO FROM REPORTS_CHUNGTUKETOAN(@p0)", _ids["NK01"]);
            Assert.Equal(new object[] { "NK01", "152", "331", 300m, 0m }, rows[0]);
            Assert.Equal(new object[] { "NK01", "133", "331", 30m, 0m }, rows[1]);
            Assert.Equal(new object[] { "NK01", "331", "152", 0m, 330m }, rows[2]);
        }
    }
}
