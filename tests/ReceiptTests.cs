/*
 * Checks the receipt window c4000_r. It takes no arguments and prints the record named by the
 * static c4000.c1000_pnum, so each test first writes a household, a record and its believer lines,
 * then reads back the rows bound to the layout.
 */
using System.Data;
using System.Linq;
using temple.from;
using Xunit;

namespace temple.Tests
{
    public class ReceiptTests : WindowTest
    {
        /// <summary>
        /// Writes household 1, record ano 5, and believers' lines each holding total_m 1000500.
        /// </summary>
        static void Record(int believers)
        {
            Db.Clear("b1000", "b1100", "c4000", "c4100", "ac3000");
            Db.Insert("b1000", "ano,tel,address,se1,se2", 1, "02-1234", "台北市", "", "");
            Db.Insert("c4000", "ano,anum,log_name,num1", 5, "R001", "clerk", "");
            for (int i = 1; i <= believers; i++)
            {
                Db.Insert("b1100", "ano,b1100_no,name,if_is", 10 + i, 1, "信徒" + i, false);
                Db.Insert("c4100", "ano,c1000_no,b1100_no,pp,f_name,total_m", i, 5, 10 + i, true, "", 1000500);
            }
            // Selects record 5 for the next receipt. Being static, this value carries over between
            // tests.
            c4000.c1000_pnum = "5";
        }

        static DataTable Print()
        {
            var form = new c4000_r();
            Assert.Empty(Ui.Show(form));
            var report = Ui.Report(form);
            Assert.Equal("report//c4000.rpt", report.FileName);
            // The words spell 1000500, the total_m of a single line; with 2 or 12 lines they are
            // the same.
            Assert.Equal("新台幣壹佰萬零伍佰元整", report.Values["s1"]);
            Assert.Equal("測試宮", report.DataSource.Tables["c1000_r_a1000"].Rows[0]["a_name"]);
            return report.DataSource.Tables["c4000_r"];
        }

        [Fact]
        public void Receipt_prints_the_record_with_headings_padding_and_the_amount_in_words()
        {
            Record(2);
            // A believer marked if_is, with a line on the record, must not be printed.
            Db.Insert("b1100", "ano,b1100_no,name,if_is", 20, 1, "已刪除", true);
            Db.Insert("c4100", "ano,c1000_no,b1100_no,pp,f_name,total_m", 3, 5, 20, true, "", 1000500);
            Db.Insert("ac3000", "cl_name,name", "p0", "光明");
            Db.Insert("ac3000", "cl_name,name", "p2", "太歲");
            Db.Insert("ac3000", "cl_name,name", "p2", "安太歲");

            DataTable rows = Print();

            Assert.Equal(12, rows.Rows.Count);
            // The two live believers are followed by the marker "   以下空白" and then empty rows that
            // pad the list to twelve.
            Assert.Equal(new object[] { "信徒1", "信徒2", "   以下空白", null },
                rows.Rows.Cast<DataRow>().Take(4).Select(r => r["name"] as string));
            // The headings come from ac3000 by class name. A class with no entry gives "", and for
            // the two p2 rows the later inserted 安太歲 is expected.
            Assert.Equal(new object[] { "光明", "", "安太歲", "", "", "", "" },
                new[] { "p0_h", "p1_h", "p2_h", "p3_h", "p4_h", "p5_h", "p6_h" }.Select(c => rows.Rows[0][c]));
        }

        [Fact]
        public void Twelve_records_get_no_padding_and_no_marker()
        {
            Record(12);

            DataTable rows = Print();

            // Twelve believers fill the page exactly, so the last row is the twelfth name, not the
            // marker.
            Assert.Equal(12, rows.Rows.Count);
            Assert.Equal("信徒12", rows.Rows[11]["name"]);
        }
    }
}
