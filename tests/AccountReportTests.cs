/*
 * Checks the account voucher windows against a shared test database. Each test clears acc or uses
 * an empty DataSet, opens the window, and then reads back the report its viewer received: the
 * layout file, the parameters and the bound rows.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using temple.from;
using Xunit;

namespace temple.Tests
{
    public class AccountReportTests : WindowTest
    {
        /// <summary>
        /// Opens voucher V1 of the given type and expects no message box. It checks the layout,
        /// that s1 echoes the type and the temple name, and returns the acc_r rows.
        /// </summary>
        static DataTable Show(string type, string layout)
        {
            var form = new AccountReport("V1", type);
            Assert.Empty(Ui.Show(form));
            var report = Ui.Report(form);
            Assert.Equal(layout, report.FileName);
            Assert.Equal(type, report.Values["s1"]);
            Assert.Equal("測試宮", report.Values["temple_name"]);
            return report.DataSource.Tables["acc_r"];
        }

        [Fact]
        public void Cash_voucher_shows_its_entries_with_the_received_amount_padded_to_ten_rows()
        {
            // Only rows 1 and 2 are V1 with if_con 0. Row 3 has if_con 1 and row 4 belongs to V2,
            // so both are left out.
            Db.Clear("acc");
            Db.Insert("acc", "ano,anum,if_con,a_money,a_money_1", 2, "V1", 0, 0, 300);
            Db.Insert("acc", "ano,anum,if_con,a_money,a_money_1", 1, "V1", 0, 0, 200);
            Db.Insert("acc", "ano,anum,if_con,a_money,a_money_1", 3, "V1", 1, 0, 900);
            Db.Insert("acc", "ano,anum,if_con,a_money,a_money_1", 4, "V2", 0, 0, 700);

            DataTable rows = Show("現金收入", "report//acc.rpt");

            // The a_money column shows the a_money_1 values 200 and 300 in ano order, followed by
            // eight empty rows that pad the list to ten.
            Assert.Equal(new object[] { 200, 300, null, null, null, null, null, null, null, null },
                rows.Rows.Cast<DataRow>().Select(r => r["a_money"] as int?).Cast<object>());
        }

        [Fact]
        public void Transfer_voucher_uses_layout_acc_1_keeps_a_money_and_adds_no_rows_past_ten()
        {
            Db.Clear("acc");
            // Twelve V1 rows with a_money 1 to 12, which is more than the ten-row padding.
            for (int i = 1; i <= 12; i++)
                Db.Insert("acc", "ano,anum,if_con,a_money,a_money_1", i, "V1", 0, i, 100);

            DataTable rows = Show("轉帳傳票", "report//acc_1.rpt");

            // All twelve rows come back in order with a_money unchanged; nothing is added or cut
            // at ten.
            Assert.Equal(Enumerable.Range(1, 12), rows.Rows.Cast<DataRow>().Select(r => (int)r["a_money"]));
        }
    }

    public class AccountReportFormTests : WindowTest
    {
        /// <summary>
        /// One empty DataSet is shared by these tests. Assert.Same then checks that the window
        /// passes the caller's object through rather than a copy.
        /// </summary>
        static readonly DataSet Rows = new DataSet();

        [Fact]
        public void Account_report_shows_the_callers_rows_on_layout_3_with_i_count()
        {
            var form = new AccountReportForm(Rows, "收支明細", "月報", 3, 7);
            Assert.Empty(Ui.Show(form));

            var report = Ui.Report(form);
            Assert.Equal("report//acc_c3.rpt", report.FileName);
            Assert.Same(Rows, report.DataSource);
            Assert.Equal("收支明細", report.Values["s1"]);
            Assert.Equal("月報", report.Values["rad"]);
            Assert.Equal("測試宮", report.Values["temple_name"]);
            // i_count carries the last constructor argument, 7, onto layout 3.
            Assert.Equal(7, report.Values["i_count"]);
        }

        [Fact]
        public void Other_layouts_get_no_i_count_and_an_unknown_layout_shows_the_error()
        {
            var form = new AccountReportForm(Rows, "收支明細", "月報", 5, 7);
            Assert.Empty(Ui.Show(form));
            Assert.Equal("report//acc_c5.rpt", Ui.Report(form).FileName);
            // On layout 5 the same 7 is not set as i_count.
            Assert.False(Ui.Report(form).Values.ContainsKey("i_count"));

            var unknown = new AccountReportForm(Rows, "收支明細", "月報", 6, 7);
            // acc_c6.rpt does not exist, so Load fails and exactly one message box holds the error
            // text.
            Assert.Contains("Load report failed", Ui.Show(unknown).Single());
            // The exception comes before the viewer's ReportSource is assigned, so the viewer has
            // no report.
            Assert.Null(Ui.Report(unknown));
        }
    }
}
