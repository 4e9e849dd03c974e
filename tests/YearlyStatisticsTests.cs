/*
 * Checks the yearly statistics window: per-year counts for each category across a typed range of
 * years, and refusal of a bad range.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using temple.from;
using Xunit;

namespace temple.Tests
{
    public class YearlyStatisticsTests : WindowTest
    {
        static YearlyStatisticsForm Start(string from, string to)
        {
            var form = new YearlyStatisticsForm();
            form.Show();
            Ui.Type(form, "textBox1", from);
            Ui.Type(form, "textBox2", to);
            return form;
        }

        [Fact]
        public void Print_counts_each_category_per_year_under_a_header_row_of_years()
        {
            Db.Clear("ac1000", "ac3000", "ac4000", "a_c2000", "c1000", "c1100", "c2000");
            Db.Insert("ac1000", "name", "光明燈");
            Db.Insert("ac3000", "cl_name,name", "p1", "副歲");
            Db.Insert("ac4000", "name", "文昌燈");
            Db.Insert("a_c2000", "name", "委員");
            // Records 1 and 2 count, in 2020 and 2021. Record 3 has if_is set and is left out.
            Db.Insert("c1000", "ano,if_is,c_year", 1, false, 2020);
            Db.Insert("c1000", "ano,if_is,c_year", 2, false, 2021);
            Db.Insert("c1000", "ano,if_is,c_year", 3, true, 2020);
            Db.Insert("c1100", "c1000_no,p1_t,p2,p3_t,p4_t", 1, "光明燈", true, "副歲", "文昌燈");
            Db.Insert("c1100", "c1000_no,p1_t,p2,p3_t,p4_t", 1, "光明燈", false, "", "");
            Db.Insert("c1100", "c1000_no,p1_t,p2,p3_t,p4_t", 2, "平安燈", true, "", "");
            Db.Insert("c1100", "c1000_no,p1_t,p2,p3_t,p4_t", 3, "光明燈", true, "", "");
            Db.Insert("c2000", "ctype,if_is,c_year", "委員", false, 2020);
            Db.Insert("c2000", "ctype,if_is,c_year", "顧問", false, 2021);
            var form = Start("2020", "2021");

            Assert.Empty(Ui.Click(form, "toolStripButton1"));

            var report = Ui.Report(Ui.Open<StatisticsReportForm>());
            Assert.Equal("report//hc1000_1.rpt", report.FileName);
            Assert.Equal("人數年度統計", report.Values["s1"]);
            Assert.Equal("", report.Values["s_t1"]);
            Assert.Equal("測試宮", report.Values["temple_name"]);
            var rows = report.DataSource.Tables["hc1000_r"].Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r["name"], r["type"], r["y1"], r["y2"], r["y3"]));
            // The first row holds the years 2020 and 2021 in y1 and y2; y3 stays empty for a
            // two-year range. 光明燈 counts 2 in 2020 from record 1's two lines. 太歲 counts the p2
            // ticks, 1 in each year. type is 1 to 4 for p1_t, p2, p3_t and p4_t, and 5 for c2000.
            // 平安燈 and 顧問, which are in no name table, come last.
            Assert.Equal(new[] {
                "||2020|2021|",
                "光明燈|1|2||",
                "太歲|2|1|1|",
                "副歲|3|1||",
                "文昌燈|4|1||",
                "委員|5|1||",
                "平安燈|1||1|",
                "顧問|5||1|" }, rows);
        }

        [Fact]
        public void A_range_of_more_than_five_years_or_backwards_is_refused_and_leave_closes_only_on_ok()
        {
            // 2020 to 2025 spans six years, which is more than five, so it is refused.
            var form = Start("2020", "2025");
            Assert.Equal(new[] { "年度輸入錯誤，請重新輸入" }, Ui.Click(form, "toolStripButton1"));
            // A range ending before it starts, 2020 to 2019, is refused the same way, and no
            // report window opens.
            Ui.Type(form, "textBox2", "2019");
            Assert.Equal(new[] { "年度輸入錯誤，請重新輸入" }, Ui.Click(form, "toolStripButton1"));
            Assert.Empty(Application.OpenForms.OfType<StatisticsReportForm>());

            // Cancel keeps the form; OK closes and disposes it.
            Ui.Click(form, "toolStripButton2", DialogResult.Cancel);
            Assert.False(form.IsDisposed);
            Ui.Click(form, "toolStripButton2");
            Assert.True(form.IsDisposed);
        }
    }
}
